namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The fixed GUID is the identity that registered COM clients bind to, so changing it breaks
	/// those clients until they are re-registered and rebuilt.
	/// </summary>
	[Guid("31657074-CBCC-4C93-8799-0ED389D44BE1"), ComVisible(true)]
	public interface IImmunization
	{
	}
}
