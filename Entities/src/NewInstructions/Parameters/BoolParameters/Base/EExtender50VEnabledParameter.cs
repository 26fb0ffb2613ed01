/*
 * Defines the eExtender 50V flag, a basic setting in the eExtender options group that starts off
 * and inactive. The grid shows it only when the device reports the 50V extender enabled. Its value
 * is copied from whether it is activated.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Base
{
    internal class EExtender50VEnabledParameter : GarteniaBoolParameter
    {

        public EExtender50VEnabledParameter()
        {
            Name = "eExtender 50V";
            DisplayName = Name;
            ParameterID = ParameterID.PID_EExtender50V;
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
                bool value = method.DeviceInfo?.Ext50VEnabled is true;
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
                Value = method.DeviceInfo.Ext50VActivated;
            }
        }
    }
}
