/*
 * Batch scheduler repeat time in seconds, from 0 to 65535, default 60, with advanced access mode.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class RepeatTimeBatchParameter : GarteniaIntParameter
{
    public RepeatTimeBatchParameter() {
        ParameterID = ParameterID.PID_BM_Scheduler_RepeatTime;
        Name = "Repeat time";
        DisplayName = "Repeat Time";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        UnitText = "s";
        // Value comes before the bounds; 60 sits inside 0..65535, so the later assignments keep it
        // as it is.
        Value = 60;
        LowerBound = 0; //from 0 to 65535
        UpperBound = Constants.MAX_VALUE_UINT16;
    }
}
