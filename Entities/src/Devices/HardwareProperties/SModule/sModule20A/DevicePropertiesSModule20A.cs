/*
 * Returns a fixed capability profile labelled "sModule 20A" for an Atmel controller. It has a top
 * current range of 10 A, applied current limits of ±20 A and applied potential limits of ±2 V. All
 * values are literals passed by position to a single DeviceHardwareProperties constructor, so the
 * result is the same on every call.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.SModule.sModule20A
{
    /// <summary>
    /// Stateless static class; no field holds the profile between calls.
    /// </summary>
    internal static class DevicePropertiesSModule20A
    {
        /// <summary>
        /// Builds and returns a new instance each time, so callers never share one object through
        /// this method.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
           // Both applied-potential pairs are ±2 V, narrower than the ±10 V used by the 2A/20V
           // profile. Most arguments are bool and matched by position. An inserted or swapped
           // value still compiles but shifts every capability after it, so check edits position by
           // position against another profile.
           return new DeviceHardwareProperties(
              "sModule 20A",
              ControllerType.CT_Atmel,
              //-----------------------------------------------------------
              CurrentRange.CR_D_10A,
              CurrentRange.CR_D_100pA,
              CurrentRange.CR_D_100pA,
              CurrentRange.CR_D_10nA,
              //-----------------------------------------------------------
              AppliedCurrent.AC_POS_20A,
              AppliedCurrent.AC_NEG_20A,
              AppliedPotential.AP_POS_2V,
              AppliedPotential.AP_NEG_2V,
              DirectConnectStateType.csd_0,
              true,
              true,
              true,
              false,
              1,
              1,
              true,
              false,
              AnalogOutType.AnaOut_10,
              false,
              2,
              true,
              true,
              true,
              true,
              true,
              true,
              true,
              true,
              true,
              AppliedPotential.AP_POS_2V,
              AppliedPotential.AP_NEG_2V,
              true,
              //-------------
              PotentialRangeType.PRT_DEFAULT,
              //-------------
              true,
              false,
              true,
              false,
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
              true,
              //-------------
              DeviceDummyResistorSet.DRS_None,
              //----------------------------------
              true,
              true,
              true,
              true,
              true,
              true
          );

        }
    }
}
