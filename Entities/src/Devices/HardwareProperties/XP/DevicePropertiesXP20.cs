/*
 * Builds the hardware profile returned for the XP 20 device type, whose controller is
 * CT_MSP430_64Bit, as on the XP 10 and XP 5. The private constants are the only inputs.
 * GetDeviceProperties passes every one of them positionally to the DeviceHardwareProperties
 * constructor and returns the new readonly value, so repeated calls give equal, independent
 * copies. Compared with the XP 10, it has a smaller largest current range and lower
 * applied-current limits, and both LcModule and EDoubler are false. The remaining values are
 * identical, so a change meant for all three CT_MSP430_64Bit profiles has to be made in each file.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.XP
{
    internal static class DevicePropertiesXP20
    {
        // Device Specification

        private const string DeviceName = "XP 20";

        // Hardware Configuration (Setup)

        private const DeviceProperties.ControllerType ControllerType = DeviceProperties.ControllerType.CT_MSP430_64Bit;
        /// <summary>
        /// CR_2A lies between the XP 5 (CR_663mA) and the XP 10 (CR_3A); nothing in the struct
        /// checks it against the minima that follow.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMax = CurrentRange.CR_2A;
        /// <summary>
        /// Returned as LowestCurrentRangePotentiostatic; the XP 40 profiles use CR_1_3nA instead of
        /// this CR_D_1_3nA.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinPstat = CurrentRange.CR_D_1_3nA;
        /// <summary>
        /// Sent to the constructor's currentRangeMinHiSens parameter and returned as
        /// CurrentRangeMinHiSens, although HiSensHwSupported below is false for this model.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinHiSens = CurrentRange.CR_D_10pA;
        /// <summary>
        /// Returned as LowestCurrentRangeGalvanostatic; the value is the same on all XP profiles
        /// and in the generic fallback.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinGstat = CurrentRange.CR_D_10nA;
        /// <summary>
        /// AC_POS_2_3A and AC_NEG_2_3A bound the applied current symmetrically; the struct hands
        /// them back as CurrentAppliedMax and CurrentAppliedMin without comparing them to anything.
        /// </summary>
        private const DeviceProperties.AppliedCurrent CurrentAppliedMax = DeviceProperties.AppliedCurrent.AC_POS_2_3A;
        private const DeviceProperties.AppliedCurrent CurrentAppliedMin = DeviceProperties.AppliedCurrent.AC_NEG_2_3A;
        /// <summary>
        /// PotentialAppliedMax(false) and PotentialAppliedMin(false) return these two; the
        /// AP_POS_10V and AP_NEG_10V pair is the same on every XP profile.
        /// </summary>
        private const DeviceProperties.AppliedPotential PotentialAppliedMax = DeviceProperties.AppliedPotential.AP_POS_10V;
        private const DeviceProperties.AppliedPotential PotentialAppliedMin = DeviceProperties.AppliedPotential.AP_NEG_10V;
        /// <summary>
        /// csd_0, as on the XP 10 and both XP 40 profiles; only the XP 5 differs.
        /// </summary>
        private const DeviceProperties.DirectConnectStateType DirectConnectStateType = DeviceProperties.DirectConnectStateType.csd_0; 
        private const bool DirectConnect_Istat2 = true;
        /// <summary>
        /// False here, unlike the XP 10 and the XP 40 profiles. In the constructor call it follows
        /// ImpedanceAnalyserAvailable, matching the constructor's parameter order rather than this
        /// declaration order.
        /// </summary>
        private const bool LcModule = false;
        private const bool ImpedanceAnalyserAvailable = true;
        private const bool FixedAmplitude = false;
        /// <summary>
        /// Stored and returned even though FixedAmplitude is false, so FixedAmplitudePot reads 1.0
        /// on this model whatever the flag says.
        /// </summary>
        private const double FixedAmplitudePot = 1.0;
        private const double FixedAmplitudeCur = 1.0;
        private const bool AnalogOut1 = false;
        private const bool AnalogOut2 = true;
        /// <summary>
        /// DeviceHardwareProperties derives ExternalBipotentiostatHwSupported from this value
        /// alone, so AnaOut_10 makes it true here while BiStatHWSupported stays false; the two
        /// flags are independent.
        /// </summary>
        private const DeviceProperties.AnalogOutType AnalogOutType = DeviceProperties.AnalogOutType.AnaOut_10;
        private const bool WE2AsAnalogOutput = false;
        /// <summary>
        /// Two analog inputs; the struct accepts any int without checking it.
        /// </summary>
        private const int AnalogInCount = 2;
        /// <summary>
        /// Of the five digital lines, only the first output is present, the same as on every other
        /// XP profile.
        /// </summary>
        private const bool DigitalOut1 = true;
        private const bool DigitalOut2 = false;
        private const bool DigitalOut3 = false;
        private const bool DigitalIn1 = false;
        private const bool DigitalIn2 = false;
        private const bool Modules = true;
        private const bool Aux = true;
        private const bool Stability = false;
        private const bool Filters = false;

        /// <summary>
        /// Neither extended-range slot holds a wider value: the highest slot is given
        /// PotentialAppliedMin and the lowest PotentialAppliedMax. Through the struct,
        /// PotentialAppliedMax(true) therefore yields AP_NEG_10V and PotentialAppliedMin(true)
        /// yields AP_POS_10V; ExtendedRangeHwSupported is false below.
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
        /// Becomes the struct's hardware minimum, read by GetCurrentRangeBiStatMinHardware; the
        /// next constant is what GetCurrentRangeBiStatMin returns. Both are CRB_10nA, so on the XP
        /// 20 the two calls give the same range.
        /// </summary>
        private const CurrentRangeBiStat CurrentRangeBiStatMinDefault = CurrentRangeBiStat.CRB_10nA;
        private const CurrentRangeBiStat CurrentRangeBiStatMinHiSens = CurrentRangeBiStat.CRB_10nA;
        private const CurrentRangeBiStat CurrentRangeBiStatMax = CurrentRangeBiStat.CRB_10mA;
        /// <summary>
        /// The remaining features are support/default pairs. Only LinScan, Impedance and DemoDevice
        /// are supported, and every default is false, so none of them starts enabled.
        /// </summary>
        private const bool IcsHwSupported = false;
        private const bool IcsDefault = false;
        private const bool BiStatHWSupported = false;
        private const bool BiStatDefault = false;
        private const bool LinScanHWSupported = true;
        private const bool LinScanDefault = false;
        private const bool CoulometerHwSupported = false;
        private const bool CoulometerDefault = false;
        /// <summary>
        /// The HiSens properties are Obsolete on the struct, but the arguments are still passed;
        /// removing them from the positional call would shift every later argument by two.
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
        private const bool MeasurePotentialAtWE2Supported = false;
        private const bool CanIdentify = false;
        private const DeviceProperties.DeviceDummyResistorSet DummyResistorSet = DeviceProperties.DeviceDummyResistorSet.DRS_None;
        /// <summary>
        /// False only here among the XP profiles; the XP 10, XP 5 and both XP 40 profiles support
        /// EDoubler.
        /// </summary>
        private const bool EDoublerHwSupported = false;
        private const bool E50HwSupported = true;
        /// <summary>
        /// The constructor defaults these four to true; they stay false only because
        /// GetDeviceProperties passes every argument explicitly.
        /// </summary>
        private const bool Ext50VHwSupported = false;
        private const bool PdaHwSupported = false;
        private const bool We32HwSupported = false;
        private const bool We04HwSupported = false;

        // Helper Methods

        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The argument list mirrors the constructor's parameter order one for one. Because
            // neighbouring parameters share the bool type, a misplaced argument still compiles and
            // attaches a capability to the wrong feature.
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
