using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.BoolParameters.Base
{
    internal class CompactStatPlusType1EnabledParameter : GarteniaBoolParameter
    {
        public CompactStatPlusType1EnabledParameter()
        {
            Name = "CompactStat plus Type I";
            DisplayName = Name;
            ParameterID = ParameterID.PID_CompactStatPlusType1;
            IsActiveParameter = false;
            ShowInGrid = true;
            AccessMode = Enums.AccessMode.BASIC;
            Value = false;
            ParameterGroup = ParameterGroup.OptionsAndModulesBooster;
        }

        public override void SetActivenessVisibility(IGarteniaGeneral parameters)
        {
            if (parameters is Instructions.InstructionSets.Methods.Method method)
            {
                // A missing DeviceInfo hides the row; IsActiveParameter is left as the constructor
                // set it.
                bool value = method.DeviceInfo?.CompactStatPlusType1Enabled is true;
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
                Value = method.DeviceInfo.CompactStatPlusType1Activated;
            }
        }
    }
}
