/*
 * Declares the fourteen read-only relationship strings that Guardian exposes to COM under a fixed
 * GUID. The order declared here, not Guardian's, sets the COM slot layout.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("D63B5076-DF00-42BC-9B68-B33774089D8A"), ComVisible(true)]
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
