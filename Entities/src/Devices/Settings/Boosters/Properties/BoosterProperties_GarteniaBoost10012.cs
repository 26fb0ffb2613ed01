/*
 * Supplies the constant limits for one booster type, reached only through
 * BoosterPropertiesHelperMethods.GetBoosterProperties. Each call returns a newly built struct.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.Settings.Boosters.Properties
{
    internal static class BoosterProperties_GarteniaBoost10012
    {
        internal static BoosterProperties GetBoosterProperties()
        {
            // This is the only entry that sets canStacked true. Its stacked maximum current rises
            // to AC_POS_500A from the default AC_POS_100A, while the minimum stays at AC_NEG_100A.
            // Potential is limited to 12 V in both directions.
            return new BoosterProperties(
                deviceName: "GarteniaBoost10012",
                currentRangeMaxDefault: CurrentRange.CR_B_100A,
                currentRangeMinDefault: CurrentRange.CR_B_10A,
                currentRangeMinStacked: CurrentRange.CR_B_100A,
                currentRangeFixed: true,
                canStacked: true,
                currentAppliedMinDefault: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMinStacked: DeviceProperties.AppliedCurrent.AC_NEG_100A,
                currentAppliedMaxDefault: DeviceProperties.AppliedCurrent.AC_POS_100A,
                currentAppliedMaxStacked: DeviceProperties.AppliedCurrent.AC_POS_500A,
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
