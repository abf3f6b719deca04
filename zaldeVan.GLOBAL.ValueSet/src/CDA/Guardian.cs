/*
 * Supplies a fixed set of relationship labels as strings, each kept once as a constant and handed
 * out again through a matching read-only property. C# callers can read the constants directly,
 * while COM clients reach the same strings only through the IGuardian properties. No instance
 * state is held, so every instance returns the same values and calls can come in any order.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None generates no class interface, so COM clients see only the IGuardian
	/// members. A new property must also be declared on IGuardian to be reachable from COM.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComVisible(true)]
public class Guardian : IGuardian
{
    /// <summary>
    /// Constants are copied into callers at compile time, so a changed value reaches other
    /// assemblies only after they are rebuilt. The properties below are read at run time instead.
    /// </summary>
    public const string FatherString = "Father";
    public const string MotherString = "Mother";
    public const string GrandMotherString = "GrandMother";
    public const string GrandFatherString = "GrandFather";
    public const string WifeString = "Wife";
    public const string HusbandString = "Husband";
    public const string FamilyString = "Family";
    public const string SonString = "Son";
    public const string DaughtherString = "Daughther";
    public const string GrandDaughterString = "GrandDaughter";
    public const string GrandSonString = "GrandSon";
    public const string NeighborString = "Neighbor";
    public const string RoommateString = "Roommate";
    public const string SelfString = "Self";

    public string pFatherString
    {
        get
        {
            return Guardian.FatherString;
        }
    }

    public string pMotherString
    {
        get
        {
            return Guardian.MotherString;
        }
    }

    public string pGrandMotherString
    {
        get
        {
            return Guardian.GrandMotherString;
        }
    }

    public string pGrandFatherString
    {
        get
        {
            return Guardian.GrandFatherString;
        }
    }

    public string pWifeString
    {
        get
        {
            return Guardian.WifeString;
        }
    }

    public string pHusbandString
    {
        get
        {
            return Guardian.HusbandString;
        }
    }

    public string pFamilyString
    {
        get
        {
            return Guardian.FamilyString;
        }
    }

    public string pSonString
    {
        get
        {
            return Guardian.SonString;
        }
    }

    public string pDaughtherString
    {
        get
        {
            return Guardian.DaughtherString;
        }
    }

    public string pGrandDaughterString
    {
        get
        {
            return Guardian.GrandDaughterString;
        }
    }

    public string pGrandSonString
    {
        get
        {
            return Guardian.GrandSonString;
        }
    }

    public string pNeighborString
    {
        get
        {
            return Guardian.NeighborString;
        }
    }

    public string pRoommateString
    {
        get
        {
            return Guardian.RoommateString;
        }
    }

    public string pSelfString
    {
        get
        {
            return Guardian.SelfString;
        }
    }
}
}
