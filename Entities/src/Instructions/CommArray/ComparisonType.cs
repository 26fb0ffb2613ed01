/*
 * Undefined (0) is the default, so an unset comparison is never read as Equal.
 */
namespace Entities.Instructions.CommArray
{
    public enum ComparisonType
    {
        Undefined = 0,

        Equal = 1,
        NotEqual = 2,
        GreaterThan = 3,
    }
}
