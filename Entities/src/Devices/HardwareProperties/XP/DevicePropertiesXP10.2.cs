/*
 * Builds the fixed capability record for the XP10 model through one parameterless factory that
 * allocates and fills a DeviceHardwareProperties. No state is kept and there is no call order to
 * respect. Each call yields a separate object, so a caller that edits its copy leaves later calls
 * untouched. Compared with the XP20 record, the only differences are the current limits and the
 * first unnamed flag after supportsIRC_CE_Recommended, which is true here and false there.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.XP
{
    /// <summary>
    /// A static class with no fields, so the factory can be called repeatedly and from any thread
    /// without touching shared data.
    /// </summary>
    internal static class DevicePropertiesXP10
    {
        /// <summary>
        /// Returns a freshly constructed record every time. The content never varies because every
        /// argument is a literal or an enum constant.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Arguments mix positional and named forms. C# accepts a named argument ahead of
            // positional ones only when it sits in its own parameter position, so this list must
            // track the constructor's parameter order exactly. The unnamed booleans after
            // supportsIRC_CE_Recommended, and the six after dummyResistorSet, bind purely by
            // position. Because every one of them is bool, inserting, dropping or swapping one
            // silently shifts each later flag onto the wrong parameter with no compile error.
            // Current limits are symmetric at AC_POS_10A and AC_NEG_10A, and both the applied and
            // reference potential pairs are ±10 V.
            return new DeviceHardwareProperties("XP10", DeviceProperties.ControllerType.CT_Atmel,    //FirmwareVersion Controllertype
                  CurrentRange.CR_D_10A, //CurrentRange
                  CurrentRange.CR_D_100pA, // CurRange100PA
                  CurrentRange.CR_D_100pA, //CurRange100PAREC
                  CurrentRange.CR_D_10nA, // CurRange10NAREC
                  DeviceProperties.AppliedCurrent.AC_POS_10A, // Appl.CurrentLimitPos
                  DeviceProperties.AppliedCurrent.AC_NEG_10A,  //Appl.CurrentLimitNeg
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
                  DeviceProperties.AppliedPotential.AP_POS_10V, // leave it here, for version changes (eg 370002)  AP_POS_4096V if enough space Appl.PotentialLimitPos_REF
                  DeviceProperties.AppliedPotential.AP_NEG_10V, // leave it here, for version changes (eg 370002)  AP_NEG_4096V if enough space Appl.PotentialLimitNeg_REF
                  true, // leave it here, for version changes (eg 370002)
                  PotentialRangeType.PRT_DEFAULT, // leave it here, for version changes (eg 370002)
                  true,  //NegWEDirection
                  true, // DoHomingSupport_X_or_Greater
                  true, // DoZResetSupport
                  true, // DoSpectralDataToFrontpanel_X_or_Greater,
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
