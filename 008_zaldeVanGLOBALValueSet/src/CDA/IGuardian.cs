namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The fixed GUID is the identity that registered COM clients bind to, so changing it breaks
	/// those clients until they are re-registered and rebuilt.
	/// </summary>
	[Guid("D63B5076-DF00-42BC-9B68-B33774089D8A"), ComVisible(true)]
    public interface IGuardian
    {
    }
}
