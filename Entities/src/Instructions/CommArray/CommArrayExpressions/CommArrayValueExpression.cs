/*
 * Wraps a single value that is resolved only when the supplied condition result is true. A false
 * result gives null, which CommArrayItem turns into no entries.
 */
using Entities.Instructions.CommArray.CommArrayValues;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayExpressions
{
    public class CommArrayValueExpression : ICommArrayExpression
    {
        private readonly CommArrayValue _value;

        public CommArrayValueExpression(CommArrayValue Value)
        {
            _value = Value;
        }

        public object Resolve(Procedure procedure, bool conditionResult = true)
        {
            // Unlike the two-value expression, _value is called without a null check.
            return conditionResult ? _value.ResolveValue(procedure) : null;
        }

        public object Resolve(Procedure procedure, int level, bool conditionResult = true)
        {
            return conditionResult ? _value.ResolveValue(procedure, level) : null;
        }
    }
}
