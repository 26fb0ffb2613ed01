/*
 * Produces the capability record for the XP40 on the Atmel controller. A single static factory
 * returns a new DeviceHardwareProperties each time and keeps no state between calls. The model
 * name passed in is the same "XP40" used by the MicroPC variant, so code that needs to tell the
 * two apart must rely on the controller type rather than the name. Apart from CT_Atmel, the two
 * XP40 records differ only in the ninth and tenth unnamed flags after supportsIRC_CE_Recommended,
 * both true here.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.XP
{
    /// <summary>
    /// Has no fields, so repeated or concurrent calls never see state left by earlier ones.
    /// </summary>
    internal static class DevicePropertiesXP40_PIP_Atmel
    {
        /// <summary>
        /// Builds and returns a new record from constants only, so the result is identical in
        /// content on every call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The argument list is order-sensitive. Named arguments placed before positional ones
            // must occupy their own parameter slots, and the unlabeled booleans after
            // supportsIRC_CE_Recommended and after dummyResistorSet are bound by index alone, so
            // moving any of them reassigns every following flag. Current limits are the symmetric
            // 40 A pair with ±10 V applied and reference potentials. Those limits are the values
            // that separate this record from the XP20 record, along with the first unnamed flag,
            // which is true here.
            return new DeviceHardwareProperties("XP40", DeviceProperties.ControllerType.CT_Atmel,    //FirmwareVersion Controllertype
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
