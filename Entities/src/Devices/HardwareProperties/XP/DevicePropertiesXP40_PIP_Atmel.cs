/*
 * Builds the hardware profile for the XP 40 PIP device type with a CT_Atmel controller, reported
 * under the name "XP 40 - PIP - CRX". The private constants feed GetDeviceProperties, which passes
 * them positionally to the DeviceHardwareProperties constructor and returns the resulting readonly
 * value; there is no state and no required call order. It shares its largest range, its Pstat
 * minimum and its applied-current limits with the MicroPC variant of the XP 40, but it enables
 * more. It has WE2 as analog output, potential measurement at WE2, and hardware support for Ics,
 * BiStat and LinScan, none of which the MicroPC variant has.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.XP
{
    internal static class DevicePropertiesXP40_PIP_Atmel
    {
        // Device Specification

        private const string DeviceName = "XP 40 - PIP - CRX";

        // Hardware Configuration (Setup)

        private const DeviceProperties.ControllerType ControllerType = DeviceProperties.ControllerType.CT_Atmel;
        /// <summary>
        /// CR_4A is the largest range of any XP profile and is shared with the MicroPC variant.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMax = CurrentRange.CR_4A;
        /// <summary>
        /// CR_1_3nA, without the D_ prefix that the CT_MSP430_64Bit profiles use at this position.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinPstat = CurrentRange.CR_1_3nA;
        /// <summary>
        /// CR_1nA here, whereas the MicroPC variant uses CR_D_1pA; it is returned as
        /// CurrentRangeMinHiSens even though HiSensHwSupported is false below.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinHiSens = CurrentRange.CR_1nA;
        /// <summary>
        /// Returned as LowestCurrentRangeGalvanostatic; unchanged across the XP family.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinGstat = CurrentRange.CR_D_10nA;
        /// <summary>
        /// AC_POS_3_6A and AC_NEG_3_6A match the MicroPC variant; the struct returns them without
        /// checking them against CurrentRangeMax.
        /// </summary>
        private const DeviceProperties.AppliedCurrent CurrentAppliedMax = DeviceProperties.AppliedCurrent.AC_POS_3_6A;
        private const DeviceProperties.AppliedCurrent CurrentAppliedMin = DeviceProperties.AppliedCurrent.AC_NEG_3_6A;
        /// <summary>
        /// PotentialAppliedMax(false) and PotentialAppliedMin(false) return AP_POS_10V and
        /// AP_NEG_10V.
        /// </summary>
        private const DeviceProperties.AppliedPotential PotentialAppliedMax = DeviceProperties.AppliedPotential.AP_POS_10V;
        private const DeviceProperties.AppliedPotential PotentialAppliedMin = DeviceProperties.AppliedPotential.AP_NEG_10V;
        private const DeviceProperties.DirectConnectStateType DirectConnectStateType = DeviceProperties.DirectConnectStateType.csd_0;
        private const bool DirectConnect_Istat2 = true;
        /// <summary>
        /// Declared before ImpedanceAnalyserAvailable but passed after it, in the constructor's
        /// parameter order.
        /// </summary>
        private const bool LcModule = true;
        private const bool ImpedanceAnalyserAvailable = true;
        private const bool FixedAmplitude = false;
        /// <summary>
        /// Kept at 1.0 and still returned by the struct, though FixedAmplitude is false.
        /// </summary>
        private const double FixedAmplitudePot = 1.0;
        private const double FixedAmplitudeCur = 1.0;
        private const bool AnalogOut1 = false;
        private const bool AnalogOut2 = true;
        /// <summary>
        /// AnaOut_10 alone makes ExternalBipotentiostatHwSupported true; BiStatHWSupported below is
        /// a separate flag, and here both are true.
        /// </summary>
        private const DeviceProperties.AnalogOutType AnalogOutType = DeviceProperties.AnalogOutType.AnaOut_10;
        /// <summary>
        /// The only XP profile with this set to true; it reaches the struct's
        /// WE2AsAnalogOutputHwSupported through the constructor parameter
        /// we2AsAnalogOutputSupported.
        /// </summary>
        private const bool WE2AsAnalogOutput = true;
        private const int AnalogInCount = 2;
        private const bool DigitalOut1 = true;
        private const bool DigitalOut2 = false;
        private const bool DigitalOut3 = false;
        private const bool DigitalIn1 = false;
        private const bool DigitalIn2 = false;
        private const bool Modules = true;
        private const bool Aux = true;
        /// <summary>
        /// Stability and Filters are true on both XP 40 profiles and false on the CT_MSP430_64Bit
        /// ones.
        /// </summary>
        private const bool Stability = true;
        private const bool Filters = true;

        /// <summary>
        /// The extended-range slots reuse the normal limits, with the highest slot receiving
        /// PotentialAppliedMin and the lowest PotentialAppliedMax, so PotentialAppliedMax(true)
        /// returns AP_NEG_10V; ExtendedRangeHwSupported below is false.
        /// </summary>
        private const DeviceProperties.AppliedPotential HighestAppliedPotentialExtendedRange = PotentialAppliedMin; // not supported
        private const DeviceProperties.AppliedPotential LowestAppliedPotentialExtendedRange = PotentialAppliedMax;  // not supported
        private const bool PotentialRangeHwSupported = false;
        private const PotentialRangeType PotentialRangeDefaultType = PotentialRangeType.PRT_DEFAULT;
        private const bool IrFeedBack = false;
        private const bool CanConnectTo = false;
        private const bool FloatingMode = false;
        private const bool MuxHwSupported = false;
        /// <summary>
        /// Stored as the hardware minimum and returned by GetCurrentRangeBiStatMinHardware.
        /// </summary>
        private const CurrentRangeBiStat CurrentRangeBiStatMinDefault = CurrentRangeBiStat.CRB_10nA;
        /// <summary>
        /// Returned by GetCurrentRangeBiStatMin. With CRB_10nA on the line above and CRB_100pA
        /// here, the two getters give different answers on this model:
        /// GetCurrentRangeBiStatMinHardware yields CRB_10nA and GetCurrentRangeBiStatMin yields
        /// CRB_100pA.
        /// </summary>
        private const CurrentRangeBiStat CurrentRangeBiStatMinHiSens = CurrentRangeBiStat.CRB_100pA;
        private const CurrentRangeBiStat CurrentRangeBiStatMax = CurrentRangeBiStat.CRB_10mA;
        /// <summary>
        /// Ics, BiStat, LinScan and Coulometer are all supported here, each with a false default,
        /// so the hardware allows them but none starts enabled.
        /// </summary>
        private const bool IcsHwSupported = true;
        private const bool IcsDefault = false;
        /// <summary>
        /// Maps to the struct's BipotentiostatHwSupported through the constructor parameter
        /// biStatHwSupported.
        /// </summary>
        private const bool BiStatHWSupported = true;
        private const bool BiStatDefault = false;
        private const bool LinScanHWSupported = true;
        private const bool LinScanDefault = false;
        private const bool CoulometerHwSupported = true;
        private const bool CoulometerDefault = false;
        /// <summary>
        /// HiSens stays false and its struct properties are Obsolete; the pair is passed anyway,
        /// which keeps every later positional argument in place.
        /// </summary>
        private const bool HiSensHwSupported = false;
        private const bool HiSensDefault = false;
        private const bool Config20VHwSupported = false;
        private const bool Config20VDefault = false;
        private const bool ImpedanceHwSupported = true;
        private const bool ImpedanceDefault = false;
        private const bool XrHwSupported = false;
        private const bool XrDefault = false;
        private const bool ComplianceConfigHwSupported = false;
        private const bool ComplianceConfigDefault = false;
        private const bool Impedance1MHzHwSupported = false;
        private const bool Impedance1MHzDefault = false;
        private const bool VertexIOHwSupported = false;
        private const bool VertexIODefault = false;
        private const bool Vertex10AHwSupported = false;
        private const bool Vertex10ADefault = false;
        private const bool Atmel18BitHwSupported = false;
        private const bool Atmel18BitDefault = false;
        private const bool DemoStatProHwSupported = false;
        private const bool DemoStatProDefault = false;
        private const bool DemoDeviceHwSupported = true;
        private const bool DemoDeviceDefault = false;
        private const bool ExtendedRangeHwSupported = false;
        private const bool ExtendedRangeHwDefault = false;
        /// <summary>
        /// True only on this XP profile; the MicroPC variant passes false.
        /// </summary>
        private const bool MeasurePotentialAtWE2Supported = true;
        private const bool CanIdentify = false;
        private const DeviceProperties.DeviceDummyResistorSet DummyResistorSet = DeviceProperties.DeviceDummyResistorSet.DRS_None;
        /// <summary>
        /// EDoubler and E50 are supported, as on most XP profiles.
        /// </summary>
        private const bool EDoublerHwSupported = true;
        private const bool E50HwSupported = true;
        /// <summary>
        /// The constructor would default these four to true; passing false explicitly is what keeps
        /// them off.
        /// </summary>
        private const bool Ext50VHwSupported = false;
        private const bool PdaHwSupported = false;
        private const bool We32HwSupported = false;
        private const bool We04HwSupported = false;

        // Helper Methods

        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // There is one positional argument per constant, in the constructor's order; a bool
            // placed one slot off would compile and attach its value to a neighbouring feature.
            return new DeviceHardwareProperties(DeviceName,
                                                ControllerType,
                                                CurrentRangeMax,
                                                CurrentRangeMinPstat,
                                                CurrentRangeMinHiSens,
                                                CurrentRangeMinGstat,
                                                CurrentAppliedMax,
                                                CurrentAppliedMin,
                                                PotentialAppliedMax,
                                                PotentialAppliedMin,
                                                DirectConnectStateType,
                                                DirectConnect_Istat2,
                                                ImpedanceAnalyserAvailable,
                                                LcModule, FixedAmplitude,
                                                FixedAmplitudePot,
                                                FixedAmplitudeCur,
                                                AnalogOut1,
                                                AnalogOut2,
                                                AnalogOutType,
                                                WE2AsAnalogOutput,
                                                AnalogInCount,
                                                DigitalOut1,
                                                DigitalOut2,
                                                DigitalOut3,
                                                DigitalIn1,
                                                DigitalIn2,
                                                Modules,
                                                Aux,
                                                Stability,
                                                Filters,
                                                HighestAppliedPotentialExtendedRange,
                                                LowestAppliedPotentialExtendedRange,
                                                PotentialRangeHwSupported,
                                                PotentialRangeDefaultType,
                                                IrFeedBack,
                                                CanConnectTo,
                                                FloatingMode,
                                                MuxHwSupported,
                                                CurrentRangeBiStatMinDefault,
                                                CurrentRangeBiStatMinHiSens,
                                                CurrentRangeBiStatMax,
                                                IcsHwSupported,
                                                IcsDefault,
                                                BiStatHWSupported,
                                                BiStatDefault,
                                                LinScanHWSupported,
                                                LinScanDefault,
                                                CoulometerHwSupported,
                                                CoulometerDefault,
                                                HiSensHwSupported,
                                                HiSensDefault,
                                                Config20VHwSupported,
                                                Config20VDefault,
                                                ImpedanceHwSupported,
                                                ImpedanceDefault,
                                                XrHwSupported,
                                                XrDefault,
                                                ComplianceConfigHwSupported,
                                                ComplianceConfigDefault,
                                                Impedance1MHzHwSupported,
                                                Impedance1MHzDefault,
                                                VertexIOHwSupported,
                                                VertexIODefault,
                                                Vertex10AHwSupported,
                                                Vertex10ADefault,
                                                Atmel18BitHwSupported,
                                                Atmel18BitDefault,
                                                DemoStatProHwSupported,
                                                DemoStatProDefault,
                                                DemoDeviceHwSupported,
                                                DemoDeviceDefault,
                                                ExtendedRangeHwSupported,
                                                ExtendedRangeHwDefault,
                                                MeasurePotentialAtWE2Supported,
                                                CanIdentify,
                                                DummyResistorSet,
                                                EDoublerHwSupported,
                                                E50HwSupported,
                                                Ext50VHwSupported,
                                                PdaHwSupported,
                                                We32HwSupported,
                                                We04HwSupported);
        }
    }
}
