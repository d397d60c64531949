/*
 * Ways a value applies: General, ChangeBy or SetToExactly, where General is zero.
 */
namespace PrideRel.Core
{
    public enum ValueNature
    {
        General,
        ChangeBy,
        SetToExactly
    }
}
