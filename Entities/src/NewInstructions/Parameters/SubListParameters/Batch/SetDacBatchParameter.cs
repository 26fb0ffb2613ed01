/*
 * Advanced-mode switchable batch step, off by default, that holds two children of the same DAC
 * type. The two children differ only in the parameter ID and the label passed to each one, and
 * they are saved under the "SetDAC." prefix.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.FloatParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class SetDACBatchParameter : GarteniaSubListParameter {

    public SetDACBatchParameter() {
        ParameterID = ParameterID.PID_BM_SetDAC;
        Name = "SetDAC";
        DisplayName = "Set DAC";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;
        UnitText = "";
        Parameters = new List<GarteniaParameter> { new DACBatchParameter(ParameterID.PID_BM_SetDAC_DAC1, "DAC 1"), new DACBatchParameter(ParameterID.PID_BM_SetDAC_DAC2, "DAC 2") };
    }
}
