/*
 * Returns a fixed capability profile labelled "pocketSTAT2.LC" for an Atmel controller. It has a
 * top range of 10 mA and all three lower ranges at 10 pA, the smallest value these profiles use.
 * Applied current is ±0.03 A and both applied-potential pairs are ±10 V. The pocketSTAT lookup
 * returns it for PocketStatLC.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.PocketStat
{
    /// <summary>
    /// Static class without fields.
    /// </summary>
    internal static class DevicePropertiesPocketStatLC
    {
        /// <summary>
        /// Each call constructs a new instance.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Apart from the label and the current ranges, its arguments match the pocketSTAT2
            // profile position for position. That includes the
            // numeric 1, the flags after the potential-range type and the final flag set to false.
            // The numeric arguments are written as 1 rather than 1.0, which is the same value.
            return new DeviceHardwareProperties(
               "pocketSTAT2.LC",
               ControllerType.CT_Atmel,
               //-----------------------------------------------------------
               CurrentRange.CR_D_10mA,
               CurrentRange.CR_D_10pA,
               CurrentRange.CR_D_10pA,
               CurrentRange.CR_D_10pA,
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
               1,
               1,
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
