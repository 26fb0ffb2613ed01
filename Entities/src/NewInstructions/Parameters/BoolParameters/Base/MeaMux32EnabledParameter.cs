/*
 * Defines the MEA/MUX32 multiplexer flag, a basic setting that starts off and inactive. The grid
 * shows it only when the device reports MEA enabled. Its value is copied from whether MEA is
 * activated.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Base
{
    internal class MeaMux32EnabledParameter : GarteniaBoolParameter
    {
        public MeaMux32EnabledParameter()
        {
            Name = "MEA/MUX32";
            DisplayName = Name;
            ParameterID = ParameterID.PID_MEAMUX32;
            IsActiveParameter = false;
            ShowInGrid = true;
            AccessMode = Enums.AccessMode.BASIC;
            Value = false;
            ParameterGroup = ParameterGroup.OptionsAndModulesMultiplexer;
        }

        public override void SetActivenessVisibility(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method)
            {
                // A missing DeviceInfo hides the row; IsActiveParameter is left as the constructor
                // set it.
                bool value = method.DeviceInfo?.MeaEnabled is true;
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
                Value = method.DeviceInfo.MeaActivated;
            }
        }
    }
}
