/*
 * Integer loop-index setting for batch scripts, limited to 0 to 15, with default 0 and advanced
 * access mode.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class IndexFromLoopBatchParameter : GarteniaIntParameter
{
    public IndexFromLoopBatchParameter() {
        ParameterID = ParameterID.PID_BM_AddIndexToValue_IndexFromLoop;
        Name = "IndexFromLoop";
        DisplayName = "Index From Loop";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        // Zero fits both the default full range and 0..15, so assigning the bounds afterward
        // causes no clamp.
        Value = 0;
        LowerBound = 0; //from 0 to 15
        UpperBound = 15;
    }
}
