/*
 * Builds the Vertex.C capability record for the Atmel controller, created anew by a stateless
 * factory on every call. It describes a dual-potentiostat setup with a CR_D_100mA top current
 * range, a symmetric 0.35 A current limit and ±10.6 V applied potential. The reference-limit slots
 * hold the AP_NEG_4_096V and AP_POS_4_096V values. This record and the Bistat Atmel record differ
 * only in doNotShowI_Star.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.Vertex.VertexOne_C
{
    /// <summary>
    /// Static class with no fields, so nothing is shared between calls.
    /// </summary>
    internal static class DevicePropertiesVertexC_Atmel
    {
        /// <summary>
        /// Returns a new record built from constants, identical in content on every call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The reference-limit values are written negative first, and the constructor binds
            // them in exactly the order they appear. The named arguments remain legal only while
            // they stay at their own positions. The unnamed booleans after
            // supportsIRC_CE_Recommended and after dummyResistorSet are bound by index, with the
            // ninth and tenth of the first group true here and the fourth trailing flag false.
            // ModistatNr is 1 and the multiplexer power indicator is true.
            return new DeviceHardwareProperties("Vertex.C", DeviceProperties.ControllerType.CT_Atmel,    //FirmwareVersion Controllertype
                CurrentRange.CR_D_100mA, //CurrentRange
                CurrentRange.CR_D_100pA, // CurRange100PA
                CurrentRange.CR_D_100pA, //CurRange100PAREC
                CurrentRange.CR_D_10nA, // CurRange10NAREC
                DeviceProperties.AppliedCurrent.AC_POS_0_35A, // Appl.CurrentLimitPos
                DeviceProperties.AppliedCurrent.AC_NEG_0_35A,  //Appl.CurrentLimitNeg
                DeviceProperties.AppliedPotential.AP_POS_10_6V,  //Appl.PotentialLimitPos
                DeviceProperties.AppliedPotential.AP_NEG_10_6V,  //Appl.PotentialLimitNeg 
                DeviceProperties.DirectConnectStateType.csd_0, //csdState
                true,  // isDualPotentiostat
                true, //ScanRateAcquisition
                true, //VirtualFrontPanel
                false, //SoftwareCommand
                1, //ADCFrequency
                1, //DACFrequency
                true, //MultiplexerPowerIndicator
                false, //HiSpeed
                DeviceProperties.AnalogOutType.AnaOut_10, //AnalogOut
                false, //ADCFB
                1, //ModistatNr
                false, //DebounceADCFrontpanel
                false, //CanConfigureVoltage
                false, // CanConfigurePressureOutput
                false, // SetPressureInMbarChannel1
                false, // SetPressureInMbarChannel2
                true, // hasModistat
                true, // UseFirmwareForAcquisition
                true, // GetPressureSensorValuesFromFirmware
                true, // suportsInstantAcquisition
                DeviceProperties.AppliedPotential.AP_NEG_4_096V, // leave it here, for version changes (eg 530002)  AP_NEG_4096V if enough space Appl.PotentialLimitNeg_REF   
                DeviceProperties.AppliedPotential.AP_POS_4_096V, // leave it here, for version changes (eg 530002)  AP_POS_4096V if enough space Appl.PotentialLimitPos_REF          
                true, // leave it here, for version changes (eg 530002)
                PotentialRangeType.PRT_DEFAULT, // leave it here, for version changes (eg 530002)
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
                false,
                true,
                true);
        }
    }
}
