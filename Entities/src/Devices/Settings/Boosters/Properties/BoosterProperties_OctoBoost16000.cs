/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_OctoBoost16000
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // Applied current reaches 128 A either way, the largest symmetric limit here. The
            // potential limits are asymmetric, AP_NEG_5V up to AP_POS_9V, in both the default and
            // the extended pair.
            return new BoosterProperties(
                deviceName: "OctoBoost16000",
                currentRangeMaxDefault: CurrentRange.CR_B_100A,
                currentRangeMinDefault: CurrentRange.CR_B_10A,
                currentRangeMinStacked: CurrentRange.CR_B_100A,
                currentRangeFixed: true,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_128A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_128A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_128A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_128A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_9V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_9V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_5V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_5V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_0,
                hardwareDetected: true
                );
        }
    }
}
