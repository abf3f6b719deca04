/*
 * Generic shape for one coded entry: a code and its display name.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface ICodeAndName
	{
		string pCode{ get; }
		string pName{ get; }
	}
}
