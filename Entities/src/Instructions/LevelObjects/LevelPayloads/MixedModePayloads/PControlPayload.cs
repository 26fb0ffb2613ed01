/*
 * Mixed-mode payload named P Control whose string form is the PID_MM_Papplied value from its
 * instruction set. It falls back to the base empty string when the set is missing, the parameter
 * is absent or the value isn't a double.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.ParameterSets;
using Entities.Instructions.Procedures;
using System.Collections.Generic;

namespace Entities.Instructions.LevelObjects.LevelPayloads.MixedModePayloads
{
    internal partial class PControlPayload : InstructionSetLevelPayload
    {
        public PControlPayload(ParameterHandler parameterHandler)
            : base(parameterHandler)
        {
            Name = "P Control";
            InstructionSetIDs.AddRange(MixedModeProcedure.LevelParameterIDs(ParameterID.PID_MM_Pmaximum, ParameterID.PID_MM_Papplied));
            InitializeInstructionSet();
        }

        protected override InstructionSet GetInstructionSet(List<GarteniaParameter> parameters) => new SimpleInstructionSet(Name, parameters);

        public override string ToString()
        {
            return (InstructionSet?.GetParameter(ParameterID.PID_MM_Papplied)?.Value as double?)?.ToString() ?? base.ToString();
        }
    }
}
