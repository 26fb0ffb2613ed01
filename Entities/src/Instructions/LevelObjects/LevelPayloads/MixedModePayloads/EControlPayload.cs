/*
 * Mixed-mode payload named E Control whose string form is the applied potential read from its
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
    internal partial class EControlPayload : InstructionSetLevelPayload
    {
        public EControlPayload(ParameterHandler parameterHandler)
            : base(parameterHandler)
        {
            Name = "E Control";
            InstructionSetIDs.AddRange(MixedModeProcedure.LevelParameterIDs(ParameterID.PID_MM_AppliedPotential, ParameterID.PID_MM_EvsEprev, ParameterID.PID_MM_EISscanE,
                ParameterID.PID_MM_SweepPotential, ParameterID.PID_MM_DefinePotentialAc));
            InitializeInstructionSet();
        }

        protected override InstructionSet GetInstructionSet(List<GarteniaParameter> parameters) => new SimpleInstructionSet(Name, parameters);

        public override string ToString()
        {
            return (InstructionSet?.GetParameter(ParameterID.PID_MM_AppliedPotential)?.Value as double?)?.ToString() ?? base.ToString();
        }
    }
}
