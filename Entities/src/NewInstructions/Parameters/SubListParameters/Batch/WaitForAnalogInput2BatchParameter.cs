/*
 * Defines the Wait For Analog Input 2 batch step. It is an advanced sub-list that is shown in the
 * grid, off by default, and groups a threshold setting with a timeout setting.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.FloatParameters.Batch;
using Entities.NewInstructions.Parameters.IntParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class WaitForAnalogInput2BatchParameter : GarteniaSubListParameter
{
    public WaitForAnalogInput2BatchParameter()
    {
        ParameterID = ParameterID.PID_BM_WaitForAnalogInput2;
        Name = "WaitForAn2";
        DisplayName = "Wait For Analog Input 2";
        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;
        UnitText = "";

        // The children take IDs specific to this step. This keeps the shared threshold and timeout
        // classes apart from the same types used under other wait steps.
        Parameters =
        [
            new UntilAnalogInputGreaterThanBatchParameter(ParameterID.PID_BM_WaitForAnalogInput2_UntilAn2, "Until An2>",
                "Until Analog Input 2 >"),
            new TimeOutBatchParameter(ParameterID.PID_BM_WaitForAnalogInput2_TimeOut)
        ];
    }
}
