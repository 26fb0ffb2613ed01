/*
 * Defines the "Wait For HI" option of the wait-for-digital-input-1 batch step. It is an advanced,
 * always active and visible checkbox that starts switched on.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.BoolParameters.Batch
{
    internal class WaitForHIBatchParameter : GarteniaBoolParameter
    {
        public WaitForHIBatchParameter()
        {
            ParameterID = ParameterID.PID_BM_WaitForDigitalInput1_WaitForHI;
            Name = "WaitForHi";
            DisplayName = "Wait For HI";
            AccessMode = Enums.AccessMode.ADVANCED;
            IsActiveParameter = true;
            ShowInGrid = true;
            UnitText = "";
            Value = true;
        }

    }
}
