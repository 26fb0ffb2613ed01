/*
 * Defines the External Bipotentiostat flag in the bipotentiostat options group, a basic setting
 * that starts off and inactive. The grid shows it only when the device reports hardware support
 * for an external bipotentiostat. Its value is copied from whether one is activated.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Base
{
    internal class ExternalBipotentiostatEnabledParameter : GarteniaBoolParameter
    {
        public ExternalBipotentiostatEnabledParameter()
        {
            Name = "External Bipotentiostat";
            DisplayName = Name;
            ParameterID = ParameterID.PID_ExternalBipotentiostat;
            IsActiveParameter = false;
            ShowInGrid = true;
            AccessMode = Enums.AccessMode.BASIC;
            Value = false;
            ParameterGroup = ParameterGroup.OptionsAndModuleBipotentiostat;
        }
        public override void SetActivenessVisibility(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method)
            {
                // A missing DeviceInfo hides the row; IsActiveParameter is left as the constructor
                // set it.
                bool value = method.DeviceInfo?.ExternalBiStatHwSupported is true;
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
                Value = method.DeviceInfo.ExternalBiStatActivated;
            }
        }
    }
}
