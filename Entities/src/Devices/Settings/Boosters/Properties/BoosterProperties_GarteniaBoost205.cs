/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoost205
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // The range spans CR_B_100A down to CR_D_1nA, the widest spread in the catalogue. The
            // applied-current limits, at 5 A either way, are the narrowest, and potential reaches
            // 20 V for both the default and the extended pair.
            return new BoosterProperties(
                deviceName: "GarteniaBoost205",
                currentRangeMaxDefault: CurrentRange.CR_B_100A,
                currentRangeMinDefault: CurrentRange.CR_D_1nA,
                currentRangeMinStacked: CurrentRange.CR_B_100A,
                currentRangeFixed: false,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_5A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_5A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_5A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_5A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_20V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_20V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_20V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_20V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_0,
                hardwareDetected: true
                );
        }
    }
}
