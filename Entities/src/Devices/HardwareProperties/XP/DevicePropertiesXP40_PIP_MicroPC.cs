/*
 * Builds the hardware profile for the XP 40 PIP device type with a CT_MicroPC controller, named
 * "XP 40 - PIP (Stab)". GetDeviceProperties takes the private constants and hands them, in the
 * constructor's positional order, to DeviceHardwareProperties, returning a new readonly value on
 * each call with no shared state. Its largest range, Pstat minimum and applied-current limits
 * equal those of the Atmel XP 40 variant. Its HiSens minimum is different, and it has fewer
 * features: no Ics, BiStat or LinScan support, no WE2 analog output and no potential measurement
 * at WE2.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.XP
{
    internal static class DevicePropertiesXP40_PIP_MicroPC
    {
        // Device Specification

        private const string DeviceName = "XP 40 - PIP (Stab)";

        // Hardware Configuration (Setup)

        private const DeviceProperties.ControllerType ControllerType = DeviceProperties.ControllerType.CT_MicroPC;
        /// <summary>
        /// CR_4A, equal to the Atmel variant and shared by no other XP profile; the struct stores
        /// it without comparing it to the minima below.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMax = CurrentRange.CR_4A;
        /// <summary>
        /// CR_1_3nA, as on the Atmel variant, returned as LowestCurrentRangePotentiostatic.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinPstat = CurrentRange.CR_1_3nA;
        /// <summary>
        /// CR_D_1pA differs from the Atmel variant's CR_1nA and from the CR_D_10pA of the
        /// CT_MSP430_64Bit profiles. It is returned as CurrentRangeMinHiSens even though
        /// HiSensHwSupported is false.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinHiSens = CurrentRange.CR_D_1pA;
        /// <summary>
        /// Returned as LowestCurrentRangeGalvanostatic; the same CR_D_10nA appears in every XP
        /// profile.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinGstat = CurrentRange.CR_D_10nA;
        /// <summary>
        /// AC_POS_3_6A and AC_NEG_3_6A, the same pair as the Atmel variant, exposed unchanged as
        /// CurrentAppliedMax and CurrentAppliedMin.
        /// </summary>
        private const DeviceProperties.AppliedCurrent CurrentAppliedMax = DeviceProperties.AppliedCurrent.AC_POS_3_6A;
        private const DeviceProperties.AppliedCurrent CurrentAppliedMin = DeviceProperties.AppliedCurrent.AC_NEG_3_6A;
        /// <summary>
        /// Returned by PotentialAppliedMax(false) and PotentialAppliedMin(false).
        /// </summary>
        private const DeviceProperties.AppliedPotential PotentialAppliedMax = DeviceProperties.AppliedPotential.AP_POS_10V;
        private const DeviceProperties.AppliedPotential PotentialAppliedMin = DeviceProperties.AppliedPotential.AP_NEG_10V;
        private const DeviceProperties.DirectConnectStateType DirectConnectStateType = DeviceProperties.DirectConnectStateType.csd_0;
        /// <summary>
        /// DirectConnect_Istat2 is true on every XP profile and in the generic fallback.
        /// </summary>
        private const bool DirectConnect_Istat2 = true;
        /// <summary>
        /// Passed after ImpedanceAnalyserAvailable, which is where the constructor expects
        /// lcModule.
        /// </summary>
        private const bool LcModule = true;
        private const bool ImpedanceAnalyserAvailable = true;
        private const bool FixedAmplitude = false;
        /// <summary>
        /// Both amplitudes are stored and returned at 1.0 even with FixedAmplitude false.
        /// </summary>
        private const double FixedAmplitudePot = 1.0;
        private const double FixedAmplitudeCur = 1.0;
        private const bool AnalogOut1 = false;
        private const bool AnalogOut2 = true;
        /// <summary>
        /// Being AnaOut_10, it makes ExternalBipotentiostatHwSupported true even though
        /// BiStatHWSupported is false below; the struct derives that property from this value only.
        /// </summary>
        private const DeviceProperties.AnalogOutType AnalogOutType = DeviceProperties.AnalogOutType.AnaOut_10;
        /// <summary>
        /// False here, while the Atmel variant passes true.
        /// </summary>
        private const bool WE2AsAnalogOutput = false;
        private const int AnalogInCount = 2;
        /// <summary>
        /// Only the first digital output is reported present; all other digital lines are false.
        /// </summary>
        private const bool DigitalOut1 = true;
        private const bool DigitalOut2 = false;
        private const bool DigitalOut3 = false;
        private const bool DigitalIn1 = false;
        private const bool DigitalIn2 = false;
        private const bool Modules = true;
        private const bool Aux = true;
        /// <summary>
        /// Stability and Filters are on for both XP 40 profiles.
        /// </summary>
        private const bool Stability = true;
        private const bool Filters = true;

        /// <summary>
        /// The extended-range slots hold the ordinary limits, with PotentialAppliedMin in the
        /// highest slot and PotentialAppliedMax in the lowest. So PotentialAppliedMin(true) gives
        /// AP_POS_10V and PotentialAppliedMax(true) gives AP_NEG_10V, while
        /// ExtendedRangeHwSupported is false.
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
        /// This one ends up in GetCurrentRangeBiStatMinHardware and the next in
        /// GetCurrentRangeBiStatMin, so on this model the hardware minimum is CRB_10nA and the
        /// other CRB_100pA; both are stored although BiStatHWSupported is false.
        /// </summary>
        private const CurrentRangeBiStat CurrentRangeBiStatMinDefault = CurrentRangeBiStat.CRB_10nA;
        private const CurrentRangeBiStat CurrentRangeBiStatMinHiSens = CurrentRangeBiStat.CRB_100pA;
        private const CurrentRangeBiStat CurrentRangeBiStatMax = CurrentRangeBiStat.CRB_10mA;
        /// <summary>
        /// Features from here on are support/default pairs. All defaults are false, and none of
        /// Ics, BiStat or LinScan is supported on this variant.
        /// </summary>
        private const bool IcsHwSupported = false;
        private const bool IcsDefault = false;
        private const bool BiStatHWSupported = false;
        private const bool BiStatDefault = false;
        /// <summary>
        /// The only XP profile without LinScan support; the generic fallback both supports it and
        /// enables it by default.
        /// </summary>
        private const bool LinScanHWSupported = false;
        private const bool LinScanDefault = false;
        /// <summary>
        /// Coulometer is supported, as on the Atmel variant, but starts disabled.
        /// </summary>
        private const bool CoulometerHwSupported = true;
        private const bool CoulometerDefault = false;
        /// <summary>
        /// The HiSens properties are Obsolete on the struct; the arguments remain so that later
        /// positional arguments keep their slots.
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
        /// <summary>
        /// DemoDevice is supported with a false default, the same as on every XP profile.
        /// </summary>
        private const bool DemoDeviceHwSupported = true;
        private const bool DemoDeviceDefault = false;
        private const bool ExtendedRangeHwSupported = false;
        private const bool ExtendedRangeHwDefault = false;
        /// <summary>
        /// False, unlike the Atmel variant.
        /// </summary>
        private const bool MeasurePotentialAtWE2Supported = false;
        private const bool CanIdentify = false;
        private const DeviceProperties.DeviceDummyResistorSet DummyResistorSet = DeviceProperties.DeviceDummyResistorSet.DRS_None;
        private const bool EDoublerHwSupported = true;
        private const bool E50HwSupported = true;
        /// <summary>
        /// These four would default to true in the constructor; they are false only because every
        /// argument is passed.
        /// </summary>
        private const bool Ext50VHwSupported = false;
        private const bool PdaHwSupported = false;
        private const bool We32HwSupported = false;
        private const bool We04HwSupported = false;

        // Helper Methods

        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Arguments run in the constructor's exact parameter order. This call puts LcModule on
            // its own line, where the XP 10, XP 20 and Atmel calls share a line with
            // FixedAmplitude; that changes nothing, since only the order counts.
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
                                                LcModule,
                                                FixedAmplitude,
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
