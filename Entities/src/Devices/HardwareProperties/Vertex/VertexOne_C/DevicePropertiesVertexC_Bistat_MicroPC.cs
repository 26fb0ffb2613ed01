/*
 * Builds the Vertex.C Bistat capability record for the MicroPC controller, created fresh on each
 * call by a factory with no state. Compared with the Bistat Atmel record, it uses CT_MicroPC,
 * turns the multiplexer power indicator off, and sets the ninth and tenth unnamed flags after
 * supportsIRC_CE_Recommended to false. The current ranges, the 0.35 A limits, the ±10.6 V applied
 * potential, the reference pair and doNotShowI_Star set to true are all unchanged.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.Vertex.VertexOne_C
{
    /// <summary>
    /// Static class without fields, so each call stands alone.
    /// </summary>
    internal static class DevicePropertiesVertexC_Bistat_MicroPC
    {
        /// <summary>
        /// Returns a newly built record whose values never vary.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The name "Vertex.C" is shared with the other Vertex.C records, so the controller
            // type and the Bistat flags are what identify this variant. Named arguments in the
            // middle compile only at their own positions. The unlabeled booleans after
            // supportsIRC_CE_Recommended and after dummyResistorSet are assigned by position, and
            // the ninth and tenth of the first group are false for this MicroPC form. Inserting or
            // dropping a value moves every later flag to a different parameter, and because all of
            // them are bool the compiler does not catch it.
            return new DeviceHardwareProperties("Vertex.C", DeviceProperties.ControllerType.CT_MicroPC,    //FirmwareVersion Controllertype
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
                false, //MultiplexerPowerIndicator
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
                false,
                true,
                true);
        }
    }
}
