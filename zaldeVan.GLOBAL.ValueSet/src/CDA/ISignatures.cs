/*
 * Declares three read-only string getters, one per signer: doctor, guardian and patient.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    public interface ISignatures
    {
        string pDoctorString { get; }
        string pGuardianString { get; }
        string pPatientString { get; }
    }
}
