/*
 * Supplies the constant limits for one settings-based booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoostSettingsType1_40A
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // Apart from the display name, these values match the Type2 40A entry exactly: ranges
            // CR_B_10A to CR_D_100mA, a fixed range, 40 A either way, 10 V and csd_2. Changing the
            // limits for one does not change the other.
            return new BoosterProperties(
                deviceName: "GarteniaBoost From Settings Type1 40A",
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
