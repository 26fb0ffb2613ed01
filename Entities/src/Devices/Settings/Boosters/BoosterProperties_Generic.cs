/*
 * Builds the fallback limits that BoosterPropertiesHelperMethods.GetBoosterProperties returns for
 * every booster type without its own case. The class sits directly in the Boosters namespace
 * rather than the Properties sub-namespace, so the helper reaches it without a qualifier. Each
 * call returns a new struct built from constants.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters
{
    internal static class BoosterProperties_Generic
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // This is the only entry whose extended potential limits (AP_NEG_100V to AP_POS_100V)
            // are wider than its default ones (AP_NEG_10V to AP_POS_10V).
            return new BoosterProperties(
                deviceName: "Generic Booster",
                currentRangeMaxDefault: CurrentRange.CR_B_100A,
                currentRangeMinDefault: CurrentRange.CR_B_10A,
                currentRangeMinStacked: CurrentRange.CR_B_100A,
                currentRangeFixed: true,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_10A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_10A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_10A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_10A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_10V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_100V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_10V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_100V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_0,
                hardwareDetected: true
                );
        }
    }
}
