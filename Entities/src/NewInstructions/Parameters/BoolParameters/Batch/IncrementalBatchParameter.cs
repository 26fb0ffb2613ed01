/*
 * Defines the "Incremental" batch-step flag, an advanced checkbox that is always active and
 * visible and starts off. Its display label equals its Name.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.BoolParameters.Batch
{
    internal class IncrementalBatchParameter : GarteniaBoolParameter
    {
        public IncrementalBatchParameter()
        {
            ParameterID = ParameterID.PID_BM_Incremental;
            Name = "Incremental";
            DisplayName = Name;
            AccessMode = Enums.AccessMode.ADVANCED;
            IsActiveParameter = true;
            ShowInGrid = true;
            Value = false;
            UnitText = "";
        }
    }
}
