/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaLcModule
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // These values match the LCM entry except that this is the only entry using csd_1. Its
            // ranges, unfixed flag, 100 A current and 12 V potential are otherwise identical.
            return new BoosterProperties(
                deviceName: "LC Module",
                currentRangeMaxDefault: CurrentRange.CR_B_100A,
                currentRangeMinDefault: CurrentRange.CR_B_10A,
                currentRangeMinStacked: CurrentRange.CR_B_100A,
                currentRangeFixed: false,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_100A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_100A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_12V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_12V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_12V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_12V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_1,
                hardwareDetected: true
                );
        }
    }
}
