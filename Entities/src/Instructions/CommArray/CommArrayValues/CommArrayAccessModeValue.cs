/*
 * Resolves to true when the procedure's access mode equals the one given at construction, and to
 * false otherwise, whatever the level.
 */
using Entities.Enums;
using Entities.Instructions.Procedures;

namespace Entities.Instructions.CommArray.CommArrayValues
{
    /// <summary>
    /// A procedure has always an access mode (doctor or engineer). If the commArray item must be inserted in case of a specific accessmode this item can be used.
    /// InstructionSetType.TopLevelPayload can be used, as the procedure can be accessed in the structure.
    /// Exception: For CustomParameters, in mixedModeInstructionset, InstructionSetType.MethodWrapper should be used, because the mixedModeMethod (child) has no direct reference to the procedure
    /// </summary>
    public class CommArrayAccessModeValue : CommArrayValue
    {
        private readonly AccessMode _accessMode;

        public CommArrayAccessModeValue(InstructionSetType instructionSetType, AccessMode accessMode) : base(instructionSetType) => _accessMode = accessMode;

        /// <summary>
        /// Without an explicit set type, the value is tagged TopLevelPayload.
        /// </summary>
        public CommArrayAccessModeValue(AccessMode accessMode) : base(InstructionSetType.TopLevelPayload) => _accessMode = accessMode;

        public override object? ResolveValue(Procedure procedure) => ResolveValue(procedure, 1);

        /// <summary>
        /// The test is strict equality. The handler's parameter filter differs: it admits every
        /// access mode up to the procedure's own.
        /// </summary>
        public override object? ResolveValue(Procedure procedure, int level) => procedure.AccessMode == _accessMode;
    }
}
