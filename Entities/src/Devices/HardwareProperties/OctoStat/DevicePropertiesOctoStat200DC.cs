/*
 * Returns a fixed capability profile labelled "OctoStat200.DC" for an Atmel controller. It has a
 * top current range of 100 mA and three lower ranges at 10 nA. Applied current is ±0.2 A and
 * applied potential is ±10 V. The OctoStat lookup returns it for DeviceType.OctoStat200DC.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.OctoStat
{
    /// <summary>
    /// Static class with no state.
    /// </summary>
    internal static class DevicePropertiesOctoStat200DC
    {
        /// <summary>
        /// Returns a new instance on every call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Unlike every other profile here, the bool just before PotentialRangeType is false.
            // The two flags just before the second applied-potential pair are false, where the
            // sModule profiles pass true. The four flags after the potential-range type are false
            // except the last, and the arguments stay positional, so keep this order when editing.
            return new DeviceHardwareProperties(

             "OctoStat200.DC",
             ControllerType.CT_Atmel,
             //-----------------------------------------------------------
             CurrentRange.CR_D_100mA,
             CurrentRange.CR_D_10nA,
             CurrentRange.CR_D_10nA,
             CurrentRange.CR_D_10nA,
             //-----------------------------------------------------------
             AppliedCurrent.AC_POS_0_2A,
             AppliedCurrent.AC_NEG_0_2A,
             AppliedPotential.AP_POS_10V,
             AppliedPotential.AP_NEG_10V,
             DirectConnectStateType.csd_1,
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
             false,
             false,
             false,
             false,
             false,
             true,
             true,
             false,
             false,
             AppliedPotential.AP_POS_10V,
             AppliedPotential.AP_NEG_10V,
             false,
             //-------------
             PotentialRangeType.PRT_DEFAULT,
             //-------------
             false,
             false,
             false,
             true,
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
