/*
 * Advanced-mode switchable batch step, off by default, with a single status value child that is
 * saved under the "SetStatusPar." prefix and restored only while the step is on.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.IntParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class SetStatusParBatchParameter : GarteniaSubListParameter {
    public SetStatusParBatchParameter() {
        ParameterID = ParameterID.PID_BM_SetStatusPar;
        Name = "SetStatusPar";
        DisplayName = "Set Status Par";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        UnitText = "";
        Value = false;
        Parameters = new List<GarteniaParameter>(1) { new StatusParValueBatchParameter(ParameterID.PID_BM_SetStatusPar_Value) };
    }
}
