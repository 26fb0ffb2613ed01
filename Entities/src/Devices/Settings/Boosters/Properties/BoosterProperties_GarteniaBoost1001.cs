/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Because the class is internal, code outside
 * this assembly must go through that lookup.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoost1001
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // The current range is pinned to CR_B_100A for max, min and stacked min. Applied
            // current is asymmetric: it runs from AC_NEG_100A up to only AC_POS_0_6A by default
            // and AC_POS_10A stacked. This is the only entry using csd_4.
            return new BoosterProperties(
                deviceName: "GarteniaBoost1001",
                currentRangeMaxDefault: CurrentRange.CR_B_100A,
                currentRangeMinDefault: CurrentRange.CR_B_100A,
                currentRangeMinStacked: CurrentRange.CR_B_100A,
                currentRangeFixed: false,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_0_6A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_10A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_10V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_10V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_10V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_10V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_4,
                hardwareDetected: true
                );
        }
    }
}
