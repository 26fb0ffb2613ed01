/*
 * Describes the GarteniaBoost10012 booster option as a sub-list of three children: a high speed
 * Gstat flag, a stacked configuration flag, and a maximum booster current from 2 to 105 A that
 * defaults to 10. The group starts hidden and inactive. SetActivenessVisibility shows it only when
 * the device reports this booster as its external type. UpdateParameter copies the device's
 * booster settings into the group and its children, and changes nothing when DeviceInfo is
 * missing.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.FloatParameters;

namespace Entities.NewInstructions.Parameters.SubListParameters.Base;

internal class GarteniaBoost10012Parameter : GarteniaSubListParameter
{
    public GarteniaBoost10012Parameter()
    {
        Name = "GarteniaBoost10012";
        DisplayName = Name;
        ParameterID = ParameterID.PID_GarteniaBoost10012;

        IsActiveParameter = false;
        ShowInGrid = false;
        AccessMode = Enums.AccessMode.BASIC;
        Value = false;
        ParameterGroup = ParameterGroup.OptionsAndModulesBooster;

        Parameters =
        [
            new GarteniaBoolParameter
            {
                Name = "High speed Gstat mode",
                DisplayName = "High speed Gstat mode",
                ParameterID = ParameterID.PID_GarteniaBoost10012_HighSpeedGstatMode,

                IsActiveParameter = false,
                ShowInGrid = true,

                AccessMode = Enums.AccessMode.BASIC,
                Value = false
            },
            new GarteniaBoolParameter
            {
                Name = "Stacked configuration",
                DisplayName = "Stacked configuration",
                ParameterID = ParameterID.PID_GarteniaBoost10012_StackedConfiguration,

                IsActiveParameter = false,
                ShowInGrid = true,

                AccessMode = Enums.AccessMode.BASIC,
                Value = false
            },
            new GarteniaFloatParameter
            {
                Name = "Max 100A Booster current (CEabs)",
                DisplayName = "Max 100A Booster current (CEabs)",
                ParameterID = ParameterID.PID_GarteniaBoost10012_Max100ABoosterCurrent,

                IsActiveParameter = false,
                ShowInGrid = true,

                UnitText = "A",
                AccessMode = Enums.AccessMode.BASIC,

                LowerBound = 2,
                UpperBound = 105,
                Value = 10
            }
        ];
    }

    /// <summary>
    /// Acts only on a Method; any other set leaves visibility as it was.
    /// </summary>
    public override void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        if (parameters is Instructions.InstructionSets.Methods.Method method)
        {
            // With no DeviceInfo, the null-conditional comparison yields false, so the group is
            // hidden.
            ShowInGrid = method.DeviceInfo?.BoosterTypeExternal == Devices.Enums.DeviceProperties.BoosterType.ibo_GarteniaBoost10012;
            // The stacked flag is looked up by ID and shown only when the device enables stacking.
            // The other two children keep their grid visibility.
            var stackedConfiguration = Parameters.Find(x => x.ParameterID == ParameterID.PID_GarteniaBoost10012_StackedConfiguration);
            if (stackedConfiguration != null)
                stackedConfiguration.ShowInGrid = method.DeviceInfo?.SettingsBoosterStackedEnabled == true;
        }
    }

    /// <summary>
    /// Acts on a Method that has DeviceInfo, which is a different type check from
    /// SetActivenessVisibility; any other input leaves every value unchanged.
    /// </summary>
    public override void UpdateParameter(IGarteniaGeneral parameters)
    {
        if (parameters is Instructions.InstructionSets.Methods.Method method && method.DeviceInfo is not null)
        {
            Value = method.DeviceInfo.BoosterTypeExternal == Devices.Enums.DeviceProperties.BoosterType.ibo_GarteniaBoost10012;
            // Children are addressed by index, so these lines rely on the constructor order: high
            // speed mode, stacked configuration, then maximum current.
            Parameters[0].Value = method.DeviceInfo.HighSpeedGStatMode;
            Parameters[1].Value = method.DeviceInfo.SettingsBoosterStacked;
            Parameters[2].Value = method.DeviceInfo.MaxBoosterCurrent;
        }
    }
}
