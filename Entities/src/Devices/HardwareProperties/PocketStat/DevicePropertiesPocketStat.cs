/*
 * Returns a fixed capability profile labelled "pocketSTAT" for a MicroPC controller. It has a top
 * current range of 10 mA and all three lower current ranges at 1 nA. Applied current is ±0.035 A
 * and applied potential is ±10 V. The pocketSTAT lookup returns it for DeviceType.PocketStat.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;
using System.Diagnostics.CodeAnalysis;

namespace Entities.Devices.HardwareProperties.PocketStat
{
    /// <summary>
    /// Static class with no fields.
    /// </summary>
    internal static class DevicePropertiesPocketStat
    {
        /// <summary>
        /// Constructs and returns a new instance on each call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // It uses DirectConnectStateType.csd_3, where the other pocketSTAT models use csd_0 or
            // csd_1. Its two numeric arguments are written as 1.0, the same value the sModule
            // profiles give as 1. The last two flags before the dummy-resistor set are false,
            // where the sModule profiles pass true.
            return new DeviceHardwareProperties(
             "pocketSTAT",
             ControllerType.CT_MicroPC,
             //-----------------------------------------------------------
             CurrentRange.CR_D_10mA,
             CurrentRange.CR_D_1nA,
             CurrentRange.CR_D_1nA,
             CurrentRange.CR_D_1nA,
             //-----------------------------------------------------------
             AppliedCurrent.AC_POS_0_035A,
             AppliedCurrent.AC_NEG_0_035A,
             AppliedPotential.AP_POS_10V,
             AppliedPotential.AP_NEG_10V,
             DirectConnectStateType.csd_3,
             true,
             true,
             false,
             false,
             1.0,
             1.0,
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
             false,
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
