/*
 * Creates the Vertex.Q capability record for the MicroPC controller through one factory that
 * returns a new DeviceHardwareProperties each time and keeps no state. Apart from CT_MicroPC,
 * every argument matches the Atmel Vertex.Q record, including the 10 mA top range, the 0.03 A
 * current limits and the ±10 V potentials. Both records also carry the same unnamed flags, so a
 * change meant for both variants has to be applied to both files at the same argument positions.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.Vertex.VertexQ
{
    /// <summary>
    /// Static holder without fields; repeated calls are independent.
    /// </summary>
    internal static class DevicePropertiesVertexQ_PIP_MicroPC
    {
        /// <summary>
        /// Returns a freshly allocated record whose values never change between calls.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The controller type is the only argument that differs from the Atmel Vertex.Q
            // record, because the name "Vertex.Q" is shared. The dual-potentiostat flag is true,
            // the multiplexer power indicator is false, and the pressure and voltage options are
            // false. The bare booleans after supportsIRC_CE_Recommended and after dummyResistorSet
            // are matched to parameters by position only, and the named arguments before them must
            // stay in their slots to compile. In the six trailing flags, the fourth is false. A
            // value inserted or removed anywhere in this list shifts every later flag onto the
            // wrong parameter.
            return new DeviceHardwareProperties("Vertex.Q", DeviceProperties.ControllerType.CT_MicroPC,    //FirmwareVersion Controllertype
                  CurrentRange.CR_D_10mA, //CurrentRange
                  CurrentRange.CR_D_100pA, // CurRange100PA
                  CurrentRange.CR_D_100pA, //CurRange100PAREC
                  CurrentRange.CR_D_10nA, // CurRange10NAREC
                  DeviceProperties.AppliedCurrent.AC_POS_0_03A, // Appl.CurrentLimitPos
                  DeviceProperties.AppliedCurrent.AC_NEG_0_03A,  //Appl.CurrentLimitNeg
                  DeviceProperties.AppliedPotential.AP_POS_10V,  //Appl.PotentialLimitPos
                  DeviceProperties.AppliedPotential.AP_NEG_10V,  //Appl.PotentialLimitNeg 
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
                  0, //ModistatNr
                  false, //DebounceADCFrontpanel
                  false, //CanConfigureVoltage
                  false, // CanConfigurePressureOutput
                  false, // SetPressureInMbarChannel1
                  false, // SetPressureInMbarChannel2
                  true, // hasModistat
                  true, // UseFirmwareForAcquisition
                  true, // GetPressureSensorValuesFromFirmware
                  true, // suportsInstantAcquisition
                  DeviceProperties.AppliedPotential.AP_POS_10V, // leave it here, for version changes (eg 130002)  AP_POS_4096V if enough space Appl.PotentialLimitPos_REF          
                  DeviceProperties.AppliedPotential.AP_NEG_10V, // leave it here, for version changes (eg 130002)  AP_NEG_4096V if enough space Appl.PotentialLimitNeg_REF   
                  true, // leave it here, for version changes (eg 130002)
                  PotentialRangeType.PRT_DEFAULT, // leave it here, for version changes (eg 130002)
                  true,  //NegWEDirection
                  true, // DoHomingSupport_X_or_Greater
                  false, // DoZResetSupport
                  false, // DoSpectralDataToFrontpanel_X_or_Greater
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
