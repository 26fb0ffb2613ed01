/*
 * Holds a constant bool that both resolve overloads return, ignoring the procedure and the level;
 * the set type only tags where the value belongs.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    /// <summary>
    /// The instructionset type gives an indication where the value of the commArrayValue resides
    /// </summary>
    public class CommArrayBoolValue : CommArrayValue
    {
        private readonly bool _value;

        public CommArrayBoolValue(bool value, InstructionSetType instructionSetType) : base(instructionSetType) => _value = value;

        /// <summary>
        /// Defaults the set type to TopLevelPayload.
        /// </summary>
        public CommArrayBoolValue(bool value) : base(InstructionSetType.TopLevelPayload) => _value = value;

        public override object? ResolveValue(Procedure procedure) => _value;

        public override object? ResolveValue(Procedure procedure, int level) => _value;
    }
}
