/*
 * Builds the hardware profile for the XP 5 device type, the CT_MSP430_64Bit profile with CR_663mA
 * as its largest range. Each private constant supplies one constructor argument.
 * GetDeviceProperties passes them positionally to DeviceHardwareProperties and returns the
 * readonly result, so every call yields an equal copy and nothing has to be set up first. It
 * matches the XP 10 except for its largest range, its AC_POS_0_573A and AC_NEG_0_573A limits,
 * csd_2 as direct-connect state, and a false LcModule flag.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.XP
{
    internal static class DevicePropertiesXP5
    {
        // Device Specification

        private const string DeviceName = "XP 5";

        // Hardware Configuration (Setup)

        private const DeviceProperties.ControllerType ControllerType = DeviceProperties.ControllerType.CT_MSP430_64Bit;
        /// <summary>
        /// CR_663mA, against CR_2A on the XP 20 and CR_3A on the XP 10; the struct returns it as
        /// HighestCurrentRange without checking it against the minima.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMax = CurrentRange.CR_663mA;
        /// <summary>
        /// Returned as LowestCurrentRangePotentiostatic; the same CR_D_1_3nA as on the XP 10 and XP
        /// 20.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinPstat = CurrentRange.CR_D_1_3nA;
        /// <summary>
        /// Passed to currentRangeMinHiSens, which the constructor takes before the Gstat minimum;
        /// the value is stored though HiSensHwSupported below is false.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinHiSens = CurrentRange.CR_D_10pA;
        private static readonly CurrentRange CurrentRangeMinGstat = CurrentRange.CR_D_10nA;
        /// <summary>
        /// AC_POS_0_573A and AC_NEG_0_573A form a symmetric pair. The struct returns them as
        /// CurrentAppliedMax and CurrentAppliedMin and never compares them with
        /// HighestCurrentRange.
        /// </summary>
        private const DeviceProperties.AppliedCurrent CurrentAppliedMax = DeviceProperties.AppliedCurrent.AC_POS_0_573A;
        private const DeviceProperties.AppliedCurrent CurrentAppliedMin = DeviceProperties.AppliedCurrent.AC_NEG_0_573A;
        /// <summary>
        /// PotentialAppliedMax(false) and PotentialAppliedMin(false) return these values.
        /// </summary>
        private const DeviceProperties.AppliedPotential PotentialAppliedMax = DeviceProperties.AppliedPotential.AP_POS_10V;
        private const DeviceProperties.AppliedPotential PotentialAppliedMin = DeviceProperties.AppliedPotential.AP_NEG_10V;
        /// <summary>
        /// csd_2 is the only direct-connect state in the XP family other than csd_0; the struct
        /// returns it unchanged as DirectConnectStateType.
        /// </summary>
        private const DeviceProperties.DirectConnectStateType DirectConnectStateType = DeviceProperties.DirectConnectStateType.csd_2; 
        private const bool DirectConnect_Istat2 = true;
        /// <summary>
        /// False, as on the XP 20; passed after ImpedanceAnalyserAvailable because that is the
        /// constructor's order.
        /// </summary>
        private const bool LcModule = false;
        private const bool ImpedanceAnalyserAvailable = true;
        private const bool FixedAmplitude = false;
        /// <summary>
        /// Stored and returned at 1.0 even though FixedAmplitude is false.
        /// </summary>
        private const double FixedAmplitudePot = 1.0;
        private const double FixedAmplitudeCur = 1.0;
        private const bool AnalogOut1 = false;
        private const bool AnalogOut2 = true;
        /// <summary>
        /// ExternalBipotentiostatHwSupported is computed from this value alone, so AnaOut_10 makes
        /// it true here while BiStatHWSupported below stays false.
        /// </summary>
        private const DeviceProperties.AnalogOutType AnalogOutType = DeviceProperties.AnalogOutType.AnaOut_10;
        private const bool WE2AsAnalogOutput = false;
        /// <summary>
        /// Two analog inputs, kept as a plain int with no range check in the struct.
        /// </summary>
        private const int AnalogInCount = 2;
        /// <summary>
        /// Only the first digital output is present; both digital inputs are false.
        /// </summary>
        private const bool DigitalOut1 = true;
        private const bool DigitalOut2 = false;
        private const bool DigitalOut3 = false;
        private const bool DigitalIn1 = false;
        private const bool DigitalIn2 = false;
        private const bool Modules = true;
        private const bool Aux = true;
        /// <summary>
        /// Stability and Filters are off, as on the other CT_MSP430_64Bit profiles.
        /// </summary>
        private const bool Stability = false;
        private const bool Filters = false;

        /// <summary>
        /// Both extended-range slots reuse the normal limits: the highest gets PotentialAppliedMin
        /// and the lowest gets PotentialAppliedMax. A trace through the struct gives AP_NEG_10V
        /// from PotentialAppliedMax(true) and AP_POS_10V from PotentialAppliedMin(true), while
        /// ExtendedRangeHwSupported is false.
        /// </summary>
        private const DeviceProperties.AppliedPotential HighestAppliedPotentialExtendedRange = PotentialAppliedMin; // not supported
        private const DeviceProperties.AppliedPotential LowestAppliedPotentialExtendedRange = PotentialAppliedMax;  // not supported
        /// <summary>
        /// Potential-range support is off, yet PRT_DEFAULT is still passed; the struct stores the
        /// type independently of the flag.
        /// </summary>
        private const bool PotentialRangeHwSupported = false;
        private const PotentialRangeType PotentialRangeDefaultType = PotentialRangeType.PRT_DEFAULT;
        private const bool IrFeedBack = false;
        private const bool CanConnectTo = false;
        private const bool FloatingMode = false;
        private const bool MuxHwSupported = false;
        /// <summary>
        /// Stored as the hardware minimum for GetCurrentRangeBiStatMinHardware; the next value is
        /// what GetCurrentRangeBiStatMin returns. Both are CRB_10nA, so the two getters agree on
        /// this model.
        /// </summary>
        private const CurrentRangeBiStat CurrentRangeBiStatMinDefault = CurrentRangeBiStat.CRB_10nA;
        private const CurrentRangeBiStat CurrentRangeBiStatMinHiSens = CurrentRangeBiStat.CRB_10nA;
        private const CurrentRangeBiStat CurrentRangeBiStatMax = CurrentRangeBiStat.CRB_10mA;
        /// <summary>
        /// Support/default pairs follow. LinScan, Impedance and DemoDevice are supported, but every
        /// default is false, so nothing starts enabled.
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
        /// Obsolete on the struct, but still passed so that every later positional argument stays
        /// in its slot.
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
        /// DemoDevice support is true and its default false, the same as on every XP profile.
        /// </summary>
        private const bool DemoDeviceHwSupported = true;
        private const bool DemoDeviceDefault = false;
        private const bool ExtendedRangeHwSupported = false;
        private const bool ExtendedRangeHwDefault = false;
        /// <summary>
        /// False on every XP profile but the Atmel XP 40.
        /// </summary>
        private const bool MeasurePotentialAtWE2Supported = false;
        private const bool CanIdentify = false;
        private const DeviceProperties.DeviceDummyResistorSet DummyResistorSet = DeviceProperties.DeviceDummyResistorSet.DRS_None;
        /// <summary>
        /// EDoubler is supported, as on the XP 10 and both XP 40 profiles.
        /// </summary>
        private const bool EDoublerHwSupported = true;
        private const bool E50HwSupported = true;
        /// <summary>
        /// Each of these four defaults to true in the constructor; explicit false arguments keep
        /// them off.
        /// </summary>
        private const bool Ext50VHwSupported = false;
        private const bool PdaHwSupported = false;
        private const bool We32HwSupported = false;
        private const bool We04HwSupported = false;

        // Helper Methods

        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The call mirrors the constructor parameter by parameter. Adjacent bools can be
            // swapped without any compile error, which would silently move a capability.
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
