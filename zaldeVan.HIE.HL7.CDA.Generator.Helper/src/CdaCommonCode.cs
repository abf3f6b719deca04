namespace zaldeVan.HIE.HL7.CDA.Generator.Helper
{
    /// <summary>
    /// One row of the common code table the generator codes measurements with: COMN_CD the code,
    /// COMN_CD_NM its name, OPT_1 the category (code system name), OPT_2 the analyte it codes.
    /// </summary>
    public class CdaCommonCode
    {
        public string COMN_CD { get; set; }
        public string COMN_CD_NM { get; set; }
        public string OPT_1 { get; set; }
        public string OPT_2 { get; set; }
    }
}
