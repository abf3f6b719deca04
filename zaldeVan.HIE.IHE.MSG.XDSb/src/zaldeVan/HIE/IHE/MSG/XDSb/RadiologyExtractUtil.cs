/*
 * Extracts PACS link rows from a CDA XML document. GetPACSInfo parses the XML and reads the
 * organization OID once. For each of three section labels it collects the table rows owned by that
 * label and turns each row into a response object. That object carries the label's English lab
 * type, the first three cells, the OID, and link attributes from the fourth cell. Rows with no
 * href are dropped at the end, so only linked rows are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    public class RadiologyExtractUtil
    {
        /// <summary>
        /// A null cdaXml makes Parse throw ArgumentNullException. That exception, and any other
        /// ArgumentException subclass such as ArgumentOutOfRangeException from a row with fewer
        /// than three cells, is rethrown unwrapped. Malformed XML or a null requestModel is instead
        /// wrapped with a message prefix, and the original is kept as the inner exception.
        /// </summary>
        public GetPACSInfoResponseObject[] GetPACSInfo(GetPACSInfoRequestObject requestModel)
        {
            GetPACSInfoResponseObject[] resultSet = null;

            try
            {
                XDocument doc = XDocument.Parse(requestModel.cdaXml);
                // The OID is looked up once and copied onto every row, whatever section the row
                // came from.
                string OrganizationOid = GetOrganizationOId(doc);

                List<string> labNameList = SetLabTestName();

                List<GetPACSInfoResponseObject> modelList = new List<GetPACSInfoResponseObject>();

                for (int i = 0; i < labNameList.Count; i++)
                {
                    string labName = labNameList[i];

                    // Each row is taken once, under the label that first appears in its nearest
                    // enclosing item that mentions any label.
                    IEnumerable<XElement> trs = GetTrsInfo(doc, labName);

                    SetModelList(trs, modelList, labName, OrganizationOid);

                }

                resultSet = ReSetmodelList(modelList).ToArray();

            }
            catch (ArgumentException ex)
            {
                CommonMethod.PreserveStackTrace(ex);
                throw ex;
            }
            catch (Exception ex)
            {
                CommonMethod.PreserveStackTrace(ex);
                throw new Exception(
                    string.Format("Exception-on-Extracting-PACSInfo occured!: {0}", ex.Message), ex);
            }

            return resultSet;
        }

        /// <summary>
        /// Keeps the rows whose webPacsBaseURL is non-empty, in their original order. Rows with no
        /// fourth cell, or whose fourth cell's children carry no href, are dropped here.
        /// </summary>
        private List<GetPACSInfoResponseObject> ReSetmodelList(List<GetPACSInfoResponseObject> modelList)
        {

            List<GetPACSInfoResponseObject> newModelList = new List<GetPACSInfoResponseObject>();


            foreach (GetPACSInfoResponseObject row in modelList)
            {
                if (string.IsNullOrEmpty(row.webPacsBaseURL))
                {
                    continue;
                }
                newModelList.Add(row);
            }

            return newModelList;

        }

        private void SetModelList(IEnumerable<XElement> trs, List<GetPACSInfoResponseObject> modelList, string labName, string organizationOID)
        {
            if (trs.Count() <= 0 || trs.Any() == false)
            {
                return;
            }

            // Cells are the row's direct child elements: 0 is the date, 1 the test name and 2 the
            // result value; the fourth cell, when present, holds the link elements.
            for (int i = 0; i < trs.Count(); i++)
            {
                GetPACSInfoResponseObject result = new GetPACSInfoResponseObject();

                IEnumerable<XElement> elements = trs.ElementAt(i).Elements();

                result.labType = ConversionLabType(labName);

                result = SetLabTestsInfo(result, elements);

                result.oragnizationOid = organizationOID;

                if (elements.ElementAtOrDefault(3) != null)
                {
                    result = SetLinkHtmlInfo(result, elements.ElementAtOrDefault(3).Elements());
                }

                modelList.Add(result);
            }

        }

        private List<string> SetLabTestName()
        {
            return new List<string> { "병리검사", "영상검사", "기능검사" };
        }

        /// <summary>
        /// Finds every item whose text mentions labType, then every tr under a tbody inside those
        /// items. A tr is kept only if GetOwnerLabName assigns it to labType. Nested matching items
        /// reach the same tr more than once, so Distinct, which compares element references here,
        /// keeps one copy.
        /// </summary>
        private IEnumerable<XElement> GetTrsInfo(XDocument doc, string labType)
        {
            var item = from d in doc.Descendants()
                       where d.Name.LocalName.Equals("item") && d.Value.Contains(labType)
                       select d;

            var tds = (from d in item.Descendants()
                      where d.Name.LocalName.Equals("tbody")
                      from t in d.Descendants()
                      where t.Name.LocalName.Equals("tr") && labType.Equals(GetOwnerLabName(t))
                      select t).Distinct();

            return tds;
        }

        /// <summary>
        /// Walks up from the row to the nearest item ancestor that contains any label. Among the
        /// labels found in that ancestor's text, it returns the one at the lowest ordinal position;
        /// for example, text "영상검사 ... 병리검사" gives "영상검사". It returns null when there is no such
        /// ancestor, and null matches no label.
        /// </summary>
        private string GetOwnerLabName(XElement tr)
        {
            List<string> labNameList = SetLabTestName();
            XElement owner = tr.Ancestors().FirstOrDefault(a => a.Name.LocalName.Equals("item") && labNameList.Any(l => a.Value.Contains(l)));
            if (owner == null)
            {
                return null;
            }
            string text = owner.Value;
            return labNameList.Where(l => text.Contains(l)).OrderBy(l => text.IndexOf(l, StringComparison.Ordinal)).First();
        }

        /// <summary>
        /// Each cell's value becomes null when it is empty. ElementAt throws when the row has fewer
        /// than three child elements.
        /// </summary>
        private GetPACSInfoResponseObject SetLabTestsInfo(GetPACSInfoResponseObject result, IEnumerable<XElement> tr)
        {

            result.date = (tr.ElementAt(0) != null && string.IsNullOrEmpty(tr.ElementAt(0).Value) ? null : tr.ElementAt(0).Value);
            result.testName = (tr.ElementAt(1) != null && string.IsNullOrEmpty(tr.ElementAt(1).Value) ? null : tr.ElementAt(1).Value);
            result.resultValue = (tr.ElementAt(2) != null && string.IsNullOrEmpty(tr.ElementAt(2).Value) ? null : tr.ElementAt(2).Value);

            return result;
        }

        /// <summary>
        /// Each attribute is looked up across all children of the fourth cell, and the first match
        /// in document order wins. So href and rel may come from different child elements, and a
        /// missing attribute leaves its field null.
        /// </summary>
        private GetPACSInfoResponseObject SetLinkHtmlInfo(GetPACSInfoResponseObject result, IEnumerable<XElement> linkHtml)
        {

            result.webPacsBaseURL = linkHtml.Attributes("href").FirstOrDefault() == null ? null : linkHtml.Attributes("href").FirstOrDefault().Value;
            result.accessionNumber = linkHtml.Attributes("rel").FirstOrDefault() == null ? null : linkHtml.Attributes("rel").FirstOrDefault().Value;
            result.kosUid = linkHtml.Attributes("rev").FirstOrDefault() == null ? null : linkHtml.Attributes("rev").FirstOrDefault().Value;
            result.pacsIndex = linkHtml.Attributes("ID").FirstOrDefault() == null ? null : linkHtml.Attributes("ID").FirstOrDefault().Value;

            return result;
        }

        /// <summary>
        /// The custodian organization is tried first. assignedAuthor is used only when that lookup
        /// yields null, not when it yields an empty root.
        /// </summary>
        private string GetOrganizationOId(XDocument doc)
        {
            string ret = null;
            ret = GetOrganizationOId(doc, "representedCustodianOrganization") ?? GetOrganizationOId(doc, "assignedAuthor");
            return ret;
        }

        private string GetOrganizationOId(XDocument doc, string elementName)
        {
            string OId;

            var custodianElements = from d in doc.Descendants()
                                    where d.Name.LocalName.Equals(elementName)
                                    select d;

            var Ids = from i in custodianElements.Descendants()
                      where i.Name.LocalName.Equals("id")
                      select i;

            // Takes the root of the first id below any matching element, in document order.
            OId = Ids.Attributes("root").FirstOrDefault() == null ? null : Ids.Attributes("root").FirstOrDefault().Value;

            return OId;
        }

        /// <summary>
        /// The three labels map to Pathology, Radiology and Functional after trimming; any other
        /// label yields null for labType.
        /// </summary>
        private string ConversionLabType(string labType)
        {
            string result = null;

            labType = labType.Trim();

            switch (labType)
            {
                case "병리검사":
                    result = "Pathology";
                    break;
                case "영상검사":
                    result = "Radiology";
                    break;
                case "기능검사":
                    result = "Functional";
                    break;
            }

            return result;
        }




    }

}
