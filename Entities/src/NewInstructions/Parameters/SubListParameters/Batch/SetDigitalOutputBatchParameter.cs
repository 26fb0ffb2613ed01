/*
 * Advanced-mode switchable batch step, off by default, with three digital output children built
 * from the same type. Each child gets its own parameter ID, a short label and a longer label, and
 * they are saved under the "SetDigOut." prefix only while the step is on.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.BoolParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class SetDigitalOutputBatchParameter : GarteniaSubListParameter {
    public SetDigitalOutputBatchParameter() {
        ParameterID = ParameterID.PID_BM_SetDigitalOut;
        Name = "SetDigOut";
        DisplayName = "Set Digital Output";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        UnitText = "";
        Value = false;
        Parameters = new List<GarteniaParameter> {
            new DigitalOutputBatchParameter(ParameterID.PID_BM_SetDigitalOut_DigOut1, "DigOut 1", "Digital Output 1"),
            new DigitalOutputBatchParameter(ParameterID.PID_BM_SetDigitalOut_DigOut2, "DigOut 2", "Digital Output 2"),
            new DigitalOutputBatchParameter(ParameterID.PID_BM_SetDigitalOut_DigOut3, "DigOut 3", "Digital Output 3")
        };
    }
}
