/*
 * Keeps a measurement method's parameters in one flat list and derives its settings from that
 * list. The constructor reads the type and technique from the caller's base parameters and appends
 * the shared base parameters. It then asks the subclass for its own parameter IDs and registers
 * every parameter, plus the children of dialog and sub-list parameters, subscribing OnValueChanged
 * to each one. That handler sorts changes into ParameterChanged for measurement-setup parameters
 * and PublicVariablesChanged for hardware options, and UpdatePublicVariables copies such an option
 * into DeviceInfo. Access mode, graph defaults and the data and analog-input transform values are
 * all read back from the same list, with fixed defaults when a parameter is absent.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptionsSet;
using Entities.Instructions.ParameterHandlers;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.BoolParameters.Base;
using Entities.NewInstructions.Parameters.BoolParameters.Method;
using Entities.NewInstructions.Parameters.DialogParameters;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.IntParameters;
using Entities.NewInstructions.Parameters.IntParameters.Base;
using Entities.NewInstructions.Parameters.OrdinalParameters.Base;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.NewInstructions.Parameters.ParameterHandlers;
using Entities.NewInstructions.Parameters.SubListParameters;
using Entities.NewInstructions.Parameters.SubListParameters.Base;
using System.Linq;

namespace Entities.Instructions.InstructionSets.Methods
{
    public abstract partial class Method : ICloneable, IGarteniaParameterSet, IGarteniaGeneral
    {
        #region Parameters
        /// <summary>
        /// Holds top-level parameters, each dialog or sub-list parameter followed directly by its
        /// children, in registration order: the caller's base parameters, then the shared base
        /// parameters, then the method-specific ones. Lookups use List.Find, so the earliest entry
        /// with a given ID wins.
        /// </summary>
        public List<GarteniaParameter> Parameters { get; } = [];

        #region Methods to inherit
        /// <summary>
        /// Turns the IDs from GetMethodParametersIds into parameter instances during construction.
        /// </summary>
        private readonly ParameterHandler _parameterHandler;

        /// <summary>
        /// Called from the base constructor, before the subclass constructor body runs, so an
        /// override must not rely on state that body sets. Each returned ID is resolved by
        /// _parameterHandler and registered in the order given.
        /// </summary>
        protected abstract List<ParameterID> GetMethodParametersIds();
        #endregion
        #endregion

        #region Constructor
        protected Method(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
        {
            _logger.Debug("Method > new method");
            _parameterHandler = parameterHandler;
            
            #region Set name
            // Joins the values of the type and technique parameters; a missing parameter adds no
            // text, because the null-conditional gives null and concatenation skips it.
            Name =
                baseParameters.Find(x => x.ParameterID == ParameterID.PID_MethodType)?.Value + "" +
                baseParameters.Find(x => x.ParameterID == ParameterID.PID_MethodTechnique)?.Value;

            #region Method type and technique
            // Falls back to the static defaults MethodTypeValue and MethodTechniqueValue when the
            // parameter is missing or has another type.
            if (baseParameters.Find(x => x.ParameterID == ParameterID.PID_MethodType) is MethodTypeParameter methodTypeParameter)
            {
                MethodType = (MethodType)methodTypeParameter.Value;
            }
            else
            {
                MethodType = MethodTypeValue;
            }

            if (baseParameters.Find(x => x.ParameterID == ParameterID.PID_MethodTechnique) is MethodTechniqueParameter methodTechniqueParameter)
            {
                MethodTechnique = (MethodTechnique)methodTechniqueParameter.Value;
            }
            else
            {
                MethodTechnique = MethodTechniqueValue;
            }
            #endregion

            // Appends the shared base parameters to the list the caller passed in, so the caller's
            // list changes too; they are registered after the caller's own entries.
            baseParameters.AddRange(BaseParameterHandler.GetBaseParameters());

            #endregion
            // Registration has to come before any AccessMode read, because that getter throws
            // until the DConfig parameter is in Parameters.
            BuildParameterList(baseParameters);
            InitaliseMethodParameters();

            _logger.Debug($"Method < {MethodType}, {MethodTechnique}");
        }
        #endregion

        public Guid Guid { get; init; }
        public string DisplayName { get; init; } = string.Empty;
        public string Description { get; } = "";
        public int Level { get; set; } = 1;
        public bool Enabled { get; set; } = true;
        public string Name { get; init; }
        /// <summary>
        /// Target of UpdatePublicVariables; while it is null, that method changes nothing.
        /// </summary>
        public DeviceInfo? DeviceInfo { get; set; }

        #region Method type and technique
        #region Help ID
        /// <summary>
        /// Recomputed on every read; subclasses override GetMethodHelpId, and the base version
        /// returns HLPID_1000.
        /// </summary>
        public HelpID HelpID => GetMethodHelpId();
        protected virtual HelpID GetMethodHelpId()
        {
            return HelpID.HLPID_1000;
        }
        #endregion

        public MethodType MethodType { get; init; }
        public MethodTechnique MethodTechnique { get; init; }

        /// <summary>
        /// Default type and technique that the constructor uses when the base parameters do not
        /// supply them.
        /// </summary>
        public static MethodType MethodTypeValue => MethodType.MTP_LS;

        public static MethodTechnique MethodTechniqueValue => MethodTechnique.MT_LS_STANDARD;
        #endregion

        #region Access mode - root instruction set
        /// <summary>
        /// Stored in the DConfig parameter rather than in a field; both get and set throw
        /// ArgumentException when Parameters holds no DConfigParameter under PID_DConfig.
        /// </summary>
        public AccessMode AccessMode
        {
            get => GetAccessMode();
            set => SetAccessMode(value);
        }

        private AccessMode GetAccessMode()
        {
            if (Parameters.Find(x => x.ParameterID == ParameterID.PID_DConfig) is DConfigParameter dConfigParameter)
            {
                return dConfigParameter.GetAccessModeDConfig();
            }
            throw new ArgumentException("DConfig parameter could not be found");
        }

        private void SetAccessMode(AccessMode accessMode)
        {
            if (Parameters.Find(x => x.ParameterID == ParameterID.PID_DConfig) is DConfigParameter dConfigParameter)
            {
                dConfigParameter.SetAccessModeDConfig(accessMode);
                return;
            }
            throw new ArgumentException("DConfig parameter could not be found");
        }
        #endregion

        #region Run requirements - Method
        /// <summary>
        /// The base run checks accept every access mode and every device info: they always return
        /// MCR_Oke.
        /// </summary>
        protected static MethodCanRunResult GetIsSupportedAccessMode_MethodBase(AccessMode accessMode)
        {
            return MethodCanRunResult.MCR_Oke;
        }

        protected static MethodCanRunResult GetIsSupportedDeviceInfo_MethodBase(DeviceInfo deviceInfo)
        {
            return MethodCanRunResult.MCR_Oke;
        }
        #endregion

        #region Settings - Root instruction set
        public bool SupportsDevanathanModeBistat { get; private set; } = true;
        public bool SupportsVertexEndWithReferenceToOpenCellPotential { get; private set; } = true;
        public bool SupportsPreRangingForAutoCR { get; private set; } = true;

        public bool IsGalvanostaticMethod { get; private set; }

        /// <summary>
        /// True only when the bipotentiostat sub-list parameter is shown in the grid, active,
        /// allowed by the current access mode and switched on. The &amp;&amp; chain stops early, so
        /// AccessMode, which can throw, is read only after the first two checks pass; a missing
        /// parameter gives false.
        /// </summary>
        private bool BipotentiostatEnabled()
        {
            if (Parameters.Find(x => x.ParameterID == ParameterID.PID_BiPotentioStat) is GarteniaSubListParameter bipotentiostatParameter)
            {
                return bipotentiostatParameter.ShowInGrid && bipotentiostatParameter.IsActiveParameter && AccessMode >= bipotentiostatParameter.AccessMode && bipotentiostatParameter.Value;
            }

            return false;
        }

        /// <summary>
        /// Returns false both when there is no PID_Mode parameter and when it is not a
        /// MethodModeParameter, so callers cannot tell either case apart from speed mode being off.
        /// </summary>
        public bool SpeedMode()
        {
            if (GetParameter(ParameterID.PID_Mode) is not MethodModeParameter methodModeParameter)
            {
                return false;
            }

            return methodModeParameter.SpeedMode;
        }

        /// <summary>
        /// Uses the same four-part test as BipotentiostatEnabled, except that the last check is
        /// that the selected input is not AIN_NONE.
        /// </summary>
        private bool AnalogInputSelected()
        {
            if (Parameters.Find(x => x.ParameterID == ParameterID.PID_AnalogInputs) is AnalogInputParameter analogInputParameter)
            {
                return analogInputParameter.ShowInGrid && analogInputParameter.IsActiveParameter && AccessMode >= analogInputParameter.AccessMode && (MethodAnalogInput)analogInputParameter.Value != MethodAnalogInput.MAI_NONE;
            }

            return false;
        }
        #endregion

        #region Data graph
        /// <summary>
        /// Joins the starting display and the starting transform into one graph object through
        /// GetDataGraphObject.
        /// </summary>
        public DataGraphObject StartingDataGraphObject()
        {
            return GetDataGraphObject(StartingDataGraphDisplay, StartingDataGraphTransform);
        }
        #region Starting
        /// <summary>
        /// SupportedDataGraphDisplays builds a new list on every read, and the indexer takes the
        /// override's index, 0 by default; an empty list, or an index past the end, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DataGraphDisplay StartingDataGraphDisplay => SupportedDataGraphDisplays[GetStartingDataDisplayGraphIndex];
        protected virtual int GetStartingDataDisplayGraphIndex => 0;
        #region Supported data graph displays
        public List<DataGraphDisplay> SupportedDataGraphDisplays => GetSupportedDataGraphDisplays();
        #endregion

        /// <summary>
        /// Works like StartingDataGraphDisplay, but over the supported transforms.
        /// </summary>
        public DataGraphTransform StartingDataGraphTransform => SupportedDataGraphTransforms[GetStartingDataGraphTransformIndex];
        protected virtual int GetStartingDataGraphTransformIndex => 0;
        #region Supported data graph transform
        public List<DataGraphTransform> SupportedDataGraphTransforms => GetSupportedDataGraphTransforms();
        #endregion
        #endregion

        /// <summary>
        /// Each technique names the displays and transforms its data can be shown with, and the
        /// axes object for a chosen pair.
        /// </summary>
        protected abstract List<DataGraphDisplay> GetSupportedDataGraphDisplays();
        protected abstract List<DataGraphTransform> GetSupportedDataGraphTransforms();
        public abstract DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform);
        #endregion

        #region Transform data graph

        #region Data transformation values
        /// <summary>
        /// The arguments go in the order potential correction, electrode area, reference capacity.
        /// Missing parameters give 0, 1 and 1e-06, so with none present the result is (0, 1,
        /// 1e-06).
        /// </summary>
        public virtual DataTransformValues GetDataTransformValues()
        {
            return new DataTransformValues(GetPotentialCorrection(), GetElectrodeArea(),
                GetReferenceCapacity());
        }

        private double GetReferenceCapacity()
        {
            // Passing false means the lookup also matches children of dialog and sub-list
            // parameters; a parameter under this ID whose type is not GarteniaFloatParameter
            // counts as absent.
            if (GetParameter(ParameterID.PID_DataOptions_ReferenceCapacity, false) is GarteniaFloatParameter referenceCapacityParameter)
            {
                return referenceCapacityParameter.Value;
            }

            return 1e-06;
        }

        private double GetElectrodeArea()
        {
            if (GetParameter(ParameterID.PID_DataOptions_Area, false) is GarteniaFloatParameter electrodeAreaParameter)
            {
                return electrodeAreaParameter.Value;
            }

            return 1;
        }

        private double GetPotentialCorrection()
        {
            if (GetParameter(ParameterID.PID_DataOptions_PotentialCorrection, false) is GarteniaFloatParameter potentialCorrectionParameter)
            {
                return potentialCorrectionParameter.Value;
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Reads both analog input transforms and their A, B and C values one at a time; a missing
        /// parameter defaults to AIT_NONE for a transform and 0 for a value, so with nothing set
        /// every field is AIT_NONE or 0.
        /// </summary>
        public virtual AnalogInputTransformValues GetAnalogTransformValues()
        {
            return new AnalogInputTransformValues()
            {
                Transform1 = GetAnalogInputTransform1(),
                Transform1A = GetAnalogInputTransformValue1A(),
                Transform1B = GetAnalogInputTransformValue1B(),
                Transform1C = GetAnalogInputTransformValue1C(),
                Transform2 = GetAnalogInputTransform2(),
                Transform2A = GetAnalogInputTransformValue2A(),
                Transform2B = GetAnalogInputTransformValue2B(),
                Transform2C = GetAnalogInputTransformValue2C()
            };
        }

        /// <summary>
        /// Like the other getters here, this searches sub parameters too and returns AIT_NONE when
        /// the parameter is missing or has another type.
        /// </summary>
        private AnalogInputTransform GetAnalogInputTransform1()
        {
            if (GetParameter(ParameterID.PID_DataOptions_A1Transform, false) is AnalogInputTransformParameter analogInputTransform1Parameter)
            {
                return (AnalogInputTransform)analogInputTransform1Parameter.Value;
            }

            return AnalogInputTransform.AIT_NONE;
        }

        private double GetAnalogInputTransformValue1A()
        {
            if (GetParameter(ParameterID.PID_DataOptions_A1A, false) is GarteniaFloatParameter analogInputTransformValue1AParameter)
            {
                return analogInputTransformValue1AParameter.Value;
            }

            return 0;
        }

        private double GetAnalogInputTransformValue1B()
        {
            if (GetParameter(ParameterID.PID_DataOptions_A1B, false) is GarteniaFloatParameter analogInputTransformValue1BParameter)
            {
                return analogInputTransformValue1BParameter.Value;
            }

            return 0;
        }

        private double GetAnalogInputTransformValue1C()
        {
            if (GetParameter(ParameterID.PID_DataOptions_A1C, false) is GarteniaFloatParameter analogInputTransformValue1CParameter)
            {
                return analogInputTransformValue1CParameter.Value;
            }

            return 0;
        }
        /// <summary>
        /// The second analog input mirrors the first, reading the A2 parameter IDs.
        /// </summary>
        private AnalogInputTransform GetAnalogInputTransform2()
        {
            if (GetParameter(ParameterID.PID_DataOptions_A2Transform, false) is AnalogInputTransformParameter analogInputTransform2Parameter)
            {
                return (AnalogInputTransform)analogInputTransform2Parameter.Value;
            }

            return AnalogInputTransform.AIT_NONE;
        }

        private double GetAnalogInputTransformValue2A()
        {
            if (GetParameter(ParameterID.PID_DataOptions_A2A, false) is GarteniaFloatParameter analogInputTransformValue2AParameter)
            {
                return analogInputTransformValue2AParameter.Value;
            }

            return 0;
        }

        private double GetAnalogInputTransformValue2B()
        {
            if (GetParameter(ParameterID.PID_DataOptions_A2B, false) is GarteniaFloatParameter analogInputTransformValue2BParameter)
            {
                return analogInputTransformValue2BParameter.Value;
            }

            return 0;
        }

        private double GetAnalogInputTransformValue2C()
        {
            if (GetParameter(ParameterID.PID_DataOptions_A2C, false) is GarteniaFloatParameter analogInputTransformValue2CParameter)
            {
                return analogInputTransformValue2CParameter.Value;
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Resolves each ID through _parameterHandler in the order returned, then registers the
        /// batch the same way as the base parameters, children included.
        /// </summary>
        private void InitaliseMethodParameters()
        {
            List<ParameterID> methodParameterIds = GetMethodParametersIds();
            List<GarteniaParameter> parameters = new List<GarteniaParameter>();

            foreach (ParameterID parameterID in methodParameterIds)
            {
                parameters.Add(_parameterHandler.GetParameter(parameterID));
            }

            BuildParameterList(parameters);
        }

        /// <summary>
        /// Adds each parameter, subscribes OnValueChanged, then flattens the children of a dialog
        /// or sub-list parameter directly after it. Only one level is flattened: AddSubParameters
        /// does not go into the children's own children. The continue keeps a dialog parameter from
        /// also taking the sub-list path. A parameter passed in twice is listed and subscribed
        /// twice, so OnValueChanged then runs twice for each change.
        /// </summary>
        private void BuildParameterList(List<GarteniaParameter> parameterList)
        {
            foreach (GarteniaParameter parameter in parameterList)
            {
                Parameters.Add(parameter);
                parameter.ValueChanged += OnValueChanged;

                if (parameter is GarteniaDialogParameter dialogParameter)
                {
                    AddSubParameters(dialogParameter.Parameters);
                    continue;
                }

                if (parameter is GarteniaSubListParameter subListParameter)
                {
                    AddSubParameters(subListParameter.Parameters);
                }
            }
        }

        /// <summary>
        /// IDs of every child registered by AddSubParameters, which GetParameter uses for
        /// searchByName lookups; because this is a set, a child ID seen twice is stored once.
        /// </summary>
        protected readonly HashSet<ParameterID> subParameterIDs = [];
        private void AddSubParameters(List<GarteniaParameter> parameters)
        {
            foreach (GarteniaParameter parameter in parameters)
            {
                Parameters.Add(parameter);
                parameter.ValueChanged += OnValueChanged;
                subParameterIDs.Add(parameter.ParameterID);
            }
        }

        #region On value changed
        public event EventHandler<ValueChangedEventArgs?>? ParameterChanged;
        public event EventHandler<EventArgs>? PublicVariablesChanged;
        public event EventHandler<DescriptionChangedEventArgs>? DescriptionChanged;

        /// <summary>
        /// Three independent checks run on every change; a sender that is not a GarteniaParameter
        /// is ignored.
        /// </summary>
        protected void OnValueChanged(object? s, ValueChangedEventArgs? e)
        {
            if (s is not GarteniaParameter garteniaParameter)
            {
                return;
            }

            // Measurement-setup parameters are passed on as ParameterChanged on every event,
            // whether or not the value actually differs.
            switch (garteniaParameter.ParameterID)
            {
                case ParameterID.PID_CurrentRange:
                case ParameterID.PID_Aux_ApplyAnalogTrigger:
                case ParameterID.PID_Mode:
                case ParameterID.PID_IntervalTime:
                case ParameterID.PID_AnalogInputs:
                case ParameterID.PID_AutoCurrentRange:
                case ParameterID.PID_BiPotentioStat:
                case ParameterID.PID_LevelsFromProfile:
                case ParameterID.PID_We32AllChannels:
                case ParameterID.PID_DefinePotentialAc_RecordPotential:
                case ParameterID.PID_DefineCurrentAc_RecordCurrent:
                    ParameterChanged?.Invoke(s, e);
                    break;
            }

            // Hardware option parameters raise PublicVariablesChanged only on a real change: false
            // to true raises it, setting true again does not, and a null e never does.
            switch (garteniaParameter.ParameterID)
            {
                case ParameterID.PID_WE04:
                case ParameterID.PID_ACInput:
                case ParameterID.PID_EExtendedRange:
                case ParameterID.PID_EDoubler:
                case ParameterID.PID_EAtWE2:
                case ParameterID.PID_ExternalBipotentiostat:
                case ParameterID.PID_CompactStatPlusType1:
                case ParameterID.PID_CompactStatPlusType2:
                case ParameterID.PID_MEAMUX32:
                case ParameterID.PID_StackAnalyser:
                case ParameterID.PID_WE2AsOutput:
                case ParameterID.PID_EExtender50V:
                case ParameterID.PID_MultiWE32:
                case ParameterID.PID_MultiWE32_Hisens32:
                case ParameterID.PID_MultiWE32_Count:
                case ParameterID.PID_GarteniaBoost10012_Max100ABoosterCurrent:
                case ParameterID.PID_GarteniaBoost10012_HighSpeedGstatMode:
                case ParameterID.PID_GarteniaBoost10012_StackedConfiguration:
                case ParameterID.PID_GarteniaBoostType1:
                case ParameterID.PID_GarteniaBoostType2:
                case ParameterID.PID_GarteniaBoostType1_CurrentSetting:

                    // The comparison uses ToString, so two values with the same text count as
                    // unchanged, and null on both sides compares equal.
                    if (e != null && e.NewValue?.ToString() != e.OldValue?.ToString())
                    {
                        PublicVariablesChanged?.Invoke(s, e);
                    }

                    break;
            }

            // A change of analog input also copies the selection, as an int, into the
            // AnalogInputData dynamic parameter if it exists. PID_AnalogInputs is also in the
            // first switch, so ParameterChanged is raised twice for it, the second time after that
            // copy.
            if (garteniaParameter.ParameterID == ParameterID.PID_AnalogInputs && garteniaParameter is AnalogInputParameter analogInputParameter)
            {
                if (Parameters.Find(x => x.ParameterID == ParameterID.PID_DataOptions_AnalogInputData) is GarteniaDynamicParameter analogInputParameterData)
                {
                    analogInputParameterData.Value = analogInputParameter.GetAnalogInputEnumAsInt();
                }
                ParameterChanged?.Invoke(s, e);
            }
        }
        #endregion

        #region Update public methode variables
        /// <summary>
        /// Copies one hardware option parameter into DeviceInfo and does nothing while DeviceInfo
        /// is null. Type patterns are tested from top to bottom and the first match returns, so a
        /// specific parameter type is handled by its own case before the general int, float and
        /// bool cases.
        /// </summary>
        public void UpdatePublicVariables(GarteniaParameter parameter)
        {
            if (DeviceInfo == null)
            {
                return;
            }

            switch (parameter)
            {
                case WE04EnabledParameter we04Enabled:
                    DeviceInfo.WE04Activated = we04Enabled.Value;
                    return;
                case ACInputEnabledParameter acInputEnabled:
                    DeviceInfo.AcInputActivated = acInputEnabled.Value;
                    return;
                case CompactStatPlusType1EnabledParameter compactStatPlusType1Enabled:
                    DeviceInfo.CompactStatPlusType1Activated = compactStatPlusType1Enabled.Value;
                    return;
                case CompactStatPlusType2EnabledParameter compactStatPlusType2Enabled:
                    DeviceInfo.CompactStatPlusType2Activated = compactStatPlusType2Enabled.Value;
                    return;
                case EAtWE2EnabledParameter eAtWE2Enabled:
                    DeviceInfo.EAtWE2Activated = eAtWE2Enabled.Value;
                    return;
                case EDoublerEnabledParameter eDoublerEnabled:
                    DeviceInfo.EDoublerActivated = eDoublerEnabled.Value;
                    return;
                case EExtendedRangeEnabledParameter eExtendedRangeEnabled:
                    DeviceInfo.ExtendedRangeActivated = eExtendedRangeEnabled.Value;
                    return;
                case EExtender50VEnabledParameter extender50V50VEnabled:
                    DeviceInfo.Ext50VActivated = extender50V50VEnabled.Value;
                    return;
                case ExternalBipotentiostatEnabledParameter externalBipotentiostatEnabled:
                    DeviceInfo.ExternalBiStatActivated = externalBipotentiostatEnabled.Value;
                    return;
                case FloatingEnabledParameter floatingEnabled:
                    DeviceInfo.FloatingModeActivated = floatingEnabled.Value;
                    return;
                case MeaMux32EnabledParameter meaMux32Enabled:
                    DeviceInfo.MeaActivated = meaMux32Enabled.Value;
                    return;
                case StackAnalyserEnabledParameter stackAnalyserEnabled:
                    DeviceInfo.StackAnalyserActivated = stackAnalyserEnabled.Value;
                    return;
                // Matched only so that it returns without touching DeviceInfo.
                case WE2AsAnalogOutputEnabledParameter:
                    return;
                case GarteniaBoostType2Parameter eGarteniaBoostType2:
                    DeviceInfo.GarteniaBoosterSettingsType2 = eGarteniaBoostType2.Value;
                    return;
                case GarteniaBoostType1Parameter eGarteniaBoostType1:
                    DeviceInfo.GarteniaBoosterSettingsType1 = eGarteniaBoostType1.Value;
                    return;
                // GarteniaBoosterKind is true only for the 20A setting; any other setting stores
                // false.
                case BoosterTypeCurrentSettingParameter eBoosterTypeCurrentSetting:
                    DeviceInfo.GarteniaBoosterKind = (BoosterTypeCurrentSetting)eBoosterTypeCurrentSetting.Value ==
                                                  BoosterTypeCurrentSetting.BoosterTypeCurrentSetting_20A;
                    return;
                case MultiWE32Parameter multiWE32Enabled:
                    DeviceInfo.WE32Activated = multiWE32Enabled.Value;
                    return;
                case MultiWE32HiSensParameter multiWE32HiSens:
                    DeviceInfo.We32HiSensValues = multiWE32HiSens.GetUshortValue();
                    return;
                // Stores the count minus one, so a count of 4 becomes 3; a count of 0 gives -1,
                // which the ushort cast wraps to 65535 in an unchecked context.
                case GarteniaIntParameter intParameter when intParameter.ParameterID == ParameterID.PID_MultiWE32_Count:
                    DeviceInfo.We32NumberOfDevices = (ushort)(intParameter.Value - 1);
                    return;
                case GarteniaFloatParameter floatParameter when floatParameter.ParameterID ==
                                                ParameterID.PID_GarteniaBoost10012_Max100ABoosterCurrent:
                    DeviceInfo.MaxBoosterCurrent = floatParameter.Value;
                    return;
                // Handles the remaining bool parameters by ID; any other ID leaves DeviceInfo
                // unchanged.
                case GarteniaBoolParameter boolParameter:
                    {
                        switch (boolParameter.ParameterID)
                        {
                            case ParameterID.PID_GarteniaBoost10012_HighSpeedGstatMode:
                                DeviceInfo.HighSpeedGStatMode = boolParameter.Value;
                                break;
                            case ParameterID.PID_GarteniaBoost10012_StackedConfiguration:
                                DeviceInfo.SettingsBoosterStacked = boolParameter.Value;
                                break;
                            case ParameterID.PID_GarteniaBoostType2:
                                DeviceInfo.GarteniaBoosterSettingsType2 = boolParameter.Value;
                                break;
                        }

                        return;
                    }
            }
        }
        #endregion

        #region Methods to inherit
        /// <summary>
        /// Returns the first parameter with the ID, or null when none matches. With searchByName
        /// true, any ID recorded in subParameterIDs is excluded entirely, even an entry under that
        /// ID that was registered at top level.
        /// </summary>
        public virtual GarteniaParameter? GetParameter(ParameterID parameterID, bool searchByName = false)
        {
            return Parameters.Find(x =>
                x.ParameterID == parameterID && ((searchByName && !subParameterIDs.Contains(x.ParameterID)) || !searchByName));
        }

        /// <summary>
        /// Rebuilt through GetTopLevelParameters on every read.
        /// </summary>
        public virtual List<GarteniaParameter> TopLevelParameters => GetTopLevelParameters();
        #endregion
    }
}
