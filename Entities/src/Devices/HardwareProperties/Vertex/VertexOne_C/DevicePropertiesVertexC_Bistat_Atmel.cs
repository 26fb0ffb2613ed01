/*
 * Builds the Vertex.C Bistat capability record for the Atmel controller, with a stateless factory
 * returning a new DeviceHardwareProperties on each call. Every argument matches the plain Vertex.C
 * Atmel record except doNotShowI_Star, which is true here. The same name "Vertex.C" is passed by
 * the other variants too, so the record's name alone cannot tell Bistat from non-Bistat.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.Vertex.VertexOne_C
{
    /// <summary>
    /// Fieldless static holder; calls never share data.
    /// </summary>
    internal static class DevicePropertiesVertexC_Bistat_Atmel
    {
        /// <summary>
        /// Constructs a new record from constants, so every call returns equal contents.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The ranges and limits are shared with the non-Bistat Vertex.C record: a CR_D_100mA
            // top range, 0.35 A current limits, ±10.6 V applied potential, and the 4.096 V pair in
            // the reference slots, negative value first. Named arguments must keep their
            // constructor positions. The unnamed booleans after supportsIRC_CE_Recommended and
            // after dummyResistorSet bind strictly by index, so editing one list without the
            // matching edit in the sibling Vertex.C files makes the variants drift apart. In this
            // Atmel form, the ninth and tenth of the first unnamed group are true.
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
