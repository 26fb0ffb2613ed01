/*
 * Defines the "WE2 as output" peripheral flag, a basic setting that starts off and inactive. The
 * grid shows it only when the device reports support for using WE2 as an analog output. Its value
 * is copied from whether that use is activated.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Base
{
    internal class WE2AsAnalogOutputEnabledParameter : GarteniaBoolParameter
    {
        public WE2AsAnalogOutputEnabledParameter()
        {
            Name = "WE2 as output";
            DisplayName = Name;
            ParameterID = ParameterID.PID_WE2AsOutput;
            IsActiveParameter = false;
            ShowInGrid = true;
            AccessMode = Enums.AccessMode.BASIC;
            Value = false;
            ParameterGroup = ParameterGroup.OptionsAndModulesPeripheral;
        }

        public override void SetActivenessVisibility(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method)
            {
                // A missing DeviceInfo hides the row; IsActiveParameter is left as the constructor
                // set it.
                var value = method.DeviceInfo?.WE2AsAnalogOutputSupported is true;
                ShowInGrid = value;
            }
        }

        public override void UpdateParameter(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method
                && method.DeviceInfo is not null)
            {
                // Overwrites the stored value with the device's state and raises the change
                // notification. With no DeviceInfo, the last value stays.
                Value = method.DeviceInfo.WE2AsAnalogOutputActivated;
            }
        }
    }
}
