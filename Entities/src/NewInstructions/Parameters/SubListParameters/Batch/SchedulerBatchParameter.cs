/*
 * Advanced-mode switchable batch step, off by default, with one repeat-time child saved under the
 * "Scheduler." prefix while the step is on; DisplayName is copied from Name, so both read
 * "Scheduler".
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.IntParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class SchedulerBatchParameter : GarteniaSubListParameter {

    public SchedulerBatchParameter() {
        ParameterID = ParameterID.PID_BM_Scheduler;
        Name = "Scheduler";
        DisplayName = Name;
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;
        Parameters = new List<GarteniaParameter>(1) { new RepeatTimeBatchParameter() };
    }
}
