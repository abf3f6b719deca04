/*
 * Declares _Code and _Name getters for five levels, listed alphabetically by the spelled-out level
 * word (Five, Four, One, Three, Two), not in numeric order.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    public interface IKTAS
    {
        string pLevel_Five_Code { get; }
        string pLevel_Five_Name { get; }
        string pLevel_Four_Code { get; }
        string pLevel_Four_Name { get; }
        string pLevel_One_Code { get; }
        string pLevel_One_Name { get; }
        string pLevel_Three_Code { get; }
        string pLevel_Three_Name { get; }
        string pLevel_Two_Code { get; }
        string pLevel_Two_Name { get; }
    }
}
