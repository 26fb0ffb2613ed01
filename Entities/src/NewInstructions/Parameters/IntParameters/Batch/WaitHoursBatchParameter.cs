/*
 * Batch wait duration in hours, from 0 to 65535, default 0, with advanced access mode.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class WaitHoursBatchParameter : GarteniaIntParameter
{
    public WaitHoursBatchParameter() {
        ParameterID = ParameterID.PID_BM_WaitHours;
        Name = "WaitHours";
        DisplayName = "Wait In Hours";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        // Zero sits on the lower bound, so the later bound assignments leave it in place.
        Value = 0;
        UnitText = "hr";
        LowerBound = 0; //from 0 to 65535
        UpperBound = Constants.MAX_VALUE_UINT16;
    }
}
