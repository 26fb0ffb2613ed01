/*
 * Returns a fixed capability profile labelled "pocketSTAT.DC" for an Atmel controller. It has a
 * top range of 10 mA, all three lower ranges at 10 nA, applied current of ±0.03 A and applied
 * potential of ±10 V. The pocketSTAT lookup returns it for PocketStatDC.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.PocketStat
{
    /// <summary>
    /// Static class holding no state.
    /// </summary>
    internal static class DevicePropertiesPocketStatDC
    {
        /// <summary>
        /// Returns a newly created instance each time.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Nearly every optional capability is off. The four flags after the potential-range
            // type are false, and in the long block after the bi-stat ranges only one flag is
            // true. It uses DirectConnectStateType.csd_1, the same value as the OctoStat200.DC
            // profile.
            return new DeviceHardwareProperties(
              "pocketSTAT.DC",
              ControllerType.CT_Atmel,
              //-----------------------------------------------------------
              CurrentRange.CR_D_10mA,
              CurrentRange.CR_D_10nA,
              CurrentRange.CR_D_10nA,
              CurrentRange.CR_D_10nA,
              //-----------------------------------------------------------
              AppliedCurrent.AC_POS_0_03A,
              AppliedCurrent.AC_NEG_0_03A,
              AppliedPotential.AP_POS_10V,
              AppliedPotential.AP_NEG_10V,
              DirectConnectStateType.csd_1,
              true,
              true,
              false,
              false,
              1.0,
              1.0,
              false,
              false,
              AnalogOutType.AnaOut_10,
              false,
              1,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              true,
              AppliedPotential.AP_POS_10V,
              AppliedPotential.AP_NEG_10V,
              true,
              //-------------
              PotentialRangeType.PRT_DEFAULT,
              //-------------
              false,
              false,
              false,
              false,
              CurrentRangeBiStat.CRB_10nA,
              CurrentRangeBiStat.CRB_100pA,
              CurrentRangeBiStat.CRB_10mA,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              false,
              true,
              false,
              false,
              false,
              false,
              false,
              //-------------
              DeviceDummyResistorSet.DRS_None,
              //----------------------------------
              true,
              true,
              true,
              false,
              true,
              true
          );
        }
    }
}
