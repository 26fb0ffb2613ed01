/*
 * Defines the "Wait Until Finished" flag of the execute-program batch step, with Name
 * "WaitUntilFinished". It is advanced, always active and visible, and starts off.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.BoolParameters.Batch
{
    internal class ProgramWaitUntilFinishedBatchParameter : GarteniaBoolParameter
    {
        public ProgramWaitUntilFinishedBatchParameter()
        {
            ParameterID = ParameterID.PID_BM_ExecuteProgram_WaitUntilFinished;
            Name = "WaitUntilFinished";
            DisplayName = "Wait Until Finished";
            AccessMode = Enums.AccessMode.ADVANCED;
            IsActiveParameter = true;
            ShowInGrid = true;
            Value = false;
            UnitText = "";
        }
    }
}
