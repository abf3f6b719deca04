/*
 * Reads a CDA clinical document from XML and fills XDS.b submission metadata: document identity
 * and codes, the format code, reference ids, patient, authors, custodian, intended recipient and
 * service times. ExtractCDA is the entry point. It deserializes the XML into a private document
 * object, checks that required top-level elements are present, and then calls the private
 * extractors in a fixed order, each writing into the shared MetaInfoModel and the person models.
 * The reference-id extractors each put their new ids in front of the existing list, so the order
 * of those calls sets the order of ReferenceIdList. Personal names go through scratch fields that
 * GetPersonName overwrites on every call, so each caller reads them straight after the call.
 * ExtractKosInfoFromCDAXml stands apart: it parses its own copy of the XML and returns
 * access-number/KOS pairs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.CDA.STD;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    /// <summary>
    /// CDA 추출 Util
    /// </summary>
    public class CDAExtractionUtil
    {
        //=============================================================================================
        //   Private Fields
        //=============================================================================================
        #region Private Fields
        
        private POCD_MT000040ClinicalDocument cdaObject;

        /// <summary>
        /// Scratch values set by GetPersonName for the name it was last given. Each caller copies
        /// them out right after the call, because the next call resets them.
        /// </summary>
        private string familyName;
        private string givenName;
        private string prefixName;
        private string suffixName;
        private string delimiter;

        /// <summary>
        /// Null until ExtractCDA receives non-empty XML, and replaced with a new instance on each
        /// such call. The private extractors write into it, so they depend on ExtractCDA having
        /// created it first.
        /// </summary>
        private MetaInfoModel metaInfoModel;

        /// <summary>
        /// Rebuilt by ExtractAuthorAndCustodian with one entry per CDA author element.
        /// </summary>
        private ObservableCollection<AuthorModel> authorInfoList;

        /// <summary>
        /// The author currently being built. After the author loop it still points at the last
        /// author, and the custodian institution is added to that object.
        /// </summary>
        private AuthorModel authorInfo;

        /// <summary>
        /// Created once per utility instance and updated in place on each ExtractCDA call rather
        /// than recreated. Its ID and InstitutionOID come from the patient, but its name comes from
        /// the legal authenticator.
        /// </summary>
        private PersonBase sourcePerSon = new PersonBase();

        /// <summary>
        /// Created once and filled by ExtractRecordTarget, which also assigns this same object to
        /// MetaInfoModel.SourcePatientInfoModel.
        /// </summary>
        private SourcePatientInfoModel sourcePatientInfoModel = new SourcePatientInfoModel();

        /// <summary>
        /// Its PersonInfo is replaced for each intended recipient, while the XON, XCN and XTN
        /// strings on it are overwritten in turn.
        /// </summary>
        private IntendedRecipientModel intendedRecipientModel = new IntendedRecipientModel();

        #endregion

        //=============================================================================================
        //   Public Properties
        //=============================================================================================
        #region Public Properties

        public PersonBase SourcePerSon
        {
            get { return sourcePerSon; }
            set { sourcePerSon = value; }
        }
        
        /// <summary>
        /// Holds the result of the last successful ExtractCDA; a null or empty XML argument leaves
        /// the previous value in place.
        /// </summary>
        public MetaInfoModel MetaInfoModel
        {
            get { return metaInfoModel; }
            set { metaInfoModel = value; }
        }

        public SourcePatientInfoModel SourcePatientInfoModel
        {
            get { return sourcePatientInfoModel; }
            set { sourcePatientInfoModel = value; }
        }

        public IntendedRecipientModel IntendedRecipientModel
        {
            get { return intendedRecipientModel; }
            set { intendedRecipientModel = value; }
        }

        /// <summary>
        /// Null until the first extraction, then replaced with a new collection on each ExtractCDA
        /// call.
        /// </summary>
        public ObservableCollection<AuthorModel> AuthorInfoList
        {
            get { return authorInfoList; }
            set { authorInfoList = value; }
        }

        #endregion

        //=============================================================================================
        //   Public Methods
        //=============================================================================================
        #region Public Methods

        //=============================================================================================
        //   CDA  
        //=============================================================================================
        #region CDA Metadata 관련

        /// <summary>
        /// CDA 문서에서 메타정보 추출
        /// </summary>
        public void ExtractCDA(string xml)
        {
            // Null or empty XML makes the method return without touching any model, so callers
            // keep whatever an earlier call produced.
            if (!String.IsNullOrEmpty(xml))
            {
                // A fresh model for each document, so values from a previous document do not carry
                // over into this metadata.
                this.metaInfoModel = new MetaInfoModel();

                //=============================================================================================
                //   복문 CDA 파싱
                //=============================================================================================
                #region 복문 CDA 파싱

                try
                {
                    // Any deserialization failure is replaced by an ApplicationException with a
                    // fixed message; the original exception is not attached.
                    cdaObject = zaldeVan.GLOBAL.COM.UTIL.XmlSerializer<POCD_MT000040ClinicalDocument>.Deserialize(xml);
                }
                catch (Exception)
                {
                    throw new ApplicationException("CDA Deserialize Error");
                }

                #endregion

                // Must run before the next lines, which dereference id, effectiveTime,
                // languageCode, code and confidentialityCode directly. The check only proves that
                // each of those properties is non-null, not their inner values.
                ValidateRequiredCDAElement();

                metaInfoModel.UniqueId = cdaObject.id.root;
                // Combines the document's effectiveTime value with the local machine's UTC offset
                // at the current moment, not the offset on the document's date.
                metaInfoModel.CreationTime = cdaObject.effectiveTime.value + TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                metaInfoModel.LanguageCode = cdaObject.languageCode.code;
                // Uses only the first text run of the title; a document with no title gives a null
                // Title.
                metaInfoModel.Title = cdaObject.title == null ? null : cdaObject.title.Text[0];

                // The single document code is copied into class, type and content-type codes
                // alike, so all three carry identical code, scheme and display name.
                metaInfoModel.ClassCode.Code = cdaObject.code.code;
                metaInfoModel.ClassCode.CodingScheme = cdaObject.code.codeSystem;
                metaInfoModel.ClassCode.DisplayName = cdaObject.code.displayName;

                metaInfoModel.TypeCode.Code = cdaObject.code.code;
                metaInfoModel.TypeCode.CodingScheme = cdaObject.code.codeSystem;
                metaInfoModel.TypeCode.DisplayName = cdaObject.code.displayName;

                metaInfoModel.ContentTypeCode.Code = cdaObject.code.code;
                metaInfoModel.ContentTypeCode.CodingScheme = cdaObject.code.codeSystem;
                metaInfoModel.ContentTypeCode.DisplayName = cdaObject.code.displayName;

                metaInfoModel.ConfidentialityCode.Code = cdaObject.confidentialityCode.code;
                metaInfoModel.ConfidentialityCode.CodingScheme = cdaObject.confidentialityCode.codeSystem;
                metaInfoModel.ConfidentialityCode.DisplayName = cdaObject.confidentialityCode.displayName;

                // MIME type, facility type and practice setting are fixed constants that do not
                // depend on the document content.
                metaInfoModel.MimeType = "text/xml";

                metaInfoModel.HealthcareFacilityTypeCode.Code = "HOSP";
                metaInfoModel.HealthcareFacilityTypeCode.CodingScheme = "2.16.840.1.113883.5.11";
                metaInfoModel.HealthcareFacilityTypeCode.DisplayName = "Hospitals";

                metaInfoModel.PracticeSettingCode.Code = "394802001";
                metaInfoModel.PracticeSettingCode.CodingScheme = "2.16.840.1.113883.6.96";
                metaInfoModel.PracticeSettingCode.DisplayName = "General Medicine";

                //=============================================================================================
                //   formatCode 
                //=============================================================================================
                #region formatCode

                ExtractformatCode(cdaObject.templateId);

                #endregion

                //=============================================================================================
                //   PartialWithdrawal
                //=============================================================================================
                #region PartialWithdrawal

                ExtractPartialWithdrawal(cdaObject);

                #endregion

                //=============================================================================================
                //   Schedule
                //=============================================================================================
                #region Schedule

                ExtractScheduleInfo(cdaObject);

                #endregion

                //=============================================================================================
                //   KOS ID 
                //=============================================================================================
                #region KOS ID

                ExtractKOSId2(xml);

                #endregion

                //=============================================================================================
                //   RecordTarget
                //=============================================================================================
                #region RecordTarget

                this.ExtractRecordTarget();

                #endregion

                //=============================================================================================
                //   Author
                //=============================================================================================
                #region Author

                this.ExtractAuthorAndCustodian();

                #endregion

                //=============================================================================================
                //   FamilyName ,GivenName
                //=============================================================================================
                #region FamilyName ,GivenName

                this.ExtractInformationRecipient();
                // Each level of the legal authenticator chain must be present. If any is missing,
                // the source person's name parts are set to empty strings rather than left over
                // from an earlier document.
                if (cdaObject.legalAuthenticator != null &&
                    cdaObject.legalAuthenticator.assignedEntity != null &&
                    cdaObject.legalAuthenticator.assignedEntity.assignedPerson != null &&
                    cdaObject.legalAuthenticator.assignedEntity.assignedPerson.name != null)
                {
                    // With several names, each pass overwrites the person fields, so the last PN
                    // element wins.
                    foreach (PN name in cdaObject.legalAuthenticator.assignedEntity.assignedPerson.name)
                    {
                        //familyName, givenName, delimiter 등을 구한다.
                        GetPersonName(name);

                        SourcePerSon.FamilyName = familyName;
                        SourcePerSon.GivenName = givenName;
                        SourcePerSon.Suffix = suffixName;
                        SourcePerSon.Prefix = prefixName;
                        SourcePerSon.MiddleName = string.Empty;
                    }
                }
                else
                {
                    SourcePerSon.FamilyName = string.Empty;
                    SourcePerSon.GivenName = string.Empty;
                    SourcePerSon.Suffix = string.Empty;
                    SourcePerSon.Prefix = string.Empty;
                    SourcePerSon.MiddleName = string.Empty;
                }
                #endregion

                //=============================================================================================
                //   ServiceStartTime,ServiceStopTime,EventCodeList
                //=============================================================================================
                #region  ServiceStartTime,ServiceStopTime,EventCodeList

                if (cdaObject.documentationOf != null)
                {
                    // The block runs only when at least one documentationOf entry has a
                    // serviceEvent; the loop below then visits every entry's serviceEvent in
                    // order.
                    if (cdaObject.documentationOf.Any(w => w.serviceEvent != null))
                    {
                        foreach (POCD_MT000040ServiceEvent serviceEvent in
                            cdaObject.documentationOf.Select(s => s.serviceEvent))
                        {
                            // The loop overwrites start, stop and event code on each pass, so with
                            // several service events the last one that has each value wins.
                            if (serviceEvent.effectiveTime != null && serviceEvent.effectiveTime.Items != null)
                            {
                                // Start and stop are the first and last IVXB_TS items in the
                                // interval. An interval holding a single such item gives the same
                                // value for both.
                                metaInfoModel.ServiceStartTime =
                                    serviceEvent.effectiveTime.Items.OfType<IVXB_TS>().FirstOrDefault().value;

                                metaInfoModel.ServiceStopTime =
                                    serviceEvent.effectiveTime.Items.OfType<IVXB_TS>().LastOrDefault().value;
                            }

                            // Only one event code is kept, from the last serviceEvent that has a
                            // code.
                            if (serviceEvent.code != null)
                            {
                                metaInfoModel.EventCodeList.Code = serviceEvent.code.code;
                                metaInfoModel.EventCodeList.CodingScheme = serviceEvent.code.codeSystem;
                                metaInfoModel.EventCodeList.DisplayName = serviceEvent.code.displayName;
                            }
                        }
                    }
                }

                #endregion
            }
        }

        #endregion

        /// <summary>
        /// Picks the XDS format code from the document's templateId roots by testing rule groups in
        /// order and stopping at the first match. A null or empty list leaves FormatCode unchanged;
        /// a non-empty list that matches no rule falls back to the xds-ms code.
        /// </summary>
        private void ExtractformatCode(II[] templateIds)
        {
            if (templateIds != null && templateIds.Any())
            {
                // Any one of these four roots selects xds-ms. Because this group is tested first,
                // it wins even when the roots of a later rule are also present.
                if (templateIds.Any(a => a.root == "1.2.410.100110.40.2.1.1") 
                    || templateIds.Any(a => a.root == "1.2.410.100110.40.2.1.3")
                    || templateIds.Any(a => a.root == "1.2.410.100110.40.2.1.2")
                    || templateIds.Any(a => a.root == "1.2.410.100110.40.2.1.4"))
                {
                    metaInfoModel.FormatCode.Code = "urn:ihe:pcc:xds-ms:2007";
                    metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                    metaInfoModel.FormatCode.DisplayName = "urn:ihe:pcc:xds-ms:2007";
                    return;
                }

                // The bppc code needs all three roots together; two of the three fall through to
                // the later checks.
                if (templateIds.Any(a => a.root == "1.3.6.1.4.1.19376.1.5.3.1.1.7"))
                {
                    if (templateIds.Any(a => a.root == "1.3.6.1.4.1.19376.1.5.3.1.1.1"))
                    {
                        if (templateIds.Any(a => a.root == "2.16.840.1.113883.3.445.1.1"))
                        {
                            metaInfoModel.FormatCode.Code = "urn:ihe:iti:bppc:2007";
                            metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                            metaInfoModel.FormatCode.DisplayName = "urn:ihe:iti:bppc:2007";
                            return;
                        }
                    }
                }

                // Matches on exact root strings, so a list holding the ...1.1.7 root but not the
                // ...1.1.7.1 root does not select bppc-sd. Example: roots {...1.1.1, ...1.1.7.1}
                // give urn:ihe:iti:bppc-sd:2007.
                if (templateIds.Any(a => a.root == "1.3.6.1.4.1.19376.1.5.3.1.1.1")) 
                {
                    if (templateIds.Any(a => a.root == "1.3.6.1.4.1.19376.1.5.3.1.1.7.1"))
                    {
                        metaInfoModel.FormatCode.Code = "urn:ihe:iti:bppc-sd:2007";
                        metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                        metaInfoModel.FormatCode.DisplayName = "urn:ihe:iti:bppc-sd:2007";
                        return;
                    }
                }

                // Reached only when none of the earlier groups matched.
                if (templateIds.Any(a => a.root == "1.2.410.100110.40.2.1.5"))
                {
                    metaInfoModel.FormatCode.Code = "urn:ihe:rad:CDA:ImagingReportStructuredHeadings:2013";
                    metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                    metaInfoModel.FormatCode.DisplayName = "ImagingReportStructuredHeadings";
                    return;
                }

                // Fallback for a non-empty template list with no recognised root.
                metaInfoModel.FormatCode.Code = "urn:ihe:pcc:xds-ms:2007";
                metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                metaInfoModel.FormatCode.DisplayName = "urn:ihe:pcc:xds-ms:2007";
            }
            
        }

        /// <summary>
        /// Sets the format code from a numeric selector: 0 gives xds-ms, 1 the wrapped text report,
        /// 2 imaging structured headings, 3 bppc, 4 bppc-sd. Any other value leaves FormatCode
        /// unchanged. This is the only place the wrapped text report code is produced.
        /// </summary>
        private void extractformatCode(int type)
        {
            if (type == 0)
            {
                metaInfoModel.FormatCode.Code = "urn:ihe:pcc:xds-ms:2007";
                metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                metaInfoModel.FormatCode.DisplayName = "urn:ihe:pcc:xds-ms:2007";
            }
            else if (type == 1)
            {
                metaInfoModel.FormatCode.Code = "urn:ihe:rad:TEXT";
                metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                metaInfoModel.FormatCode.DisplayName = "CDA Wrapped Text Report";
            }
            else if ( type == 2)
            {
                metaInfoModel.FormatCode.Code = "urn:ihe:rad:CDA:ImagingReportStructuredHeadings:2013";
                metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                metaInfoModel.FormatCode.DisplayName = "ImagingReportStructuredHeadings";
            }
            else if (type == 3)
            {
                metaInfoModel.FormatCode.Code = "urn:ihe:iti:bppc:2007";
                metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                metaInfoModel.FormatCode.DisplayName = "urn:ihe:iti:bppc:2007";
            }
            else if (type == 4)
            {
                metaInfoModel.FormatCode.Code = "urn:ihe:iti:bppc-sd:2007";
                metaInfoModel.FormatCode.CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
                metaInfoModel.FormatCode.DisplayName = "urn:ihe:iti:bppc-sd:2007";
            }
        }

        /// <summary>
        /// Adds organization and department reference ids for a document whose first
        /// documentationOf service event carries the given code and whose templates include the
        /// same three roots as the bppc format rule.
        /// </summary>
        private void ExtractPartialWithdrawal(POCD_MT000040ClinicalDocument cdaObject)
        {
            // A first entry without serviceEvent or code is skipped.
            if (cdaObject.documentationOf == null || cdaObject.documentationOf[0].serviceEvent == null ||
                cdaObject.documentationOf[0].serviceEvent.code == null ||
                cdaObject.documentationOf[0].serviceEvent.code.code != "1.2.410.100110.40.2.2.2.5")
                return;

            // templateId is not checked for null here. Validation does not cover it, so a document
            // without templateId throws at this point.
            if (cdaObject.templateId.Any(a => a.root == "1.3.6.1.4.1.19376.1.5.3.1.1.7"))
            {
                if (cdaObject.templateId.Any(a => a.root == "1.3.6.1.4.1.19376.1.5.3.1.1.1"))
                {
                    if (cdaObject.templateId.Any(a => a.root == "2.16.840.1.113883.3.445.1.1"))
                    {
                        // Reads a fixed layout: the first component of the structured body, and
                        // the second item of its section text as a table. A missing element or a
                        // different item type throws, and neither this method nor ExtractCDA
                        // catches it.
                        var table = ((POCD_MT000040StructuredBody)cdaObject.component.Item).component[0].section.text.Items[1] as StrucDocTable;
                        var tbody = table.tbody[0];
                        
                        var ids = new List<string>();
                        var referenceIdList = new List<string>();

                        // Row index 4, second cell, supplies organization ids; row index 7, second
                        // cell, supplies department ids. Every item in those cells is cast to a
                        // paragraph, so another item type makes the cast throw.
                        if (((StrucDocTd)tbody.tr[4].Items[1]).Items != null && ((StrucDocTd)tbody.tr[4].Items[1]).Items.Count() > 0)
                        {
                            foreach (StrucDocParagraph item in ((StrucDocTd)tbody.tr[4].Items[1]).Items)
                            {
                                if (item.Text != null && item.Text.Any())
                                {
                                    // Paragraphs with no text are skipped; each remaining one
                                    // becomes one id tagged with the organization assigning
                                    // authority and suffix.
                                    ids.Add(
                                        string.Format("{0}^^^&1.2.410.100110.40.2.2.3.1&ISO^urn:mohw:iti:bppc:2016:organization", item.Text));
                                }
                            }
                            referenceIdList.AddRange(ids);
                        }

                        if (((StrucDocTd)tbody.tr[7].Items[1]).Items != null && ((StrucDocTd)tbody.tr[7].Items[1]).Items.Count() > 0)
                        {
                            ids = new List<string>();
                            foreach (StrucDocParagraph item in ((StrucDocTd)tbody.tr[7].Items[1]).Items)
                            {
                                if (item.Text != null && item.Text.Any())
                                {
                                    ids.Add(
                                        string.Format("{0}^^^&1.2.410.100110.40.2.2.3.2&ISO^urn:mohw:iti:bppc:2016:department", item.Text));
                                }
                            }
                            referenceIdList.AddRange(ids);
                        }

                        // Ids already in the list are placed after the ones built here.
                        if (metaInfoModel.ReferenceIdList != null && metaInfoModel.ReferenceIdList.Count() > 0)
                        {
                            referenceIdList.AddRange(metaInfoModel.ReferenceIdList);
                        }
                        
                        metaInfoModel.ReferenceIdList = referenceIdList.ToArray();
                    }
                }
            }
        }
        
        private void ExtractScheduleInfo(POCD_MT000040ClinicalDocument cdaObject)
        {
            // Runs only when the first templateId root is this one; a null templateId skips it.
            // Other positions in the template list are not examined.
            if (cdaObject.templateId == null ||
                cdaObject.templateId[0].root != "1.2.410.100110.40.2.1.1")
                return;

            var ids = new List<string>();

            var phonenumber = string.Empty;
            var scheduledate = string.Empty;
            try
            {
                // A missing record target, patient role or telecom is swallowed, leaving the phone
                // empty so no phone id is produced.
                phonenumber = cdaObject.recordTarget[0].patientRole.telecom[0].value;
            }
            catch { }

            if (!string.IsNullOrEmpty(phonenumber))
            {
                // Strips the tel: scheme. Example: "tel:123" becomes the id
                // "123^^^&1.2.410.100110.40.2.1.1&ISO^urn:mohw:iti:schedule:2017:patientphone".
                phonenumber = phonenumber.Replace("tel:", "");
                ids.Add(
                    string.Format("{0}^^^&{1}&ISO^urn:mohw:iti:schedule:2017:patientphone", phonenumber, "1.2.410.100110.40.2.1.1"));
            }

            try
            {
                // Takes the first component whose section code is "18776-5", the first text item
                // as a table, and the first text of the first cell of the first row. Any missing
                // step is caught and leaves the date empty.
                scheduledate = ((StrucDocTd)((StrucDocTable)((POCD_MT000040StructuredBody)cdaObject.component.Item).component.Where(w => w.section.code.code == "18776-5").FirstOrDefault().section.text.Items
                                                    .ToList()[0]).tbody[0].tr[0].Items[0]).Text[0];
            }
            catch { }
            DateTime parsedScheduleDate;
            if (!string.IsNullOrEmpty(scheduledate) && DateTime.TryParse(scheduledate, out parsedScheduleDate))
            {
                // Parsing uses the server's current culture; text that cannot be parsed as a date
                // leaves the date id out. Example: "2017-03-05
                // 14:30" becomes "20170305143000".
                scheduledate = parsedScheduleDate.ToString("yyyyMMddHHmmss");
                ids.Add(
                    string.Format("{0}^^^&{1}&ISO^urn:mohw:iti:schedule:2017:scheduledate", scheduledate, "1.2.410.100110.40.2.1.1"));
            }

            // New phone and date ids go in front; the ids from the partial-withdrawal step follow
            // them.
            if (metaInfoModel.ReferenceIdList != null && metaInfoModel.ReferenceIdList.Count() > 0)
            {
                ids.AddRange(metaInfoModel.ReferenceIdList);
            }
            
            metaInfoModel.ReferenceIdList = ids.ToArray();
        }
        
        /// <summary>
        /// Parses the given XML independently of ExtractCDA and its state, and returns one entry
        /// per table cell whose first link has a non-empty rel value. Any failure in parsing or in
        /// locating the table ends the search and returns the entries gathered so far, possibly an
        /// empty array.
        /// </summary>
        public KosInfoList[] ExtractKosInfoFromCDAXml(string cdaXml)
        {
            var result = new List<KosInfoList>();
            try
            {
                var cdaObject = zaldeVan.GLOBAL.COM.UTIL.XmlSerializer<POCD_MT000040ClinicalDocument>.Deserialize(cdaXml);

                // A document without a "30954-2" section returns an empty array.
                var section = ((POCD_MT000040StructuredBody)cdaObject.component.Item).component.Where(w => w.section.code.code == "30954-2").FirstOrDefault();
                if (section == null)
                {
                    return result.ToArray();
                }
                
                // Finds the first list in the section text, then the first list item whose first
                // text contains the fixed marker string, then the first table inside that item,
                // and takes every row of its body.
                List<StrucDocTr> studyList = ((StrucDocTable)((StrucDocList)section.section.text.Items.Where(w => w.GetType() == typeof(StrucDocList)).FirstOrDefault())
                                                        .item.Where(w => w.Text[0].Contains("영상검사")).FirstOrDefault()
                                                        .Items.Where(w => w.GetType() == typeof(StrucDocTable)).FirstOrDefault()).tbody[0].tr.ToList();

                string accessno, kosId;
                foreach (StrucDocTr trItem in studyList)
                {
                    foreach (StrucDocTd tdItem in trItem.Items)
                    {
                        accessno = string.Empty;
                        kosId = string.Empty;

                        // A cell whose first item is not a link throws inside this try and is
                        // skipped; the remaining cells are still processed.
                        try
                        {
                            if (tdItem.Items != null && tdItem.Items.Count() > 0)
                            {
                                // The link's rel attribute is taken as the access number and its
                                // rev attribute, through GetKosId, as the KOS instance UID. Only
                                // the access number must be non-empty for an entry to be added.
                                accessno = ((StrucDocLinkHtml)tdItem.Items[0]).rel;
                                kosId = this.GetKosId((StrucDocLinkHtml)tdItem.Items[0]);

                                if (!string.IsNullOrEmpty(accessno))
                                {
                                    result.Add(new KosInfoList { AccessNo = accessno, KosInstanceUid = kosId });
                                }
                            }
                        }
                        catch { }
                    }
                }
               
            }
            catch
            {

            }

            return result.ToArray();
        }

        /// <summary>
        /// Walks the same section and table as ExtractKosInfoFromCDAXml and turns each non-empty
        /// link rev value into a studyInstanceUID reference id placed before the existing ids. Any
        /// failure is swallowed and leaves ReferenceIdList unchanged.
        /// </summary>
        private void ExtractKOSId(POCD_MT000040ClinicalDocument cdaObject)
        {
            try
            {
                var section = ((POCD_MT000040StructuredBody)cdaObject.component.Item).component.Where(w => w.section.code.code == "30954-2").FirstOrDefault();
                if (section == null)
                {
                    return;
                }

                var ids = new List<string>();

                List<StrucDocTr> studyList = ((StrucDocTable)((StrucDocList)section.section.text.Items.Where(w => w.GetType() == typeof(StrucDocList)).FirstOrDefault())
                                                        .item.Where(w => w.Text[0].Contains("영상검사")).FirstOrDefault()
                                                        .Items.Where(w => w.GetType() == typeof(StrucDocTable)).FirstOrDefault()).tbody[0].tr.ToList();

                string kosId;
                foreach (StrucDocTr trItem in studyList)
                {
                    foreach (StrucDocTd tdItem in trItem.Items)
                    {
                        kosId = string.Empty;

                        try
                        {
                            if (tdItem.Items != null && tdItem.Items.Count() > 0)
                            {
                                kosId = this.GetKosId((StrucDocLinkHtml)tdItem.Items[0]);

                                if (!string.IsNullOrEmpty(kosId))
                                {
                                    ids.Add(string.Format("{0}^^^^urn:ihe:iti:xds:2016:studyInstanceUID", kosId));
                                }
                            }
                        }
                        catch { }
                    }
                }

                // The list is replaced only when at least one id was found, so an empty result
                // keeps the earlier ids as they were.
                if (ids.Count() > 0)
                {
                    if (metaInfoModel.ReferenceIdList != null && metaInfoModel.ReferenceIdList.Count() > 0)
                    {
                        ids.AddRange(metaInfoModel.ReferenceIdList);
                    }

                    metaInfoModel.ReferenceIdList = ids.ToArray();
                }
            }
            catch { }
            
        }

        /// <summary>
        /// The KOS id is the rev attribute of the cell's link.
        /// </summary>
        private string GetKosId(StrucDocLinkHtml strucDocLinkHtml)
        {
            return strucDocLinkHtml.rev;
        }

        /// <summary>
        /// Gets KOS UIDs from RadiologyExtractUtil.GetPACSInfo, given the raw XML, and adds one
        /// studyInstanceUID reference id per result ahead of the ids gathered by the earlier steps.
        /// Because it runs last in ExtractCDA, these ids come first in the final ReferenceIdList.
        /// </summary>
        private void ExtractKOSId2(string cdaXml)
        {
            var extractUtil = new RadiologyExtractUtil();

            var request = new GetPACSInfoRequestObject
            {
                cdaXml = cdaXml
            };

            var pacsInfoObjects = extractUtil.GetPACSInfo(request);

            var ids = new List<string>();

            if (pacsInfoObjects != null && pacsInfoObjects.Any())
            {
                foreach (var pacsItem in pacsInfoObjects)
                {
                    // Each kosUid is written as is, without an assigning authority. Example:
                    // "1.2.3" gives "1.2.3^^^^urn:ihe:iti:xds:2016:studyInstanceUID".
                    ids.Add(string.Format("{0}^^^^urn:ihe:iti:xds:2016:studyInstanceUID", pacsItem.kosUid));
                }
            }

            // With no PACS results the existing ReferenceIdList stays as it was.
            if (ids.Count() > 0)
            {
                if (metaInfoModel.ReferenceIdList != null && metaInfoModel.ReferenceIdList.Count() > 0)
                {
                    ids.AddRange(metaInfoModel.ReferenceIdList);
                }

                metaInfoModel.ReferenceIdList = ids.ToArray();
            }
        }

        /// <summary>
        /// CDA XML 내에서 작성자 정보 추출
        /// </summary>
        private void ExtractAuthorAndCustodian()
        {
            // Rebuilt on every call so authors from an earlier document do not remain in the list.
            this.authorInfoList = new ObservableCollection<AuthorModel>();

            // author is non-null here because validation requires it, but an empty array adds no
            // authors.
            foreach (POCD_MT000040Author author in cdaObject.author)
            {
                authorInfo = new AuthorModel();

                if (author.functionCode != null)
                {
                    authorInfo.AuthorRole.Add(author.functionCode.code);
                }

                if (author.assignedAuthor != null)
                {
                    POCD_MT000040AssignedAuthor assignedAuthor = author.assignedAuthor;

                    //Specialty Code
                    if (assignedAuthor.code != null)
                    {
                        // The specialty list receives the code's display name, not the code value.
                        authorInfo.AuthorSprecialty.Add(assignedAuthor.code.displayName);
                    }

                    if (assignedAuthor.id != null && assignedAuthor.id.Any())
                    {
                        var ids = assignedAuthor.id;
                        // Only the extension of the first id is kept.
                        authorInfo.ID = ids[0].extension;
                    }

                    TEL[] telArray = assignedAuthor.telecom;
                    // Only the first telecom is examined, and a null value there adds nothing.
                    if (telArray != null && telArray[0].value != null)
                    {
                        // A value containing '@' is typed Internet; anything else is typed as a
                        // phone. Example: "tel:123" becomes "^^PH^^^^tel:123".
                        authorInfo.Telecommunication = "^^" + (telArray[0].value.Contains('@') ? "Internet^" : "PH^^^^") + telArray[0].value;
                    }

                    //representedOrganization
                    if (assignedAuthor.Item != null)
                    {
                        // An exact runtime type check, so a type derived from Person would not
                        // match.
                        if (assignedAuthor.Item.GetType() == typeof(POCD_MT000040Person))
                        {
                            var representedPerson = assignedAuthor.Item as POCD_MT000040Person;

                            if (representedPerson.name != null)
                            {
                                // With several names, the last PN element's parts are the ones
                                // that remain on the author.
                                foreach (PN name in representedPerson.name)
                                {
                                    //familyName, givenName, delimiter 등을 구한다.
                                    GetPersonName(name);

                                    authorInfo.FamilyName = familyName;
                                    authorInfo.GivenName = givenName;
                                    authorInfo.Suffix = suffixName;
                                    authorInfo.Prefix = prefixName;
                                }
                            }
                        }
                    }

                    if (assignedAuthor.representedOrganization != null)
                    {
                        var orginNames = assignedAuthor.representedOrganization.name;
                        var orginNameIds = assignedAuthor.representedOrganization.id;

                        // Department name is the first text of the first organization name,
                        // provided at least one name has text; department code is the first id's
                        // extension.
                        var deptName = (orginNames != null && orginNames.Any(w => w.Text != null)) ? orginNames[0].Text[0] : string.Empty;
                        var deptNameId = orginNameIds != null ? orginNameIds[0].extension : string.Empty;

                        authorInfo.DepartmentName = deptName;
                        authorInfo.DepartmentCode = deptNameId;
                    }
                }

                authorInfoList.Add(authorInfo);
            }

            // The custodian institution is added to authorInfo, which at this point is the last
            // author built by the loop, not to every author.
            if (cdaObject.custodian != null && cdaObject.custodian.assignedCustodian != null &&
                cdaObject.custodian.assignedCustodian.representedCustodianOrganization != null)
            {
                var custodian = cdaObject.custodian.assignedCustodian.representedCustodianOrganization;
                var custName = custodian.name;
                var custId = custodian.id;

                // Example: name "Org" with first id root "1.2.3" is stored as "Org^^^^^^^^^1.2.3".
                // An empty id root stores the name alone.
                var moName = custName != null ? custName.Text[0] : string.Empty;
                var moId = custId != null ? custId[0].root : string.Empty;

                //MedicalOrganizationName^^^^^^^^^MedicalOrganizationId
                authorInfo.AuthorInstitution.Add(!string.IsNullOrEmpty(moId) ? moName + "^^^^^^^^^" + moId : moName);
                // The custodian id root is used only when the patient id left InstitutionOID
                // empty; ExtractRecordTarget runs first and normally sets it.
                if (string.IsNullOrEmpty(sourcePerSon.InstitutionOID))
                {
                    sourcePerSon.InstitutionOID = moId;
                }
            }
        }

        /// <summary>
        /// CDA XML 내에 Patient에 대한 정보 추출
        /// </summary>
        private void ExtractRecordTarget()
        {
            // recordTarget is non-null because of validation. With several patient roles, each one
            // overwrites the same fields, so the last role wins.
            foreach (var patientRole in cdaObject.recordTarget.Where(w => w.patientRole != null).Select(s => s.patientRole))
            {
                // The first id's extension becomes the patient id and its root the institution.
                // The same pair is written both to the source person and to the metadata, where
                // the root goes into SourcePatientIdExtention.
                sourcePerSon.ID = patientRole.id != null ? patientRole.id[0].extension : string.Empty;
                sourcePerSon.InstitutionOID = patientRole.id != null ? patientRole.id[0].root : string.Empty;

                metaInfoModel.SourcePatientId = patientRole.id != null ? patientRole.id[0].extension : string.Empty;
                metaInfoModel.SourcePatientIdExtention = patientRole.id != null ? patientRole.id[0].root : string.Empty;

                if (patientRole.patient != null)
                {
                    // Birth time and gender are copied as raw CDA values, not converted.
                    sourcePatientInfoModel.Birthdate = patientRole.patient.birthTime != null
                                                            ? patientRole.patient.birthTime.value
                                                            : string.Empty;

                    sourcePatientInfoModel.Gender = patientRole.patient.administrativeGenderCode != null
                                                            ? patientRole.patient.administrativeGenderCode.code
                                                            : string.Empty;

                    if (patientRole.patient.name != null)
                    {
                        foreach (PN name in patientRole.patient.name)
                        {
                            //familyName, givenName, delimiter 등을 구한다.
                            GetPersonName(name);

                            sourcePatientInfoModel.FamilyName = familyName;
                            sourcePatientInfoModel.GivenName = givenName;
                            sourcePatientInfoModel.Suffix = suffixName;
                            sourcePatientInfoModel.Prefix = prefixName;
                            sourcePatientInfoModel.MiddleName = string.Empty;
                        }
                    }

                    if (patientRole.addr != null)
                    {
                        // Address parts are told apart by the runtime type name of each part.
                        // Names not listed in the switch are ignored, and a repeated part
                        // overwrites the one before, so the last occurrence wins.
                        foreach (var address in patientRole.addr.Where(w => w.Items != null).Select(s => s))
                        {
                            foreach (var adressElement in address.Items.Where(w => w.Text != null)
                                                                       .Select(s => s))
                            {
                                switch (adressElement.GetType().Name)
                                {
                                    case "adxpcountry":
                                        sourcePatientInfoModel.Country = adressElement.Text[0];
                                        break;
                                    case "adxpcity":
                                        sourcePatientInfoModel.City = adressElement.Text[0];
                                        break;
                                    case "adxpstate":
                                        sourcePatientInfoModel.State = adressElement.Text[0];
                                        break;
                                    case "adxpstreetAddressLine":
                                        sourcePatientInfoModel.StreetAddressLine = adressElement.Text[0];
                                        break;
                                    case "adxppostalCode":
                                        sourcePatientInfoModel.PostalCode = adressElement.Text[0];
                                        break;
                                }
                            }
                        }

                    }

                    // Assigns the shared instance, so later changes to SourcePatientInfoModel are
                    // also seen through the metadata.
                    metaInfoModel.SourcePatientInfoModel = sourcePatientInfoModel;
                }
            }


        }

        /// <summary>
        /// Resets all five scratch name fields and then fills them from the name parts, using the
        /// runtime type name of each part. Example: family "Kim", given "A", given "B" leaves
        /// familyName "Kim" and givenName "B", because later parts of the same kind overwrite
        /// earlier ones.
        /// </summary>
        private void GetPersonName(PN nameObject)
        {
            familyName = string.Empty;
            givenName = string.Empty;
            delimiter = string.Empty;
            prefixName = string.Empty;
            suffixName = string.Empty;

            if (nameObject.Items != null)
            {
                // Parts whose Text is null are skipped, and only the first text run of each part
                // is read.
                foreach (ENXP itemNameFieldObject in nameObject.Items.Where(w => w.Text != null).Select(s => s))
                {
                    switch (itemNameFieldObject.GetType().Name)
                    {
                        case "enfamily":
                            familyName = itemNameFieldObject.Text[0] ?? string.Empty;
                            break;
                        case "engiven":
                            givenName = itemNameFieldObject.Text[0] ?? string.Empty;
                            break;
                        case "endelimiter":
                            delimiter = itemNameFieldObject.Text[0] ?? string.Empty;
                            break;
                        case "enprefix":
                            prefixName = itemNameFieldObject.Text[0] ?? string.Empty;
                            break;
                        case "ensuffix":
                            suffixName = itemNameFieldObject.Text[0] ?? string.Empty;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// CDA XML 내에서 수신자 정보 추출
        /// </summary>
        private void ExtractInformationRecipient()
        {
            // With several intended recipients, each one overwrites the model, so
            // MetaInfoModel.IntendedRecipient ends up describing the last recipient.
            if (cdaObject.informationRecipient != null)
            {
                foreach (
                    var intendedRecipient in
                        cdaObject.informationRecipient.Where(w => w.intendedRecipient != null)
                            .Select(s => s.intendedRecipient))
                {
                    // A new PersonInfo per recipient keeps ID, names and department values from
                    // leaking between recipients.
                    this.IntendedRecipientModel.PersonInfo = new PersonBase();
                    this.IntendedRecipientModel.PersonInfo.ID = intendedRecipient.id != null
                                                                    ? intendedRecipient.id[0].extension
                                                                    : string.Empty;
                    this.IntendedRecipientModel.PersonInfo.InstitutionOID = intendedRecipient.id != null
                                                                                ? intendedRecipient.id[0].root
                                                                                : string.Empty;
                    if (intendedRecipient.informationRecipient != null && intendedRecipient.informationRecipient.name != null)
                    {
                        // Every name is passed through GetPersonName, so the parts left in the
                        // scratch fields come from the last name.
                        intendedRecipient.informationRecipient.name.ToList().ForEach(f =>
                        {
                            //familyName, givenName, delimiter 등을 구한다.
                            this.GetPersonName(f);
                        });

                        this.IntendedRecipientModel.PersonInfo.FamilyName = familyName;
                        this.IntendedRecipientModel.PersonInfo.GivenName = givenName;
                        this.IntendedRecipientModel.PersonInfo.MiddleName = string.Empty;
                        this.IntendedRecipientModel.PersonInfo.Suffix = suffixName;
                        this.IntendedRecipientModel.PersonInfo.Prefix = prefixName;
                    }
                    if (intendedRecipient.telecom != null)
                    {
                        // Only the first telecom value is kept, with its scheme prefix unchanged.
                        this.IntendedRecipientModel.PersonInfo.Telecommunication = intendedRecipient.telecom[0].value;
                    }
                    if (intendedRecipient.receivedOrganization != null)
                    {
                        var org = intendedRecipient.receivedOrganization;

                        // Department name is the first text of the first organization name; the
                        // first id supplies the department OID from its root and the department
                        // code from its extension.
                        IntendedRecipientModel.PersonInfo.DepartmentName = org.name != null && org.name.Any(w => w.Text != null) ? org.name[0].Text[0] : string.Empty;
                        IntendedRecipientModel.PersonInfo.DepartmentOID = org.id != null ? org.id[0].root : string.Empty;
                        IntendedRecipientModel.PersonInfo.DepartmentCode = org.id != null ? org.id[0].extension : string.Empty;
                    }

                    // With no whole organization, the organization name and OID are set to empty
                    // strings, which later makes XON empty.
                    if (intendedRecipient.receivedOrganization != null &&
                        intendedRecipient.receivedOrganization.asOrganizationPartOf != null &&
                        intendedRecipient.receivedOrganization.asOrganizationPartOf.wholeOrganization != null)
                    {
                        var org = intendedRecipient.receivedOrganization.asOrganizationPartOf.wholeOrganization;

                        IntendedRecipientModel.OrganizationName = org.name != null && org.name.Any(w => w.Text != null) ? org.name[0].Text[0] : string.Empty;
                        IntendedRecipientModel.OrganizationOID = org.id != null ? org.id[0].root : string.Empty;
                    }
                    else
                    {
                        IntendedRecipientModel.OrganizationName = string.Empty;
                        IntendedRecipientModel.OrganizationOID = string.Empty;
                    }

                    // XON needs both name and OID. Example: "Org" and "1.2.3" give
                    // "Org^^^^^^^^^1.2.3".
                    if (!string.IsNullOrEmpty(IntendedRecipientModel.OrganizationName) &&
                        !string.IsNullOrEmpty(IntendedRecipientModel.OrganizationOID))
                        IntendedRecipientModel.XON = string.Format("{0}^^^^^^^^^{1}",
                                                                                                 IntendedRecipientModel.
                                                                                                     OrganizationName,
                                                                                                 IntendedRecipientModel.
                                                                                                     OrganizationOID);
                    else
                        IntendedRecipientModel.XON = string.Empty;

                    // XCN is built only when a family name exists. The assigning authority uses
                    // DepartmentOID, or "1.2.410" when that is null, and the last component joins
                    // department code and name with '&'.
                    if (!string.IsNullOrEmpty(IntendedRecipientModel.PersonInfo.FamilyName))
                        IntendedRecipientModel.XCN =
                            string.Format("{0}^{1}^{2}^{3}^{4}^{5}^{6}^^{7}^^^^^^^^^^^^^^{8}",
                                //combine ID/Number, Last Name, First Name, Middle, 
                                (IntendedRecipientModel.PersonInfo.ID ?? string.Empty),
                                (IntendedRecipientModel.PersonInfo.FamilyName ?? string.Empty),
                                (IntendedRecipientModel.PersonInfo.GivenName ?? string.Empty),
                                (IntendedRecipientModel.PersonInfo.MiddleName ?? string.Empty),
                                //Suffix, Prefix, Degree, Assigning Authority 1st, Driver’s License Number 10th 
                                (IntendedRecipientModel.PersonInfo.Suffix ?? string.Empty),
                                (IntendedRecipientModel.PersonInfo.Prefix ?? string.Empty),
                                (IntendedRecipientModel.PersonInfo.Degree ?? string.Empty),
                                ("&" + (IntendedRecipientModel.PersonInfo.DepartmentOID ?? "1.2.410") + "&ISO"),
                                //Assigning Authority Code 10th, 
                                (IntendedRecipientModel.PersonInfo.DepartmentCode + "&" +
                                 IntendedRecipientModel.PersonInfo.DepartmentName));
                    else
                        IntendedRecipientModel.XCN = string.Empty;

                    // Same typing rule as the author telecom. Example: "a@b" gives
                    // "^^Internet^a@b".
                    if (!string.IsNullOrEmpty(IntendedRecipientModel.PersonInfo.Telecommunication))
                        IntendedRecipientModel.XTN = string.Format("^^{0}{1}",
                                                                                                 (IntendedRecipientModel.
                                                                                                      PersonInfo.
                                                                                                      Telecommunication.
                                                                                                      Contains('@')
                                                                                                      ? "Internet^"
                                                                                                      : "PH^^^^"),
                                                                                                 (IntendedRecipientModel.
                                                                                                     PersonInfo.
                                                                                                     Telecommunication));
                    else
                        IntendedRecipientModel.XTN = string.Empty;

                    // The three parts are joined with '|', and empty parts stay in place, for
                    // example "|Kim...|" when only XCN is set.
                    MetaInfoModel.IntendedRecipient = string.Format("{0}|{1}|{2}",
                                                                                                 IntendedRecipientModel.
                                                                                                     XON,
                                                                                                 IntendedRecipientModel.
                                                                                                     XCN,
                                                                                                 IntendedRecipientModel.
                                                                                                     XTN);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks by reflection that each listed top-level property of the document is non-null.
        /// All missing names are collected before one exception is thrown, so a single error
        /// reports every missing element, one per line.
        /// </summary>
        private void ValidateRequiredCDAElement()
        {
            string[] checkListElement = new string[] 
			{ 
				"id",
				"code",
				"effectiveTime",
				"languageCode",
				"confidentialityCode",
				"recordTarget",
				"author",
				"custodian"
			};

            var clinicalDocumentProps = typeof(POCD_MT000040ClinicalDocument).GetProperties();

            StringBuilder result = new StringBuilder();

            foreach (string propName in checkListElement)
            {
                var prop = clinicalDocumentProps.Where(w => w.Name == propName).FirstOrDefault();



                // Only the property itself is tested; empty arrays and null inner values such as
                // id.root pass this check.
                if (prop.GetValue(cdaObject, null) == null)
                {
                    result.AppendFormat("clinicalDocument/{0} is null. check your CDA XML.\r\n", propName);
                }
            }

            if (result.Length > 0)
            {
                throw new Exception(result.ToString());
            }
        }

        #endregion
    }
}
