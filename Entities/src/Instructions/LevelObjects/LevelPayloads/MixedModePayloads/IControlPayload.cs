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
using Entities.Instructions.Procedures;
using System.Collections.Generic;

namespace Entities.Instructions.LevelObjects.LevelPayloads.MixedModePayloads
{
    internal partial class IControlPayload : InstructionSetLevelPayload
    {
        public IControlPayload(ParameterHandler parameterHandler)
            : base(parameterHandler)
        {
            Name = "I Control";
            InstructionSetIDs.AddRange(MixedModeProcedure.LevelParameterIDs(ParameterID.PID_MM_AppliedCurrent, ParameterID.PID_MM_IvsIprev, ParameterID.PID_MM_EISscanI,
                ParameterID.PID_MM_SweepCurrent, ParameterID.PID_MM_DefineCurrentAc));
            InitializeInstructionSet();
        }

        protected override InstructionSet GetInstructionSet(List<GarteniaParameter> parameters) => new SimpleInstructionSet(Name, parameters);

        public override string ToString()
        {
            return (InstructionSet?.GetParameter(ParameterID.PID_MM_AppliedCurrent)?.Value as double?)?.ToString() ?? base.ToString();
        }
    }
}
