/*
 * Supplies the constant limits for one settings-based booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;



namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoostSettingsType2_20A
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // Current is capped at 20 A either way and potential at 10 V. The ranges, the
            // fixed-range flag and csd_2 match the other settings-based entries, so only the
            // limits and the display name set this type apart.
            return new BoosterProperties(
                deviceName: "GarteniaBoost From Settings Type2 20A",
                currentRangeMaxDefault: CurrentRange.CR_B_10A,
                currentRangeMinDefault: CurrentRange.CR_D_100mA,
                currentRangeMinStacked: CurrentRange.CR_B_10A,
                currentRangeFixed: true,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_20A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_20A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_20A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_20A,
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
