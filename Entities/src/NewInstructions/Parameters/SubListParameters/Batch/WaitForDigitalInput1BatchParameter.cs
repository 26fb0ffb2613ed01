/*
 * Defines the Wait For Digital Input 1 batch step. It is an advanced, grid-visible sub-list, off
 * by default, that groups a wait-for-high flag with a timeout.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.BoolParameters.Batch;
using Entities.NewInstructions.Parameters.IntParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class WaitForDigitalInput1BatchParameter : GarteniaSubListParameter
{
    public WaitForDigitalInput1BatchParameter()
    {
        ParameterID = ParameterID.PID_BM_WaitForDigitalInput1;
        Name = "WaitForDigin1";
        DisplayName = "Wait For Digital Input 1";
        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;
        UnitText = "";

        // WaitForHIBatchParameter is built without an ID argument, while the timeout gets an ID
        // specific to this step.
        Parameters =
        [
            new WaitForHIBatchParameter(),
            new TimeOutBatchParameter(ParameterID.PID_BM_WaitForDigitalInput1_TimeOut)
        ];
    }
}
