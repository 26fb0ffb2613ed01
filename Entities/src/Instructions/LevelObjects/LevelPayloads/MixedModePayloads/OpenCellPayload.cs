/*
 * Mixed-mode payload named Open Cell whose string form is the duration read from its instruction
 * set, formatted with the current culture. It falls back to the base empty string when the set is
 * missing, the parameter is absent or the value isn't a double.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;
using InstructionSet = Entities.Instructions.InstructionSets.InstructionSet;
using Entities.NewInstructions.ParameterSets;
using Entities.Instructions.Procedures;
using System.Collections.Generic;

namespace Entities.Instructions.LevelObjects.LevelPayloads.MixedModePayloads
{
    internal partial class OpenCellPayload : InstructionSetLevelPayload
    {
        public OpenCellPayload(ParameterHandler parameterHandler)
            : base(parameterHandler)
        {
            Name = "Open Cell";
            InstructionSetIDs.AddRange(MixedModeProcedure.LevelParameterIDs());
            InitializeInstructionSet();
        }

        protected override InstructionSet GetInstructionSet(List<GarteniaParameter> parameters) => new SimpleInstructionSet(Name, parameters);

        public override string ToString()
        {
            return (InstructionSet?.GetParameter(ParameterID.PID_MM_Duration)?.Value as double?)?.ToString() ?? base.ToString();
        }
    }
}
