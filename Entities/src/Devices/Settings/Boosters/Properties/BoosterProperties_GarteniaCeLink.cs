/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct and
 * shares no state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaCeLink
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // Apart from the display name, these values equal the LCM entry exactly: ranges
            // CR_B_100A to CR_B_10A, range not fixed, current 100 A and potential 12 V either way,
            // and csd_0.
            return new BoosterProperties(
                deviceName: "CE link",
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
