/*
 * Chooses between two values using a condition result that the caller supplies, and resolves only
 * the chosen value. A missing value on the chosen side resolves to null.
 */
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayExpressions
{
    public class CommArrayConditionExpression : ICommArrayExpression
    {
        private readonly CommArrayValue _trueValue;
        private readonly CommArrayValue _falseValue;

        public CommArrayConditionExpression(CommArrayValue TrueValue, CommArrayValue FalseValue)
        {
            _trueValue = TrueValue;
            _falseValue = FalseValue;
        }

        public object Resolve(Procedure procedure, bool conditionResult = true)
        {
            // With the default of true the true value is returned, so callers must pass the
            // evaluated condition to ever reach the false value.
            return conditionResult ? _trueValue?.ResolveValue(procedure) : _falseValue?.ResolveValue(procedure);
        }

        public object Resolve(Procedure procedure, int level, bool conditionResult = true)
        {
            // Same choice as above, but the level is forwarded to the value's resolution.
            return conditionResult ? _trueValue?.ResolveValue(procedure, level) : _falseValue?.ResolveValue(procedure,level);
        }
    }
}
