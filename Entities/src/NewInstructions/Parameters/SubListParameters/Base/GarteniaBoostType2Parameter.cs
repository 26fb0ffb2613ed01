/*
 * Describes the GarteniaBoost Type II booster option, the counterpart of Type I. It has one
 * current setting child whose visibility and value follow the method's DeviceInfo.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Base;

namespace Entities.NewInstructions.Parameters.SubListParameters.Base;

internal class GarteniaBoostType2Parameter : GarteniaSubListParameter
{
    public GarteniaBoostType2Parameter()
    {
        Name = "GarteniaBoost Type II";
        DisplayName = Name;
        ParameterID = ParameterID.PID_GarteniaBoostType2;

        IsActiveParameter = false;
        ShowInGrid = true;
        AccessMode = Enums.AccessMode.BASIC;
        Value = false;
        ParameterGroup = ParameterGroup.OptionsAndModulesBooster;

        Parameters =
        [
            new BoosterTypeCurrentSettingParameter { ParameterID = ParameterID.PID_GarteniaBoostType2_CurrentSetting }
        ];
    }

    public override void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        if (parameters is Instructions.InstructionSets.Methods.Method method)
        {
            if (method.DeviceInfo is not null && !method.DeviceInfo.GarteniaBoosterSettingsType1)
                ShowInGrid = true;
            else
                ShowInGrid = false;
        }
    }

    public override void UpdateParameter(IGarteniaGeneral parameters)
    {
        if (parameters is Instructions.InstructionSets.Methods.Method method && method.DeviceInfo is not null)
        {
            Value = method.DeviceInfo.GarteniaBoosterSettingsType2;
            var currentSetting = (BoosterTypeCurrentSettingParameter)Parameters[0];
            // Same mapping as Type I: GarteniaBoosterKind true gives 20A and false gives 40A.
            if (method.DeviceInfo.GarteniaBoosterKind)
                currentSetting.Value = Devices.Enums.DeviceProperties.BoosterTypeCurrentSetting.BoosterTypeCurrentSetting_20A;
            else
                currentSetting.Value = Devices.Enums.DeviceProperties.BoosterTypeCurrentSetting.BoosterTypeCurrentSetting_40A;
        }
    }
}
