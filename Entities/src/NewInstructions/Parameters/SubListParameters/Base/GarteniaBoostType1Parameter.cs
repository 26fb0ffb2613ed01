using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Base;

namespace Entities.NewInstructions.Parameters.SubListParameters.Base;

internal class GarteniaBoostType1Parameter : GarteniaSubListParameter
{
    public GarteniaBoostType1Parameter()
    {
        Name = "GarteniaBoost Type I";
        DisplayName = Name;
        ParameterID = ParameterID.PID_GarteniaBoostType1;

        IsActiveParameter = false;
        ShowInGrid = true;
        AccessMode = Enums.AccessMode.BASIC;
        Value = false;
        ParameterGroup = ParameterGroup.OptionsAndModulesBooster;

        Parameters =
        [
            new BoosterTypeCurrentSettingParameter()
        ];
    }

    public override void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        if (parameters is Instructions.InstructionSets.Methods.Method method)
        {
            // Shown unless Type II settings are on; a missing DeviceInfo also hides it.
            if (method.DeviceInfo is not null && !method.DeviceInfo.GarteniaBoosterSettingsType2)
                ShowInGrid = true;
            else
                ShowInGrid = false;
        }
    }

    public override void UpdateParameter(IGarteniaGeneral parameters)
    {
        if (parameters is Instructions.InstructionSets.Methods.Method method && method.DeviceInfo is not null)
        {
            Value = method.DeviceInfo.GarteniaBoosterSettingsType1 && !method.DeviceInfo.GarteniaBoosterSettingsType2;
            var currentSetting = (BoosterTypeCurrentSettingParameter)Parameters[0];
            // GarteniaBoosterKind true selects the 20A setting and false the 40A setting. The cast
            // on Parameters[0] relies on the current setting being the only child.
            if (method.DeviceInfo.GarteniaBoosterKind)
                currentSetting.Value = Devices.Enums.DeviceProperties.BoosterTypeCurrentSetting.BoosterTypeCurrentSetting_20A;
            else
                currentSetting.Value = Devices.Enums.DeviceProperties.BoosterTypeCurrentSetting.BoosterTypeCurrentSetting_40A;
        }
    }
}
