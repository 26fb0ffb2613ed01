/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoost1010
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // All three current-range fields are CR_B_10A, so this booster reports a single range.
            // By default, applied current spans AC_NEG_10A to AC_POS_10A and potential stays
            // within 10 V either way.
            return new BoosterProperties(
                deviceName: "GarteniaBoost1010",
                currentRangeMaxDefault: CurrentRange.CR_B_10A,
                currentRangeMinDefault: CurrentRange.CR_B_10A,
                currentRangeMinStacked: CurrentRange.CR_B_10A,
                currentRangeFixed: false,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_10A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_POS_10A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_10A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_NEG_10A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_10V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_10V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_10V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_10V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_0,
                hardwareDetected: true
                );
        }
    }
}
