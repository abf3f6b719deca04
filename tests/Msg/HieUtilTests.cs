using Xunit;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.IHE.MSG;

namespace zaldeVan.Tests.Msg
{
    public class HieUtilTests
    {
        // The Example's (README) last step: a CDA as HTML with the example's stylesheet.
        [Fact]
        public void CreateHtmlFromXmlWithStyle_TurnsTheCdaIntoHtml()
        {
            string cda = new CdaDocumentLibrary().GenerateCDA(Cda.CdaTests.Referral());
            string html = new HIEUtil().CreateHtmlFromXmlWithStyle(Jobs.StandIns.Root("example/cda.xsl"), cda);
            Assert.Contains("<p>Patient EZ001, custodian 서울병원</p>", html);
        }
    }
}
