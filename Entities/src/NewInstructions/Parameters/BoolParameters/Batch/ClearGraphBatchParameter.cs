/*
 * Defines the batch-step flag labelled "Clear Graph", an advanced, always active and visible
 * checkbox. Like Wait For HI, and unlike the other batch flags, it starts switched on.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.BoolParameters.Batch
{
    public class ClearGraphBatchParameter : GarteniaBoolParameter
    {
        public ClearGraphBatchParameter()
        {
            ParameterID = ParameterID.PID_BM_ClearGraph;
            Name = "ClearGraph";
            DisplayName = "Clear Graph";
            AccessMode = Enums.AccessMode.ADVANCED;
            IsActiveParameter = true;
            ShowInGrid = true;
            Value = true;
            UnitText = "";
        }
    }
}
