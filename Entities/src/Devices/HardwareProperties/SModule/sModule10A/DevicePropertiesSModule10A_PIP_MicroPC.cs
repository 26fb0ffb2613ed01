/*
 * Returns a fixed capability profile labelled "sModule 10A" for a MicroPC controller, with a top
 * current range of 10 A, applied current of ±10 A and applied potential of ±5 V. It passes exactly
 * the same arguments as the non-PIP MicroPC 10A profile, so both methods yield profiles built from
 * identical values.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.SModule.sModule10A
{
    /// <summary>
    /// Static class with no fields or caching.
    /// </summary>
    internal static class DevicePropertiesSModule10A_PIP_MicroPC
    {
        /// <summary>
        /// Each call creates and returns a separate instance.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
           // The values follow the dashed separators. First come the label and controller, then
           // four current ranges. Next are the applied limits and flags, a potential-range type,
           // then the bi-stat ranges and flags. Last come a dummy-resistor set and six trailing
           // flags. Any edit must keep that order, since it is resolved by position alone.
           return new DeviceHardwareProperties(
              "sModule 10A",
              ControllerType.CT_MicroPC,
              //-----------------------------------------------------------
              CurrentRange.CR_D_10A,
              CurrentRange.CR_D_100pA,
              CurrentRange.CR_D_100pA,
              CurrentRange.CR_D_10nA,
              //-----------------------------------------------------------
              AppliedCurrent.AC_POS_10A,
              AppliedCurrent.AC_NEG_10A,
              AppliedPotential.AP_POS_5V,
              AppliedPotential.AP_NEG_5V,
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
              AppliedPotential.AP_POS_5V,
              AppliedPotential.AP_NEG_5V,
              true,
              //-------------
              PotentialRangeType.PRT_DEFAULT,
              //-------------
              true,
              true,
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
