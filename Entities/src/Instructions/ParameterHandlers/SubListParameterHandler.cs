/*
 * Builds a fixed table that maps each sub-list type to a small set of preset parameter objects
 * keyed by int, and hands callers a new dictionary holding the DeepCopy result of every preset in
 * one set. The constructor runs Initalise once, which adds every set in the written order. Several
 * later sets contain parameters that wrap a list obtained from GetSubList, so the set they name
 * must already be in the table when that line runs, or construction fails. After construction the
 * table is only read. Each GetSubList call builds its own dictionary, so callers never receive the
 * table's inner dictionaries.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.DialogParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.IntParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.NewInstructions.Parameters.StringParameters;
using Entities.NewInstructions.Parameters.SubListParameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entities.Instructions.ParameterHandlers
{
    /// <summary>
    /// Holds no static state: each new instance runs the whole Initalise pass again and builds its
    /// own table and preset objects, so two handlers never share presets through this class. With
    /// no access modifier on a type declared directly in a namespace, the class is internal to its
    /// assembly.
    /// </summary>
    class SubListParameterHandler
    {
        /// <summary>
        /// Maps a sub-list type to its preset parameters keyed by int. Those int keys are separate
        /// from the ParameterID each parameter carries, and GetSubList keeps them unchanged in the
        /// dictionaries it returns. The readonly modifier only fixes the outer dictionary
        /// reference. Initalise fills the contents, and no shown code adds, removes or replaces
        /// entries after that.
        /// </summary>
        private readonly Dictionary<SubListType, Dictionary<int, GarteniaParameter>> _subListParameterDictionary = new Dictionary<SubListType, Dictionary<int, GarteniaParameter>>();

        /// <summary>
        /// Construction either finishes with the full table or throws. Any of these raises
        /// ArgumentException out of this constructor: a sub-list type added twice, an int key
        /// repeated inside one initializer, or a GetSubList call for a type not yet added. In each
        /// case no partly built handler reaches the caller.
        /// </summary>
        public SubListParameterHandler()
        {
            // This has to run before any outside GetSubList call can succeed, because the table
            // starts empty and the lookup in GetSubList fails for every type until its Add call
            // here has run.
            Initalise();
        }

        /// <summary>
        /// Returns a newly built dictionary on every call, with the preset's int keys and each
        /// value replaced by that preset's DeepCopy result. Example: two calls for the same type
        /// give two different dictionary objects, so adding or removing a key in one leaves the
        /// other and the stored preset dictionary untouched. Initalise also calls this while the
        /// table is still being filled, to seed the nested dialog and sub-list parameters. At that
        /// point only the types added above the calling line are available.
        /// </summary>
        public Dictionary<int, GarteniaParameter> GetSubList(SubListType type)
        {
            // SubListType.SLT_UNDEFINED is rejected before the lookup, so it fails even if an entry were
            // ever added under it. Any other type fails only when TryGetValue finds no entry.
            // During construction, that means the caller asked for a type whose Add call comes
            // later in Initalise.
            if (type == SubListType.SLT_UNDEFINED || 
                !_subListParameterDictionary.TryGetValue(type, out var presetDictionary))
            {
                // Both failure cases throw with the same message. The interpolated enum shows its
                // name for defined members and just the number for an undefined numeric value.
                throw new ArgumentException($"Invalid type: {type}");
            }

            // A separate dictionary is filled rather than handing out presetDictionary, so the
            // caller can add, remove or replace entries without touching the table.
            var returnDictionary = new Dictionary<int, GarteniaParameter>();

            // Visits each preset entry once. A preset with no entries would give an empty
            // dictionary, not null, and no exception.
            foreach (var kvp in presetDictionary)
            {
                // The type pattern skips any entry whose DeepCopy result is null or not a
                // GarteniaParameter. In that case the result simply has fewer keys than the
                // preset, and nothing signals the gap to the caller.
                if(kvp.Value.DeepCopy() is GarteniaParameter copiedParam)
                {
                    // Add cannot hit a duplicate key here, because every key comes from one source
                    // dictionary where each is already unique.
                    returnDictionary.Add(kvp.Key, copiedParam);
                }
            }

            // The nested parameters built in Initalise take this dictionary's Values as a list.
            // That list holds the copies in the order this dictionary enumerates them, not sorted
            // by key.
            return returnDictionary;
        }

        /// <summary>
        /// Registers every sub-list. The order of these Add
        /// calls matters only where a later entry calls GetSubList: the type it names must already
        /// be present, or GetSubList throws ArgumentException and the constructor fails. Adding the
        /// same type twice, or repeating an int key inside one initializer, also throws
        /// ArgumentException, from Dictionary.Add. Each inner dictionary is a complete literal, so
        /// the table never holds a partly filled set.
        /// </summary>
        private void Initalise() 
        {
            // Profile-style set. Entry 157 holds a text list of 32 CR LF separated values rising
            // in steps of 0.015625, from 0.015625 to 0.5000, and entry 161 defaults ProfilePoints
            // to the same count, 32, within 1..1000000. ProfileEquation stores a formula in X as
            // plain text, and nothing here parses or checks it. ProfileWaveForm is an int limited
            // to 0..4 starting at 0. ProfileAmpli defaults to 0.5 within -2..1E+09, with the Milli
            // prefix. Only the first two entries start with ShowInGrid true.
            _subListParameterDictionary.Add(SubListType.SLT_profile, new Dictionary<int, GarteniaParameter>{
                                {157, new GarteniaStringParameter(){Name = "value", ParameterID = ParameterID.PID_Profile_Id_Value, HelpID = HelpID.HLPID_2020, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = Constants.PROFILE}},
                                {158, new GarteniaStringParameter(){Name = "ProfileEquation", ParameterID = ParameterID.PID_Profile_Id_Equation, HelpID = HelpID.HLPID_2020, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = "(0.5-abs(X-0.5))*Sin(25*Pi*X)"}},
                                {159, new GarteniaIntParameter(){Name = "ProfileWaveForm", ParameterID = ParameterID.PID_Profile_Id_WaveForm, HelpID = HelpID.HLPID_2020, IsActiveParameter = true, ShowInGrid = false, UnitText = "", LowerBound = 0, UpperBound = 4, Value = 0}},
                                {160, new GarteniaFloatParameter(){Name = "ProfileAmpli", ParameterID = ParameterID.PID_Profile_Id_Amplitude, HelpID = HelpID.HLPID_2020, IsActiveParameter = true, ShowInGrid = false, UnitText = "", NumberFormat = "0.0000", Prefix = ParamPrefix.Milli, LowerBound = -2, UpperBound = 1E+09f, Value = 0.5f}},
                                {161, new GarteniaIntParameter(){Name = "ProfilePoints", ParameterID = ParameterID.PID_Profile_Id_NUmberOfPoints, HelpID = HelpID.HLPID_2020, IsActiveParameter = true, ShowInGrid = false, UnitText = "", LowerBound = 1, UpperBound = 1000000, Value = 32}}
                            });
            // The single dialog parameter is given a List built from
            // GetSubList(SubListType.SLT_profile). The type it names must therefore be added above
            // this line. Moving this call earlier would make GetSubList throw and construction
            // fail. The dialog receives the copies as a list, so their int keys are not passed on.
            // It starts with Value false under SERVICE access.
            _subListParameterDictionary.Add(SubListType.SLT_LevelFile, new Dictionary<int, GarteniaParameter>{
                                {156, new GarteniaDialogParameter(GetSubList(SubListType.SLT_profile).Values.ToList()){Name = "Profile", ParameterID = ParameterID.PID_Profile_Id, HelpID = HelpID.HLPID_2078, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.SERVICE, Value = false}}
                            });
            // Single float: the stripping current defaults to 1E-06 A, inside the range 1E-10..10.
            // It uses the Micro prefix and the number format 0.0##.
            _subListParameterDictionary.Add(SubListType.SLT_psacurrent, new Dictionary<int, GarteniaParameter>{
                                {61, new GarteniaFloatParameter(){Name = "Stripping current", ParameterID = ParameterID.PID_CurrentStripping_StrippingCurrent, HelpID = HelpID.HLPID_2169, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.0##", Prefix = ParamPrefix.Micro, LowerBound = 1E-10f, UpperBound = 10, Value = 1E-06f}}
                            });
            // AC potential group: frequency defaults to 1000 Hz within 0.1..8000000 and is shown
            // with up to two decimals. Amplitude defaults to 0.001 within 1E-12..100, in the
            // scientific format 0.0##E+00. The RecordE switch starts off and, unlike its two
            // siblings, sets no HelpID.
            _subListParameterDictionary.Add(SubListType.SLT_defineEAC, new Dictionary<int, GarteniaParameter>{
                                {144, new GarteniaFloatParameter(){Name = "Frequency", ParameterID = ParameterID.PID_DefinePotentialAc_Frequency, HelpID = HelpID.HLPID_2223, IsActiveParameter = true, ShowInGrid = true, UnitText = "Hz", NumberFormat = "0.##", LowerBound = 0.1f, UpperBound = 8000000, Value = 1000}},
                                {145, new GarteniaFloatParameter(){Name = "Amplitude", ParameterID = ParameterID.PID_DefinePotentialAc_Amplitude, HelpID = HelpID.HLPID_2224, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.0##E+00", LowerBound = 1E-12f, UpperBound = 100, Value = 0.001f}},
                                {146, new GarteniaBoolParameter(){Name = "RecordE", ParameterID = ParameterID.PID_DefinePotentialAc_RecordPotential, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // Two switches, PDA and SyncChannels, both off by default. As bool parameters they set
            // no bounds or number format, only a value, help link and visibility.
            _subListParameterDictionary.Add(SubListType.SLT_moduleconfig, new Dictionary<int, GarteniaParameter>{
                                {114, new GarteniaBoolParameter(){Name = "PDA", ParameterID = ParameterID.PID_Modules_Pda, HelpID = HelpID.HLPID_2550, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {115, new GarteniaBoolParameter(){Name = "SyncChannels", ParameterID = ParameterID.PID_Modules_Sync, HelpID = HelpID.HLPID_2555, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // Both floats share the limits -100.001..100.001 V and default to 0, with four
            // decimals. They set DisplayName as well as Name, so the label shown can differ from
            // the internal name, for example LastCycleEnd shown as Last cycle end.
            _subListParameterDictionary.Add(SubListType.SLT_lastcycle, new Dictionary<int, GarteniaParameter>{
                                {65, new GarteniaFloatParameter(){Name = "LastCycleVertex", DisplayName = "Last cycle vertex", ParameterID = ParameterID.PID_ModifyLastCycle_LastCycleVertex, HelpID = HelpID.HLPID_2093, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0000", LowerBound = -100.001f, UpperBound = 100.001f, Value = 0}},
                                {66, new GarteniaFloatParameter(){Name = "LastCycleEnd", DisplayName = "Last cycle end", ParameterID = ParameterID.PID_ModifyLastCycle_LastCycleEnd, HelpID = HelpID.HLPID_2094, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0000", LowerBound = -100.001f, UpperBound = 100.001f, Value = 0}}
                            });
            _subListParameterDictionary.Add(SubListType.SLT_datareduction, new Dictionary<int, GarteniaParameter>{
                                {180, new GarteniaIntParameter(){Name = "average every", ParameterID = ParameterID.PID_DataReduction_AverageEvery, HelpID = HelpID.HLPID_2454, IsActiveParameter = true, ShowInGrid = true, UnitText = "pnts", LowerBound = 1, UpperBound = Constants.MAX_VALUE_UINT16, Value = 1}},
                                {181, new GarteniaBoolParameter(){Name = "no averaging", ParameterID = ParameterID.PID_DataReduction_NoAveraging, HelpID = HelpID.HLPID_2455, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {182, new GarteniaFloatParameter(){Name = "min E delta", ParameterID = ParameterID.PID_DataReduction_MinEDelta, HelpID = HelpID.HLPID_2456, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.00E+00", LowerBound = 0, UpperBound = 20, Value = 0}},
                                {183, new GarteniaFloatParameter(){Name = "min I delta", ParameterID = ParameterID.PID_DataReduction_MinIDelta, HelpID = HelpID.HLPID_2457, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.00E+00", LowerBound = 0, UpperBound = 100, Value = 0}},
                                {184, new GarteniaFloatParameter(){Name = "max interval", ParameterID = ParameterID.PID_DataReduction_MaxInterval, HelpID = HelpID.HLPID_2458, IsActiveParameter = true, ShowInGrid = true, UnitText = "s", NumberFormat = "0.###", LowerBound = 0.001f, UpperBound = 36000, Value = 60}}
                            });
            // Phase is limited to -180..180 degrees and defaults to 0, midway between the two
            // bounds.
            _subListParameterDictionary.Add(SubListType.SLT_phaseselection, new Dictionary<int, GarteniaParameter>{
                                {79, new GarteniaFloatParameter(){Name = "phase", ParameterID = ParameterID.PID_PhaseSensitive_Phase, HelpID = HelpID.HLPID_2163, IsActiveParameter = true, ShowInGrid = true, UnitText = "deg", NumberFormat = "0.", LowerBound = -180, UpperBound = 180, Value = 0}}
                            });
            // Standby current allows the symmetric range -128..128 A, defaults to 0, and sets no
            // HelpID.
            _subListParameterDictionary.Add(SubListType.SLT_standbyI, new Dictionary<int, GarteniaParameter>{
                                {137, new GarteniaFloatParameter(){Name = "I standby", ParameterID = ParameterID.PID_CurrentAfterMeasement_Standby, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.000#", LowerBound = -128, UpperBound = 128, Value = 0}}
                            });
            // Current thresholds default to +0.002 and -0.002, symmetric around zero, and both use
            // the Milli prefix. Each may lie anywhere in -100..100, and the two are bounded
            // independently in this table.
            _subListParameterDictionary.Add(SubListType.SLT_thresholdsI, new Dictionary<int, GarteniaParameter>{
                                {163, new GarteniaFloatParameter(){Name = "I max", ParameterID = ParameterID.PID_DynamicVertexes_ThresholdsCurrentMax, HelpID = HelpID.HLPID_2058, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.0000", Prefix = ParamPrefix.Milli, LowerBound = -100, UpperBound = 100, Value = 0.002f}},
                                {164, new GarteniaFloatParameter(){Name = "I min", ParameterID = ParameterID.PID_DynamicVertexes_ThresholdsCurrentMin, HelpID = HelpID.HLPID_2059, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.0000", Prefix = ParamPrefix.Milli, LowerBound = -100, UpperBound = 100, Value = -0.002f}}
                            });
            // Mixed group: a float offset of 0.25 V within -2.5..2.5, three current-range
            // selectors all starting at SelectedIndex 1, and a mode selector starting at index 0.
            // It ends with the Devanathan switch, the only entry in the whole table created with
            // IsActiveParameter false.
            _subListParameterDictionary.Add(SubListType.SLT_bipot, new Dictionary<int, GarteniaParameter>{
                                {90, new GarteniaFloatParameter(){Name = "E offset", ParameterID = ParameterID.PID_BiPotentioStat_PotentialOffset, HelpID = HelpID.HLPID_2380, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.000#", LowerBound = -2.5f, UpperBound = 2.5f, Value = 0.25f}},
                                {91, new BipotentiostatCurrentRangeParameter(){Name = "Current Range", ParameterID = ParameterID.PID_BiPotentioStat_CurrentRange, HelpID = HelpID.HLPID_2390, IsActiveParameter = true, ShowInGrid = true, UnitText = "", SelectedIndex = 1}},
                                {92, new BipotentiostatCurrentRangeParameter(){Name = "CR max", ParameterID = ParameterID.PID_BiPotentioStat_CurrentRangeMax, HelpID = HelpID.HLPID_2395, IsActiveParameter = true, ShowInGrid = true, UnitText = "", SelectedIndex = 1}},
                                {93, new BipotentiostatCurrentRangeParameter(){Name = "CR min", ParameterID = ParameterID.PID_BiPotentioStat_CurrentRangeMin, HelpID = HelpID.HLPID_2400, IsActiveParameter = true, ShowInGrid = true, UnitText = "", SelectedIndex = 1}},
                                {94, new MethodBiStatModeParameter(){Name = "Mode", ParameterID = ParameterID.PID_BiPotentioStat_Mode, HelpID = HelpID.HLPID_2415, IsActiveParameter = true, ShowInGrid = true, UnitText = "", SelectedIndex = 0}},
                                {95, new GarteniaBoolParameter(){Name = "Devanathan mode", ParameterID = ParameterID.PID_BiPotentioStat_DevanathanMode, HelpID = HelpID.HLPID_2417, IsActiveParameter = false, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // A selector and a value: Resistance from starts at SelectedIndex 0, and Compensation
            // defaults to 100 Ohm within 5E-06..400000000, shown with one to four decimals.
            _subListParameterDictionary.Add(SubListType.SLT_feedback, new Dictionary<int, GarteniaParameter>{
                                {105, new MethodIrFeedBackFromParameter(){Name = "Resistance from", ParameterID = ParameterID.PID_IrFeedback_ResistanceFrom, HelpID = HelpID.HLPID_2357, IsActiveParameter = true, ShowInGrid = true, UnitText = "", SelectedIndex = 0}},
                                {106, new GarteniaFloatParameter(){Name = "Compensation", ParameterID = ParameterID.PID_IrFeedback_Compensation, HelpID = HelpID.HLPID_2360, IsActiveParameter = true, ShowInGrid = true, UnitText = "Ohm", NumberFormat = "0.0###", LowerBound = 5E-06f, UpperBound = 400000000, Value = 100}}
                            });
            // Max range starts at SelectedIndex 0, while Min range starts at -1, the only negative
            // selected index in the table. Min range and Pre ranging set PRIMARY access while Max
            // range sets none. Pre ranging is one of the few switches in the table that starts on.
            _subListParameterDictionary.Add(SubListType.SLT_cr, new Dictionary<int, GarteniaParameter>{
                                {86, new CurrentRangeParameter(){Name = "Max range", ParameterID = ParameterID.PID_AutoCurrentRange_MaxCurrentRange, HelpID = HelpID.HLPID_2201, IsActiveParameter = true, ShowInGrid = true, UnitText = "", SelectedIndex = 0}},
                                {87, new CurrentRangeParameter(){Name = "Min range", ParameterID = ParameterID.PID_AutoCurrentRange_MinCurrentRange, HelpID = HelpID.HLPID_2210, AccessMode = AccessMode.PRIMARY, IsActiveParameter = true, ShowInGrid = true, UnitText = "", SelectedIndex = -1}},
                                {88, new GarteniaBoolParameter(){Name = "Pre ranging", ParameterID = ParameterID.PID_AutoCurrentRange_PreRanging, HelpID = HelpID.HLPID_2212, AccessMode = AccessMode.PRIMARY, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = true}}
                            });
            // Gain group: Xgain and Ygain are ints limited to 0..15 and starting at 0, followed by
            // three switches that all start off. No entry in this set has a HelpID.
            _subListParameterDictionary.Add(SubListType.SLT_fixedgains, new Dictionary<int, GarteniaParameter>{
                                {172, new GarteniaIntParameter(){Name = "Xgain", ParameterID = ParameterID.PID_FixedGains_XGain, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 15, Value = 0}},
                                {173, new GarteniaIntParameter(){Name = "Ygain", ParameterID = ParameterID.PID_FixedGains_YGain, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 15, Value = 0}},
                                {174, new GarteniaBoolParameter(){Name = "Xgain8", ParameterID = ParameterID.PID_FixedGains_XGain8, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {175, new GarteniaBoolParameter(){Name = "Ygain8", ParameterID = ParameterID.PID_FixedGains_YGain8, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {176, new GarteniaBoolParameter(){Name = "FastPGA", ParameterID = ParameterID.PID_FixedGains_FastPGA, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // Acquisition period defaults to 2 s within 0.01..60, shown with one or two decimals.
            // The three correction switches start off and, unlike the period, set no HelpID.
            _subListParameterDictionary.Add(SubListType.SLT_noisereduction, new Dictionary<int, GarteniaParameter>{
                                {167, new GarteniaFloatParameter(){Name = "Acquisition period", ParameterID = ParameterID.PID_NoiseReduction_AcquisitionPeriod, HelpID = HelpID.HLPID_2186, IsActiveParameter = true, ShowInGrid = true, UnitText = "s", NumberFormat = "0.0#", LowerBound = 0.01f, UpperBound = 60, Value = 2}},
                                {168, new GarteniaBoolParameter(){Name = "Stabilize Settings", ParameterID = ParameterID.PID_NoiseReduction_StabilizeSettings, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {169, new GarteniaBoolParameter(){Name = "Drift Correction", ParameterID = ParameterID.PID_NoiseReduction_DriftCorrection, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {170, new GarteniaBoolParameter(){Name = "Inductive correction", ParameterID = ParameterID.PID_NoiseReduction_InductiveCorrection, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // Two free-text report fields start as empty strings and use PRIMARY access. Both use
            // HLPID_2020, the same help link as the first profile set.
            _subListParameterDictionary.Add(SubListType.SLT_report, new Dictionary<int, GarteniaParameter>{
                                {178, new GarteniaStringParameter(){Name = "Remarks", ParameterID = ParameterID.PID_Report_Remarks, HelpID = HelpID.HLPID_2020, AccessMode = AccessMode.PRIMARY, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = ""}},
                                {179, new GarteniaStringParameter(){Name = "Process data", ParameterID = ParameterID.PID_Report_ProcessData, HelpID = HelpID.HLPID_2020, AccessMode = AccessMode.PRIMARY, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = ""}}
                            });
            // Monitor time allows up to 2147483647, which is int.MaxValue, and starts at 10 s.
            // Monitor interval is limited to 1..600 s with default 1. Three of the four OCP
            // switches start on, while Record real E starts off. Accept if dE/dt defaults to 0
            // mV/s, its lower bound, within 0..65.
            _subListParameterDictionary.Add(SubListType.SLT_ocp, new Dictionary<int, GarteniaParameter>{
                                {97, new GarteniaIntParameter(){Name = "Monitor time", ParameterID = ParameterID.PID_ApplywrtOcp_MonitorTime, HelpID = HelpID.HLPID_2330, IsActiveParameter = true, ShowInGrid = true, UnitText = "s", LowerBound = 1, UpperBound = 2147483647, Value = 10}},
                                {98, new GarteniaIntParameter(){Name = "Monitor interval", ParameterID = ParameterID.PID_ApplywrtOcp_MonitorInterval, HelpID = HelpID.HLPID_2340, IsActiveParameter = true, ShowInGrid = true, UnitText = "s", LowerBound = 1, UpperBound = 600, Value = 1}},
                                {99, new GarteniaBoolParameter(){Name = "Estart wrt OCP", ParameterID = ParameterID.PID_ApplywrtOcp_EStartWrtOcp, HelpID = HelpID.HLPID_2342, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = true}},
                                {100, new GarteniaBoolParameter(){Name = "Vtx/End wrt OCP", ParameterID = ParameterID.PID_ApplywrtOcp_VtxEndWrtOCP, HelpID = HelpID.HLPID_2343, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = true}},
                                {101, new GarteniaBoolParameter(){Name = "Estandby wrt OCP", ParameterID = ParameterID.PID_ApplywrtOcp_EStandbyWrtOCP, HelpID = HelpID.HLPID_2344, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = true}},
                                {102, new GarteniaBoolParameter(){Name = "Record real E", ParameterID = ParameterID.PID_ApplywrtOcp_RecordRealE, HelpID = HelpID.HLPID_2345, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {103, new GarteniaFloatParameter(){Name = "Accept if dE/dt", ParameterID = ParameterID.PID_ApplywrtOcp_AcceptIfdEdt, HelpID = HelpID.HLPID_2347, IsActiveParameter = true, ShowInGrid = true, UnitText = "mV/s", NumberFormat = "0.00#", LowerBound = 0, UpperBound = 65, Value = 0}}
                            });
            // Single potential defaulting to 0 V, limited to -2.001..2.001 and shown with four
            // decimals.
            _subListParameterDictionary.Add(SubListType.SLT_acpulse, new Dictionary<int, GarteniaParameter>{
                                {76, new GarteniaFloatParameter(){Name = "E", ParameterID = ParameterID.PID_AcOutAtLevel1_Potential, HelpID = HelpID.HLPID_2563, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0000", LowerBound = -2.001f, UpperBound = 2.001f, Value = 0}}
                            });
            // Potential limits default to 3.5 V for the upper one and 0.2 V for the lower one.
            // Both are allowed in -100..100 and formatted to four decimals.
            _subListParameterDictionary.Add(SubListType.SLT_thresholds, new Dictionary<int, GarteniaParameter>{
                                {45, new GarteniaFloatParameter(){Name = "E max", ParameterID = ParameterID.PID_Thresholds_MaximalPotential, HelpID = HelpID.HLPID_2137, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0000", LowerBound = -100, UpperBound = 100, Value = 3.5f}},
                                {46, new GarteniaFloatParameter(){Name = "E min", ParameterID = ParameterID.PID_Thresholds_MinimalPotential, HelpID = HelpID.HLPID_2139, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0000", LowerBound = -100, UpperBound = 100, Value = 0.2f}}
                            });
            // Matches the AC potential group's layout with current-side IDs: the same 1000 Hz
            // frequency default and 0.001 amplitude default. The Amplitude help link is HLPID_2227
            // instead of HLPID_2224. It ends with a RecordI switch that starts off and has no
            // HelpID.
            _subListParameterDictionary.Add(SubListType.SLT_defineIAC, new Dictionary<int, GarteniaParameter>{
                                {148, new GarteniaFloatParameter(){Name = "Frequency", ParameterID = ParameterID.PID_DefineCurrentAc_Frequency, HelpID = HelpID.HLPID_2223, IsActiveParameter = true, ShowInGrid = true, UnitText = "Hz", NumberFormat = "0.##", LowerBound = 0.1f, UpperBound = 8000000, Value = 1000}},
                                {149, new GarteniaFloatParameter(){Name = "Amplitude", ParameterID = ParameterID.PID_DefineCurrentAc_Amplitude, HelpID = HelpID.HLPID_2227, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.0##E+00", LowerBound = 1E-12f, UpperBound = 100, Value = 0.001f}},
                                {150, new GarteniaBoolParameter(){Name = "RecordI", ParameterID = ParameterID.PID_DefineCurrentAc_RecordCurrent, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // Pulse definition holds up to four levels. Nlevels is limited to 1..4 and defaults to
            // 2, and DelayTime is 5..5000 ms with default 100. Each level n has a period tn of
            // 1..200 ms defaulting to 10, a potential En of -2..2 Volt, and an Xdata result
            // selector starting at index 0. Entries are added in the written order, not by key:
            // 188, 190, 191, then 189. Only the first six start with ShowInGrid true. E1 defaults
            // to 0.01, E3 to 0.02, and E2 and E4 to 0.
            _subListParameterDictionary.Add(SubListType.SLT_pulseDefinitionBuilder, new Dictionary<int, GarteniaParameter>{
                                {186, new GarteniaIntParameter(){Name = "Nlevels", ParameterID = ParameterID.PID_PulseDefinition_NLevels, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 1, UpperBound = 4, Value = 2}},
                                {187, new GarteniaFloatParameter(){Name = "DelayTime", ParameterID = ParameterID.PID_PulseDefinition_DelayTime, IsActiveParameter = true, ShowInGrid = true, UnitText = "ms", NumberFormat = "0.000#", LowerBound = 5, UpperBound = 5000, Value = 100}},
                                {188, new PulseDefinitionResultParameter(){Name = "Xdata0", DisplayName = "Add to Result", ParameterID = ParameterID.PID_PulseDefinition_xData0, IsActiveParameter = true, ShowInGrid = true, UnitText = "", SelectedIndex = 0}},
                                {190, new GarteniaFloatParameter(){Name = "t1", DisplayName = "Period", ParameterID = ParameterID.PID_PulseDefinition_t1, IsActiveParameter = true, ShowInGrid = true, UnitText = "ms", NumberFormat = "0.000#", LowerBound = 1, UpperBound = 200, Value = 10}},
                                {191, new GarteniaFloatParameter(){Name = "E1", DisplayName = "E", ParameterID = ParameterID.PID_PulseDefinition_E1, IsActiveParameter = true, ShowInGrid = true, UnitText = "Volt", NumberFormat = "0.000#", LowerBound = -2, UpperBound = 2, Value = 0.01f}},
                                {189, new PulseDefinitionResultParameter(){Name = "Xdata1", DisplayName = "Add to Result", ParameterID = ParameterID.PID_PulseDefinition_xData1, IsActiveParameter = true, ShowInGrid = true, UnitText = "", SelectedIndex = 0}},
                                {193, new GarteniaFloatParameter(){Name = "t2", DisplayName = "Period", ParameterID = ParameterID.PID_PulseDefinition_t2, IsActiveParameter = true, ShowInGrid = false, UnitText = "ms", NumberFormat = "0.000#", LowerBound = 1, UpperBound = 200, Value = 10}},
                                {194, new GarteniaFloatParameter(){Name = "E2", DisplayName = "E", ParameterID = ParameterID.PID_PulseDefinition_E2, IsActiveParameter = true, ShowInGrid = false, UnitText = "Volt", NumberFormat = "0.000#", LowerBound = -2, UpperBound = 2, Value = 0}},
                                {192, new PulseDefinitionResultParameter(){Name = "Xdata2", DisplayName = "Add to Result", ParameterID = ParameterID.PID_PulseDefinition_xData2, IsActiveParameter = true, ShowInGrid = false, UnitText = "", SelectedIndex = 0}},
                                {196, new GarteniaFloatParameter(){Name = "t3", DisplayName = "Period", ParameterID = ParameterID.PID_PulseDefinition_t3, IsActiveParameter = true, ShowInGrid = false, UnitText = "ms", NumberFormat = "0.000#", LowerBound = 1, UpperBound = 200, Value = 10}},
                                {197, new GarteniaFloatParameter(){Name = "E3", DisplayName = "E", ParameterID = ParameterID.PID_PulseDefinition_E3, IsActiveParameter = true, ShowInGrid = false, UnitText = "Volt", NumberFormat = "0.000#", LowerBound = -2, UpperBound = 2, Value = 0.02f}},
                                {195, new PulseDefinitionResultParameter(){Name = "Xdata3", DisplayName = "Add to Result", ParameterID = ParameterID.PID_PulseDefinition_xData3, IsActiveParameter = true, ShowInGrid = false, UnitText = "", SelectedIndex = 0}},
                                {199, new GarteniaFloatParameter(){Name = "t4", DisplayName = "Period", ParameterID = ParameterID.PID_PulseDefinition_t4, IsActiveParameter = true, ShowInGrid = false, UnitText = "ms", NumberFormat = "0.000#", LowerBound = 1, UpperBound = 200, Value = 10}},
                                {200, new GarteniaFloatParameter(){Name = "E4", DisplayName = "E", ParameterID = ParameterID.PID_PulseDefinition_E4, IsActiveParameter = true, ShowInGrid = false, UnitText = "Volt", NumberFormat = "0.000#", LowerBound = -2, UpperBound = 2, Value = 0}},
                                {198, new PulseDefinitionResultParameter(){Name = "Xdata4", DisplayName = "Add to Result", ParameterID = ParameterID.PID_PulseDefinition_xData4, IsActiveParameter = true, ShowInGrid = false, UnitText = "", SelectedIndex = 0}}
                            });
            // Test settings: WE_load allows -2..9, while WE2_load allows only 0..9. Both MUX ints
            // span 0..15 and default to 1. CalStick starts off. None of these set a HelpID.
            _subListParameterDictionary.Add(SubListType.SLT_itest, new Dictionary<int, GarteniaParameter>{
                                {23, new GarteniaIntParameter(){Name = "WE_load", ParameterID = ParameterID.PID_ITest_WeLoad, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = -2, UpperBound = 9, Value = 0}},
                                {24, new GarteniaIntParameter(){Name = "WE2_load", ParameterID = ParameterID.PID_ITest_We2Load, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 9, Value = 0}},
                                {25, new GarteniaIntParameter(){Name = "InputMUX", ParameterID = ParameterID.PID_ITest_InputMux, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 15, Value = 1}},
                                {26, new GarteniaIntParameter(){Name = "OutputMUX", ParameterID = ParameterID.PID_ITest_OutputMux, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 15, Value = 1}},
                                {27, new GarteniaBoolParameter(){Name = "CalStick", ParameterID = ParameterID.PID_ITest_CalStick, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // Standby potential defaults to 0 V within the symmetric limit of plus or minus
            // 20.92267. The same bound is used for E applied in the last set of this table.
            _subListParameterDictionary.Add(SubListType.SLT_standby, new Dictionary<int, GarteniaParameter>{
                                {109, new GarteniaFloatParameter(){Name = "E standby", ParameterID = ParameterID.PID_PotentialAfterMeasement_Standby, HelpID = HelpID.HLPID_2430, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.000#", LowerBound = Constants.MIN_POTENTIAL, UpperBound = Constants.MAX_POTENTIAL, Value = 0}}
                            });
            // Switch frequency defaults to 0 Hz, which is its lower bound, within 0..2000000.
            _subListParameterDictionary.Add(SubListType.SLT_dualcr, new Dictionary<int, GarteniaParameter>{
                                {53, new GarteniaFloatParameter(){Name = "SwitchFreq", DisplayName = "Switch frequency", ParameterID = ParameterID.PID_DualCurrentRange_SwitchFrequency, HelpID = HelpID.HLPID_2217, IsActiveParameter = true, ShowInGrid = true, UnitText = "Hz", NumberFormat = "0.000##", LowerBound = 0, UpperBound = 2000000, Value = 0}}
                            });
            // Level defaults to 1 V within -10..10. Pulse period defaults to 0 ms, its lower
            // bound, within 0..500, and is shown with two decimals.
            _subListParameterDictionary.Add(SubListType.SLT_anout2, new Dictionary<int, GarteniaParameter>{
                                {117, new GarteniaFloatParameter(){Name = "Level", ParameterID = ParameterID.PID_AnalogOut2_Level, HelpID = HelpID.HLPID_2316, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0##", LowerBound = -10, UpperBound = 10, Value = 1}},
                                {118, new GarteniaFloatParameter(){Name = "Pulse period", ParameterID = ParameterID.PID_AnalogOut2_PulsePeriod, HelpID = HelpID.HLPID_2317, IsActiveParameter = true, ShowInGrid = true, UnitText = "ms", NumberFormat = "0.00", LowerBound = 0, UpperBound = 500, Value = 0}}
                            });
            // A unitless float defaulting to 0.4, limited to the narrow range 0.125..0.675 and
            // shown with three decimals.
            _subListParameterDictionary.Add(SubListType.SLT_alpha, new Dictionary<int, GarteniaParameter>{
                                {121, new GarteniaFloatParameter(){Name = "Value", ParameterID = ParameterID.PID_Alpha_Value, HelpID = HelpID.HLPID_2099, IsActiveParameter = true, ShowInGrid = true, UnitText = "", NumberFormat = "0.000", LowerBound = 0.125f, UpperBound = 0.675f, Value = 0.4f}}
                            });
            // Full interval starts on. Averaging time defaults to 0.02 s within 0..10 and is shown
            // with three or four decimals.
            _subListParameterDictionary.Add(SubListType.SLT_digfilter, new Dictionary<int, GarteniaParameter>{
                                {152, new GarteniaBoolParameter(){Name = "Full interval", ParameterID = ParameterID.PID_SignalAveraging_FullInterval, HelpID = HelpID.HLPID_2352, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = true}},
                                {153, new GarteniaFloatParameter(){Name = "Averaging time", ParameterID = ParameterID.PID_SignalAveraging_AveragingTime, HelpID = HelpID.HLPID_2353, IsActiveParameter = true, ShowInGrid = true, UnitText = "s", NumberFormat = "0.000#", LowerBound = 0, UpperBound = 10, Value = 0.02f}}
                            });
            // Single rate value of 0.1 A/s within -1..1, three decimals, with no HelpID.
            _subListParameterDictionary.Add(SubListType.SLT_maxvaluedIdt, new Dictionary<int, GarteniaParameter>{
                                {381, new GarteniaFloatParameter(){Name = "value", ParameterID = ParameterID.PID_MM_UNTDIDTB_value, IsActiveParameter = true, ShowInGrid = true, UnitText = "A/s", NumberFormat = "0.000", LowerBound = -1, UpperBound = 1, Value = 0.1f}}
                            });
            // Potential EIS scan: start 1000 Hz and end 25 Hz, both limited to 0.01..8000000, with
            // 8 frequencies allowed in 2..255. Amplitude defaults to 0.05 V within 1.5e-05..2.001.
            // The first three entries share HLPID_2225, and the amplitude uses HLPID_2227.
            _subListParameterDictionary.Add(SubListType.SLT_EISscanE, new Dictionary<int, GarteniaParameter>{
                                {415, new GarteniaFloatParameter(){Name = "Freq start", ParameterID = ParameterID.PID_MM_EISscanE_FreqStart, HelpID = HelpID.HLPID_2225, IsActiveParameter = true, ShowInGrid = true, UnitText = "Hz", NumberFormat = "0.##", LowerBound = 0.01f, UpperBound = 8000000, Value = 1000}},
                                {416, new GarteniaFloatParameter(){Name = "Freq end", ParameterID = ParameterID.PID_MM_EISscanE_FreqEnd, HelpID = HelpID.HLPID_2225, IsActiveParameter = true, ShowInGrid = true, UnitText = "Hz", NumberFormat = "0.##", LowerBound = 0.01f, UpperBound = 8000000, Value = 25}},
                                {417, new GarteniaIntParameter(){Name = "N freq", ParameterID = ParameterID.PID_MM_EISscanE_Nfreq, HelpID = HelpID.HLPID_2225, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 2, UpperBound = 255, Value = 8}},
                                {418, new GarteniaFloatParameter(){Name = "Amplitude", ParameterID = ParameterID.PID_MM_EISscanE_Amplitude, HelpID = HelpID.HLPID_2227, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.00E+00", LowerBound = 1.5e-05f, UpperBound = 2.001f, Value = 0.05f}}
                            });
            // One switch that starts off and sets no HelpID.
            _subListParameterDictionary.Add(SubListType.SLT_sequenceend, new Dictionary<int, GarteniaParameter>{
                                {429, new GarteniaBoolParameter(){Name = "SeqExitOnThres", ParameterID = ParameterID.PID_MM_SequenceEnd_SeqExitOnThres, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // Unitless value defaulting to 10 within 0.1..100, shown with two decimals.
            _subListParameterDictionary.Add(SubListType.SLT_percent, new Dictionary<int, GarteniaParameter>{
                                {389, new GarteniaFloatParameter(){Name = "value", ParameterID = ParameterID.PID_MM_UntilCurrentFractionSmaller_value, IsActiveParameter = true, ShowInGrid = true, UnitText = "", NumberFormat = "0.00", LowerBound = 0.1f, UpperBound = 100, Value = 10}}
                            });
            // Charge value defaults to 0.001 C, with lower bound 0 and upper bound 10000000000,
            // shown with four decimals.
            _subListParameterDictionary.Add(SubListType.SLT_maxvalueQ, new Dictionary<int, GarteniaParameter>{
                                {391, new GarteniaFloatParameter(){Name = "value", ParameterID = ParameterID.PID_MM_UntilChargeBigger_value, IsActiveParameter = true, ShowInGrid = true, UnitText = "C", NumberFormat = "0.0000", LowerBound = 0, UpperBound = 10000000000, Value = 0.001f}}
                            });
            // Repeat count is limited to 1..65535 and defaults to 1, the lowest value allowed.
            _subListParameterDictionary.Add(SubListType.SLT_sequencestart, new Dictionary<int, GarteniaParameter>{
                                {427, new GarteniaIntParameter(){Name = "SeqRepeatCount", ParameterID = ParameterID.PID_MM_SequenceStart_SeqRepeatCount, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 1, UpperBound = Constants.MAX_VALUE_UINT16, Value = 1}}
                            });
            // Current EIS scan with the same frequency defaults as the potential scan: 1000 Hz to
            // 25 Hz with 8 points. The amplitude here is in A, limited to 0.0001..2.001 with
            // default 0.05, and uses the format 0.00#E-00.
            _subListParameterDictionary.Add(SubListType.SLT_EISscanI, new Dictionary<int, GarteniaParameter>{
                                {420, new GarteniaFloatParameter(){Name = "Freq start", ParameterID = ParameterID.PID_MM_EISscanI_FreqStart, HelpID = HelpID.HLPID_2225, IsActiveParameter = true, ShowInGrid = true, UnitText = "Hz", NumberFormat = "0.##", LowerBound = 0.01f, UpperBound = 8000000, Value = 1000}},
                                {421, new GarteniaFloatParameter(){Name = "Freq end", ParameterID = ParameterID.PID_MM_EISscanI_FreqEnd, HelpID = HelpID.HLPID_2225, IsActiveParameter = true, ShowInGrid = true, UnitText = "Hz", NumberFormat = "0.##", LowerBound = 0.01f, UpperBound = 8000000, Value = 25}},
                                {422, new GarteniaIntParameter(){Name = "N freq", ParameterID = ParameterID.PID_MM_EISscanI_Nfreq, HelpID = HelpID.HLPID_2225, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 2, UpperBound = 255, Value = 8}},
                                {423, new GarteniaFloatParameter(){Name = "Amplitude", ParameterID = ParameterID.PID_MM_EISscanI_Amplitude, HelpID = HelpID.HLPID_2227, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.00#E-00", LowerBound = 0.0001f, UpperBound = 2.001f, Value = 0.05f}}
                            });
            // Potential sweep: end value 1 V within -100.001..100.001 and scan rate 0.01 V/s
            // within 0.0001..50, both with the Milli prefix. The absolute switch starts off.
            _subListParameterDictionary.Add(SubListType.SLT_sweepE, new Dictionary<int, GarteniaParameter>{
                                {393, new GarteniaFloatParameter(){Name = "E end", ParameterID = ParameterID.PID_MM_SweepPotential_Eend, IsActiveParameter = true, ShowInGrid = true, NumberFormat = "0.000###", UnitText = "V", Prefix = ParamPrefix.Milli, LowerBound = -100.001f, UpperBound = 100.001f, Value = 1}},
                                {394, new GarteniaFloatParameter(){Name = "scanrate", ParameterID = ParameterID.PID_MM_SweepPotential_scanrate, IsActiveParameter = true, ShowInGrid = true, UnitText = "V/s", NumberFormat = "0.0#", Prefix = ParamPrefix.Milli, LowerBound = 0.0001f, UpperBound = 50, Value = 0.01f}},
                                {395, new GarteniaBoolParameter(){Name = "Absolute E end", ParameterID = ParameterID.PID_MM_SweepPotential_AbsoluteEend, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // Impedance value defaulting to 1 Ohm within 0.0001..1000000000, shown with up to four
            // decimals.
            _subListParameterDictionary.Add(SubListType.SLT_minvalueZ, new Dictionary<int, GarteniaParameter>{
                                {425, new GarteniaFloatParameter(){Name = "value", ParameterID = ParameterID.PID_MM_UntilZ_value, IsActiveParameter = true, ShowInGrid = true, UnitText = "Ohm", NumberFormat = "0.####", LowerBound = 0.0001f, UpperBound = 1000000000, Value = 1}}
                            });
            // Potential value defaulting to 3.5 V within -100..100, four decimals.
            _subListParameterDictionary.Add(SubListType.SLT_maxvalueE, new Dictionary<int, GarteniaParameter>{
                                {372, new GarteniaFloatParameter(){Name = "value", ParameterID = ParameterID.PID_MM_UntilPotentialBigger_value, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0000", LowerBound = -100, UpperBound = 100, Value = 3.5f}}
                            });
            // Output value defaulting to 3.5 V within -10..10, four decimals.
            _subListParameterDictionary.Add(SubListType.SLT_maxvalueA, new Dictionary<int, GarteniaParameter>{
                                {402, new GarteniaFloatParameter(){Name = "value", ParameterID = ParameterID.PID_MM_AnalogOutput1_value, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0000", LowerBound = -10, UpperBound = 10, Value = 3.5f}}
                            });
            // Single int value limited to 0..7 and starting at 0. As an int parameter it sets no
            // number format.
            _subListParameterDictionary.Add(SubListType.SLT_digouts, new Dictionary<int, GarteniaParameter>{
                                {404, new GarteniaIntParameter(){Name = "value", ParameterID = ParameterID.PID_MM_DigitalOutputs_value, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 7, Value = 0}}
                            });
            // Current value defaulting to 1 A within -100..100, four decimals.
            _subListParameterDictionary.Add(SubListType.SLT_maxvalueI, new Dictionary<int, GarteniaParameter>{
                                {375, new GarteniaFloatParameter(){Name = "value", ParameterID = ParameterID.PID_MM_UntilCurrentBigger_value, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.0000", LowerBound = -100, UpperBound = 100, Value = 1}}
                            });
            // Impedance sweep: end value 1 Ohm within 0..20.001, and scan rate 0.1 Ohm/s within
            // 0..50.
            _subListParameterDictionary.Add(SubListType.SLT_sweepZ, new Dictionary<int, GarteniaParameter>{
                                {407, new GarteniaFloatParameter(){Name = "Z end", ParameterID = ParameterID.PID_MM_SweepZ_Zend, IsActiveParameter = true, ShowInGrid = true, UnitText = "Ohm", NumberFormat = "0.####", LowerBound = 0, UpperBound = 20.001f, Value = 1}},
                                {408, new GarteniaFloatParameter(){Name = "scanrate", ParameterID = ParameterID.PID_MM_SweepZ_scanrate, IsActiveParameter = true, ShowInGrid = true, UnitText = "Ohm/s", NumberFormat = "0.###", LowerBound = 0, UpperBound = 50, Value = 0.1f}}
                            });
            // Single rate value of 0.1 V/s within -1..1, three decimals, with no HelpID.
            _subListParameterDictionary.Add(SubListType.SLT_maxvaluedEdt, new Dictionary<int, GarteniaParameter>{
                                {378, new GarteniaFloatParameter(){Name = "value", ParameterID = ParameterID.PID_MM_UNTDEDTB_value, IsActiveParameter = true, ShowInGrid = true, UnitText = "V/s", NumberFormat = "0.000", LowerBound = -1, UpperBound = 1, Value = 0.1f}}
                            });
            // Current sweep: end value 0.001 A within -20.001..20.001, and rate 0.0001 A/s with
            // lower bound 1E-10 and upper bound 50, both Milli-prefixed. The absolute switch
            // starts off.
            _subListParameterDictionary.Add(SubListType.SLT_sweepI, new Dictionary<int, GarteniaParameter>{
                                {397, new GarteniaFloatParameter(){Name = "I end", ParameterID = ParameterID.PID_MM_SweepCurrent_Iend, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.000###", Prefix = ParamPrefix.Milli, LowerBound = -20.001f, UpperBound = 20.001f, Value = 0.001f}},
                                {398, new GarteniaFloatParameter(){Name = "scanrate", ParameterID = ParameterID.PID_MM_SweepCurrent_scanrate, IsActiveParameter = true, ShowInGrid = true, UnitText = "A/s", NumberFormat = "0.000#", Prefix = ParamPrefix.Milli, LowerBound = 1E-10f, UpperBound = 50, Value = 0.0001f}},
                                {399, new GarteniaBoolParameter(){Name = "Absolute I end", ParameterID = ParameterID.PID_MM_SweepCurrent_AbsoluteIend, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}}
                            });
            // Channel count limited to 0..96, defaulting to 1.
            _subListParameterDictionary.Add(SubListType.SLT_channelvalue, new Dictionary<int, GarteniaParameter>{
                                {133, new GarteniaIntParameter(){Name = "StrWE32_Nchannels", ParameterID = ParameterID.PID_We32AllChannels_NumberOfChannels, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 96, Value = 1}}
                            });
            _subListParameterDictionary.Add(SubListType.SLT_cycliscan, new Dictionary<int, GarteniaParameter>{
                                {502, new GarteniaBoolParameter(){Name = "CurmaxShutoff", ParameterID = ParameterID.PID_CS_CycliScan_CurmaxShutoff, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {501, new GarteniaFloatParameter(){Name = "Curmax", ParameterID = ParameterID.PID_CS_CycliScan_Curmax, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.0###", LowerBound = 0, UpperBound = 200, Value = 6}},
                                {503, new GarteniaBoolParameter(){Name = "EmaxShutoff", ParameterID = ParameterID.PID_CS_CycliScan_EmaxShutoff, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {504, new GarteniaFloatParameter(){Name = "Emax", ParameterID = ParameterID.PID_CS_CycliScan_Emax, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0###", LowerBound = -100, UpperBound = 100, Value = 10}},
                                {505, new GarteniaBoolParameter(){Name = "EminShutoff", ParameterID = ParameterID.PID_CS_CycliScan_EminShutoff, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {506, new GarteniaFloatParameter(){Name = "Emin", ParameterID = ParameterID.PID_CS_CycliScan_Emin, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0###", LowerBound = -100, UpperBound = 100, Value = -10}},
                                {507, new GarteniaBoolParameter(){Name = "Ext1maxShutoff", ParameterID = ParameterID.PID_CS_CycliScan_Ext1maxShutoff, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {508, new GarteniaFloatParameter(){Name = "Ext1max", ParameterID = ParameterID.PID_CS_CycliScan_Ext1max, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0###", LowerBound = -12, UpperBound = 12, Value = 10}},
                                {509, new GarteniaBoolParameter(){Name = "Ext1minShutoff", ParameterID = ParameterID.PID_CS_CycliScan_Ext1minShutoff, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {510, new GarteniaFloatParameter(){Name = "Ext1min", ParameterID = ParameterID.PID_CS_CycliScan_Ext1min, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0###", LowerBound = -12, UpperBound = 12, Value = -10}},
                                {511, new GarteniaBoolParameter(){Name = "TempmaxShutoff", ParameterID = ParameterID.PID_CS_CycliScan_TempmaxShutoff, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {512, new GarteniaFloatParameter(){Name = "Tempmax", ParameterID = ParameterID.PID_CS_CycliScan_Tempmax, IsActiveParameter = true, ShowInGrid = true, UnitText = "C", NumberFormat = "0.#", LowerBound = -20, UpperBound = 300, Value = 85}},
                                {513, new GarteniaBoolParameter(){Name = "QmaxShutoff", ParameterID = ParameterID.PID_CS_CycliScan_QmaxShutoff, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {514, new GarteniaFloatParameter(){Name = "Qmax", ParameterID = ParameterID.PID_CS_CycliScan_Qmax, IsActiveParameter = true, ShowInGrid = true, UnitText = "C", NumberFormat = "0.#", LowerBound = -300, UpperBound = 300, Value = 1}},
                                {515, new GarteniaFloatParameter(){Name = "Shutoffdelay", ParameterID = ParameterID.PID_CS_CycliScan_Shutoffdelay, IsActiveParameter = true, ShowInGrid = true, UnitText = "s", NumberFormat = "0.0#", LowerBound = 0, UpperBound = 30, Value = 1}},
                                {516, new GarteniaBoolParameter(){Name = "Edelta", ParameterID = ParameterID.PID_CS_CycliScan_Edelta, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = true}},
                                {517, new GarteniaFloatParameter(){Name = "Edeltavalue", ParameterID = ParameterID.PID_CS_CycliScan_Edeltavalue, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.0#", LowerBound = 0, UpperBound = 6, Value = 0.002f}},
                                {518, new GarteniaBoolParameter(){Name = "Idelta", ParameterID = ParameterID.PID_CS_CycliScan_Idelta, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = true}},
                                {519, new GarteniaFloatParameter(){Name = "Ideltavalue", ParameterID = ParameterID.PID_CS_CycliScan_Ideltavalue, IsActiveParameter = true, ShowInGrid = true, UnitText = "", NumberFormat = "0.0#", LowerBound = 0, UpperBound = 6, Value = 0.2f}},
                                {520, new GarteniaBoolParameter(){Name = "tdelta", ParameterID = ParameterID.PID_CS_CycliScan_tdelta, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = true}},
                                {521, new GarteniaFloatParameter(){Name = "tdeltavalue", ParameterID = ParameterID.PID_CS_CycliScan_tdeltavalue, IsActiveParameter = true, ShowInGrid = true, UnitText = "s", NumberFormat = "0.0#", LowerBound = 0, UpperBound = 650, Value = 10}},
                                {522, new GarteniaBoolParameter(){Name = "Qdelta", ParameterID = ParameterID.PID_CS_CycliScan_Qdelta, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {523, new GarteniaFloatParameter(){Name = "Qdeltavalue", ParameterID = ParameterID.PID_CS_CycliScan_Qdeltavalue, IsActiveParameter = true, ShowInGrid = true, UnitText = "C", NumberFormat = "0.0#", LowerBound = 0, UpperBound = 650, Value = 0.001f}},
                                {524, new GarteniaFloatParameter(){Name = "Crate", ParameterID = ParameterID.PID_CS_CycliScan_Crate, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.####", LowerBound = 1E-12f, UpperBound = 1000000, Value = 1}},
                                {525, new GarteniaIntParameter(){Name = "CrateUnit", ParameterID = ParameterID.PID_CS_CycliScan_CrateUnit, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 2, Value = 1}},
                                {526, new GarteniaFloatParameter(){Name = "Area", ParameterID = ParameterID.PID_CS_CycliScan_Area, IsActiveParameter = true, ShowInGrid = true, UnitText = "m", NumberFormat = "0.####", LowerBound = 0.01f, UpperBound = 1000, Value = 2}},
                                {527, new GarteniaIntParameter(){Name = "AreaUnit", ParameterID = ParameterID.PID_CS_CycliScan_AreaUnit, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 2, Value = 1}},
                                {528, new GarteniaFloatParameter(){Name = "Density", ParameterID = ParameterID.PID_CS_CycliScan_Density, IsActiveParameter = true, ShowInGrid = true, UnitText = "", NumberFormat = "0.0000", LowerBound = 0, UpperBound = 5000000, Value = 0}},
                                {529, new GarteniaIntParameter(){Name = "DensityUnit", ParameterID = ParameterID.PID_CS_CycliScan_DensityUnit, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 2, Value = 1}},
                                {530, new GarteniaFloatParameter(){Name = "ActiveMass", ParameterID = ParameterID.PID_CS_CycliScan_ActiveMass, IsActiveParameter = true, ShowInGrid = true, UnitText = "", NumberFormat = "0.0000", LowerBound = 0, UpperBound = 5000000, Value = 0}},
                                {531, new GarteniaIntParameter(){Name = "ActiveMassUnit", ParameterID = ParameterID.PID_CS_CycliScan_ActiveMassUnit, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 2, Value = 1}},
                                {532, new GarteniaIntParameter(){Name = "Device", ParameterID = ParameterID.PID_CS_CycliScan_Device, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 15, Value = 0}},
                                {533, new GarteniaIntParameter(){Name = "Model", ParameterID = ParameterID.PID_CS_CycliScan_Model, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 15, Value = 0}},
                                {534, new GarteniaIntParameter(){Name = "Options", ParameterID = ParameterID.PID_CS_CycliScan_Options, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 15, Value = 0}},
                                {535, new GarteniaBoolParameter(){Name = "XErange", ParameterID = ParameterID.PID_CS_CycliScan_XErange, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {536, new GarteniaIntParameter(){Name = "pModule", ParameterID = ParameterID.PID_CS_CycliScan_pModule, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 15, Value = 0}},
                                {537, new GarteniaIntParameter(){Name = "cModule", ParameterID = ParameterID.PID_CS_CycliScan_cModule, IsActiveParameter = true, ShowInGrid = true, UnitText = "", LowerBound = 0, UpperBound = 15, Value = 0}},
                                {538, new GarteniaFloatParameter(){Name = "EIStime", ParameterID = ParameterID.PID_CS_CycliScan_EIStime, IsActiveParameter = true, ShowInGrid = true, UnitText = "s", NumberFormat = "0.####", LowerBound = 0.1f, UpperBound = 1000, Value = 0.2f}},
                                {539, new GarteniaStringParameter(){Name = "ProfileEquation", ParameterID = ParameterID.PID_CS_CycliScan_ProfileEquation, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = "(0.5-abs(X-0.5))*Sin(25*Pi*X)"}},
                                {540, new GarteniaIntParameter(){Name = "ProfileWaveForm", ParameterID = ParameterID.PID_CS_CycliScan_ProfileWaveForm, IsActiveParameter = true, ShowInGrid = false, UnitText = "", Value = 0}},
                                {541, new GarteniaFloatParameter(){Name = "ProfileAmpli", ParameterID = ParameterID.PID_CS_CycliScan_ProfileAmpli, IsActiveParameter = true, ShowInGrid = false, UnitText = "", NumberFormat = "0.0000", LowerBound = -2, UpperBound = 1E+09f, Value = 0.5f}},
                                {542, new GarteniaIntParameter(){Name = "ProfilePoints", ParameterID = ParameterID.PID_CS_CycliScan_ProfilePoints, IsActiveParameter = true, ShowInGrid = false, UnitText = "", LowerBound = 1, UpperBound = 1000000, Value = 32}},
                                {499, new GarteniaFloatParameter(){Name = "Ca", ParameterID = ParameterID.PID_CS_CycliScan_Ca, IsActiveParameter = true, ShowInGrid = true, UnitText = "", NumberFormat = "0.###", LowerBound = -1000000, UpperBound = 1000000, Value = 1}},
                                {500, new GarteniaFloatParameter(){Name = "Cb", ParameterID = ParameterID.PID_CS_CycliScan_Cb, IsActiveParameter = true, ShowInGrid = true, UnitText = "", NumberFormat = "0.###", LowerBound = -1000000, UpperBound = 1000000, Value = 1}}
                            });
            _subListParameterDictionary.Add(SubListType.SLT_mixmode, new Dictionary<int, GarteniaParameter>{
                                {426, new GarteniaSubListParameter(GetSubList(SubListType.SLT_sequencestart).Values.ToList()){Name = "SequenceStart", ParameterID = ParameterID.PID_MM_SequenceStart, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.ADVANCED, Value = false}},
                                {368, new GarteniaFloatParameter(){Name = "E applied", ParameterID = ParameterID.PID_MM_AppliedPotential, IsActiveParameter = true, ShowInGrid = true, UnitText = "V", NumberFormat = "0.000#", LowerBound = Constants.MIN_POTENTIAL, UpperBound = Constants.MAX_POTENTIAL, Value = 0}},
                                {400, new GarteniaBoolParameter(){Name = "E vs Eprev", ParameterID = ParameterID.PID_MM_EvsEprev, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {369, new GarteniaFloatParameter(){Name = "I applied", ParameterID = ParameterID.PID_MM_AppliedCurrent, IsActiveParameter = true, ShowInGrid = true, UnitText = "A", NumberFormat = "0.000#", LowerBound = -5, UpperBound = 5, Value = 0}},
                                {410, new GarteniaBoolParameter(){Name = "I vs Iprev", ParameterID = ParameterID.PID_MM_IvsIprev, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {413, new GarteniaBoolParameter(){Name = "P maximum", ParameterID = ParameterID.PID_MM_Pmaximum, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {409, new GarteniaFloatParameter(){Name = "P applied", ParameterID = ParameterID.PID_MM_Papplied, IsActiveParameter = true, ShowInGrid = true, NumberFormat = "0.000#", UnitText = "W", Prefix = ParamPrefix.Milli, LowerBound = -65, UpperBound = 60, Value = 0}},
                                {405, new GarteniaFloatParameter(){Name = "Z applied", ParameterID = ParameterID.PID_MM_Zapplied, IsActiveParameter = true, ShowInGrid = true, UnitText = "Ohm", NumberFormat = "0.###", LowerBound = -2, UpperBound = 2, Value = 0}},
                                {414, new GarteniaSubListParameter(GetSubList(SubListType.SLT_EISscanE).Values.ToList()){Name = "EISscanE", ParameterID = ParameterID.PID_MM_EISscanE, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {419, new GarteniaSubListParameter(GetSubList(SubListType.SLT_EISscanI).Values.ToList()){Name = "EISscanI", ParameterID = ParameterID.PID_MM_EISscanI, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {392, new GarteniaSubListParameter(GetSubList(SubListType.SLT_sweepE).Values.ToList()){Name = "SweepE", ParameterID = ParameterID.PID_MM_SweepPotential, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {396, new GarteniaSubListParameter(GetSubList(SubListType.SLT_sweepI).Values.ToList()){Name = "SweepI", ParameterID = ParameterID.PID_MM_SweepCurrent, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {406, new GarteniaSubListParameter(GetSubList(SubListType.SLT_sweepZ).Values.ToList()){Name = "SweepZ", ParameterID = ParameterID.PID_MM_SweepZ, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {370, new GarteniaFloatParameter(){Name = "Duration", ParameterID = ParameterID.PID_MM_Duration, IsActiveParameter = true, ShowInGrid = true, UnitText = "s", NumberFormat = "0.##", LowerBound = 0.01f, UpperBound = 100000000, Value = 10}},
                                {383, new GarteniaBoolParameter(){Name = "Record ac", ParameterID = ParameterID.PID_MM_RecordAc, IsActiveParameter = true, ShowInGrid = true, UnitText = "", Value = false}},
                                {411, new GarteniaSubListParameter(GetSubList(SubListType.SLT_defineEAC).Values.ToList()){Name = "Define Eac", ParameterID = ParameterID.PID_MM_DefinePotentialAc, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {412, new GarteniaSubListParameter(GetSubList(SubListType.SLT_defineIAC).Values.ToList()){Name = "Define Iac", ParameterID = ParameterID.PID_MM_DefineCurrentAc, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {424, new GarteniaSubListParameter(GetSubList(SubListType.SLT_minvalueZ).Values.ToList()){Name = "Until Z", ParameterID = ParameterID.PID_MM_UntilZ, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {371, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueE).Values.ToList()){Name = "Until E>", ParameterID = ParameterID.PID_MM_UntilPotentialBigger, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {373, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueE).Values.ToList()){Name = "Until E<", ParameterID = ParameterID.PID_MM_UntilPotentialSmaller, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {374, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueI).Values.ToList()){Name = "Until I>", ParameterID = ParameterID.PID_MM_UntilCurrentBigger, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {376, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueI).Values.ToList()){Name = "Until I<", ParameterID = ParameterID.PID_MM_UntilCurrentSmaller, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {377, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedEdt).Values.ToList()){Name = "Until dE/dt>", ParameterID = ParameterID.PID_MM_UntilDEdtBigger, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {379, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedEdt).Values.ToList()){Name = "Until dE/dt<", ParameterID = ParameterID.PID_MM_UntilDEdtSmaller, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {380, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedIdt).Values.ToList()){Name = "Until dI/dt>", ParameterID = ParameterID.PID_MM_UNTDIDTB, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {382, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedIdt).Values.ToList()){Name = "Until dI/dt<", ParameterID = ParameterID.PID_MM_UNTDIDTS, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {384, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueE).Values.ToList()){Name = "Until An1>", ParameterID = ParameterID.PID_MM_UNTAN1B, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {385, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueE).Values.ToList()){Name = "Until An1<", ParameterID = ParameterID.PID_MM_UNTAN1S, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {386, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedEdt).Values.ToList()){Name = "Until dAn1/dt>", ParameterID = ParameterID.PID_MM_UDAN1DTB, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {387, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedEdt).Values.ToList()){Name = "Until dAn1/dt<", ParameterID = ParameterID.PID_MM_UDAN1DTS, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {388, new GarteniaSubListParameter(GetSubList(SubListType.SLT_percent).Values.ToList()){Name = "Until Ifraction<", ParameterID = ParameterID.PID_MM_UntilCurrentFractionSmaller, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {390, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueQ).Values.ToList()){Name = "Until |Q|>", ParameterID = ParameterID.PID_MM_UntilChargeBigger, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {430, new GarteniaBoolParameter(){Name = "ExitScanOnThres", ParameterID = ParameterID.PID_MM_ExitScanOnThres, IsActiveParameter = true, ShowInGrid = true, AccessMode = AccessMode.BASIC, UnitText = "", Value = false}},
                                {401, new GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueA).Values.ToList()){Name = "AnOut1", ParameterID = ParameterID.PID_MM_AnalogOutput1, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {403, new GarteniaSubListParameter(GetSubList(SubListType.SLT_digouts).Values.ToList()){Name = "Digouts", ParameterID = ParameterID.PID_MM_DigitalOutputs, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.BASIC, Value = false}},
                                {428, new GarteniaSubListParameter(GetSubList(SubListType.SLT_sequenceend).Values.ToList()){Name = "SequenceEnd", ParameterID = ParameterID.PID_MM_SequenceEnd, IsActiveParameter = true, ShowInGrid = true, UnitText = "", AccessMode = AccessMode.ADVANCED, Value = false}}
                            });
        }
    }
}
