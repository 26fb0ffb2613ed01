/*
 * Defines the Wait For Status Par batch step, an off-by-default sub-list holding the status value
 * to wait for and a timeout.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.IntParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class WaitForStatusParBatchParameter : GarteniaSubListParameter
{
    public WaitForStatusParBatchParameter()
    {
        ParameterID = ParameterID.PID_BM_WaitForStatusPar;
        Name = "WaitForStatusPar";
        DisplayName = "Wait For Status Par";
        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;

        // Both children get IDs under PID_BM_WaitForStatusPar, so they map to this step rather
        // than to the other wait steps that reuse the same classes.
        Parameters =
        [
            new StatusParValueBatchParameter(ParameterID.PID_BM_WaitForStatusPar_Value),
            new TimeOutBatchParameter(ParameterID.PID_BM_WaitForStatusPar_TimeOut)
        ];
    }
}
