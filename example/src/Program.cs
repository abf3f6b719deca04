// Example caller of the libraries (README "Example", run by example/run.sh): feeds a new patient with a consent
// through 011's ConsentService, asks its MPI id through 011's PatientInfoService, reads a code from 008's
// CDAValueSet and turns the consent CDA made by 015's CdaDocumentLibrary into HTML with 011's HIEUtil and cda.xsl.
// Needs the test certificates (stubs/certs.sh) and the stand-ins (stubs/Servers) on 013's Web.config ports.
using System;
using System.IO;
using System.Linq;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.ValueSet.CDA;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.IHE.MSG;

static class Program
{
    const string Gateway = "https://localhost:44310", Cert = "/etc/hie-test/client.pfx", Password = "hie-test";
    const string Institution = "1.2.410.100110.10.41000001"; // 서울중앙병원 in stubs/Servers/seed.json

    static void Main()
    {
        var reqInfo = new ReqInfo { InstitutionOid = Institution, UserId = "example", VendorName = "Example", APPName = "EMR", APPVersion = "1.0" };
        string localId = "EX" + DateTime.Now.ToString("yyyyMMddHHmmss"), ssn = "900101" + new Random().Next(1000000, 10000000);

        // 008: the consent document's type OID, with which 015 writes the consent CDA.
        string consentType = new CDAValueSet().pDocumentType.pCONSENT_DOCUMENT_Code;
        Console.WriteLine("CDAValueSet consent document type: " + consentType);
        string cda = new CdaDocumentLibrary().GenerateCDA(new CDAObject
        {
            DocumentInformation = new DocumentInformationObject { DocumentType = consentType, Title = "개인정보 제공 동의서" },
            Author = new AuthorObject { DepartmentCode = "0100" }, Custodian = new CustodianObject { Id = "41000001", Name = "서울중앙병원" },
            Patient = new PatientObject { LocalId = localId, DateOfBirth = "19900101" }, Consent = new ConsentObject { ConsentTime = DateTime.Now.ToString("yyyyMMdd") }
        });

        // 011: AddConsent feeds the new patient to the PIX Manager (ITI-44) and registers the consent (ITI-41).
        var consent = new ConsentService();
        consent.ReqModelAddConsent = new AddConsentRequestObject
        {
            LocalPatientId = localId, SourceId = Institution, FullName = "Hong|Gildong", Gender = "M", Birth = "19900101", SSN = ssn, ReqInfo = reqInfo, CDAXml = new[] { cda }
        };
        consent.AddConsentWithParam(Cert, Password, Gateway + "/ProvideAndRegisterConsentService", Gateway + "/PIXManagerService", false, null, "Example");
        Console.WriteLine("AddConsent: " + consent.RespModelAddConsent.ResponseStatus);

        // 011: the patient's MPI id by local id (ITI-45), as 012's PatientInfoServiceBL asks it.
        var patientInfo = new PatientInfoService();
        patientInfo.ReqModel = new GetMPIIdRequestObject { LocalPatientId = localId, OrganizationId = Institution, ReqInfo = reqInfo };
        patientInfo.GetMPIIdWithParam(Cert, Password, Gateway + "/PIXManagerService", false, null, "Example");
        Console.WriteLine("MPI id of " + localId + ": " + patientInfo.RespModel);

        // 011: the CDA as HTML with the example's stylesheet.
        string html = new HIEUtil().CreateHtmlFromXmlWithStyle(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cda.xsl"), cda);
        Console.WriteLine("HTML:");
        foreach (string line in html.Split('\n').Take(8))
            Console.WriteLine("  " + line);
    }
}
