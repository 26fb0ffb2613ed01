/*
 * Produces the capability record for the XP40 on the MicroPC controller, using the same "XP40"
 * name as the Atmel variant. One parameterless factory returns a fresh DeviceHardwareProperties on
 * every call, and nothing is cached or shared. Against the Atmel record, the controller type is
 * CT_MicroPC, and the ninth and tenth unnamed flags after supportsIRC_CE_Recommended are false
 * instead of true. All current, potential and range values are identical.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.XP
{
    /// <summary>
    /// Fieldless static host for the factory, with no shared state and no initialisation order to
    /// respect.
    /// </summary>
    internal static class DevicePropertiesXP40_PIP_MicroPC
    {
        /// <summary>
        /// Each call constructs a new record from constants, so callers may hold or modify their
        /// copy independently.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Both XP40 factories pass "XP40", so the controller type argument here is the value
            // that distinguishes the two records. The named arguments in the middle compile only
            // while they stay at their own parameter positions. The unnamed booleans after
            // supportsIRC_CE_Recommended map to parameters strictly by position, and so do the six
            // after dummyResistorSet. A change to the constructor therefore needs the same
            // positional edit here and in the Atmel file, or the two records will drift apart
            // silently. The ninth and tenth of those unnamed flags, false here, are where this
            // controller variant differs.
            return new DeviceHardwareProperties("XP40", DeviceProperties.ControllerType.CT_MicroPC,    //FirmwareVersion Controllertype
                CurrentRange.CR_D_10A, //CurrentRange
                CurrentRange.CR_D_100pA, // CurRange100PA
                CurrentRange.CR_D_100pA, //CurRange100PAREC
                CurrentRange.CR_D_10nA, // CurRange10NAREC
                DeviceProperties.AppliedCurrent.AC_POS_40A, // Appl.CurrentLimitPos
                DeviceProperties.AppliedCurrent.AC_NEG_40A,  //Appl.CurrentLimitNeg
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
                DeviceProperties.AppliedPotential.AP_POS_10V, // leave it here, for version changes (eg 570002)  AP_POS_4096V if enough space Appl.PotentialLimitPos_REF          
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
                true,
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
                true,
                false,
                false,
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
