/*
 * Both enums start at Value = 0, so an unset resolver type in either one means Value.
 */
namespace Entities.Instructions.CommArray.CommArrayValues
{
    public enum ParameterValueResolverType
    {
        Value = 0,
        ValueVisibleAndActive = 1,
        OrdinalTypeIndex = 2,
        AutoCrMin = 3,
        AutoCrMax = 4,
        RdeSpeed = 5,
    }
    public enum ParameterFloatValueResolverType
    {
        Value = 0,
        Float2Words = 1,
        Float2WordsAbsPositive = 2,
        Float2WordsAbsNegative = 3,
    }
}
