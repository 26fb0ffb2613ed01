/*
 * Batch time-out in seconds from 0 to 65535, default 60, with a caller-supplied ID and advanced
 * access mode.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class TimeOutBatchParameter : GarteniaIntParameter
{
    public TimeOutBatchParameter(ParameterID parameterID) {
        ParameterID = parameterID;
        Name = "TimeOut";
        DisplayName = "Time Out";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        // Set before the bounds and unchanged by them, since 60 lies inside 0..65535.
        Value = 60;
        UnitText = "s";
        LowerBound = 0; //from 0 to 65535
        UpperBound = Constants.MAX_VALUE_UINT16;
    }
}
