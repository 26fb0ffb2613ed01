/*
 * A reusable batch-step flag whose ID, name and label come from the caller, so one class can back
 * several flags. Each instance starts off and is advanced, active and visible.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.BoolParameters.Batch
{
    internal class DigitalOutputBatchParameter : GarteniaBoolParameter
    {
        public DigitalOutputBatchParameter(ParameterID parameterID, string name, string displayName) : base()
        {
            ParameterID = parameterID;
            Name = name;
            DisplayName = displayName;
            AccessMode = Enums.AccessMode.ADVANCED;
            IsActiveParameter = true;
            ShowInGrid = true;
            UnitText = "";
            Value = false;
        }
    }
}
