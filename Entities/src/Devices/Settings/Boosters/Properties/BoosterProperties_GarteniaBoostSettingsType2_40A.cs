/*
 * Supplies the constant limits for one settings-based booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoostSettingsType2_40A
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // Current is capped at 40 A either way and potential at 10 V. The ranges, the
            // fixed-range flag and csd_2 match the other settings-based entries, so these values
            // mirror the Type1 40A entry except for the display name.
            return new BoosterProperties(
                deviceName: "GarteniaBoost From Settings Type2 40A",
                currentRangeMaxDefault: CurrentRange.CR_B_10A,
                currentRangeMinDefault: CurrentRange.CR_D_100mA,
                currentRangeMinStacked: CurrentRange.CR_B_10A,
                currentRangeFixed: true,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_40A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_40A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_40A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_40A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_10V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_10V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_10V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_10V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_2,
                hardwareDetected: true
                );
        }
    }
}
