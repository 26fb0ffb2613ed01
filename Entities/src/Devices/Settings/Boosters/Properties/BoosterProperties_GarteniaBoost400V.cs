/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoost400V
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // Potential limits are AP_NEG_400V to AP_POS_400V, the highest in the catalogue, and
            // they are the same for default and extended. Current spans 100 A either way, with
            // ranges CR_B_100A down to CR_B_10A.
            return new BoosterProperties(
                deviceName: "GarteniaBoost400V",
                currentRangeMaxDefault: CurrentRange.CR_B_100A,
                currentRangeMinDefault: CurrentRange.CR_B_10A,
                currentRangeMinStacked: CurrentRange.CR_B_100A,
                currentRangeFixed: false,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_100A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_100A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_400V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_400V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_400V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_400V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_0,
                hardwareDetected: true
                );
        }
    }
}
