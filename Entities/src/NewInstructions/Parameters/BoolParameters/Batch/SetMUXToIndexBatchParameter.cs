/*
 * Defines the "Set MUX To Index" batch-step flag, an advanced checkbox that is always active and
 * visible and starts off. Unlike most batch flags, it leaves UnitText unset.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.BoolParameters.Batch
{
    internal class SetMUXToIndexBatchParameter : GarteniaBoolParameter
    {
        public SetMUXToIndexBatchParameter()
        {
            ParameterID = ParameterID.PID_BM_SetMUXToIndex;
            Name = "SetMuxToIndex";
            DisplayName = "Set MUX To Index";
            AccessMode = Enums.AccessMode.ADVANCED;
            IsActiveParameter = true;
            ShowInGrid = true;
            Value = false;
        }
    }
}
