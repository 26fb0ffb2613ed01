/*
 * Short constructors for comm array values, imported with "using static" by the comm array tables:
 * Lambda_Val reads a parameter of the method (plain, as float or as process timing), Value is a
 * constant and Lambda_Func combines values through a function.
 */
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Enums;

namespace Entities.Instructions.CommArray
{
    public static class CommArrayCreationHelper
    {
        public static CommArrayValue Lambda_Val(ParameterID parameterID) => new CommArrayParameterValue(parameterID);

        public static CommArrayValue Lambda_Val(ParameterID parameterID, ParameterFloatValueResolverType resolverType) => new CommArrayParameterFloatValue(parameterID, resolverType);

        public static CommArrayValue Lambda_Val(ParameterID parameterID, ProcessTimingResolverType resolverType) => new CommArrayProcessTimingValue(parameterID, resolverType);

        public static CommArrayValue Value(int value) => new CommArrayIntValue(value);

        public static CommArrayValue Lambda_Func(List<CommArrayValue> input, Func<List<object?>, object?> func) => new CommArrayFunctionValue(input, func);
    }
}
