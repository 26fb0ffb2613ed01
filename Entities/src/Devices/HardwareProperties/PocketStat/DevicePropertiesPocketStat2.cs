/*
 * Returns a fixed capability profile labelled "pocketSTAT2" for an Atmel controller. It has a top
 * current range of 10 mA and lower ranges of 100 pA, 100 pA and 10 nA. Applied current is ±0.03 A
 * and applied potential is ±10 V. The pocketSTAT lookup uses it for DeviceType.PocketStat2.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.PocketStat
{
    /// <summary>
    /// Stateless static class.
    /// </summary>
    internal static class DevicePropertiesPocketStat2
    {
        /// <summary>
        /// Builds a separate instance on every call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The numeric argument that the sModule profiles pass as 2 and qModule as 0 is 1 here,
            // as in the DC and LC variants. Its flag block after the bi-stat ranges matches the
            // qModule Atmel profile position for position except the final flag, which is false
            // here.
            return new DeviceHardwareProperties(
              "pocketSTAT2",
              ControllerType.CT_Atmel,
              //-----------------------------------------------------------
              CurrentRange.CR_D_10mA,
              CurrentRange.CR_D_100pA,
              CurrentRange.CR_D_100pA,
              CurrentRange.CR_D_10nA,
              //-----------------------------------------------------------
              AppliedCurrent.AC_POS_0_03A,
              AppliedCurrent.AC_NEG_0_03A,
              AppliedPotential.AP_POS_10V,
              AppliedPotential.AP_NEG_10V,
              DirectConnectStateType.csd_0,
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
              true,
              true,
              AppliedPotential.AP_POS_10V,
              AppliedPotential.AP_NEG_10V,
              true,
              //-------------
              PotentialRangeType.PRT_DEFAULT,
              //-------------
              true,
              true,
              false,
              true,
              CurrentRangeBiStat.CRB_10nA,
              CurrentRangeBiStat.CRB_100pA,
              CurrentRangeBiStat.CRB_10mA,
              false,
              false,
              false,
              false,
              true,
              true,
              false,
              false,
              true,
              true,
              false,
              false,
              true,
              true,
              false,
              false,
              false,
              false,
              true,
              true,
              false,
              false,
              false,
              false,
              true,
              true,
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
