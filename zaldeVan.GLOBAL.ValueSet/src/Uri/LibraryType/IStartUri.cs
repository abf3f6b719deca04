/*
 * Declares two read-only start-URI string getters named pREAL and pSIM.
 */
namespace zaldeVan.GLOBAL.ValueSet.Uri.LibraryType
{
    public interface IStartUri
    {
        string pREAL { get; }
        string pSIM { get; }
    }
}
