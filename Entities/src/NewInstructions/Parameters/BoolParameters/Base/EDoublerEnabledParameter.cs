/*
 * Defines the Edoubler flag in the eExtender options group, a basic setting that starts off and
 * inactive. The grid shows it only when the device reports Edoubler enabled. Its value is copied
 * from whether the device has it activated.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Base
{
    internal class EDoublerEnabledParameter : GarteniaBoolParameter
    {
        public EDoublerEnabledParameter()
        {
            Name = "Edoubler";
            DisplayName = Name;
            ParameterID = ParameterID.PID_EDoubler;
            IsActiveParameter = false;
            ShowInGrid = true;
            AccessMode = Enums.AccessMode.BASIC;
            Value = false;
            ParameterGroup = ParameterGroup.OptionsAndModulesEExtender;
        }

        public override void SetActivenessVisibility(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method)
            {
                // A missing DeviceInfo hides the row; IsActiveParameter is left as the constructor
                // set it.
                bool value = method.DeviceInfo?.EDoublerEnabled is true;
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
                Value = method.DeviceInfo.EDoublerActivated;
            }
        }
    }
}
