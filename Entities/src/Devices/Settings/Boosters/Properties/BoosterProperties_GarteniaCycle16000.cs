/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct, and
 * the display name it carries differs from the class name.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaCycle16000
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // The current and potential limits match the 12 V, 100 A group of entries. This one
            // sets the range as fixed and uses csd_2, whereas the others in that group leave the
            // range free and use csd_0 or csd_1.
            return new BoosterProperties(
                deviceName: "ZenraNix C16000",
                currentRangeMaxDefault: CurrentRange.CR_B_100A,
                currentRangeMinDefault: CurrentRange.CR_B_10A,
                currentRangeMinStacked: CurrentRange.CR_B_100A,
                currentRangeFixed: true,
                canStacked: false,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_100A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_100A,
                potentialAppliedMaxDefault: DeviceProperties.AppliedPotential.AP_POS_12V,
                potentialAppliedMaxExtented: DeviceProperties.AppliedPotential.AP_POS_12V,
                potentialAppliedMinDefault: DeviceProperties.AppliedPotential.AP_NEG_12V,
                potentialAppliedMinExtented: DeviceProperties.AppliedPotential.AP_NEG_12V,
                directConnectStateType: DeviceProperties.DirectConnectStateType.csd_2,
                hardwareDetected: true
                );
        }
    }
}
