/*
 * Batch loop cycle count from 1 to 65535, default 8, with advanced access mode.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class LoopCyclesBatchParameter : GarteniaIntParameter
{
    public LoopCyclesBatchParameter() {
        ParameterID = ParameterID.PID_BM_LoopCycles;
        Name = "LoopCycles";
        DisplayName = "Loop Cycles";
        AccessMode = AccessMode.ADVANCED;
        ShowInGrid = true;
        IsActiveParameter = true;
        // Eight already lies in 1..65535, so the later bound assignments leave it unchanged; a
        // zero count would be clamped to 1.
        Value = 8;
        LowerBound = 1; //go from 1 to 65535
        UpperBound = Constants.MAX_VALUE_UINT16;
    }
}
