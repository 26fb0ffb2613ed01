/*
 * Holds a constant float that both resolve overloads return, regardless of procedure or level.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    /// <summary>
    /// The instructionset type gives an indication where the value of the commArrayValue resides
    /// </summary>
    public class CommArrayFloatValue : CommArrayValue
    {
        private readonly float _value;

        public CommArrayFloatValue(float value, InstructionSetType instructionSetType) : base(instructionSetType) => _value = value;

        /// <summary>
        /// Defaults the set type to TopLevelPayload.
        /// </summary>
        public CommArrayFloatValue(float value) : base(InstructionSetType.TopLevelPayload) => _value = value;

        public override object? ResolveValue(Procedure procedure) => _value;

        public override object? ResolveValue(Procedure procedure, int level) => _value;
    }
}
