/*
 * Read-only contract for five drink-count bands, each as a code and name pair; the members are
 * listed alphabetically, not in numeric order.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface IAlcoholConsumption
	{
		string pFIVE_OR_SIX_Code{ get; }
		string pFIVE_OR_SIX_Name{ get; }
		string pONE_OR_TWO_Code{ get; }
		string pONE_OR_TWO_Name{ get; }
		string pSEVEN_TO_NINE_Code{ get; }
		string pSEVEN_TO_NINE_Name{ get; }
		string pTEN_OR_MORE_Code{ get; }
		string pTEN_OR_MORE_Name{ get; }
		string pTHREE_OR_FOUR_Code{ get; }
		string pTHREE_OR_FOUR_Name{ get; }
	}
}
