/*
 * Defines the AC input peripheral module flag, a basic setting that starts off and inactive. The
 * grid shows it only when the connected device reports AC input enabled. Its value is copied from
 * whether the device has that input activated.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Base
{
    internal class ACInputEnabledParameter : GarteniaBoolParameter
    {
        public ACInputEnabledParameter()
        {
            Name = "AC input";
            DisplayName = Name;
            ParameterID = ParameterID.PID_ACInput;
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
                bool value = method.DeviceInfo?.AcInputEnabled is true;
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
                Value = method.DeviceInfo.AcInputActivated;
            }
        }
    }
}
