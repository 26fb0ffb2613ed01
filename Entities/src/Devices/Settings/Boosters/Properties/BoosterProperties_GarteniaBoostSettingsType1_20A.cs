/*
 * Supplies the constant limits for one settings-based booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoostSettingsType1_20A
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // This entry differs from the Type2 20A entry only in its display name and its
            // potential limits. Here potential reaches 20 V, against 10 V there. Both use ranges
            // CR_B_10A to CR_D_100mA, a fixed range, 20 A and csd_2.
            return new BoosterProperties(
                deviceName: "GarteniaBoost From Settings Type1 20A",
                currentRangeMaxDefault: CurrentRange.CR_B_10A,
                currentRangeMinDefault: CurrentRange.CR_D_100mA,
                currentRangeMinStacked: CurrentRange.CR_B_10A,
                currentRangeFixed: true,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_20A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_20A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_20A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_20A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_20V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_20V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_20V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_20V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_2,
                hardwareDetected: true
                );
        }
    }
}
