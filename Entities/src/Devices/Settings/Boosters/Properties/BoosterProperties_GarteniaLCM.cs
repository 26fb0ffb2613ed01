/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaLCM
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // The range spans CR_B_100A to CR_B_10A and is not fixed. Current is 100 A and
            // potential 12 V in both directions, with csd_0, the same as the entry named "CE
            // link".
            return new BoosterProperties(
                deviceName: "LCM",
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
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_0,
                hardwareDetected: true
                );
        }
    }
}
