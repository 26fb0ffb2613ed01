/*
 * Builds the fixed hardware profile of the XP 10, whose controller is CT_MSP430_64Bit. Each
 * private constant holds one limit or capability, and GetDeviceProperties passes all of them, by
 * position, to the DeviceHardwareProperties constructor, which copies them into a readonly struct.
 * Nothing is computed or changed at run time, so every call returns an equal, independent value,
 * and calls may come in any order. DevicePropertiesHelperMethodsXP reaches this class when the
 * device type is XP10. Its smallest ranges and most flags match the XP 20 and XP 5; it differs
 * from them in its largest current range, its applied-current limits and a few module flags.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.XP
{
    /// <summary>
    /// Holds only const and static readonly values, so there is no state a caller could change
    /// between calls.
    /// </summary>
    internal static class DevicePropertiesXP10
    {
        // Device Specification

        private const string DeviceName = "XP 10";

        // Hardware Configuration (Setup)

        private const DeviceProperties.ControllerType ControllerType = DeviceProperties.ControllerType.CT_MSP430_64Bit;
        /// <summary>
        /// The four current-range bounds are static readonly rather than const, so they are set
        /// once on first use of the class and read again by every GetDeviceProperties call. CR_3A
        /// is the largest range among the CT_MSP430_64Bit profiles: the XP 20 uses CR_2A and the XP
        /// 5 CR_663mA, while both XP 40 profiles use CR_4A.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMax = CurrentRange.CR_3A;
        /// <summary>
        /// Read back through LowestCurrentRangePotentiostatic; the struct does not check it against
        /// CurrentRangeMax.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinPstat = CurrentRange.CR_D_1_3nA;
        /// <summary>
        /// Passed third, between the Pstat and Gstat minima, because the constructor takes them in
        /// that order; the struct declares its fields with Gstat before HiSens, so follow the
        /// constructor, not the field list, when editing the call.
        /// </summary>
        private static readonly CurrentRange CurrentRangeMinHiSens = CurrentRange.CR_D_10pA;
        private static readonly CurrentRange CurrentRangeMinGstat = CurrentRange.CR_D_10nA;
        /// <summary>
        /// The applied-current limits form a symmetric pair, AC_POS_2_68A and AC_NEG_2_68A; the
        /// struct only returns them and checks nothing against them.
        /// </summary>
        private const DeviceProperties.AppliedCurrent CurrentAppliedMax = DeviceProperties.AppliedCurrent.AC_POS_2_68A;
        private const DeviceProperties.AppliedCurrent CurrentAppliedMin = DeviceProperties.AppliedCurrent.AC_NEG_2_68A;
        /// <summary>
        /// These are what PotentialAppliedMax(false) and PotentialAppliedMin(false) return for this
        /// model.
        /// </summary>
        private const DeviceProperties.AppliedPotential PotentialAppliedMax = DeviceProperties.AppliedPotential.AP_POS_10V;
        private const DeviceProperties.AppliedPotential PotentialAppliedMin = DeviceProperties.AppliedPotential.AP_NEG_10V;
        /// <summary>
        /// csd_0 is used by every XP profile except the XP 5, which has csd_2.
        /// </summary>
        private const DeviceProperties.DirectConnectStateType DirectConnectStateType = DeviceProperties.DirectConnectStateType.csd_0; 
        private const bool DirectConnect_Istat2 = true;
        /// <summary>
        /// Declared before ImpedanceAnalyserAvailable but passed after it, because the constructor
        /// takes impedanceAnalyserAvailable first; swapping the two in the call would still
        /// compile.
        /// </summary>
        private const bool LcModule = true;
        private const bool ImpedanceAnalyserAvailable = true;
        private const bool FixedAmplitude = false;
        /// <summary>
        /// With FixedAmplitude false these two amplitudes are still passed and stored, and the
        /// struct returns them unchanged, so a reader of FixedAmplitudePot or FixedAmplitudeCur has
        /// to look at FixedAmplitude first.
        /// </summary>
        private const double FixedAmplitudePot = 1.0;
        private const double FixedAmplitudeCur = 1.0;
        private const bool AnalogOut1 = false;
        private const bool AnalogOut2 = true;
        /// <summary>
        /// ExternalBipotentiostatHwSupported looks only at this value, so AnaOut_10 makes that
        /// property true for the XP 10 even though AnalogOut1 and BiStatHWSupported are false; any
        /// other analog-out type would turn it off.
        /// </summary>
        private const DeviceProperties.AnalogOutType AnalogOutType = DeviceProperties.AnalogOutType.AnaOut_10;
        private const bool WE2AsAnalogOutput = false;
        private const int AnalogInCount = 2;
        private const bool DigitalOut1 = true;
        private const bool DigitalOut2 = false;
        private const bool DigitalOut3 = false;
        private const bool DigitalIn1 = false;
        private const bool DigitalIn2 = false;
        private const bool Modules = true;
        private const bool Aux = true;
        /// <summary>
        /// Stability and Filters are off here and on both XP 40 profiles.
        /// </summary>
        private const bool Stability = false;
        private const bool Filters = false;

        /// <summary>
        /// The extended-range slots take the normal limits: the highest slot gets
        /// PotentialAppliedMin and the lowest gets PotentialAppliedMax. Traced through the struct,
        /// PotentialAppliedMax(true) therefore returns AP_NEG_10V and PotentialAppliedMin(true)
        /// returns AP_POS_10V, while ExtendedRangeHwSupported below is false.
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
        /// The constructor stores this value as the hardware minimum, which
        /// GetCurrentRangeBiStatMinHardware returns, and stores the next one as the value
        /// GetCurrentRangeBiStatMin returns. Both are CRB_10nA here, so the two getters agree on
        /// this model; on the XP 40 profiles the HiSens minimum is CRB_100pA.
        /// </summary>
        private const CurrentRangeBiStat CurrentRangeBiStatMinDefault = CurrentRangeBiStat.CRB_10nA;
        private const CurrentRangeBiStat CurrentRangeBiStatMinHiSens = CurrentRangeBiStat.CRB_10nA;
        private const CurrentRangeBiStat CurrentRangeBiStatMax = CurrentRangeBiStat.CRB_10mA;
        /// <summary>
        /// From here on most features come as a pair of a hardware-support flag and a default.
        /// Every default in this file is false, including those for supported features such as
        /// LinScan, Impedance and DemoDevice, so even these start switched off.
        /// </summary>
        private const bool IcsHwSupported = false;
        private const bool IcsDefault = false;
        /// <summary>
        /// Reaches the struct as BipotentiostatHwSupported; it is separate from
        /// ExternalBipotentiostatHwSupported, which depends only on AnalogOutType.
        /// </summary>
        private const bool BiStatHWSupported = false;
        private const bool BiStatDefault = false;
        private const bool LinScanHWSupported = true;
        private const bool LinScanDefault = false;
        private const bool CoulometerHwSupported = false;
        private const bool CoulometerDefault = false;
        /// <summary>
        /// The struct marks both HiSens properties Obsolete but still stores them, and removing
        /// these two arguments from the positional call would shift every later argument.
        /// CurrentRangeMinHiSens above is filled in even though this flag is false.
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
        /// EDoubler is supported here, on the XP 5 and on both XP 40 profiles, but not on the XP
        /// 20.
        /// </summary>
        private const bool EDoublerHwSupported = true;
        private const bool E50HwSupported = true;
        /// <summary>
        /// The constructor defaults Ext50V, Pda, We32 and We04 to true, so these false values take
        /// effect only because the call below passes every argument; dropping a trailing argument
        /// would silently turn that feature on.
        /// </summary>
        private const bool Ext50VHwSupported = false;
        private const bool PdaHwSupported = false;
        private const bool We32HwSupported = false;
        private const bool We04HwSupported = false;

        // Helper Methods

        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Every argument is positional and most neighbours are bool, so the list must follow
            // the constructor's parameter order exactly; swapping two flags compiles and silently
            // exchanges two capabilities. The result is a struct, so each caller gets its own
            // copy.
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
