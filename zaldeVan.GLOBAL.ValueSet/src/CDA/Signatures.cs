/*
 * Three signer roles (patient, doctor and guardian) held as constants and mirrored by properties
 * for the ISignatures contract.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Signatures : ISignatures
	{
		public const string PatientString = "Patient";
		public const string DoctorString = "Doctor";
		public const string GuardianString = "Guardian";

		/// <summary>
		/// Each getter returns its constant, so both routes give the same string.
		/// </summary>
		public string pPatientString{ get { return PatientString; } }
		public string pDoctorString{ get { return DoctorString; } }
		public string pGuardianString{ get { return GuardianString; } }
	}
}
