/*
 * Batch wait duration in minutes, from 0 to 65535, default 0, with advanced access mode.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class WaitMinutesBatchParameter : GarteniaIntParameter
{
    public WaitMinutesBatchParameter() {
        ParameterID = ParameterID.PID_BM_WaitMinutes;
        Name = "WaitMinutes";
        DisplayName = "Wait In Minutes";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        // Zero sits on the lower bound, so the later bound assignments leave it in place.
        Value = 0;
        UnitText = "min";
        LowerBound = 0; //from 0 to 65535
        UpperBound = Constants.MAX_VALUE_UINT16;
    }
}
