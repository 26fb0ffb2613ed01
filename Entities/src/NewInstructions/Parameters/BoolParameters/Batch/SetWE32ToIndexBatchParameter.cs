/*
 * Defines the "Set WE32 To Index" batch-step flag, an advanced checkbox that is always active and
 * visible and starts off. Unlike most batch flags, it leaves UnitText unset.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.BoolParameters.Batch
{
    internal class SetWE32ToIndexBatchParameter : GarteniaBoolParameter
    {
        public SetWE32ToIndexBatchParameter()
        {
            ParameterID = ParameterID.PID_BM_SetWE32ToIndex;
            Name = "SetWE32ToIndex";
            DisplayName = "Set WE32 To Index";
            AccessMode = Enums.AccessMode.ADVANCED;
            IsActiveParameter = true;
            ShowInGrid = true;
            Value = false;
        }
    }
}
