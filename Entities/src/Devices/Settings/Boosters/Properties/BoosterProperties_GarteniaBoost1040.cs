/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoost1040
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // The default range runs from CR_B_10A down to CR_D_1nA, while the stacked minimum
            // stays at CR_B_10A. Applied current is 40 A in both directions for both the default
            // and the stacked pair, with potential at 10 V.
            return new BoosterProperties(
                deviceName: "GarteniaBoost1040",
                currentRangeMaxDefault: CurrentRange.CR_B_10A,
                currentRangeMinDefault: CurrentRange.CR_D_1nA,
                currentRangeMinStacked: CurrentRange.CR_B_10A,
                currentRangeFixed: false,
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
