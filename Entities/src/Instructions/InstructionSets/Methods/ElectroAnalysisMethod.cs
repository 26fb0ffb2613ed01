/*
 * Defines a shared base for electroanalysis techniques and four concrete ones: amperometric
 * detection, differential pulse, square wave and AC voltammetry. Each concrete class pairs a
 * static technique value and help ID with a static support gate. The gate checks the access mode
 * first and then, when a device is given, the device, and both steps end in the base class's
 * protected IsSupportedTech overloads. Each class builds its parameter ID list anew on every call.
 * It also picks the option set that supplies its data-graph displays, transforms and graph
 * objects.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using DeviceInfo = Entities.Devices.Info.DeviceInfo;
using MethodTechnique = Entities.Instructions.Enums.ParameterEnums.MethodTechnique;
using MethodType = Entities.Instructions.Enums.ParameterEnums.MethodType;

namespace Entities.Instructions.InstructionSets.Methods;

public partial class Method
{
    /// <summary>
    /// The subclasses call IsSupportedTech without a qualifier, so name lookup reaches the
    /// access-mode and device checks declared here.
    /// </summary>
    public abstract class ElectroAnalysisMethod : Method
    {
        protected ElectroAnalysisMethod(ParameterHandlers.ParameterHandler parameterHandler, List<NewInstructions.Parameters.GarteniaParameter> baseParameters)
            : base(parameterHandler, baseParameters)
        {
            // Runs after the base constructor has taken the handler and base parameters, and sets
            // PID_DefinePotentialAc to SERVICE access for every electroanalysis subclass. Of the
            // techniques below, only amperometric detection lists that parameter.
            ChangeAccessModeParameter(ParameterID.PID_DefinePotentialAc, AccessMode.SERVICE);
        }

        /// <summary>
        /// Fallback help topic for the group; every technique below overrides it with its own help
        /// ID.
        /// </summary>
        protected override HelpID GetMethodHelpId() => HelpID.HLPID_0445;
        /// <summary>
        /// The device is checked only when the access mode gave MCR_Oke, so the first failing step
        /// decides. A null device skips the device step, leaving access mode alone to decide.
        /// Within this class the unqualified calls bind to the protected static overloads declared
        /// just below.
        /// </summary>
        public static bool IsSupportedTech(DeviceInfo deviceInfo, AccessMode accessMode)
        {
            var canRunReturn = IsSupportedTech(accessMode); //MethodSet
            if (canRunReturn == MethodCanRunResult.MCR_Oke)
                if (deviceInfo is not null)
                    canRunReturn = IsSupportedTech(deviceInfo); // DeviceInfo
            return canRunReturn == MethodCanRunResult.MCR_Oke;
        }
        /// <summary>
        /// Hides the base access check. AccessMode.PRIMARY is rejected with MCR_NotRunAccessMode
        /// before any other rule, and every other mode goes to GetIsSupportedAccessMode_MethodBase.
        /// </summary>
        protected new static MethodCanRunResult IsSupportedTech(AccessMode accessMode)
        {
            if (accessMode == AccessMode.PRIMARY)
                return MethodCanRunResult.MCR_NotRunAccessMode;
            return GetIsSupportedAccessMode_MethodBase(accessMode);
        }
        /// <summary>
        /// No electroanalysis-specific device rule is added; the result is whatever
        /// GetIsSupportedDeviceInfo_MethodBase returns. A subclass can put its own exclusions in
        /// front of this, as AC voltammetry does.
        /// </summary>
        protected new static MethodCanRunResult IsSupportedTech(DeviceInfo deviceInfo) => GetIsSupportedDeviceInfo_MethodBase(deviceInfo);

        /// <summary>
        /// Static, so one value, MTP_EA, is reported for the whole group, while each subclass gives
        /// its own MethodTechniqueValue.
        /// </summary>
        public static MethodType MethodTypeValue => MethodType.MTP_EA;
    }

    /// <summary>
    /// Amperometric detection: set by interval time and number of samples rather than a potential
    /// scan, and drawn through the I_T option set rather than I_E.
    /// </summary>
    public class ElectroAnalysisAmperometricDetectionMethod : ElectroAnalysisMethod
    {
        public ElectroAnalysisAmperometricDetectionMethod(ParameterHandlers.ParameterHandler parameterHandler, List<NewInstructions.Parameters.GarteniaParameter> baseParameters)
            : base(parameterHandler, baseParameters) { }

        public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_EA_AMPDETECTION;

        protected override HelpID GetMethodHelpId() => HelpID.HLPID_0448;

        /// <summary>
        /// Same two-step gate as the base: access mode first, then the device only after MCR_Oke
        /// and only when one is given. The IsSupportedMethod overloads below forward unchanged, so
        /// this technique adds no rules of its own.
        /// </summary>
        public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
        {
            var canRunReturn = IsSupportedMethod(accessMode); //MethodSet
            if (canRunReturn == MethodCanRunResult.MCR_Oke)
                if (deviceInfo is not null)
                    canRunReturn = IsSupportedMethod(deviceInfo); //DeviceInfo
            return canRunReturn == MethodCanRunResult.MCR_Oke;
        }
        protected new static MethodCanRunResult IsSupportedMethod(AccessMode accessMode) => IsSupportedTech(accessMode);
        protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo) => IsSupportedTech(deviceInfo);

        protected override List<ParameterID> GetMethodParametersIds() => new() // Get all parameter names from EAADM
        {
            ParameterID.PID_Mode,
            ParameterID.PID_StartPotential,
            ParameterID.PID_IntervalTime,
            ParameterID.PID_NumberOfSamples,
            ParameterID.PID_EquilibrationTime,
            ParameterID.PID_DefinePotentialAc,
            ParameterID.PID_CurrentRange,
            ParameterID.PID_AutoCurrentRange,
            ParameterID.PID_CurrentFollowerFilter,
            ParameterID.PID_ConnectTo,
            ParameterID.PID_DummyCell,
            ParameterID.PID_DetectorConfig,
            ParameterID.PID_CalibrationMode,
            ParameterID.PID_AnalogInputs,       // AnalogInput
            ParameterID.PID_IrFeedback,
            ParameterID.PID_BiPotentioStat,
            ParameterID.PID_PotentialAfterMeasement,
            ParameterID.PID_PreTreatmentPotential,
            ParameterID.PID_AnalogOut2,         // AnalogOutput
            ParameterID.PID_ITest,
        };

        // Default setting for DataGraphs in ElectroAnalysisAmperometricDetectionMethodPerformer.cs
        //  0: 'DataGraph_I_versus_Je' & 1: 'DataGraph_Ew_versus_Te'
        protected override int GetStartingDataDisplayGraphIndex => 0;

        /// <summary>
        /// The offered displays depend on AnalogInputSelected(), so the list reflects the analog
        /// input selection at the moment of the call.
        /// </summary>
        protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays() =>
            DataGraphOptions.DataGraphOptionsSet_I_T.GetDataGraphDisplays(AnalogInputSelected());

        /// <summary>
        /// Transforms come from the same I_T option set and, unlike the displays, do not depend on
        /// method state.
        /// </summary>
        protected override List<DataGraphTransform> GetSupportedDataGraphTransforms() =>
            DataGraphOptions.DataGraphOptionsSet_I_T.GetDataGraphTransforms();

        /// <summary>
        /// Builds the graph object for the chosen display and transform. It passes
        /// BipotentiostatEnabled() so the option set sees the bipotentiostat setting as it is at
        /// call time.
        /// </summary>
        public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform) =>
            DataGraphOptions.DataGraphOptionsSet_I_T.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
    }

    /// <summary>
    /// Differential pulse technique. It shares the I_E option set with square wave and AC
    /// voltammetry, and like AC voltammetry its list has no PID_Mode.
    /// </summary>
    public class ElectroAnalysisDifferentialPulseMethod : ElectroAnalysisMethod
    {
        public ElectroAnalysisDifferentialPulseMethod(ParameterHandlers.ParameterHandler parameterHandler, List<NewInstructions.Parameters.GarteniaParameter> baseParameters)
            : base(parameterHandler, baseParameters) { }

        public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_EA_DIFFERENTIALPULSE;

        protected override HelpID GetMethodHelpId() => HelpID.HLPID_0449;

        /// <summary>
        /// Same gate as amperometric detection; both IsSupportedMethod overloads below forward
        /// unchanged to the ElectroAnalysisMethod checks.
        /// </summary>
        public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
        {
            var canRunReturn = IsSupportedMethod(accessMode); //MethodSet
            if (canRunReturn == MethodCanRunResult.MCR_Oke)
                if (deviceInfo is not null)
                    canRunReturn = IsSupportedMethod(deviceInfo); //DeviceInfo
            return canRunReturn == MethodCanRunResult.MCR_Oke;
        }
        protected new static MethodCanRunResult IsSupportedMethod(AccessMode accessMode) => IsSupportedTech(accessMode);
        protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo) => IsSupportedTech(deviceInfo);

        /// <summary>
        /// Besides the pulse settings, this list carries PID_WE04, PID_We32AllChannels,
        /// PID_We32Offsets and PID_MeasureAllWe. Square wave lists these too; the other two
        /// techniques do not.
        /// </summary>
        protected override List<ParameterID> GetMethodParametersIds() => new() // Get all parameter names from EADPM
        {
            ParameterID.PID_StartPotential,
            ParameterID.PID_EndPotential,
            ParameterID.PID_Cycles,
            ParameterID.PID_PulseTime,
            ParameterID.PID_PulseAmplitude,
            ParameterID.PID_PotentialStep,
            ParameterID.PID_ScanRatePotential,
            ParameterID.PID_EquilibrationTime,
            ParameterID.PID_CurrentRange,
            ParameterID.PID_AutoCurrentRange,
            ParameterID.PID_CurrentFollowerFilter,
            ParameterID.PID_ConnectTo,
            ParameterID.PID_DummyCell,
            ParameterID.PID_DetectorConfig,
            ParameterID.PID_CalibrationMode,
            ParameterID.PID_AnalogInputs,           // AnalogInput
            ParameterID.PID_IrFeedback,
            ParameterID.PID_PotentialAfterMeasement,
            ParameterID.PID_PreTreatmentPotential,
            ParameterID.PID_AnalogOut2,             // AnalogOutput
            ParameterID.PID_ITest,
            ParameterID.PID_WE04,
            ParameterID.PID_We32AllChannels,
            ParameterID.PID_We32Offsets,
            ParameterID.PID_MeasureAllWe,
        };

        // Default setting for DataGraphs in ElectroAnalysisDifferentialPulseMethodPerformer.cs
        //  0: 'DataGraph_I_versus_E' & 1: 'DataGraphAvg_I_versus_E' &
        protected override int GetStartingDataDisplayGraphIndex => 0;

        /// <summary>
        /// Unlike amperometric detection, the displays come from GetDataGraphDisplays_IE and do not
        /// depend on the analog input selection.
        /// </summary>
        protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays() => DataGraphOptions.DataGraphOptionsSet_I_E.GetDataGraphDisplays_IE();

        protected override List<DataGraphTransform> GetSupportedDataGraphTransforms() => DataGraphOptions.DataGraphOptionsSet_I_E.GetDataGraphTransforms();

        /// <summary>
        /// Same graph-object path as amperometric detection but through the I_E option set, with
        /// the bipotentiostat state read at call time.
        /// </summary>
        public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform) =>
            DataGraphOptions.DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
    }

    /// <summary>
    /// Square wave technique. Its members match differential pulse except for the help ID and the
    /// parameter list.
    /// </summary>
    public class ElectroAnalysisSquareWaveMethod : ElectroAnalysisMethod
    {
        public ElectroAnalysisSquareWaveMethod(ParameterHandlers.ParameterHandler parameterHandler, List<NewInstructions.Parameters.GarteniaParameter> baseParameters)
            : base(parameterHandler, baseParameters) { }

        public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_EA_SQUAREWAVE;

        protected override HelpID GetMethodHelpId() => HelpID.HLPID_0451;

        /// <summary>
        /// Access mode first, then the device when one is given; no square-wave-specific device
        /// exclusion applies.
        /// </summary>
        public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
        {
            var canRunReturn = IsSupportedMethod(accessMode); //MethodSet
            if (canRunReturn == MethodCanRunResult.MCR_Oke)
                if (deviceInfo is not null)
                    canRunReturn = IsSupportedMethod(deviceInfo); //DeviceInfo
            return canRunReturn == MethodCanRunResult.MCR_Oke;
        }
        protected new static MethodCanRunResult IsSupportedMethod(AccessMode accessMode) => IsSupportedTech(accessMode);
        protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo) => IsSupportedTech(deviceInfo);

        /// <summary>
        /// Compared with differential pulse, this list adds PID_Mode, PID_SqrwFrequency and
        /// PID_DataReduction. It drops PID_PulseTime, PID_ScanRatePotential and PID_AnalogInputs.
        /// </summary>
        protected override List<ParameterID> GetMethodParametersIds() => new() // Get all parameter names from EASWM
        {
            ParameterID.PID_Mode,
            ParameterID.PID_StartPotential,
            ParameterID.PID_EndPotential,
            ParameterID.PID_Cycles,
            ParameterID.PID_PulseAmplitude,
            ParameterID.PID_SqrwFrequency,
            ParameterID.PID_PotentialStep,
            ParameterID.PID_EquilibrationTime,
            ParameterID.PID_CurrentRange,
            ParameterID.PID_AutoCurrentRange,
            ParameterID.PID_CurrentFollowerFilter,
            ParameterID.PID_ConnectTo,
            ParameterID.PID_DummyCell,
            ParameterID.PID_DetectorConfig,
            ParameterID.PID_CalibrationMode,
            ParameterID.PID_IrFeedback,
            ParameterID.PID_PotentialAfterMeasement,
            ParameterID.PID_PreTreatmentPotential,
            ParameterID.PID_DataReduction,
            ParameterID.PID_AnalogOut2,             // AnalogOutput
            ParameterID.PID_ITest,
            ParameterID.PID_WE04,
            ParameterID.PID_We32AllChannels,
            ParameterID.PID_We32Offsets,
            ParameterID.PID_MeasureAllWe,
        };

        // Default setting for DataGraphs in ElectroAnalysisSquareWaveMethodPerformer.cs
        //  0: 'DataGraph_I_versus_E' & 1: 'DataGraphAvg_I_versus_E' &
        protected override int GetStartingDataDisplayGraphIndex => 0;

        /// <summary>
        /// The same I_E display list as differential pulse, independent of method state.
        /// </summary>
        protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays() => DataGraphOptions.DataGraphOptionsSet_I_E.GetDataGraphDisplays_IE();

        protected override List<DataGraphTransform> GetSupportedDataGraphTransforms() => DataGraphOptions.DataGraphOptionsSet_I_E.GetDataGraphTransforms();

        /// <summary>
        /// Graph objects come from the I_E option set with the bipotentiostat state read at call
        /// time, exactly as for differential pulse.
        /// </summary>
        public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform) =>
            DataGraphOptions.DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
    }

    public partial class ElectroAnalysisACVoltammetryMethod : ElectroAnalysisMethod
    {
        public ElectroAnalysisACVoltammetryMethod(ParameterHandlers.ParameterHandler parameterHandler, List<NewInstructions.Parameters.GarteniaParameter> baseParameters)
            : base(parameterHandler, baseParameters) {}

        public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_EA_ACVOLTAMMETRY;

        protected override HelpID GetMethodHelpId() => HelpID.HLPID_0452;

        /// <summary>
        /// Unlike the other techniques here, the device step can fail for a device the shared check
        /// would accept, because of the PocketStatDC exclusion below.
        /// </summary>
        public static bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
        {
            var canRunReturn = IsSupportedMethod(accessMode); //MethodSet
            if (canRunReturn == MethodCanRunResult.MCR_Oke)
                if (deviceInfo is not null)
                    canRunReturn = IsSupportedMethod(deviceInfo); //DeviceInfo
            return canRunReturn == MethodCanRunResult.MCR_Oke;
        }
        protected new static MethodCanRunResult IsSupportedMethod(AccessMode accessMode) => IsSupportedTech(accessMode);
        /// <summary>
        /// Adds a device rule in front of the shared check: a PocketStatDC gets MCR_NotRunDevice
        /// before GetIsSupportedDeviceInfo_MethodBase is consulted. Any other device gets the
        /// shared result.
        /// </summary>
        protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
        {
            if (deviceInfo.DeviceType == Devices.Enums.DeviceProperties.DeviceType.PocketStatDC)
                return MethodCanRunResult.MCR_NotRunDevice;
            return IsSupportedTech(deviceInfo);
        }

        /// <summary>
        /// This list has no PID_Mode, PID_AutoCurrentRange or PID_IrFeedback. It carries
        /// PID_Amplitude, PID_Frequency, PID_PhaseSensitive and PID_2ndarmonic, plus PID_FixedGains
        /// and PID_Coupling.
        /// </summary>
        protected override List<ParameterID> GetMethodParametersIds() => new() // Get all parameter names from EAACVM
        {
            ParameterID.PID_StartPotential,
            ParameterID.PID_EndPotential,
            ParameterID.PID_PotentialStep,
            ParameterID.PID_ScanRatePotential,
            ParameterID.PID_IntervalTime,
            ParameterID.PID_EquilibrationTime,
            ParameterID.PID_Amplitude,
            ParameterID.PID_Frequency,
            ParameterID.PID_PhaseSensitive,
            ParameterID.PID_2ndarmonic,
            ParameterID.PID_CurrentRange,
            ParameterID.PID_FixedGains,
            ParameterID.PID_CurrentFollowerFilter,
            ParameterID.PID_Coupling,
            ParameterID.PID_ConnectTo,
            ParameterID.PID_DummyCell,
            ParameterID.PID_DetectorConfig,
            ParameterID.PID_CalibrationMode,
            ParameterID.PID_PotentialAfterMeasement,
            ParameterID.PID_PreTreatmentPotential,
            ParameterID.PID_AnalogOut2,             // AnalogOutput
            ParameterID.PID_ITest,
        };

        //  0: 'DataGraph_I_versus_E' & 1: 'DataGraphAvg_I_versus_E' &
        protected override int GetStartingDataDisplayGraphIndex => 0;

        /// <summary>
        /// Shares the I_E display list with differential pulse and square wave.
        /// </summary>
        protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays() => DataGraphOptions.DataGraphOptionsSet_I_E.GetDataGraphDisplays_IE();
    }
}
