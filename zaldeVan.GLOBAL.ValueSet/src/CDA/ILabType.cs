/*
 * Declares four read-only string getters, one per lab category, with no separate code and name.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    public interface ILabType
    {
        string pFunctionalString { get; }
        string pPathologyString { get; }
        string pRadiologyString { get; }
        string pSpecimenString { get; }
    }
}
