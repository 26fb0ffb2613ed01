/*
 * Returns a fixed capability profile labelled "sModule 2A/20V" for a MicroPC controller. It has a
 * top current range of 1 A, applied current limits of ±2.5 A and applied potential limits of ±10
 * V. Every value is a literal passed by position to one DeviceHardwareProperties constructor, so
 * the profile never depends on input or on earlier calls.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.SModule.sModule20V
{
    /// <summary>
    /// Static class with no fields, so nothing is cached and the profile cannot change at run time.
    /// </summary>
    internal static class DevicePropertiesSModule20V2A_PIP_MicroPC
    {
        /// <summary>
        /// Runs the constructor again on every call and returns a new instance, so two calls never
        /// hand back the same reference.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The arguments are matched to the constructor by position alone, and many neighbours
            // are bool. Swapping or inserting one still compiles but moves every later flag into
            // another slot, so compare an edit entry by entry with another profile. Both
            // applied-potential pairs here are ±10 V, and the bi-stat ranges are 10 nA, 100 pA and
            // 10 mA.
            return new DeviceHardwareProperties(
               "sModule 2A/20V",
               ControllerType.CT_MicroPC,
               //-----------------------------------------------------------
               CurrentRange.CR_D_1A,
               CurrentRange.CR_D_100pA,
               CurrentRange.CR_D_100pA,
               CurrentRange.CR_D_10nA,
               //-----------------------------------------------------------
               AppliedCurrent.AC_POS_2_5A,
               AppliedCurrent.AC_NEG_2_5A,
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
               AppliedPotential.AP_POS_10V,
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
               true,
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
