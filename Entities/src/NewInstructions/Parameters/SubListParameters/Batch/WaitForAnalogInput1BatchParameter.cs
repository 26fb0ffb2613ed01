/*
 * Advanced-mode switchable batch step, off by default, that holds a threshold child for analog
 * input 1 and a timeout child. Both are saved and restored under the "WaitForAn1." prefix, and
 * only while the step is on.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.FloatParameters.Batch;
using Entities.NewInstructions.Parameters.IntParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class WaitForAnalogInput1BatchParameter : GarteniaSubListParameter {

    public WaitForAnalogInput1BatchParameter() {
        ParameterID = ParameterID.PID_BM_WaitForAnalogInput1;
        Name = "WaitForAn1";
        DisplayName = "Wait For Analog Input 1";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;
        UnitText = "";
        Parameters = new List<GarteniaParameter> {
            new UntilAnalogInputGreaterThanBatchParameter(ParameterID.PID_BM_WaitForAnalogInput1_UntilAn1, "Until An1>", "Until Analog Input 1 >"),
                new TimeOutBatchParameter(ParameterID.PID_BM_WaitForAnalogInput1_TimeOut)
            };
    }
}
