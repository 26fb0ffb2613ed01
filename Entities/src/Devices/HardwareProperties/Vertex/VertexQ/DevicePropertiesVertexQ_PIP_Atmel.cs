/*
 * Creates the capability record for the Vertex.Q on the Atmel controller, returned new on each
 * call by a stateless factory. It is a dual-potentiostat configuration with a CR_D_10mA top
 * current range and a symmetric 0.03 A current limit, with ±10 V applied and reference potentials.
 * Modistat, pressure and voltage-configuration options are all off or zero, and zero reset and
 * spectral front-panel output are disabled. Only the controller type separates it from the MicroPC
 * Vertex.Q record.
 */
using Entities.Devices.Enums;


namespace Entities.Devices.HardwareProperties.Vertex.VertexQ
{
    /// <summary>
    /// Has no fields, so nothing is shared between calls.
    /// </summary>
    internal static class DevicePropertiesVertexQ_PIP_Atmel
    {
        /// <summary>
        /// Builds a new record from constants alone; its contents are the same on every call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The name "Vertex.Q" is also used by the MicroPC record, so CT_Atmel is the
            // distinguishing argument. ModistatNr is 0 while hasModistat is true, and each of the
            // two is passed through unchanged to its own parameter. The named arguments hold their
            // positions, while the unnamed booleans after supportsIRC_CE_Recommended and after
            // dummyResistorSet bind by index. In the six trailing flags, the fourth is false here,
            // whereas every XP record shown passes true. Any reordering of these flags would shift
            // every later one.
            return new DeviceHardwareProperties("Vertex.Q", DeviceProperties.ControllerType.CT_Atmel,    //FirmwareVersion Controllertype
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
