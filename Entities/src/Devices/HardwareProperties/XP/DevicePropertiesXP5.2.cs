/*
 * Defines the XP5 capability record through one stateless factory that returns a new
 * DeviceHardwareProperties on every call. Its current limits are the symmetric 5 A pair, and the
 * applied potential limits are ±10 V. The reference limits are asymmetric: AP_POS_100V on the
 * positive side and AP_NEG_10V on the negative side. It is also the only XP record shown whose
 * fifteenth unnamed flag after supportsIRC_CE_Recommended is true.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.XP
{
    /// <summary>
    /// Static class without fields, so nothing carries over between calls.
    /// </summary>
    internal static class DevicePropertiesXP5
    {
        /// <summary>
        /// Returns a newly built record whose contents are fixed, because every argument is a
        /// literal or enum constant.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The parameter order must match the constructor exactly. Named arguments placed
            // before positional ones are legal only at their own positions, and the bare booleans
            // after supportsIRC_CE_Recommended and after dummyResistorSet are bound by index.
            // Inserting a value in the wrong place shifts every later flag without any compiler
            // warning, because they are all bool. The positive reference limit sits on its own
            // line, followed by a comment-only line. The negative reference limit still occupies
            // the next parameter, so the comment line does not change the binding.
            return new DeviceHardwareProperties("XP5", DeviceProperties.ControllerType.CT_Atmel,    //FirmwareVersion Controllertype
                CurrentRange.CR_D_10A, //CurrentRange
                CurrentRange.CR_D_100pA, // CurRange100PA
                CurrentRange.CR_D_100pA, //CurRange100PAREC
                CurrentRange.CR_D_10nA, // CurRange10NAREC
                DeviceProperties.AppliedCurrent.AC_POS_5A, // Appl.CurrentLimitPos
                DeviceProperties.AppliedCurrent.AC_NEG_5A,  //Appl.CurrentLimitNeg
                DeviceProperties.AppliedPotential.AP_POS_10V,  //Appl.PotentialLimitPos
                DeviceProperties.AppliedPotential.AP_NEG_10V,  //Appl.PotentialLimitNeg 
                DeviceProperties.DirectConnectStateType.csd_0, //csdState
                false,  // isDualPotentiostat
                true, //ScanRateAcquisition
                true, //VirtualFrontPanel
                false, //SoftwareCommand
                1, //ADCFrequency
                1, //DACFrequency
                true, //MultiplexerPowerIndicator
                false, //HiSpeed
                DeviceProperties.AnalogOutType.AnaOut_10, //AnalogOut
                false, //ADCFB
                2, //ModistatNr
                true, //DebounceADCFrontpanel
                true, //CanConfigureVoltage
                true, // CanConfigurePressureOutput
                true, // SetPressureInMbarChannel1
                false, // SetPressureInMbarChannel2
                true, // hasModistat
                true, // UseFirmwareForAcquisition
                true, // GetPressureSensorValuesFromFirmware
                true, // suportsInstantAcquisition
                DeviceProperties.AppliedPotential.AP_POS_100V, // leave it here, for version changes (eg 855001)  AP_POS_4096V if enough space 
                // Appl.PotentialLimitPos_REF        -> hard configured on device
                DeviceProperties.AppliedPotential.AP_NEG_10V, // leave it here, for version changes (eg 570002)  AP_NEG_4096V if enough space Appl.PotentialLimitNeg_REF   
                true, // leave it here, for version changes (eg 570002)
                PotentialRangeType.PRT_DEFAULT, // leave it here, for version changes (eg 570002)
                true,  //NegWEDirection              
                true, // DoHomingSupport_X_or_Greater
                true, // DoZResetSupport
                true, // DoSpectralDataToFrontpanel_X_or_Greater
                CurrentRangeBiStat.CRB_10nA, // CurRange10NA
                CurrentRangeBiStat.CRB_100pA, // CurRange100PA
                CurrentRangeBiStat.CRB_10mA, // CurRangeSENS_10mA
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
                true,
                false,
                false,
                false,
                DeviceProperties.DeviceDummyResistorSet.DRS_None,
                true,
                true,
                true,
                true,
                true,
                true);
        }
    }
}
