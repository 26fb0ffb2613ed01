/*
 * Resolves to null for any procedure and level, with the set type left Undefined.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    public class CommArrayEmptyValue : CommArrayValue
    {
        public CommArrayEmptyValue() : base(InstructionSetType.Undefined)
        {

        }

        public override object? ResolveValue(Procedure procedure) => null;

        public override object? ResolveValue(Procedure procedure, int level) => null;
    }
}
