namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	/// <summary>
	/// Guardian relationships as single strings; member names are used as they stand.
	/// </summary>
	public interface IGuardian
	{
		string pDaughtherString{ get; }
		string pFamilyString{ get; }
		string pFatherString{ get; }
		string pGrandDaughterString{ get; }
		string pGrandFatherString{ get; }
		string pGrandMotherString{ get; }
		string pGrandSonString{ get; }
		string pHusbandString{ get; }
		string pMotherString{ get; }
		string pNeighborString{ get; }
		string pRoommateString{ get; }
		string pSelfString{ get; }
		string pSonString{ get; }
		string pWifeString{ get; }
	}
}
