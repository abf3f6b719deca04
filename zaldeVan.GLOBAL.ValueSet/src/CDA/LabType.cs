/*
 * Four lab category labels kept as constants and returned through properties, since COM clients
 * cannot read const fields.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	/// <summary>
	/// ClassInterfaceType.None means COM sees only the implemented interface's members, not a
	/// generated class interface.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class LabType : ILabType
	{
		public const string SpecimenString = "Specimen";
		public const string PathologyString = "Pathology";
		public const string RadiologyString = "Radiology";
		public const string FunctionalString = "Functional";

		public string pSpecimenString{ get { return SpecimenString; } }
		public string pPathologyString{ get { return PathologyString; } }
		public string pRadiologyString{ get { return RadiologyString; } }
		public string pFunctionalString{ get { return FunctionalString; } }
	}
}
