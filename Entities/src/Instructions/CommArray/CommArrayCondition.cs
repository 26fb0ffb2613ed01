/*
 * A condition on comm array values: a list of comparisons, each between two values resolved
 * against the same procedure and level. It holds when every comparison holds; numbers of any type
 * are compared by value, anything else (bools, enums, text) by equality.
 */
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray
{
    public class CommArrayCondition
    {
        private readonly List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)> _comparisons;

        public CommArrayCondition(List<(CommArrayValue Left, CommArrayValue Right, ComparisonType Operator)> comparisons)
        {
            _comparisons = comparisons;
        }

        public bool Resolve(Procedure procedure, int level)
        {
            return _comparisons.All(comparison => Compare(comparison.Left.ResolveValue(procedure, level),
                comparison.Right.ResolveValue(procedure, level), comparison.Operator));
        }

        private static bool Compare(object? left, object? right, ComparisonType comparisonType)
        {
            return comparisonType switch
            {
                ComparisonType.Equal => AreEqual(left, right),
                ComparisonType.NotEqual => !AreEqual(left, right),
                ComparisonType.GreaterThan => IsNumber(left) && IsNumber(right) && Convert.ToDouble(left) > Convert.ToDouble(right),
                _ => throw new NotSupportedException($"Comparison {comparisonType} is not defined")
            };
        }

        private static bool AreEqual(object? left, object? right)
        {
            if (IsNumber(left) && IsNumber(right))
                return Convert.ToDouble(left) == Convert.ToDouble(right);
            return Equals(left, right);
        }

        private static bool IsNumber(object? value)
        {
            return value is byte or sbyte or short or ushort or int or uint or long or ulong or float or double or decimal;
        }
    }
}
