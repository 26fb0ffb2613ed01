/*
 * Defines the E at WE2 configuration flag, the only flag here that sends its command entry, slot
 * CID_EAtWE2, solely when switched on. Both its grid visibility and its value follow the device's
 * E at WE2 reports.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Base
{
    internal class EAtWE2EnabledParameter : GarteniaBoolParameter
    {
        public EAtWE2EnabledParameter()
        {
            Name = "E at WE2";
            DisplayName = Name;
            ParameterID = ParameterID.PID_EAtWE2;
            commArrayID = CommArrayID.CID_EAtWE2;
            // With this cleared, an off flag adds nothing to the communication array instead of an
            // entry with Value 0.
            commArrayEntryIfFalse = false;
            IsActiveParameter = false;
            ShowInGrid = true;
            AccessMode = Enums.AccessMode.BASIC;
            Value = false;
            ParameterGroup = ParameterGroup.Configuration;
        }
        public override void SetActivenessVisibility(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method)
            {
                // A missing DeviceInfo hides the row; IsActiveParameter is left as the constructor
                // set it.
                bool value = method.DeviceInfo?.EAtWE2Activated is true;
                ShowInGrid = value;
            }
        }
        public override void UpdateParameter(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method
                && method.DeviceInfo is not null)
            {
                // Overwrites the stored value from the device report and raises the change
                // notification; skipped when DeviceInfo is null.
                Value = method.DeviceInfo.EAtWE2Activated is true;
            }
        }
    }
}
