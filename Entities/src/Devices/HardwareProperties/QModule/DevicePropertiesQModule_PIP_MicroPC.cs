/*
 * Returns a fixed capability profile labelled "qModule" for a MicroPC controller. The qModule
 * lookup selects it for QModule_PIP_MicroPC. It shares the 10 mA top range, ±0.03 A applied
 * current and ±10 V applied potential with the Atmel variant.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;
using System.Diagnostics.CodeAnalysis;

namespace Entities.Devices.HardwareProperties.QModule
{
    /// <summary>
    /// Static class holding no state.
    /// </summary>
    internal static class DevicePropertiesQModule_PIP_MicroPC
    {
        /// <summary>
        /// Each call returns a freshly built instance.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // It differs from the Atmel qModule profile in three places. These are the controller
            // type, AnalogOutType.AnaOut_0_4 instead of AnaOut_10, and two pairs in the bool block
            // after the bi-stat ranges that are false here. The same two flag pairs also separate
            // the MicroPC and Atmel sModule 10A profiles.
            return new DeviceHardwareProperties(
              "qModule",
              ControllerType.CT_MicroPC,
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
              true,
              false,
              1,
              1,
              false,
              false,
              AnalogOutType.AnaOut_0_4,
              false,
              0,
              false,
              false,
              false,
              false,
              false,
              true,
              true,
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
              false,
              true,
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
