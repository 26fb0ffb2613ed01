/*
 * Holds one device model's hardware limits and capability flags as an immutable value. The
 * constructor copies each argument into a private readonly field, and the public members read the
 * fields back. Only a few do more: PotentialAppliedMax and PotentialAppliedMin choose between the
 * normal and extended-range limits by a bool argument, and ExternalBipotentiostatHwSupported is
 * computed from the analog-out type. The BiStat getters return fields whose names differ from the
 * constructor parameters that fill them. The per-model profile classes and the generic fallback
 * create every instance shown through the constructor, passing all arguments by position.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;
using System;

namespace Entities.Devices.HardwareProperties
{
    /// <summary>
    /// A readonly struct, so no member can change a field after construction, and every assignment
    /// or parameter pass copies all fields. default(DeviceHardwareProperties) bypasses the
    /// constructor and gives a null DeviceName, false flags, zero numbers and the zero value of
    /// every enum.
    /// </summary>
    public readonly struct DeviceHardwareProperties
    {
        // Device Specification

        public string DeviceName => _deviceName;

        /// <summary>
        /// Returned as stored; the XP profiles pass CT_MSP430_64Bit, CT_Atmel or CT_MicroPC, and
        /// the generic fallback passes CT_Atmel.
        /// </summary>
        public DeviceProperties.ControllerType ControllerType => _controllerType;

        // Hardware Configuration (Setup)

        public CurrentRange HighestCurrentRange => _currentRangeMax;

        /// <summary>
        /// The Pstat and Gstat minima get longer public names, while the HiSens minimum keeps the
        /// field's name; none of the three is checked against HighestCurrentRange.
        /// </summary>
        public CurrentRange LowestCurrentRangePotentiostatic => _currentRangeMinPstat;
        public CurrentRange LowestCurrentRangeGalvanostatic => _currentRangeMinGstat;
        /// <summary>
        /// Returned even on models whose HiSensHwSupported is false; every XP profile passes a
        /// value here.
        /// </summary>
        public CurrentRange CurrentRangeMinHiSens => _currentRangeMinHiSens;

        /// <summary>
        /// Returned unchanged; nothing checks CurrentAppliedMax and CurrentAppliedMin against each
        /// other or against HighestCurrentRange.
        /// </summary>
        public DeviceProperties.AppliedCurrent CurrentAppliedMax => _currentAppliedMax;

        public DeviceProperties.AppliedCurrent CurrentAppliedMin => _currentAppliedMin;

        /// <summary>
        /// Picks the stored highest extended-range value when extendedRange is true, otherwise the
        /// normal maximum; the result does not depend on ExtendedRangeHwSupported. Example: the XP
        /// profiles pass their normal minimum into the highest extended slot, so
        /// PotentialAppliedMax(true) returns AP_NEG_10V and PotentialAppliedMax(false) returns
        /// AP_POS_10V.
        /// </summary>
        public DeviceProperties.AppliedPotential PotentialAppliedMax(bool extendedRange) => extendedRange ? _highestAppliedPotentialExtendedRange : _potentialAppliedMax;

        /// <summary>
        /// Goes through the LowestAppliedPotentialExtendedRange property instead of the field,
        /// which returns the same stored value. For the generic profile, PotentialAppliedMin(true)
        /// gives AP_POS_4_096V and PotentialAppliedMin(false) gives AP_NEG_10V.
        /// </summary>
        public DeviceProperties.AppliedPotential PotentialAppliedMin(bool extendedRange) => extendedRange ? LowestAppliedPotentialExtendedRange : _potentialAppliedMin;


        /// <summary>
        /// Also readable directly, without the bool-selecting methods above.
        /// </summary>
        public DeviceProperties.AppliedPotential HighestAppliedPotentialExtendedRange => _highestAppliedPotentialExtendedRange;

        public DeviceProperties.AppliedPotential LowestAppliedPotentialExtendedRange => _lowestAppliedPotentialExtendedRange;

        /// <summary>
        /// Stored apart from PotentialRangeType, so a type is returned even where this is false, as
        /// on every XP profile.
        /// </summary>
        public bool PotentialRangeHwSupported => _potentialRangeHwSupported;

        public PotentialRangeType PotentialRangeType => _potentialRangeType;

        /// <summary>
        /// Returns the field filled from the constructor's currentRangeBiStatMinHiSens parameter,
        /// not the one named currentRangeBiStatMinDefault. On the Atmel XP 40, which passes
        /// CRB_10nA and CRB_100pA, this gives CRB_100pA, while GetCurrentRangeBiStatMinHardware
        /// gives CRB_10nA.
        /// </summary>
        public CurrentRangeBiStat GetCurrentRangeBiStatMin() => _currentRangeBiStatMinHiSens;

        /// <summary>
        /// Returns the field filled from currentRangeBiStatMinDefault.
        /// </summary>
        public CurrentRangeBiStat GetCurrentRangeBiStatMinHardware() => _currentRangeBiStatMinHardware;

        /// <summary>
        /// Filled from currentRangeBiStatMaxDefault; CRB_10mA in every profile shown.
        /// </summary>
        public CurrentRangeBiStat GetCurrentRangeBiStatMax() => _currentRangeBiStatMax;

        /// <summary>
        /// Returned as stored: csd_2 on the XP 5, and csd_0 on the other XP profiles and the
        /// generic fallback.
        /// </summary>
        public DeviceProperties.DirectConnectStateType DirectConnectStateType => _directConnectStateType;

        /// <summary>
        /// True on every profile shown.
        /// </summary>
        public bool DirectConnect_Istat2 => _directConnect_Istat2;

        /// <summary>
        /// The support/default pairs from here on are independent: nothing prevents a default of
        /// true where support is false. The generic fallback is the only profile shown that turns a
        /// default on, and only for LinScan.
        /// </summary>
        public bool LinScanHwSupported => _linScanHwSupported;

        public bool LinScanDefault => _linScanDefault;

        /// <summary>
        /// Filled from the constructor's biStatHwSupported; unrelated to
        /// ExternalBipotentiostatHwSupported further down.
        /// </summary>
        public bool BipotentiostatHwSupported => _bipotentiostatHwSupported;

        public bool BipotentiostatDefault => _bipotentiostatDefault;

        public bool ImpedanceHwSupported => _impedanceHwSupported;

        public bool ImpedanceDefault => _impedanceDefault;

        public bool IcsHwSupported => _icsHwSupported;

        public bool IcsDefault => _icsDefault;

        public bool CouloMeterHwSupported => _couloMeterHwSupported;

        public bool CouloMeterDefault => _couloMeterDefault;

        /// <summary>
        /// DemoDevice is supported, with a false default, on every profile shown.
        /// </summary>
        public bool DemoDeviceHwSupported => _demoDeviceHwSupported;

        public bool DemoDeviceDefault => _demoDeviceDefault;

        public bool Impedance1MHzHwSupported => _impedance1MHzHwSupported;

        public bool Impedance1MHzDefault => _impedance1MHzDefault;

        public bool Config20VHwSupported => _config20VHwSupported;

        public bool Config20VDefault => _config20VDefault;

        public bool XrHwSupported => _xrHwSupported;

        public bool XrDefault => _xrDefault;

        public bool ComplianceConfigHwSupported => _complianceConfigHwSupported;

        public bool ComplianceConfigDefault => _complianceConfigDefault;

        public bool VertexIOHwSupported => _vertexIOHwSupported;

        public bool VertexIODefault => _vertexIODefault;

        public bool Vertex10AHwSupported => _vertex10AHwSupported;

        public bool Vertex10ADefault => _vertex10ADefault;

        /// <summary>
        /// Both HiSens members carry Obsolete yet still return stored values; the constructor still
        /// takes the two parameters, so positional callers keep passing them.
        /// </summary>
        [Obsolete("HiSens should always be enabled (see IVS5-239)")]
        public bool HiSensHwSupported => _hiSensHwSupported;

        [Obsolete("HiSens should always be enabled (see IVS5-239)")]
        public bool HiSensDefault => _hiSensDefault;

        public bool Atmel18BitHwSupported => _atmel18BitHwSupported;

        public bool Atmel18BitDefault => _atmel18BitDefault;

        public bool DemoStatProHwSupported => _demoStatProHwSupported;

        public bool DemoStatProDefault => _demoStatProDefault;

        /// <summary>
        /// False on every profile shown, including the generic fallback.
        /// </summary>
        public bool ExtendedRangeHwSupported => _extendedRangeHwSupported;

        public bool ExtendedRangeHwDefault => _extendedRangeHwDefault;

        /// <summary>
        /// Not stored but derived on each read: true exactly when the analog-out type is AnaOut_10,
        /// whatever AnalogOut1, AnalogOut2 or the BiStat flags say. All XP profiles and the generic
        /// fallback pass AnaOut_10, so it is true for them, while a caller relying on the
        /// constructor's default AnaOut_0_4 gets false.
        /// </summary>
        public bool ExternalBipotentiostatHwSupported => _analogOutType == DeviceProperties.AnalogOutType.AnaOut_10; // requires AO support 

        public bool AnalogOut1HwSupported => _analogOut1;

        public bool AnalogOut2HwSupported => _analogOut2;

        public DeviceProperties.AnalogOutType AnalogOutType => _analogOutType;

        /// <summary>
        /// The property, the field _weAsAnalogOutput and the parameter we2AsAnalogOutputSupported
        /// all carry the same value under three names.
        /// </summary>
        public bool WE2AsAnalogOutputHwSupported => _weAsAnalogOutput;

        /// <summary>
        /// Passed through as given; the struct does not reject zero or negative counts.
        /// </summary>
        public int AnalogInCount => _analogInCount;

        public bool DigitalOut1 => _digitalOut1;

        public bool DigitalOut2 => _digitalOut2;

        public bool DigitalOut3 => _digitalOut3;

        public bool DigitalIn1 => _digitalIn1;

        public bool DigitalIn2 => _digitalIn2;

        /// <summary>
        /// True on the XP 10, both XP 40 profiles and the generic fallback; false on the XP 20 and
        /// XP 5.
        /// </summary>
        public bool LcModule => _lcModule;

        public bool ImpedanceAnalyserAvailable => _impedanceAnalyserAvailable;

        /// <summary>
        /// FixedAmplitude and the two amplitudes are stored independently, so FixedAmplitudePot and
        /// FixedAmplitudeCur return their values even when FixedAmplitude is false; every profile
        /// shown passes false with 1.0 and 1.0.
        /// </summary>
        public bool FixedAmplitude => _fixedAmplitude;

        public double FixedAmplitudePot => _fixedAmplitudePot;

        public double FixedAmplitudeCur => _fixedAmplitudeCur;

        public bool Filters => _filters;

        public bool Stability => _stability;

        public bool Modules => _modules;

        public bool Aux => _aux;

        public bool MuxHwSupported => _muxHwSupported;

        public bool PdaHwSupported => _pdaHwSupported;

        /// <summary>
        /// The three Device-prefixed members read _irFeedBack, _floatingMode and _canConnectTo; the
        /// last comes from the constructor parameter spelled ConnectTo.
        /// </summary>
        public bool DeviceIrFeedBack => _irFeedBack;

        public bool DeviceFloatingMode => _floatingMode;

        public bool DeviceCanConnectTo => _canConnectTo;

        /// <summary>
        /// Among the XP profiles, only the Atmel XP 40 sets this.
        /// </summary>
        public bool MeasurePotentialAtWE2Supported => _measurePotentialAtWE2Supported;

        public DeviceProperties.DeviceDummyResistorSet DeviceDummyResistorSet => _deviceDummyResistorSet;

        /// <summary>
        /// Filled from canIdentifyHwSupported; false in every profile shown.
        /// </summary>
        public bool CanIdentifyHwSupported => _canIdentify;

        /// <summary>
        /// False only on the XP 20 among the profiles shown.
        /// </summary>
        public bool EDoublerHwSupported => _eDoublerHwSupported;

        public bool E50HwSupported => _e50HwSupported;

        /// <summary>
        /// Ext50V, Pda, We32 and We04 default to true in the constructor; every XP profile passes
        /// false for them, and the generic fallback passes true.
        /// </summary>
        public bool Ext50VHwSupported => _ext50VHwSupported;

        public bool We32HwSupported => _we32HwSupported;

        public bool We04HwSupported => _we04HwSupported;



        // private members via constructor to make struct readonly

        private readonly string _deviceName;
        /// <summary>
        /// Declaration order here differs from the constructor's parameter order in places, such as
        /// _currentRangeMinGstat before _currentRangeMinHiSens, or _deviceDummyResistorSet before
        /// _canIdentify; positional callers follow the constructor, not this list.
        /// </summary>
        private readonly DeviceProperties.ControllerType _controllerType;
        private readonly CurrentRange _currentRangeMax;
        private readonly CurrentRange _currentRangeMinPstat;
        private readonly CurrentRange _currentRangeMinGstat;
        private readonly CurrentRange _currentRangeMinHiSens;
        private readonly DeviceProperties.AppliedCurrent _currentAppliedMax;
        private readonly DeviceProperties.AppliedCurrent _currentAppliedMin;
        private readonly DeviceProperties.AppliedPotential _potentialAppliedMax;
        private readonly DeviceProperties.AppliedPotential _potentialAppliedMin;
        private readonly DeviceProperties.DirectConnectStateType _directConnectStateType;
        private readonly bool _directConnect_Istat2;
        private readonly bool _impedanceAnalyserAvailable;
        private readonly bool _lcModule;
        private readonly bool _fixedAmplitude;
        private readonly double _fixedAmplitudePot;
        private readonly double _fixedAmplitudeCur;
        private readonly bool _analogOut1;
        private readonly bool _analogOut2;
        private readonly DeviceProperties.AnalogOutType _analogOutType;
        private readonly bool _weAsAnalogOutput;
        private readonly int _analogInCount;
        private readonly bool _digitalOut1;
        private readonly bool _digitalOut2;
        private readonly bool _digitalOut3;
        private readonly bool _digitalIn1;
        private readonly bool _digitalIn2;
        private readonly bool _modules;
        private readonly bool _aux;
        private readonly bool _stability;
        private readonly bool _filters;
        /// <summary>
        /// These two are what PotentialAppliedMax and PotentialAppliedMin return when extendedRange
        /// is true.
        /// </summary>
        private readonly DeviceProperties.AppliedPotential _highestAppliedPotentialExtendedRange;
        private readonly DeviceProperties.AppliedPotential _lowestAppliedPotentialExtendedRange;
        private readonly bool _potentialRangeHwSupported;
        private readonly PotentialRangeType _potentialRangeType;
        private readonly bool _irFeedBack;
        private readonly bool _canConnectTo;
        private readonly bool _floatingMode;
        private readonly bool _muxHwSupported;
        /// <summary>
        /// Filled from the parameter currentRangeBiStatMinDefault and read by
        /// GetCurrentRangeBiStatMinHardware.
        /// </summary>
        private readonly CurrentRangeBiStat _currentRangeBiStatMinHardware;
        /// <summary>
        /// Read by GetCurrentRangeBiStatMin, the getter without Hardware in its name.
        /// </summary>
        private readonly CurrentRangeBiStat _currentRangeBiStatMinHiSens;
        private readonly CurrentRangeBiStat _currentRangeBiStatMax;
        private readonly bool _icsHwSupported;
        private readonly bool _icsDefault;
        private readonly bool _bipotentiostatHwSupported;
        private readonly bool _bipotentiostatDefault;
        private readonly bool _linScanHwSupported;
        private readonly bool _linScanDefault;
        private readonly bool _couloMeterHwSupported;
        private readonly bool _couloMeterDefault;
        private readonly bool _hiSensHwSupported;
        private readonly bool _hiSensDefault;
        private readonly bool _config20VHwSupported;
        private readonly bool _config20VDefault;
        private readonly bool _impedanceHwSupported;
        private readonly bool _impedanceDefault;
        private readonly bool _xrHwSupported;
        private readonly bool _xrDefault;
        private readonly bool _complianceConfigHwSupported;
        private readonly bool _complianceConfigDefault;
        private readonly bool _impedance1MHzHwSupported;
        private readonly bool _impedance1MHzDefault;
        private readonly bool _vertexIOHwSupported;
        private readonly bool _vertexIODefault;
        private readonly bool _vertex10AHwSupported;
        private readonly bool _vertex10ADefault;
        private readonly bool _atmel18BitHwSupported;
        private readonly bool _atmel18BitDefault;
        private readonly bool _demoStatProHwSupported;
        private readonly bool _demoStatProDefault;
        private readonly bool _demoDeviceHwSupported;
        private readonly bool _demoDeviceDefault;
        private readonly bool _extendedRangeHwSupported;
        private readonly bool _extendedRangeHwDefault;
        private readonly bool _measurePotentialAtWE2Supported;
        private readonly DeviceProperties.DeviceDummyResistorSet _deviceDummyResistorSet;
        private readonly bool _canIdentify;
        private readonly bool _eDoublerHwSupported;
        private readonly bool _e50HwSupported;
        private readonly bool _ext50VHwSupported;
        private readonly bool _pdaHwSupported;
        private readonly bool _we32HwSupported;
        private readonly bool _we04HwSupported;

        // Constructor

        public DeviceHardwareProperties(string deviceName,
                                         DeviceProperties.ControllerType controllerType,
                                         CurrentRange currentRangeMax,
                                         CurrentRange currentRangeMinPstat,
                                         CurrentRange currentRangeMinHiSens,
                                         CurrentRange currentRangeMinGstat,
                                         DeviceProperties.AppliedCurrent currentAppliedMax,
                                         DeviceProperties.AppliedCurrent currentAppliedMin,
                                         DeviceProperties.AppliedPotential potentialAppliedMax,
                                         DeviceProperties.AppliedPotential potentialAppliedMin,
                                         DeviceProperties.DirectConnectStateType directConnectStateType,
                                         bool directConnect_Istat2,
                                         bool impedanceAnalyserAvailable = true,
                                         bool lcModule = true,
                                         bool fixedAmplitude = false,
                                         double fixedAmplitudePot = 1.0,
                                         double fixedAmplitudeCur = 1.0,
                                         bool analogOut1 = true,
                                         bool analogOut2 = true,
                                         DeviceProperties.AnalogOutType analogOutType = DeviceProperties.AnalogOutType.AnaOut_0_4,
                                         bool we2AsAnalogOutputSupported = false,
                                         int analogInCount = 2,
                                         bool digitalOut1 = true,
                                         bool digitalOut2 = true,
                                         bool digitalOut3 = true,
                                         bool digitalIn1 = true,
                                         bool digitalIn2 = true,
                                         bool modules = true,
                                         bool aux = true,
                                         bool stability = true,
                                         bool filters = true,
                                         DeviceProperties.AppliedPotential highestAppliedPotentialExtendedRange = DeviceProperties.AppliedPotential.AP_NEG_4_096V,
                                         DeviceProperties.AppliedPotential lowestAppliedPotentialExtendedRange = DeviceProperties.AppliedPotential.AP_POS_4_096V,
                                         bool potentialRangeHwSupported = true,
                                         PotentialRangeType potentialRangeType = PotentialRangeType.PRT_DEFAULT,
                                         bool irFeedBack = true,
                                         bool ConnectTo = true,
                                         bool floatingModeHwSupported = true,
                                         bool muxHwSupported = true,
                                         CurrentRangeBiStat currentRangeBiStatMinDefault = CurrentRangeBiStat.CRB_10nA,
                                         CurrentRangeBiStat currentRangeBiStatMinHiSens = CurrentRangeBiStat.CRB_100pA,
                                         CurrentRangeBiStat currentRangeBiStatMaxDefault = CurrentRangeBiStat.CRB_10mA,
                                         bool icsHwSupported = false,
                                         bool icsDefault = false,
                                         bool biStatHwSupported = false,
                                         bool biStatDefault = false,
                                         bool linScanHwSupported = false,
                                         bool linScanDefault = false,
                                         bool couloMeterHwSupported = false,
                                         bool couloMeterDefault = false,
                                         bool hiSensHwSupported = false,
                                         bool hiSensDefault = false,
                                         bool config20VHwSupported = false,
                                         bool config20VDefault = false,
                                         bool impedanceHwSupported = false,
                                         bool impedanceDefault = false,
                                         bool xrHwSupported = false,
                                         bool xrDefault = false,
                                         bool complianceConfigHwSupported = false,
                                         bool complianceConfigDefault = false,
                                         bool impedance1MHzHwSupported = false,
                                         bool impedance1MHzDefault = false,
                                         bool vertexIOHwSupported = false,
                                         bool vertexIODefault = false,
                                         bool vertex10AHwSupported = false,
                                         bool vertex10ADefault = false,
                                         bool atmel18BitHwSupported = false,
                                         bool atmel18BitDefault = false,
                                         bool demoStatProHwSupported = false,
                                         bool demoStatProDefault = false,
                                         bool demoDeviceHwSupported = true,
                                         bool demoDeviceDefault = false,
                                         bool extendedRangeHwSupported = false,
                                         bool extendedRangeHwDefault = false,
                                         bool measurePotentialAtWE2Supported = false,
                                         bool canIdentifyHwSupported = false,
                                         DeviceProperties.DeviceDummyResistorSet deviceDummyResistorSet = DeviceProperties.DeviceDummyResistorSet.DRS_None,
                                         bool eDoublerHwSupported = true,
                                         bool e50HwSupported = true,
                                         bool ext50VHwSupported = true,
                                         bool pdaHwSupported = true,
                                         bool we32HwSupported = true,
                                         bool we04HwSupported = true)
        {
            // Every parameter after directConnect_Istat2 is optional, and several defaults differ
            // from what the profiles pass. The constructor assumes AnaOut_0_4, true for Ext50V,
            // Pda, We32 and We04, and false for LinScan and Impedance. Because the callers shown
            // pass every argument, those defaults apply only to a caller that stops early, in
            // which case each missing trailing argument silently takes its default.
            _deviceName = deviceName;
            _controllerType = controllerType;
            _currentRangeMax = currentRangeMax;
            _currentRangeMinPstat = currentRangeMinPstat;
            _currentRangeMinHiSens = currentRangeMinHiSens;
            _currentRangeMinGstat = currentRangeMinGstat;
            _currentAppliedMax = currentAppliedMax;
            _currentAppliedMin = currentAppliedMin;
            _potentialAppliedMax = potentialAppliedMax;
            _potentialAppliedMin = potentialAppliedMin;
            _directConnectStateType = directConnectStateType;
            _directConnect_Istat2 = directConnect_Istat2;
            _impedanceAnalyserAvailable = impedanceAnalyserAvailable;
            _lcModule = lcModule;
            _fixedAmplitude = fixedAmplitude;
            _fixedAmplitudePot = fixedAmplitudePot;
            _fixedAmplitudeCur = fixedAmplitudeCur;
            _analogOut1 = analogOut1;
            _analogOut2 = analogOut2;
            _analogOutType = analogOutType;
            _weAsAnalogOutput = we2AsAnalogOutputSupported;
            _analogInCount = analogInCount;
            _digitalOut1 = digitalOut1;
            _digitalOut2 = digitalOut2;
            _digitalOut3 = digitalOut3;
            _digitalIn1 = digitalIn1;
            _digitalIn2 = digitalIn2;
            _modules = modules;
            _aux = aux;
            _stability = stability;
            _filters = filters;
            // Stored as passed, with no comparison between the two; the generic profile passes
            // AP_NEG_4_096V and AP_POS_4_096V, matching the parameter defaults.
            _highestAppliedPotentialExtendedRange = highestAppliedPotentialExtendedRange;
            _lowestAppliedPotentialExtendedRange = lowestAppliedPotentialExtendedRange;
            _potentialRangeHwSupported = potentialRangeHwSupported;
            _potentialRangeType = potentialRangeType;
            _irFeedBack = irFeedBack;
            // The parameter is spelled ConnectTo with a capital C; it feeds DeviceCanConnectTo.
            _canConnectTo = ConnectTo;
            _floatingMode = floatingModeHwSupported;
            _muxHwSupported = muxHwSupported;
            // The MinDefault parameter lands in the Hardware field, and the MaxDefault parameter
            // two lines down lands in the plain max field, so parameter names and getter names do
            // not match one to one.
            _currentRangeBiStatMinHardware = currentRangeBiStatMinDefault;
            _currentRangeBiStatMinHiSens = currentRangeBiStatMinHiSens;
            _currentRangeBiStatMax = currentRangeBiStatMaxDefault;
            _icsHwSupported = icsHwSupported;
            _icsDefault = icsDefault;
            _bipotentiostatHwSupported = biStatHwSupported;
            _bipotentiostatDefault = biStatDefault;
            _linScanHwSupported = linScanHwSupported;
            _linScanDefault = linScanDefault;
            _couloMeterHwSupported = couloMeterHwSupported;
            _couloMeterDefault = couloMeterDefault;
            _hiSensHwSupported = hiSensHwSupported;
            _hiSensDefault = hiSensDefault;
            _config20VHwSupported = config20VHwSupported;
            _config20VDefault = config20VDefault;
            _impedanceHwSupported = impedanceHwSupported;
            _impedanceDefault = impedanceDefault;
            _xrHwSupported = xrHwSupported;
            _xrDefault = xrDefault;
            _complianceConfigHwSupported = complianceConfigHwSupported;
            _complianceConfigDefault = complianceConfigDefault;
            _impedance1MHzHwSupported = impedance1MHzHwSupported;
            _impedance1MHzDefault = impedance1MHzDefault;
            _vertexIOHwSupported = vertexIOHwSupported;
            _vertexIODefault = vertexIODefault;
            _vertex10AHwSupported = vertex10AHwSupported;
            _vertex10ADefault = vertex10ADefault;
            _atmel18BitHwSupported = atmel18BitHwSupported;
            _atmel18BitDefault = atmel18BitDefault;
            _demoStatProHwSupported = demoStatProHwSupported;
            _demoStatProDefault = demoStatProDefault;
            _demoDeviceHwSupported = demoDeviceHwSupported;
            _demoDeviceDefault = demoDeviceDefault;
            _extendedRangeHwSupported = extendedRangeHwSupported;
            _extendedRangeHwDefault = extendedRangeHwDefault;
            _measurePotentialAtWE2Supported = measurePotentialAtWE2Supported;
            _deviceDummyResistorSet = deviceDummyResistorSet;
            _canIdentify = canIdentifyHwSupported;
            _eDoublerHwSupported = eDoublerHwSupported;
            _e50HwSupported = e50HwSupported;
            _ext50VHwSupported = ext50VHwSupported;
            _we32HwSupported = we32HwSupported;
            _we04HwSupported = we04HwSupported;
            // Assignment order has no effect; _pdaHwSupported coming after _we04HwSupported is
            // harmless. Since C# 11, a struct constructor that leaves a field unassigned sets it
            // to its default, so a field added without a line here would silently read as false,
            // zero or null.
            _pdaHwSupported = pdaHwSupported;
        }
    }
}
