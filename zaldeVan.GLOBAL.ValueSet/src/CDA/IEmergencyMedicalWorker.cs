/*
 * Eight role labels for emergency medical staff, exposed as single strings with no separate code,
 * including catch-all ETC and Unknown entries.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface IEmergencyMedicalWorker
	{
		string pEmergencyMedicalTechnicianString{ get; }
		string pETCString{ get; }
		string pGeneralPractitionerString{ get; }
		string pInternString{ get; }
		string pNurseString{ get; }
		string pResidentString{ get; }
		string pSpecialistString{ get; }
		string pUnknownString{ get; }
	}
}
