/*
 * Returns a fixed capability profile labelled "sModule 10A" for a MicroPC controller. It has a top
 * current range of 10 A, applied current limits of ±10 A and applied potential limits of ±5 V. Its
 * argument list is identical to the PIP MicroPC 10A profile, so both methods build profiles from
 * the same values.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.SModule.sModule10A
{
    /// <summary>
    /// Stateless static class holding no fields.
    /// </summary>
    internal static class DevicePropertiesSModule10A_MicroPC
    {
        /// <summary>
        /// Constructs a new instance on every call; nothing is cached.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
           // Besides the controller type, it differs from the PIP Atmel 10A profile in two pairs
           // of flags in the long bool block after the bi-stat ranges. Those pairs are false here
           // and true there. Nothing shares these values between files, so a change meant for both
           // MicroPC 10A variants must be made in each one.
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
