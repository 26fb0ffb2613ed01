/*
 * Mixed-mode payload named I Control whose string form is the applied current read from its
 * instruction set. It falls back to the base empty string when the set is missing, the parameter
 * is absent or the value isn't a double.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.ParameterSets;

namespace Entities.Instructions.LevelObjects.LevelPayloads.MixedModePayloads
{
    internal partial class IControlPayload : InstructionSetLevelPayload
    {
        public IControlPayload(ParameterHandler parameterHandler)
            : base(parameterHandler)
        {
            Name = "I Control";
            InstructionSetIDs.AddRange(ControlParameterIDs);
            InitializeInstructionSet();
        }

        public override string ToString()
        {
            return (InstructionSet?.GetParameter(ParameterID.PID_MM_AppliedCurrent)?.Value as double?)?.ToString() ?? base.ToString();
        }
    }
}
