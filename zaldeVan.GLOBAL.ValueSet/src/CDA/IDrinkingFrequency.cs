/*
 * Code and name pairs for five drinking-frequency answers, from never to four or more times a
 * week; the members are alphabetical, not ordered by frequency.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface IDrinkingFrequency
	{
		string pFOUR_OR_MORE_TIMES_A_WEEK_Code{ get; }
		string pFOUR_OR_MORE_TIMES_A_WEEK_Name{ get; }
		string pMONTHLY_OR_LESS_Code{ get; }
		string pMONTHLY_OR_LESS_Name{ get; }
		string pNEVER_Code{ get; }
		string pNEVER_Name{ get; }
		string pTWO_FOUR_TIMES_A_MONTH_Code{ get; }
		string pTWO_FOUR_TIMES_A_MONTH_Name{ get; }
		string pTWO_THREE_TIMES_A_WEEK_Code{ get; }
		string pTWO_THREE_TIMES_A_WEEK_Name{ get; }
	}
}
