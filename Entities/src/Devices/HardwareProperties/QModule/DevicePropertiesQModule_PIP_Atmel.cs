/*
 * Returns a fixed capability profile labelled "qModule" for an Atmel controller. It has a top
 * current range of 10 mA, applied current of ±0.03 A and applied potential of ±10 V. The qModule
 * lookup returns it when the device type is QModule_PIP_Atmel.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;
using System.Diagnostics.CodeAnalysis;

namespace Entities.Devices.HardwareProperties.QModule
{
    /// <summary>
    /// Static class without state.
    /// </summary>
    internal static class DevicePropertiesQModule_PIP_Atmel
    {
        /// <summary>
        /// A new instance is constructed on every call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
           // The numeric argument that the sModule profiles pass as 2 is 0 here. The five bool
           // arguments after it are all false, where the sModule profiles have true in the first
           // four. The fourth of the six trailing flags is false, as in the pocketSTAT profiles.
           // Arguments are positional, so a moved bool compiles and quietly reassigns later
           // capabilities.
           return new DeviceHardwareProperties(
              "qModule",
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
              true,
              false,
              1,
              1,
              false,
              false,
              AnalogOutType.AnaOut_10,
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
              false,
              true,
              true
          );
        }
    }
}
