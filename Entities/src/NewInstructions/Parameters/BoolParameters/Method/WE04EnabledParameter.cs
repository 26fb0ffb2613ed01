/*
 * Defines the WE04 module flag in the WE4 options group. It is shown and active only when the
 * device reports WE04 enabled, and its value mirrors whether the device has WE04 activated.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Method
{
    internal class WE04EnabledParameter : GarteniaBoolParameter
    {
        public WE04EnabledParameter()
        {
            Name = "WE04";
            DisplayName = Name;
            ParameterID = ParameterID.PID_WE04;
            HelpID = HelpID.HLPID_2576;
            IsActiveParameter = true;
            ShowInGrid = true;
            AccessMode = Enums.AccessMode.ADVANCED;
            Value = false;
            ParameterGroup = ParameterGroup.OptionsAndModulesWE4;
        }
        public override void SetActivenessVisibility(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method)
            {
                // A missing DeviceInfo counts as not enabled, so the row is both hidden and
                // inactive.
                bool value = IsActiveParameter = method.DeviceInfo?.WE04Enabled is true;
                ShowInGrid = value;
            }
        }
        public override void UpdateParameter(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method
                && method.DeviceInfo is not null)
            {
                // Overwrites any loaded or user-set value with the device's state and raises the
                // change notification. With no DeviceInfo, the current value stays.
                Value = method.DeviceInfo.WE04Activated;
            }
        }
        public override object DeepCopy() => new WE04EnabledParameter();
    }
}
