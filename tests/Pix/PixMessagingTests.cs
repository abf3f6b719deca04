/*
 * Checks how MessagingPIXv3 builds PIX v3 messages and reads replies, with no server involved.
 * Generated ITI-44 feed and ITI-45 query messages are parsed with LINQ to XML and their HL7 v3
 * elements checked. Replies are built as strings by QueryReply and FeedReply, and the extractors
 * must turn each into one result string: the MPI id as a CX value, "NF", or the acknowledgement
 * code with any detail text appended. Commit errors and SOAP faults make the extractors throw
 * instead.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using zaldeVan.HIE.IHE.MSG.PIXv3;

namespace zaldeVan.Tests.Pix
{
    /// <summary>
    /// PIX v3 (part 004) through its facade MessagingPIXv3: ITI-44 feed and ITI-45 query messages
    /// built from the callers' arguments, and the PIX manager's replies read back.
    /// </summary>
    public class PixMessagingTests
    {
        /// <summary>
        /// Every element of the messages and replies is in this default namespace, so names need V3
        /// + to be found.
        /// </summary>
        static readonly XNamespace V3 = "urn:hl7-org:v3";
        /// <summary>
        /// The receiver id of a feed and the assigning authority of the MPI ids a query reply
        /// carries.
        /// </summary>
        const string MpiOid = "1.2.410.100110.40.1.3.1";
        /// <summary>
        /// Root of the resident number, both in the feed's asOtherIDs and in a query by SSN.
        /// </summary>
        const string SsnOid = "1.2.410.100110.40.1.3.1.1";

        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own facade.
        /// </summary>
        readonly MessagingPIXv3 pix = new MessagingPIXv3();

        /// <summary>
        /// A missing attribute reads as null and fails the comparison.
        /// </summary>
        static void AssertId(XElement id, string root, string extension)
        {
            Assert.Equal(root, (string)id.Attribute("root"));
            Assert.Equal(extension, (string)id.Attribute("extension"));
        }

        [Fact]
        public void FeedMessage_CarriesLocalIdSsnNameAndReceiver()
        {
            // Arguments are local id, the OID that assigns it, name, gender, birth date and
            // resident number; the "|" in the name splits family from given, as the name checks
            // below show.
            XDocument doc = XDocument.Parse(pix.GenerateITI44FeedMessage("P001", "1.2.3.4", "Hong|Gildong", "M", "19800101", "8001011234567"));

            Assert.Equal(V3 + "PRPA_IN201301UV02", doc.Root.Name);
            Assert.Equal("XML_1.0", (string)doc.Root.Attribute("ITSVersion"));
            // Exactly one id under receiver, rooted at the MPI OID.
            Assert.Equal(MpiOid, (string)doc.Root.Element(V3 + "receiver").Descendants(V3 + "id").Single().Attribute("root"));
            XElement patient = doc.Descendants(V3 + "patient").Single();
            AssertId(patient.Element(V3 + "id"), "1.2.3.4", "P001");
            XElement person = patient.Element(V3 + "patientPerson");
            Assert.Equal("Hong", (string)person.Element(V3 + "name").Element(V3 + "family"));
            Assert.Equal("Gildong", (string)person.Element(V3 + "name").Element(V3 + "given"));
            Assert.Equal("M", (string)person.Element(V3 + "administrativeGenderCode").Attribute("code"));
            // The resident number travels as another id of the person, rooted at SsnOid.
            AssertId(person.Element(V3 + "asOtherIDs").Element(V3 + "id"), SsnOid, "8001011234567");
        }

        [Theory]
        [InlineData(false, "P001", "1.2.3.4")]
        [InlineData(true, "8001011234567", SsnOid)]
        public void QueryMessage_AsksForThePatientIdentifier(bool bySsn, string extension, string root)
        {
            // The by-SSN query takes only the number and roots it at SsnOid; the plain query takes
            // the local id and its OID.
            string message = bySsn ? pix.GenerateITI45MessageBySSN(extension) : pix.GenerateITI45Message(extension, root);
            XDocument doc = XDocument.Parse(message);

            // Both query kinds are PRPA_IN201309UV02 with a PRPA_TE201309UV02 control act code and
            // one patientIdentifier value.
            Assert.Equal(V3 + "PRPA_IN201309UV02", doc.Root.Name);
            XElement controlAct = doc.Root.Element(V3 + "controlActProcess");
            Assert.Equal("PRPA_TE201309UV02", (string)controlAct.Element(V3 + "code").Attribute("code"));
            AssertId(controlAct.Descendants(V3 + "patientIdentifier").Single().Element(V3 + "value"), root, extension);
        }

        /// <summary>
        /// Builds a PRPA_IN201310UV02 reply: acknowledgement typeCode ack, an acknowledgementDetail
        /// only when detail is given, a patient id rooted at MpiOid only when mpiId is given, and
        /// queryResponseCode responseCode.
        /// </summary>
        static string QueryReply(string ack, string detail, string responseCode, string mpiId)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><PRPA_IN201310UV02 xmlns=\"urn:hl7-org:v3\" ITSVersion=\"XML_1.0\">"
                + "<acknowledgement><typeCode code=\"" + ack + "\"/>"
                + (detail == null ? "" : "<acknowledgementDetail><text>" + detail + "</text></acknowledgementDetail>")
                + "</acknowledgement><controlActProcess classCode=\"CACT\" moodCode=\"EVN\">"
                + (mpiId == null ? "" : "<subject typeCode=\"SUBJ\"><registrationEvent classCode=\"REG\" moodCode=\"EVN\"><subject1 typeCode=\"SBJ\">"
                    + "<patient classCode=\"PAT\"><id root=\"" + MpiOid + "\" extension=\"" + mpiId + "\"/></patient></subject1></registrationEvent></subject>")
                + "<queryAck><queryResponseCode code=\"" + responseCode + "\"/></queryAck></controlActProcess></PRPA_IN201310UV02>";
        }

        /// <summary>
        /// AA with OK gives the MPI id as "id^^^&amp;MpiOid&amp;ISO"; AA with NF gives "NF"; AE
        /// gives "AE" followed directly by the detail text, or "AE" alone when there is none.
        /// </summary>
        [Theory]
        [InlineData("AA", null, "OK", "0a1b2c3d-0000-4000-8000-00000000abcd", "0a1b2c3d-0000-4000-8000-00000000abcd^^^&" + MpiOid + "&ISO")]
        [InlineData("AA", null, "NF", null, "NF")]
        [InlineData("AE", "Unknown domain", "AE", null, "AEUnknown domain")]
        [InlineData("AE", null, "AE", null, "AE")]
        public void QueryReply_GivesMpiIdNotFoundOrError(string ack, string detail, string responseCode, string mpiId, string expected)
        {
            Assert.Equal(expected, pix.ExtractITI45MPIID(QueryReply(ack, detail, responseCode, mpiId)));
        }

        [Fact]
        public void QueryReply_CommitErrorThrows()
        {
            // Assert.Throws matches Exception exactly; the message is "CE" joined to the detail,
            // the same way as for AE.
            Exception ex = Assert.Throws<Exception>(() => pix.ExtractITI45MPIID(QueryReply("CE", "Rejected", "AE", null)));
            Assert.Equal("CERejected", ex.Message);
        }

        /// <summary>
        /// Builds an MCCI_IN000002UV01 feed acknowledgement, with an error-typed detail only when
        /// detail is given.
        /// </summary>
        static string FeedReply(string ack, string detail)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><MCCI_IN000002UV01 xmlns=\"urn:hl7-org:v3\" ITSVersion=\"XML_1.0\">"
                + "<acknowledgement><typeCode code=\"" + ack + "\"/>"
                + (detail == null ? "" : "<acknowledgementDetail typeCode=\"E\"><text>" + detail + "</text></acknowledgementDetail>")
                + "</acknowledgement></MCCI_IN000002UV01>";
        }

        /// <summary>
        /// CA answers just "CA" and drops its detail; AE answers the code followed by the detail.
        /// </summary>
        [Theory]
        [InlineData("CA", "ignored", "CA")]
        [InlineData("AE", "Missing id", "AEMissing id")]
        public void FeedReply_GivesAcknowledgementCode(string ack, string detail, string expected)
        {
            Assert.Equal(expected, pix.ExtractITI44ResponseResult(FeedReply(ack, detail)));
        }

        [Fact]
        public void FeedReply_CommitErrorAndFaultThrow()
        {
            // A commit error throws, with code and detail joined as in the query reply.
            Assert.Equal("CERejected", Assert.Throws<Exception>(() => pix.ExtractITI44ResponseResult(FeedReply("CE", "Rejected"))).Message);

            // A SOAP 1.2 Fault in place of an acknowledgement throws, with a message starting
            // "ITI-44 Response message is Fault".
            string fault = "<s:Fault xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\"><s:Reason><s:Text>down</s:Text></s:Reason></s:Fault>";
            Assert.StartsWith("ITI-44 Response message is Fault", Assert.Throws<Exception>(() => pix.ExtractITI44ResponseResult(fault)).Message);
        }
    }
}
