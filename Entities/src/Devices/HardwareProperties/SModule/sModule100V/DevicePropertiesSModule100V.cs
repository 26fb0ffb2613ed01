/*
 * Returns a fixed capability profile labelled "sModule 0.6A/100V" for an Atmel controller. It has
 * a top current range of 1 A, applied current of ±0.6 A and a first applied-potential pair of ±10
 * V. Every value is a literal, so the profile is the same on each call.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.SModule.sModule100V
{
    /// <summary>
    /// Stateless static class; it holds no fields.
    /// </summary>
    internal static class DevicePropertiesSModule100V
    {
        /// <summary>
        /// Builds a new instance per call rather than returning a shared one.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
          // Unlike the first pair, the second applied-potential pair is not symmetric: AP_POS_100V
          // with AP_NEG_10V. Code reading these limits must take each bound on its own rather than
          // mirror one sign. As in the other profiles, the bool arguments are positional, and a
          // shifted one still compiles.
          return new DeviceHardwareProperties(
              "sModule 0.6A/100V",
              ControllerType.CT_Atmel,
              //-----------------------------------------------------------
              CurrentRange.CR_D_1A,
              CurrentRange.CR_D_100pA,
              CurrentRange.CR_D_100pA,
              CurrentRange.CR_D_10nA,
              //-----------------------------------------------------------
              AppliedCurrent.AC_POS_0_6A,
              AppliedCurrent.AC_NEG_0_6A,
              AppliedPotential.AP_POS_10V,
              AppliedPotential.AP_NEG_10V,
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
              false,
              true,
              true,
              true,
              true,
              AppliedPotential.AP_POS_100V,
              AppliedPotential.AP_NEG_10V,
              true,
              //-------------
              PotentialRangeType.PRT_DEFAULT,
              //-------------
              true,
              true,
              true,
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
              true,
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
