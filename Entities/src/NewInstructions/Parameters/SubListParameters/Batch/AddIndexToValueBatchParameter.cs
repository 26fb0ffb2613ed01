/*
 * Advanced-mode switchable batch step, off by default, with two children: an index multiplier and
 * an index taken from a loop. Their keys are prefixed with "AddIndexToValue." and are saved or
 * restored only while the step is on.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.FloatParameters.Batch;
using Entities.NewInstructions.Parameters.IntParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class AddIndexToValueBatchParameter : GarteniaSubListParameter {
    public AddIndexToValueBatchParameter() {
        ParameterID = ParameterID.PID_BM_AddIndexToValue;
        Name = "AddIndexToValue";
        DisplayName = "Add Index To Value";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;
        Parameters = new List<GarteniaParameter> { new IndexMultiplierBatchParameter(), new IndexFromLoopBatchParameter() };
    }
}
