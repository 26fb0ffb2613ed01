/*
 * Gives a measurement method its parameter-set behaviour and defines the corrosion techniques as
 * nested subclasses. Settings move in and out as string dictionaries through the top-level
 * parameters only. Saved typed values are written back by ParameterID. Every command array is
 * built only after the method re-evaluates activeness, device limits and ordinal choices, so
 * callers need no separate refresh step. Each corrosion class supplies its technique value, help
 * page, parameter ID list and graph options, and answers support queries by checking access mode
 * first and device info second. All of these read and write the same Parameters collection, which
 * a shallow Clone shares with its source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entities.Devices.Info;
using Entities.Enums;
using Entities.Instructions.CommArray;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptions;
using Entities.Instructions.ParameterHandlers;
using Entities.Instructions.Procedures;
using Entities.NewInstructions.Helpers;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalStringParameters;
using NLog;
using NLog.Targets;


namespace Entities.Instructions.InstructionSets.Methods
{
	public abstract partial class Method : ICloneable, IGarteniaParameterSet
    {
        /// <summary>
        /// One static NLog logger, named after the class, is shared by every instance and by every
        /// nested corrosion subclass; the methods below only write a Debug entry when they start.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        #region IGarteniaParameterSet interface

        /// <summary>
        /// Returns a new list of the Parameters whose IDs are not in subParameterIDs, so children
        /// that a parent parameter already covers are not visited twice. Unlike the callers below,
        /// it does not guard against a null Parameters; Enumerable.Where throws on a null source.
        /// </summary>
        private List<GarteniaParameter> GetTopLevelParameters()
        {
            return Parameters.Where(x => !subParameterIDs.Contains(x.ParameterID)).ToList();
        }
        
        #endregion

        #region Private helper functions
        /// <summary>
        /// Sets the access mode of one parameter found by its ID; nothing changes when the lookup
        /// yields no object.
        /// </summary>
        private void ChangeAccessModeParameter(ParameterID parameterID, AccessMode accessMode)
        {
	        var parameter = GetParameter(parameterID);
	        if (parameter != null)
	        {
		        parameter.AccessMode = accessMode;
	        }
        }
        #endregion
        
        #region IGarteniaGeneral interface
        
        /// <summary>
        /// Builds one flat property dictionary from the top-level parameters only, each
        /// contributing its own entries and those of its subparameters, with prefix and suffix
        /// passed through unchanged. A null or empty parameter set gives an empty dictionary.
        /// </summary>
        public Dictionary<string, string> GatherProperties(string prefix = null, string suffix = null)
        {
	        _logger.Debug("GatherProperties >");

	        Dictionary<string, string> pDict = new Dictionary<string, string>();

	        // We are only interested in top level parameters which will have subparameters as their child
	        // However, this also covers the case for top level parameters without subparameter. If its your own top level parameter
	        // call its GatherProperties.
	        foreach (GarteniaParameter garteniaParameter in TopLevelParameters ?? new List<GarteniaParameter>())
	        {
		        // A parameter is included when its AccessMode compares less than or equal to the
		        // method's, or when it is active but not shown in the grid. This keeps active
		        // hidden values in the output even when the current mode would not show them.
		        // Example: a parameter that needs a higher mode than the method's is left out
		        // unless it is both active and hidden from the grid.
		        if (garteniaParameter.AccessMode <= AccessMode || 
		            (garteniaParameter.IsActiveParameter && !garteniaParameter.ShowInGrid))
		        {
			        pDict.Merge(garteniaParameter.GatherProperties(prefix, suffix));
		        }
	        }

	        return pDict;
        }
        
        /// <summary>
        /// Feeds one property dictionary to every top-level parameter and returns the values that
        /// could not be applied, so the caller can report them together. An empty list means no
        /// parameter reported an invalid value.
        /// </summary>
        public List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string prefix = null, string suffix = null)
        {
	        _logger.Debug("LoadProperties >");
	        List<InvalidParameterValue> invalidParameterValues = new();
	        
	        // We are only interested in top level parameters which will have subparameters as their child
	        // However, this also covers the case for top level parameters without subparameter. If its your own top level parameter
	        // call its LoadProperties.
	        foreach (GarteniaParameter garteniaParameter in TopLevelParameters ?? new List<GarteniaParameter>())
	        {
		        // An InvalidValueException from one parameter is recorded and the loop continues,
		        // so one bad entry does not stop the rest from loading. Any other exception type
		        // propagates and ends the load part-way through.
		        try
		        {
			        invalidParameterValues.AddRange(garteniaParameter.LoadProperties(properties, prefix, suffix));
		        }
		        catch (InvalidValueException ex)
		        {
			        invalidParameterValues.Add(ex.InvalidParameterValue);
		        }
	        }

	        return invalidParameterValues;
        }
        
        /// <summary>
        /// Refreshes parameter state in a fixed order. The method-wide passes for activeness,
        /// device-only parameters, limits and ordinal choices run first. Only then does each
        /// parameter update its own activeness, visibility and value, so that last pass sees the
        /// results of all four method-wide passes.
        /// </summary>
        public void SetActivenessVisibility(IGarteniaGeneral parameters)
        {
	        _logger.Debug("SetActivenessVisibility >");
	        MethodParameterEvaluation.ReevaluateActivenessParameters(this, DeviceInfo);
	        MethodParameterEvaluation.ReevaluateDeviceBasedOnlyParameters(this, DeviceInfo);
	        MethodParameterEvaluation.ReevaluateLimitsParameters(this, DeviceInfo);
	        MethodParameterEvaluation.ReevaluateOrdinalParameters(this, DeviceInfo);
	        
	        foreach (var garteniaParameter in Parameters ?? new List<GarteniaParameter>() )
	        {
		        // Visibility is set before UpdateParameter, and both receive this method as the
		        // source of the other parameters' values.
		        garteniaParameter.SetActivenessVisibility(this);
		        garteniaParameter.UpdateParameter(this);
	        }
        }

        public List<CommArrayEntry> CreateCommunicationArray()
        {
			_logger.Debug("CreateCommunicationArray >");

            // Re-evaluation runs first so the array reflects current activeness, limits and
            // ordinal choices, not whatever state the last edit left behind.
            SetActivenessVisibility(this);
            
            CommArrayHandler commArrayHandler = new CommArrayHandler();
            
            // The procedure captures this method together with its DeviceInfo and AccessMode. A
            // new CommArrayHandler is created on every call, so no handler instance is reused
            // between builds.
            var procedureInfo = new MethodProcedure(this, DeviceInfo, AccessMode);
            
            List<CommArrayEntry> retVal = commArrayHandler.CreateCommArray(procedureInfo);

            return retVal;
		}

        /// <summary>
        /// Writes saved values back by ParameterID. Parameters with no saved entry keep their
        /// current value, and saved entries with no matching parameter are ignored. A null
        /// dictionary throws on the first TryGetValue as soon as any parameter exists.
        /// </summary>
        public void RestoreSavedValues(
	        Dictionary<ParameterID, object> savedValues )
        {
	        _logger.Debug("RestoreSavedValues >");

	        foreach (var garteniaParameter in Parameters ?? new List<GarteniaParameter>() )
	        {
		        if (savedValues.TryGetValue(garteniaParameter.ParameterID, out var value))
		        {
			        RestoreParameter(garteniaParameter, value);
		        }
	        }
        }

        // ReSharper disable once CyclomaticComplexity
        private static void RestoreParameter(
	        GarteniaParameter parameter,
	        object value )
        {
	        // Chooses the assignment by parameter kind. Ordinal parameters take an Enum and
	        // ordinal string parameters a string. A dynamic parameter whose saved value is a
	        // SavedDynamicListValues gets its count and then its inner values, and everything else
	        // takes the raw object. Only InvalidValueException is swallowed, which leaves that
	        // parameter at its previous value. A value of the wrong type fails its cast with
	        // InvalidCastException, and that reaches the caller.
	        try
	        {
		        if (parameter is GarteniaOrdinalParameter ordinalParameter)
		        {
			        ordinalParameter.Value = (Enum)value;
		        }
		        else if (parameter is GarteniaOrdinalStringParameter ordinalStringParameter)
		        {
			        ordinalStringParameter.Value = (string)value;
		        }
		        else if (parameter is GarteniaDynamicParameter dynamicParameter
		                 && value is MethodData.SavedDynamicListValues sl)
		        {
			        // A null saved count becomes 0. Example: a saved count of 3 sets Value to 3
			        // and then restores the inner values, while a count of 0 skips them entirely.
			        // A dynamic parameter whose saved value is not a SavedDynamicListValues falls
			        // through to the plain assignment below.
			        dynamicParameter.Value = sl.Value == null ? 0 : (int)sl.Value;
			        // This test reads the value back after assignment, so it checks what the
			        // parameter now holds rather than the saved number.
			        if (dynamicParameter.Value > 0)
			        {
				        RestoreDynamicListParameters(dynamicParameter, sl.ListValues);
			        }
		        }
		        else
		        {
			        parameter.Value = value;
		        }
	        }
	        catch (InvalidValueException ex)
	        {
		        // ignore it
	        }
        }

        /// <summary>
        /// Matches saved values to inner parameters purely by position. It walks dlp.Levels in
        /// enumeration order and each level's parameters in list order, taking the next saved entry
        /// each time. The saved ParameterID is never compared, so the saved list must be written in
        /// that same order and hold at least as many entries. With fewer entries the indexer throws
        /// ArgumentOutOfRangeException, which RestoreParameter does not catch.
        /// </summary>
        private static void RestoreDynamicListParameters(
	        GarteniaDynamicParameter dlp,
	        List<(ParameterID ParameterID, object? Value)> savedValues)
        {
	        var index = 0;
	        foreach ( var innerParameters in dlp.Levels.Values )
	        {
		        foreach ( var innerParameter in innerParameters )
		        {
			        // Example: two levels of three parameters each consume saved entries 0 to 5.
			        // Each entry goes through RestoreParameter, so an inner dynamic parameter
			        // whose entry is a SavedDynamicListValues is restored recursively.
			        RestoreParameter(innerParameter, savedValues[index].Value);
			        index++;
		        }
	        }
        }
        
        /// <summary>
        /// Asks every parameter to update itself against this method, without the method-wide
        /// re-evaluation that SetActivenessVisibility runs first.
        /// </summary>
        public void UpdateParameter(IGarteniaGeneral parameters)
        {
	        foreach ( var garteniaParameter in Parameters ?? new List<GarteniaParameter>() )
	        {
		        garteniaParameter.UpdateParameter(this);
	        }
        }

        #endregion

		#region ICloneable interface
		/// <summary>
		/// MemberwiseClone copies fields shallowly, so any list or parameter object held in a field
		/// is shared by the clone and the original.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Builds a fresh method of the same type and technique and loads this method's saved
		/// values into it, so the copy has its own parameters.
		/// </summary>
		public object DeepCopy()
		{
			Method copy = new MethodHandler(_parameterHandler).CreateMethod(MethodType, MethodTechnique, AccessMode);
			copy.LoadProperties(GatherProperties());
			copy.DeviceInfo = DeviceInfo;
			return copy;
		}
        #endregion

        /// <summary>
        /// Base for every corrosion technique: it fixes the method type and the default help page,
        /// and the technique classes reuse its support checks.
        /// </summary>
        public abstract class CorrosionMethod : Method
        {
            protected CorrosionMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(
                parameterHandler,
                baseParameters) { }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0470;
            }

            /// <summary>
            /// Checks access mode first and asks about the device only when that passes, returning
            /// true only for MCR_Oke. Unlike the technique checks below, it passes a null
            /// deviceInfo on to the device check. These statics hide the Method versions with new,
            /// so which check runs depends on the type named at the call site, not on the runtime
            /// type.
            /// </summary>
            public static new bool IsSupportedTech(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedTech(accessMode);
                if (result == MethodCanRunResult.MCR_Oke)
                {
                    result = IsSupportedTech(deviceInfo);
                }

                return result == MethodCanRunResult.MCR_Oke;
            }

            protected new static MethodCanRunResult IsSupportedTech(AccessMode accessMode)
            {
                return Method.GetIsSupportedAccessMode_MethodBase(accessMode);
            }

            protected new static MethodCanRunResult IsSupportedTech(DeviceInfo deviceInfo)
            {
                return Method.GetIsSupportedDeviceInfo_MethodBase(deviceInfo);
            }
            
            /// <summary>
            /// Shared by every corrosion subclass; none of the classes here hides it again.
            /// </summary>
            public static new MethodType MethodTypeValue
            {
                get { return MethodType.MTP_CO; }
            }
            
        }

        /// <summary>
        /// Sets IsGalvanostaticMethod and is the only corrosion technique here not refused in
        /// Normal access mode. It graphs with the E_T option set.
        /// </summary>
        public class CorrosionEocMonitorMethod : CorrosionMethod
        {
            public CorrosionEocMonitorMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters) : base(
                parameterHandler,
                baseParameters)
            {
                // Set in the constructor after the base constructor has run, so every instance
                // carries the flag from creation.
                IsGalvanostaticMethod = true;
            }

            public new static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_CO_EOCMONITOR; }
            }

            protected override HelpID GetMethodHelpId()
            {
                // Normal access mode gets its own help page, and every other mode gets the second
                // one.
                if (AccessMode == AccessMode.BASIC)
                {
                    return HelpID.HLPID_3015;
                }
                return HelpID.HLPID_0472;
            }

            /// <summary>
            /// With a null deviceInfo only the access-mode check decides the answer; otherwise the
            /// device check runs after the access check passes.
            /// </summary>
            public static new bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedMethod(accessMode);
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = IsSupportedMethod(deviceInfo);
                }

                return result == MethodCanRunResult.MCR_Oke;
            }

            /// <summary>
            /// There is no Normal-mode refusal here, unlike the other corrosion techniques, so the
            /// answer rests entirely on the corrosion base check.
            /// </summary>
            protected new static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                return CorrosionMethod.IsSupportedTech(accessMode);
            }

            protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                return CorrosionMethod.IsSupportedTech(deviceInfo);

            }


            /// <summary>
            /// Lists the parameter IDs this technique uses. Unlike the sweep techniques below it
            /// has no start, end or step potential, no current range and no analog inputs. It adds
            /// PID_EocInterval, PID_RunTime, PID_StopWhenDedt, PID_RecordBoth and
            /// PID_PotentialRange.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                List<ParameterID> retVal = new List<ParameterID>()
                {
                    ParameterID.PID_EocInterval,
                    ParameterID.PID_RunTime,
                    ParameterID.PID_StopWhenDedt,
                    ParameterID.PID_EquilibrationTime,
                    
                    ParameterID.PID_PotentialRange,

                    ParameterID.PID_DummyCell,
                    ParameterID.PID_DetectorConfig,
                    ParameterID.PID_CalibrationMode,

                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest,
                    ParameterID.PID_RecordBoth,
                    ParameterID.PID_Modules,
                };
                return retVal;
            }

            /// <summary>
            /// Graph selection starts at display index 0.
            /// </summary>
            protected override int GetStartingDataDisplayGraphIndex => 0;

            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_E_T.GetDataGraphDisplays();
            }

            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
                return DataGraphOptionsSet_E_T.GetDataGraphTransforms();
            }


            /// <summary>
            /// The E_T set picks the graph object from the transform and the bipotentiostat state
            /// alone.
            /// </summary>
            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
                return DataGraphOptionsSet_E_T.GetDataGraphObject(dataGraphTransform, BipotentiostatEnabled());
            }
        }
        /// <summary>
        /// A sweep corrosion technique that is refused in Normal access mode and graphs with the
        /// I_E option set.
        /// </summary>
        public class CorrosionPolarizationResistanceMethod : CorrosionMethod
        {
            public CorrosionPolarizationResistanceMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
                : base(parameterHandler, baseParameters)
            { }

            public new static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_CO_POLARIZATIONRESISTANCE; }
            }
            
            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0474;
            }

            
            public static new bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedMethod(accessMode);
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = IsSupportedMethod(deviceInfo);
                }
                
                return result == MethodCanRunResult.MCR_Oke;
            }

            /// <summary>
            /// Normal mode is refused with MCR_NotRunAccessMode before the shared corrosion check
            /// runs; every other mode is decided by CorrosionMethod.IsSupportedTech.
            /// </summary>
            protected new static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }
                return CorrosionMethod.IsSupportedTech(accessMode);
            }

            protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                return CorrosionMethod.IsSupportedTech(deviceInfo);

            }
            
            /// <summary>
            /// The Tafel plot and potentiodynamic techniques use this same ID list, so keeping the
            /// three sweep techniques in step means changing all three lists.
            /// </summary>
            protected override List<ParameterID> GetMethodParametersIds()
            {
                List<ParameterID> retVal = new List<ParameterID>()
                {
                    ParameterID.PID_VsEoc,
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_EndPotential,
                    ParameterID.PID_DynamicVertexes, 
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

                    ParameterID.PID_AnalogInputs,
                    ParameterID.PID_IrFeedback,
                    ParameterID.PID_PotentialAfterMeasement,
                    ParameterID.PID_PreTreatmentPotential,

                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest,
                    ParameterID.PID_PdacFilter,
                    ParameterID.PID_Modules,
                };

                return retVal;
            }

            protected override int GetStartingDataDisplayGraphIndex => 0;

            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                // The display list depends on AnalogInputSelected, so it can differ after the
                // analog input selection changes.
                return DataGraphOptionsSet_I_E.GetDataGraphDisplays(AnalogInputSelected());
            }
            
            protected override  List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
	            // Uses the I_E transform list named _None for this technique.
	            return DataGraphOptionsSet_I_E.GetDataGraphTransforms_None();
            }

            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform dataGraphTransform)
            {
	            // Unlike the E_T set, the I_E set takes the chosen display as well as the
	            // transform and the bipotentiostat state.
	            return DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
            }
        }

        /// <summary>
        /// Shares its access checks, parameter list and graph options with the polarization
        /// resistance technique; only its technique value and help page differ.
        /// </summary>
        public class CorrosionTafelPlotMethod : CorrosionMethod
        {
            public CorrosionTafelPlotMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
                : base(parameterHandler, baseParameters)
            { }

            public new static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_CO_TAFELPLOT; }
            }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0476;
            }

            public static new bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedMethod(accessMode);
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = IsSupportedMethod(deviceInfo);
                }
                
                return result == MethodCanRunResult.MCR_Oke;
            }

            protected new static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                // Same Normal-mode refusal as the polarization resistance technique, applied
                // before the shared corrosion check.
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }
                return CorrosionMethod.IsSupportedTech(accessMode);
            }

            protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                return CorrosionMethod.IsSupportedTech(deviceInfo);
            }

            protected override List<ParameterID> GetMethodParametersIds()
            {
                List<ParameterID> retVal = new List<ParameterID>()
                {
                    ParameterID.PID_VsEoc,
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_EndPotential,
                    ParameterID.PID_DynamicVertexes, 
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

                    ParameterID.PID_AnalogInputs,
                    ParameterID.PID_IrFeedback,
                    ParameterID.PID_PotentialAfterMeasement,
                    ParameterID.PID_PreTreatmentPotential,

                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest,
                    ParameterID.PID_PdacFilter,
                    ParameterID.PID_Modules,
                };

                return retVal;
            }

            protected override int GetStartingDataDisplayGraphIndex => 0;

            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                // Displays vary with AnalogInputSelected here as well.
                return DataGraphOptionsSet_I_E.GetDataGraphDisplays(AnalogInputSelected());
            }

            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
	            return DataGraphOptionsSet_I_E.GetDataGraphTransforms_None();
            }

            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay,
	            DataGraphTransform dataGraphTransform)
            {
	            return DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
            }
        }

        /// <summary>
        /// Another sweep technique, with checks, parameters and graph options that match the two
        /// above except for its technique value and help page.
        /// </summary>
        public class CorrosionPotentiodynamicMethod : CorrosionMethod
        {
            public CorrosionPotentiodynamicMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
                : base(parameterHandler, baseParameters)
            { }

            public new static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_CO_POTENTIODYNAMIC; }
            }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0478;
            }

            public static new bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedMethod(accessMode);
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = IsSupportedMethod(deviceInfo);
                }
                
                return result == MethodCanRunResult.MCR_Oke;
            }

            protected new static MethodCanRunResult IsSupportedMethod(AccessMode accessMode)
            {
                // Normal access mode is refused here too, before CorrosionMethod.IsSupportedTech
                // is consulted.
                if (accessMode == AccessMode.BASIC)
                {
                    return MethodCanRunResult.MCR_NotRunAccessMode;
                }
                return CorrosionMethod.IsSupportedTech(accessMode);
            }

            protected new static MethodCanRunResult IsSupportedMethod(DeviceInfo deviceInfo)
            {
                return CorrosionMethod.IsSupportedTech(deviceInfo);
            }

            protected override List<ParameterID> GetMethodParametersIds()
            {
                List<ParameterID> retVal = new List<ParameterID>()
                {
                    ParameterID.PID_VsEoc,
                    ParameterID.PID_StartPotential,
                    ParameterID.PID_EndPotential,
                    ParameterID.PID_DynamicVertexes, 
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

                    ParameterID.PID_AnalogInputs,
                    ParameterID.PID_IrFeedback,
                    ParameterID.PID_PotentialAfterMeasement,
                    ParameterID.PID_PreTreatmentPotential,

                    ParameterID.PID_AnalogOut2,
                    ParameterID.PID_ITest,
                    ParameterID.PID_PdacFilter,
                    ParameterID.PID_Modules,
                };

                return retVal;
            }
            protected override int GetStartingDataDisplayGraphIndex => 0;

            protected override List<DataGraphDisplay> GetSupportedDataGraphDisplays()
            {
                return DataGraphOptionsSet_I_E.GetDataGraphDisplays(AnalogInputSelected());
            }

            protected override List<DataGraphTransform> GetSupportedDataGraphTransforms()
            {
	            return DataGraphOptionsSet_I_E.GetDataGraphTransforms_None();
            }

            public override DataGraphOptionsSet.DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay,
	            DataGraphTransform dataGraphTransform)
            {
	            return DataGraphOptionsSet_I_E.GetDataGraphObject(dataGraphDisplay, dataGraphTransform, BipotentiostatEnabled());
            }
        }

        public partial class CorrosionCyclicPolarizationMethod : CorrosionMethod
        {
            public CorrosionCyclicPolarizationMethod(ParameterHandler parameterHandler, List<GarteniaParameter> baseParameters)
                : base(parameterHandler, baseParameters)
            { }

            public new static MethodTechnique MethodTechniqueValue
            {
                get { return MethodTechnique.MT_CO_CYCLICPOLARIZATION; }
            }

            protected override HelpID GetMethodHelpId()
            {
                return HelpID.HLPID_0480;
            }
            
            /// <summary>
            /// Follows the same two-step pattern as the other techniques. The access-mode overload
            /// decides first, the device overload runs only on MCR_Oke with a non-null deviceInfo,
            /// and the result is true only for MCR_Oke.
            /// </summary>
            public static new bool IsSupportedMethod(DeviceInfo deviceInfo, AccessMode accessMode)
            {
                var result = IsSupportedMethod(accessMode);
                if (result == MethodCanRunResult.MCR_Oke && deviceInfo != null)
                {
                    result = IsSupportedMethod(deviceInfo);
                }
                
                return result == MethodCanRunResult.MCR_Oke;
            }
        }
    }
}
