/*
 * Supplies the XP20 capability set through a single factory that returns a new, fully populated
 * DeviceHardwareProperties on each call, with no stored state and no required call sequence. Its
 * argument list matches the XP10 record except for the AC_POS_20A and AC_NEG_20A current limits
 * and the first unnamed flag after supportsIRC_CE_Recommended, which is false here. Keeping the
 * sibling files aligned argument for argument makes such differences easy to spot when the
 * constructor signature changes.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.XP
{
    /// <summary>
    /// Fieldless static container for the factory, so repeated or concurrent calls never share
    /// mutable data.
    /// </summary>
    internal static class DevicePropertiesXP20
    {
        /// <summary>
        /// Every argument is a constant, so two calls always give records with equal contents but
        /// distinct identities.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Parameter binding depends on order. The named arguments in the middle compile only
            // while they stay in their constructor positions, and the bare true and false values
            // after supportsIRC_CE_Recommended and after dummyResistorSet are matched to
            // parameters solely by position. Adding a parameter to the constructor therefore means
            // inserting a value at the same index here and in every sibling factory; otherwise
            // later booleans slide onto neighbouring parameters unnoticed. Here the positive and
            // negative current limits are the 20 A pair, the potentials are ±10 V, and ModistatNr
            // is 2 while hasModistat is true.
            return new DeviceHardwareProperties("XP20", DeviceProperties.ControllerType.CT_Atmel,    //FirmwareVersion Controllertype
                  CurrentRange.CR_D_10A, //CurrentRange
                  CurrentRange.CR_D_100pA, // CurRange100PA
                  CurrentRange.CR_D_100pA, //CurRange100PAREC
                  CurrentRange.CR_D_10nA, // CurRange10NAREC
                  DeviceProperties.AppliedCurrent.AC_POS_20A, // Appl.CurrentLimitPos
                  DeviceProperties.AppliedCurrent.AC_NEG_20A,  //Appl.CurrentLimitNeg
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
