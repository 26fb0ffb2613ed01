/*
 * Defines the StackAnalyser peripheral flag, a basic setting that starts off and inactive. The
 * grid shows it only when the device reports StackAnalyser hardware support. Its value is copied
 * from whether the StackAnalyser is activated.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Base
{
    internal class StackAnalyserEnabledParameter : GarteniaBoolParameter
    {
        public StackAnalyserEnabledParameter()
        {
            Name = "StackAnalyser";
            DisplayName = Name;
            ParameterID = ParameterID.PID_StackAnalyser;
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
                bool value = method.DeviceInfo?.StackAnalyserHwSupported is true;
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
                Value = method.DeviceInfo.StackAnalyserActivated;
            }
        }
    }
}
