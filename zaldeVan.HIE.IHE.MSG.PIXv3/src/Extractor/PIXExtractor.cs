/*
 * Turns the XML responses to the IHE PIX v3 transactions ITI-44 (feed) and ITI-45 (query) into
 * short result strings. Each method rejects a message that contains a Fault element, deserializes
 * the XML into its typed response and stores it in the matching property so callers can read the
 * full object later. It then reduces the first acknowledgement to a string, or throws when the
 * acknowledgement code is "CE". The two methods share no state; each writes only its own property.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.PIXv3.STD;
using System;
using System.Xml;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Extractor
{
    internal class PIXExtractor
    {
        #region 변수
        #region PIXFeedResSchema
        /// <summary>
        /// Feed를 담습니다.
        /// </summary>
        private MCCI_IN000002UV01 pixFeedResSchema;
        /// <summary>
        /// Feed를 담고 접근합니다.
        /// </summary>
        public MCCI_IN000002UV01 PIXFeedResSchema { get { return pixFeedResSchema; } set { pixFeedResSchema = value; } }
        #endregion
        #region PIXQueryResSchema
        /// <summary>
        /// Query를 담습니다.
        /// </summary>
        private PRPA_IN201310UV02 pixQueryResSchema;
        /// <summary>
        /// Query를 담고 접근합니다.
        /// </summary>
        public PRPA_IN201310UV02 PIXQueryResSchema { get { return pixQueryResSchema; } set { pixQueryResSchema = value; } }
        #endregion
        #endregion
        #region 메소드
        #region ExtractPIXFeedResMessage
        /// <summary>
        /// PIX Feed에서 Schema 파일들을 이용하여 Element를 추출한 후에 객체에 할당합니다.
        /// </summary>
        /// <param name="inputXml"></param>
        /// <returns></returns>
        public string ExtractPIXFeedResMessage(string inputXml)
        {
            string strAcceptResult = string.Empty;

            // XmlResolver is set before InnerXml because the initializer assigns in order and
            // InnerXml parses at once, so no external resources are resolved while this document
            // is loaded.
            XmlDocument tmpDoc = new XmlDocument() { XmlResolver = null, InnerXml = inputXml };

            // local-name() ignores the namespace prefix, so a Fault element in any namespace at
            // any depth is caught before deserialization is tried.
            XmlNode nodFault = tmpDoc.SelectSingleNode("//*[local-name()='Fault']");
            if (nodFault != null)
            {
                throw new Exception(string.Format("{0}: {1}", "ITI-44 Response message is Fault", nodFault.OuterXml));
            }

            PIXFeedResSchema = XmlSerializer<MCCI_IN000002UV01>.Deserialize(inputXml);

            // Only the first acknowledgement is read; an empty array would throw here.
            string ackResult = PIXFeedResSchema.acknowledgement[0].typeCode.code;
            string ackDetailMsg = string.Empty;
            // Detail text is appended only when the code is not "CA", a detail exists and its
            // first text is non-empty. For example, code "AE" with detail "Unknown id" gives
            // "AEUnknown id", with no separator.
            if (ackResult != "CA" && PIXFeedResSchema.acknowledgement[0].acknowledgementDetail != null && !string.IsNullOrEmpty(PIXFeedResSchema.acknowledgement[0].acknowledgementDetail[0].text.Text[0]))
            {
                ackDetailMsg = PIXFeedResSchema.acknowledgement[0].acknowledgementDetail[0].text.Text[0];
            }

            strAcceptResult = string.Format("{0}{1}", ackResult, ackDetailMsg);
            // "CE" is raised as an exception carrying the combined string; every other code is
            // returned to the caller.
            if (ackResult == "CE") throw new Exception(strAcceptResult);

            return strAcceptResult;
        }
        #endregion

        #region ExtractPIXQueryResMessage
        /// <summary>
        /// PIX Query에서 Schema 파일들을 이용하여 Element를 추출한 후에 객체에 할당합니다.
        /// </summary>
        /// <param name="inputXml"></param>
        /// <returns></returns>
        public string ExtractPIXQueryResMessage(string inputXml)
        {
            string rtnValue = string.Empty;

            XmlDocument tmpDoc = new XmlDocument() { XmlResolver = null, InnerXml = inputXml };
            XmlNode nodFault = tmpDoc.SelectSingleNode("//*[local-name()='Fault']");

            if (nodFault != null)
            {
                throw new Exception(string.Format("{0}: {1}", "ITI-45 Response message is Fault", nodFault.OuterXml));
            }

            PIXQueryResSchema = XmlSerializer<PRPA_IN201310UV02>.Deserialize(inputXml);

            // Any code other than "CA" or "AA" takes the error branch; otherwise the query
            // response code decides the result.
            string ackResult = PIXQueryResSchema.acknowledgement[0].typeCode.code;
            string ackDetailMsg = string.Empty;
            II[] idPatient = null;
            if (ackResult != "CA" && ackResult != "AA")
            {
                // The empty catch covers a missing detail, text or array, leaving only the code in
                // the result.
                try
                {
                    ackDetailMsg = PIXQueryResSchema.acknowledgement[0].acknowledgementDetail[0].text.Text[0];
                }
                catch
                {
                }

                rtnValue = string.Format("{0}{1}", ackResult, ackDetailMsg);
                // "CE" throws with the code and detail as the message; other error codes are
                // returned as "code+detail".
                if (ackResult == "CE") throw new Exception(rtnValue);
            }
            else if (PIXQueryResSchema.controlActProcess.queryAck.queryResponseCode.code == "NF")
            {
                rtnValue = "NF";
            }
            else if (PIXQueryResSchema.controlActProcess.queryAck.queryResponseCode.code == "OK" && PIXQueryResSchema.controlActProcess.subject[0].registrationEvent.subject1.patient != null && PIXQueryResSchema.controlActProcess.subject[0].registrationEvent.subject1.patient.id != null)
            {
                idPatient = PIXQueryResSchema.controlActProcess.subject[0].registrationEvent.subject1.patient.id;

                rtnValue = PIXCommon.GetDataTypeCX(idPatient[0].extension, idPatient[0].root);
            }
            else
            {
                // An accepted response that is neither "NF" nor a usable "OK" also yields "NF",
                // e.g. "OK" with no patient element.
                rtnValue = "NF";
            }

            return rtnValue;
        }
        #endregion
        #endregion
    }
}
