/*
 * Returns a fixed capability profile labelled "sModule 10A" for an Atmel controller. It has a top
 * current range of 10 A, applied current of ±10 A and ±5 V in both applied-potential pairs. The
 * label is the same as in the two MicroPC 10A profiles, so the label alone does not tell the
 * variants apart.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.SModule.sModule10A
{
    /// <summary>
    /// Static class with no state of its own.
    /// </summary>
    internal static class DevicePropertiesSModule10A_PIP_Atmel
    {
        /// <summary>
        /// Returns a newly constructed instance each time it is called.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
           // It differs from the MicroPC 10A profiles in the controller type and in two pairs of
           // flags in the bool block after the bi-stat ranges, which are true here. Keep the
           // argument order exactly. The constructor is positional, and a misplaced bool compiles
           // and silently reassigns every later capability.
           return new DeviceHardwareProperties(
              "sModule 10A",
              ControllerType.CT_Atmel,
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
