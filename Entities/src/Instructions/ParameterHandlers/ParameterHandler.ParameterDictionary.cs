/*
 * Builds the one lookup table that maps every ParameterID to a ready-made parameter object holding
 * its default settings. CreateParameterData fills an ordinary Dictionary in a single collection
 * initializer, then freezes it into _parameterDictionary, which other parts of ParameterHandler
 * read. Parameters that pick from a list receive their choices from GetSubList or GetDynamicList
 * while the table is being built. So those lookups must already work when this method runs, and
 * each such parameter keeps its own copy of the choices. Some entries only call the constructor of
 * a specialised parameter class, so their settings come from that class rather than from this
 * file.
 */
namespace Entities.Instructions.ParameterHandlers;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Linq;
using Enums;
using Entities = Entities;


public partial class ParameterHandler
{
    /// <summary>
    /// Rebuilds the whole parameter table from scratch every time it runs. The finished table
    /// replaces the previous one only in the last step, so readers of _parameterDictionary see
    /// either the old table or the new one, never a half-built table. If a key is repeated, or if
    /// one of the list lookups throws, the method stops before that last step. In that case
    /// _parameterDictionary keeps whatever it held before, which may be nothing on the first call.
    /// </summary>
    private void CreateParameterData()
    {
        // The collection initializer calls Add once per entry, in the order written. A repeated
        // ParameterID therefore throws ArgumentException instead of quietly overwriting the
        // earlier entry, so every new key must be unique. Each GetSubList(...).Values.ToList() or
        // GetDynamicList(...).Values.ToList() call makes a new list at this moment. When two
        // entries ask for the same list type, for example the two SLT_maxvaluedEdt limits, each
        // gets its own list, though the items inside are shared. Any property an entry does not
        // set keeps the default of its parameter type.
        Dictionary<ParameterID, NewInstructions.Parameters.GarteniaParameter> b = new Dictionary<ParameterID, NewInstructions.Parameters.GarteniaParameter>
            {
                {
                    ParameterID.PID_Mode,
                    new NewInstructions.Parameters.OrdinalParameters.Method.MethodModeParameter()
                },
                {
                    ParameterID.PID_AutoSign,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name = "AutoSign",
                        ParameterID = ParameterID.PID_AutoSign,
                        IsActiveParameter = false,
                        ShowInGrid = false,
                        UnitText = "",
                        AccessMode = Entities.Enums.AccessMode.PRIMARY,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_Duration,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Duration",
                        ParameterID=ParameterID.PID_Duration,
                        HelpID=HelpID.HLPID_2022,
                        IsActiveParameter=true,
                        ShowInGrid = true,
                        NumberFormat="0.##",
                        UnitText="min",
                        LowerBound = 2,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=60,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_Profile,
                    new NewInstructions.Parameters.StringParameters.GarteniaStringParameter
                    {
                        Name="Profile",
                        ParameterID=ParameterID.PID_Profile,
                        HelpID=HelpID.HLPID_2020,
                        IsActiveParameter=true,
                        ShowInGrid = true,
                        UnitText = "",
                        Value=Constants.PROFILE
                    }
                },
                {
                    ParameterID.PID_VsEoc,
                    new NewInstructions.Parameters.SubListParameters.Method.VsOpenCellPotentialParameter()
                },
                {
                    ParameterID.PID_RepeatInterval,
                    new NewInstructions.Parameters.IntParameters.Method.RepeatIntervalParameter()
                },
                {
                    ParameterID.PID_PulseDefinition,
                    new NewInstructions.Parameters.DialogParameters.GarteniaDialogParameter(GetSubList(SubListType.SLT_pulseDefinitionBuilder).Values.ToList ())
                    {
                        Name="PulseDefinition",
                        DisplayName = "Pulse definition",
                        ParameterID=ParameterID.PID_PulseDefinition,
                        HelpID=HelpID.HLPID_2078,
                        IsActiveParameter=true,
                        ShowInGrid = true,
                        UnitText = "",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        TypeForm = typeof(UIBuilder.PulseDefinitionWindow.PulseDefinitionForm),
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },

                {
                    ParameterID.PID_StartPotential,
                    new NewInstructions.Parameters.FloatParameters.Method.StartPotentialParameter()
                },
                {
                    ParameterID.PID_EndPotential,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="E end",
                        ParameterID=ParameterID.PID_EndPotential,
                        HelpID=HelpID.HLPID_4026,
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        NumberFormat="0.000#",
                        UnitText="V",
                        LowerBound = -10.92267f,
                        UpperBound=10.92267f,
                        Value=1,
                        CommArrayPriority=Enums.CommArrayPriority.Third,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure,
                    }
                },
                {
                    ParameterID.PID_CurrentStart,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name = "I start",
                        ParameterID = ParameterID.PID_CurrentStart,
                        HelpID = HelpID.HLPID_2035,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText = "A",
                        NumberFormat = "0.000",
                        LowerBound = -500f,
                        UpperBound = 500f,
                        Value = 0f,
                        ParameterGroup = ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_CurrentEnd,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="I end",
                        ParameterID=ParameterID.PID_CurrentEnd,
                        HelpID=HelpID.HLPID_2045,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        NumberFormat="0.000",
                        LowerBound=-10.92267f,
                        UpperBound=10.92267f,
                        Value=0.001f,
                        CommArrayPriority=Enums.CommArrayPriority.Third,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_LevelsFromProfile,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_LevelFile).Values.ToList ())
                    {
                        Name="Levels from profile",
                        ParameterID=ParameterID.PID_LevelsFromProfile,
                        HelpID=HelpID.HLPID_2221,
                        IsActiveParameter = true,
                        ShowInGrid=false,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                    },
                {
                    ParameterID.PID_PotentialLevels,
                    new NewInstructions.Parameters.DynamicParameters.Method.LevelsPotentialParameter()
                    },
                {
                    ParameterID.PID_CurrentLevels,
                    new NewInstructions.Parameters.DynamicParameters.Method.LevelsCurrentParameter()
                },
                {
                    ParameterID.PID_Stages,
                    new NewInstructions.Parameters.DynamicParameters.GarteniaDynamicParameter(GetDynamicList(DynamicListTypes.DLT_StagesMixLevels).Values.ToList ())
                    {
                        Name="Stages",
                        ParameterID=ParameterID.PID_Stages,
                        HelpID=HelpID.HLPID_2122,
                        IsActiveParameter = false,
                        ShowInGrid = true,
                        UnitText = "levels",
                        Value = 5,
                        LowerBound = 0,
                        UpperBound = 255,
                        CommArrayPriority=Enums.CommArrayPriority.Third,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_Cycles,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Cycles",
                        ParameterID=ParameterID.PID_Cycles,
                        HelpID=HelpID.HLPID_2125,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="cls",
                        LowerBound=0,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=1,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_CyclesSeparate,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="Cycles separate",
                        ParameterID=ParameterID.PID_CyclesSeparate,
                        HelpID=HelpID.HLPID_2127,
                        IsActiveParameter = true,
                        ShowInGrid=true,
                        Value=false,
                        ParameterGroup=ParameterGroup.DataHandling
                    }
                },
                {
                    ParameterID.PID_LevelsSeparate,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="Levels separate",
                        ParameterID=ParameterID.PID_LevelsSeparate,
                        HelpID=HelpID.HLPID_2121,
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        IsActiveParameter = true,
                        ShowInGrid=true,
                        Value=false,
                        ParameterGroup=ParameterGroup.DataHandling
                    }
                },
                {
                    ParameterID.PID_Thresholds,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_thresholds).Values.ToList ())
                    {
                        Name="Thresholds",
                        ParameterID=ParameterID.PID_Thresholds,
                        HelpID=HelpID.HLPID_2135,
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        IsActiveParameter = true,
                        ShowInGrid=true,
                        UnitText="",
                        Value = false,
                        ParameterGroup = ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_DynamicVertexes,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_thresholdsI).Values.ToList ())
                    {
                        Name="DynamicVertexes",
                        DisplayName = "Dynamic vertexes",
                        ParameterID=ParameterID.PID_DynamicVertexes,
                        HelpID=HelpID.HLPID_2057,
                        IsActiveParameter=true,
                        ShowInGrid=true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_PulseTime,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Pulse time",

                        ParameterID=ParameterID.PID_PulseTime,
                        HelpID=HelpID.HLPID_2140,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        NumberFormat="0.####",
                        Prefix=Entities.Enums.ParamPrefix.Milli,
                        LowerBound = 0.001f,
                        UpperBound = 0.4f,
                        Value=0.01f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_PulseAmplitude,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Pulse amplitude",
                        ParameterID=ParameterID.PID_PulseAmplitude,
                        HelpID=HelpID.HLPID_2150,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        NumberFormat="0.####",
                        Prefix=Entities.Enums.ParamPrefix.Milli,
                        LowerBound=0.001f,
                        UpperBound=1f,
                        Value=0.01f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_SqrwFrequency,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="SQRWV frequency",
                        ParameterID=ParameterID.PID_SqrwFrequency,
                        HelpID=HelpID.HLPID_2160,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="Hz",
                        NumberFormat="0.#",
                        LowerBound = 2f,
                        UpperBound=50000f,
                        Value=80f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_VertexCurrent1,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Ivertex 1",
                        ParameterID=ParameterID.PID_VertexCurrent1,
                        HelpID=HelpID.HLPID_2065,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        NumberFormat="0.000",
                        Prefix=Entities.Enums.ParamPrefix.Milli,
                        LowerBound=-500f,
                        UpperBound=500f,
                        Value=0.001f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_VertexCurrent2,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Ivertex 2",
                        ParameterID=ParameterID.PID_VertexCurrent2,
                        HelpID=HelpID.HLPID_2075,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        NumberFormat="0.000",
                        LowerBound = -500f,
                        UpperBound=500f,
                        Value=-0.001f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_CurrentStep,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="I step",
                        ParameterID=ParameterID.PID_CurrentStep,
                        HelpID=HelpID.HLPID_2055,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        NumberFormat="0.000#E+00",
                        Prefix=Entities.Enums.ParamPrefix.Milli,
                        LowerBound = 0.00000000001f,
                        UpperBound=100f,
                        Value=0.00001f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                    {
                        ParameterID.PID_VertexPotential1,
                        new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                        {
                            Name = "Vertex 1",
                            ParameterID = ParameterID.PID_VertexPotential1,
                            HelpID = HelpID.HLPID_2060,
                            AccessMode=Entities.Enums.AccessMode.PRIMARY,
                            IsActiveParameter = true,
                            ShowInGrid = true,
                            UnitText = "V",
                            NumberFormat = "0.0000",
                            LowerBound = Constants.MIN_POTENTIAL,
                            UpperBound = Constants.MAX_POTENTIAL,
                            Value = 1f,
                            ParameterGroup=ParameterGroup.ApplyAndMeasure
                        }
                    },
                {
                    ParameterID.PID_VertexPotential2,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Vertex 2",
                        ParameterID=ParameterID.PID_VertexPotential2,
                        HelpID=HelpID.HLPID_2070,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        NumberFormat="0.0000",
                        LowerBound = Constants.MIN_POTENTIAL,
                        UpperBound=Constants.MAX_POTENTIAL,
                        Value=-1f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },

                {
                    ParameterID.PID_VertexCurrent,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name = "I Vertex",
                        ParameterID = ParameterID.PID_VertexCurrent,
                        HelpID = HelpID.HLPID_2065,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText = "A",
                        NumberFormat = "0.000",
                        Prefix = Entities.Enums.ParamPrefix.Milli,
                        LowerBound = -500f,
                        UpperBound = 500f,
                        Value = 0.01f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_PotentialStep,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="E step",
                        ParameterID=ParameterID.PID_PotentialStep,
                        HelpID=HelpID.HLPID_2050,
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        NumberFormat="0.####",
                        Prefix=Entities.Enums.ParamPrefix.Milli,
                        LowerBound=0.0000078125f,
                        UpperBound=1f,
                        Value=0.01f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_NumberOfScans,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="N scans",
                        DisplayName="N cycles",
                        ParameterID=ParameterID.PID_NumberOfScans,
                        HelpID=HelpID.HLPID_2080,
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="cls",
                        LowerBound=1,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=4,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_ScanRatePotential,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Scanrate",
                        DisplayName = "Scan rate",
                        ParameterID=ParameterID.PID_ScanRatePotential,
                        HelpID=HelpID.HLPID_2085,
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V/s",
                        NumberFormat="0.#####",
                        Prefix=Entities.Enums.ParamPrefix.Milli,
                        LowerBound=0.000001f,
                        UpperBound=10000000f,
                        Value=0.05f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_ScanRateCurrent,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Iscanrate",
                        DisplayName = "I scan rate",
                        ParameterID=ParameterID.PID_ScanRateCurrent,
                        HelpID=HelpID.HLPID_2087,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A/s",
                        NumberFormat="0.000#",
                        Prefix=Entities.Enums.ParamPrefix.Milli,
                        LowerBound = 0.000000000000001f,
                        UpperBound=10000000f,
                        Value=0.0001f,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_ModifyLastCycle,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_lastcycle).Values.ToList ())
                    {
                        Name="ModifyLastCycle",
                        DisplayName = "Modify last cycle",
                        ParameterID=ParameterID.PID_ModifyLastCycle,
                        HelpID=HelpID.HLPID_2090,
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value = false,
                        ParameterGroup = ParameterGroup.ApplyAndMeasure
                    }
                },
                                {
                    ParameterID.PID_Alpha,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_alpha).Values.ToList ())
                    {
                        Name="Alpha",
                        ParameterID=ParameterID.PID_Alpha,
                        HelpID=HelpID.HLPID_2098,
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value = false,
                        ParameterGroup = ParameterGroup.ApplyAndMeasure
                    }
                },
                                {
                    ParameterID.PID_IntervalTime,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Interval time",
                        ParameterID=ParameterID.PID_IntervalTime,
                        HelpID=HelpID.HLPID_2101,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        NumberFormat="0.#########",
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        LowerBound=0.00000005f,
                        UpperBound=1000.1f,
                        Value=0.2f,
                        CommArrayPriority=Enums.CommArrayPriority.Second,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_EocInterval,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Eoc interval",
                        ParameterID=ParameterID.PID_EocInterval,
                        IsActiveParameter = true,
                        HelpID=HelpID.HLPID_2103,
                        ShowInGrid = true,
                        UnitText="s",
                        NumberFormat="0.#",
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        LowerBound=0.099f,
                        UpperBound=60.1f,
                        Value=1,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_NumberOfSamples,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="N samples",
                        ParameterID=ParameterID.PID_NumberOfSamples,
                        IsActiveParameter = true,
                        HelpID=HelpID.HLPID_2130,
                        ShowInGrid = true,
                        UnitText="pnts",
                        LowerBound=5,
                        UpperBound=2048,
                        Value=100,
                        CommArrayPriority=Enums.CommArrayPriority.Second,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_RunTime,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Run time",
                        ParameterID=ParameterID.PID_RunTime,
                        IsActiveParameter = true,
                        HelpID=HelpID.HLPID_2105,
                        ShowInGrid = true,
                        UnitText="s",
                        NumberFormat="0.####",
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        LowerBound=2,
                        UpperBound=2000000000,
                        Value=10,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_StopWhenDedt,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Stop when dE/dt",

                        ParameterID=ParameterID.PID_StopWhenDedt,
                        IsActiveParameter = true,
                        HelpID=HelpID.HLPID_2107,
                        ShowInGrid = true,
                        UnitText="mV/s",
                        NumberFormat="0.00#",
                        LowerBound=0,
                        UpperBound=65,
                        Value=0,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_EquilibrationTime,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Equilibration time",
                        ParameterID=ParameterID.PID_EquilibrationTime,
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        HelpID=HelpID.HLPID_2170,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        LowerBound=0,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=0,
                        ParameterGroup=ParameterGroup.PreAndPostMeasurement
                    }
                },
                {
                    ParameterID.PID_DepositionTime,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Deposition time",
                        ParameterID=ParameterID.PID_DepositionTime,
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        HelpID=HelpID.HLPID_2166,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        LowerBound=0,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=4,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_CurrentStripping,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_psacurrent).Values.ToList ())
                    {
                        Name="Current stripping",
                        ParameterID=ParameterID.PID_CurrentStripping,
                        IsActiveParameter = true,
                        HelpID=HelpID.HLPID_2168,
                        ShowInGrid = true,
                        UnitText="",
                        Value = false,
                        ParameterGroup = ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_Amplitude,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Amplitude",
                        ParameterID=ParameterID.PID_Amplitude,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        HelpID=HelpID.HLPID_2224,
                        UnitText="V",
                        NumberFormat="0.0##",
                        Prefix=Entities.Enums.ParamPrefix.Milli,
                        LowerBound=0.00005f,
                        UpperBound=2.001f,
                        Value=0.01f,
                        ParameterGroup=ParameterGroup.EISAndAC
                    }
                },
                {
                    ParameterID.PID_PotentialFrequency,
                    new NewInstructions.Parameters.DynamicParameters.GarteniaDynamicParameter(GetDynamicList(DynamicListTypes.DLT_FreqE).Values.ToList ())
                    {
                        Name="Frequencies",
                        ParameterID=ParameterID.PID_PotentialFrequency,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        HelpID=HelpID.HLPID_2230,
                        UnitText = "",
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        Value=5,
                        LowerBound=0,
                        UpperBound=255,
                        CommArrayPriority=Enums.CommArrayPriority.Third,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_CurrentFrequency,
                    new NewInstructions.Parameters.DynamicParameters.GarteniaDynamicParameter(GetDynamicList(DynamicListTypes.DLT_FreqI).Values.ToList ())
                    {
                        Name="I_Frequencies",
                        DisplayName = "Frequencies",
                        ParameterID=ParameterID.PID_CurrentFrequency,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        HelpID=HelpID.HLPID_2230,
                        UnitText = "",
                        Value=5,
                        LowerBound=0,
                        UpperBound=255,
                        CommArrayPriority=Enums.CommArrayPriority.Third,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_Frequency,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Frequency",
                        ParameterID=ParameterID.PID_Frequency,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        HelpID=HelpID.HLPID_2223,
                        UnitText="Hz",
                        NumberFormat="0.##",
                        LowerBound=0.01f,
                        UpperBound=2000000f,
                        Value=1000,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_DefineCurrentAc,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_defineIAC).Values.ToList ())
                    {
                        Name="Define Iac",
                        ParameterID=ParameterID.PID_DefineCurrentAc,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        HelpID=HelpID.HLPID_2222,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup=ParameterGroup.EISAndAC
                    }
                },
                {
                    ParameterID.PID_DefinePotentialAc,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_defineEAC).Values.ToList ())
                    {
                        Name="Define Eac",
                        ParameterID=ParameterID.PID_DefinePotentialAc,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText = "",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup=ParameterGroup.EISAndAC
                    }
                },
                {
                    ParameterID.PID_ContinuousAC,
                    new NewInstructions.Parameters.BoolParameters.Method.ContinuousACParameter()
                },
                {
                    ParameterID.PID_AcMeanCurrent,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="AC mean Current",
                        ParameterID=ParameterID.PID_AcMeanCurrent,
                        HelpID=HelpID.HLPID_2228,
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value = false,
                        ParameterGroup=ParameterGroup.EISAndAC
                    }
                },
                {
                    ParameterID.PID_ThresholdHoldDelay,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="ThresholdHoldoff",
                        DisplayName="Threshold delay",
                        ParameterID=ParameterID.PID_ThresholdHoldDelay,
                        HelpID=HelpID.HLPID_2229,
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        NumberFormat="0.##",
                        LowerBound = 0,
                        UpperBound=10000,
                        Value=0,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_PhaseSensitive,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_phaseselection).Values.ToList ())
                    {
                        Name="Phase sensitive",
                        ParameterID=ParameterID.PID_PhaseSensitive,
                        HelpID=HelpID.HLPID_2162,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false,
                        ParameterGroup = ParameterGroup.EISAndAC
                    }
                },
                {
                    ParameterID.PID_2ndarmonic,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="2nd harmonic",
                        ParameterID=ParameterID.PID_2ndarmonic,
                        HelpID=HelpID.HLPID_2164,
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value=false,
                        ParameterGroup=ParameterGroup.EISAndAC
                    }
                },
                    {
                        ParameterID.PID_CurrentRange,
                        new NewInstructions.Parameters.OrdinalParameters.Method.CurrentRangeParameter
                    {
                        Name="Current Range",
                        DisplayName = "Current range",
                        ParameterID=ParameterID.PID_CurrentRange,
                        HelpID=HelpID.HLPID_2180,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",

                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        SelectedIndex=2,
                        CommArrayPriority=Enums.CommArrayPriority.Second,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_NoiseReduction,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_noisereduction).Values .ToList ())
                    {
                        Name="Noise Reduction",
                        DisplayName = "Noise reduction",
                        ParameterID=ParameterID.PID_NoiseReduction,
                        HelpID=HelpID.HLPID_2185,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.EISAndAC
                    }
                },
                {
                    ParameterID.PID_FixedGains,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_fixedgains).Values.ToList ())
                    {
                        Name="Fixedgains",
                        DisplayName = "Fixed gains",
                        ParameterID=ParameterID.PID_FixedGains,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        Value = false,
                        ParameterGroup = ParameterGroup.Service
                    }
                },
                {
                    ParameterID.PID_Xgain,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="X gain",

                        ParameterID=ParameterID.PID_Xgain,
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="2lgt/16",
                        LowerBound=0,
                        UpperBound=240,
                        Value=0,
                        ParameterGroup=ParameterGroup.Service
                    }
                },
                    {
                        ParameterID.PID_PotentialRange,
                        new NewInstructions.Parameters.OrdinalStringParameters.Method.PotentialRangeParameter()
                    },
                {
                    ParameterID.PID_RemoveDcInitial,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="Remove DC initial",
                        ParameterID=ParameterID.PID_RemoveDcInitial,
                        HelpID=HelpID.HLPID_2348,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value=false,
                        ParameterGroup = ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_SignalAveraging,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_digfilter).Values.ToList ())
                    {
                        Name="Signal averaging",

                        ParameterID=ParameterID.PID_SignalAveraging,
                        HelpID=HelpID.HLPID_2351,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false,
                        ParameterGroup = ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_CurrentFollowerFilter,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="CurrentFilter",
                        DisplayName = "Current filter",
                        ParameterID=ParameterID.PID_CurrentFollowerFilter,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        LowerBound=0,
                        UpperBound=4,
                        Value=0,
                        ParameterGroup=ParameterGroup.Service
                    }
                },
                {
                    ParameterID.PID_Coupling,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Coupling",

                        ParameterID=ParameterID.PID_Coupling,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        LowerBound=0,
                        UpperBound=12,
                        Value=0,
                        ParameterGroup=ParameterGroup.Service
                    }
                },
                    {
                        ParameterID.PID_ConnectTo,
                        new NewInstructions.Parameters.OrdinalParameters.Method.ConnectToParameter()
                    },
                {
                    ParameterID.PID_DummyCell,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="DummyCell",

                        ParameterID=ParameterID.PID_DummyCell,

                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        LowerBound=0,
                        UpperBound=255,
                        Value=0,
                        ParameterGroup=ParameterGroup.Service
                    }
                },
                {
                    ParameterID.PID_DetectorConfig,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Detector config",

                        ParameterID=ParameterID.PID_DetectorConfig,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        LowerBound=0,
                        UpperBound=24,
                        Value=0,
                        ParameterGroup=ParameterGroup.Service
                    }
                },
                {
                    ParameterID.PID_CalibrationMode,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Calibration mode",

                        ParameterID=ParameterID.PID_CalibrationMode,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        LowerBound=-Constants.MAX_VALUE_UINT16,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=0,
                        ParameterGroup=ParameterGroup.Service
                    }
                },
                {
                    ParameterID.PID_AnalogInputs,
                    new NewInstructions.Parameters.OrdinalParameters.Base.AnalogInputParameter
                    {
                        Name = "Analog inputs",
                        ParameterID=ParameterID.PID_AnalogInputs,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        SelectedIndex=0,
                        HelpID=HelpID.HLPID_2310,
                        ParameterGroup=ParameterGroup.OptionsAndModulesPeripheral
                    }
                },
                {
                    ParameterID.PID_AutoCurrentRange,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_cr).Values.ToList ())
                    {
                        Name="AutoCR",
                        DisplayName = "Automatic current range",
                        ParameterID=ParameterID.PID_AutoCurrentRange,
                        IsActiveParameter = true,
                        HelpID=HelpID.HLPID_2190,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        Value = false,
                        CommArrayPriority=Enums.CommArrayPriority.Second,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_DualCurrentRange,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_dualcr).Values.ToList ())
                    {
                        Name="DualCR",
                        DisplayName = "Dual current range",
                        ParameterID=ParameterID.PID_DualCurrentRange,
                        IsActiveParameter = true,
                        HelpID=HelpID.HLPID_2215,
                        ShowInGrid = true,
                        UnitText="",
                        Value = false,
                        ParameterGroup = ParameterGroup.EISAndAC
                    }
                },
                {
                    ParameterID.PID_ApplywrtOcp,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_ocp).Values.ToList ())
                    {
                        Name="Apply wrt OCP",
                        DisplayName = "Apply vs open cell potential",
                        ParameterID=ParameterID.PID_ApplywrtOcp,
                        HelpID=HelpID.HLPID_2320,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_IrFeedback,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_feedback).Values.ToList ())
                    {
                        Name="IR feedback",
                        ParameterID=ParameterID.PID_IrFeedback,
                        HelpID=HelpID.HLPID_2355,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_BiPotentioStat,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_bipot).Values.ToList ())
                    {
                        Name="BiStat",
                        DisplayName = "Bipotentiostat",
                        ParameterID=ParameterID.PID_BiPotentioStat,
                        HelpID=HelpID.HLPID_2370,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.OptionsAndModuleBipotentiostat
                    }
                },
                {
                    ParameterID.PID_PotentialAtWe2,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="E at WE2",

                        ParameterID=ParameterID.PID_PotentialAtWe2,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value=false,
                        ParameterGroup=ParameterGroup.OptionsAndModulesPeripheral
                    }
                },
                {
                    ParameterID.PID_AccumulateCharge,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="AccumulateCharge",
                        DisplayName="Accumulate charge",
                        ParameterID=ParameterID.PID_AccumulateCharge,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        HelpID=HelpID.HLPID_2312,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value=false,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_PotentialAfterMeasement,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_standby).Values.ToList ())
                    {
                        Name="Cell after meas",
                        DisplayName = "Apply E after measurement",
                        ParameterID=ParameterID.PID_PotentialAfterMeasement,
                        HelpID=HelpID.HLPID_2420,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.PreAndPostMeasurement
                    }
                },
                {
                    ParameterID.PID_CurrentAfterMeasement,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_standbyI).Values.ToList ())
                    {
                        Name="Curr after meas",
                        DisplayName = "Apply I after measurement",
                        ParameterID=ParameterID.PID_CurrentAfterMeasement,
                        HelpID=HelpID.HLPID_2420,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.PreAndPostMeasurement
                    }
                },
                {
                    ParameterID.PID_PreTreatmentPotential,
                    new NewInstructions.Parameters.DynamicParameters.Method.PreTreatmentPotentialParameter()

                },
                {
                    ParameterID.PID_PreTreatmentCurrent,
                    new NewInstructions.Parameters.DynamicParameters.Method.PreTreatmentCurrentParameter()
                },
                {
                    ParameterID.PID_PretreatmentEachFrequency,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="Pretreat each freq",
                        DisplayName = "Pretreat each frequency",
                        ParameterID=ParameterID.PID_PretreatmentEachFrequency,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        HelpID=HelpID.HLPID_2445,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value=false,
                        ParameterGroup=ParameterGroup.PreAndPostMeasurement
                    }
                },
                {
                    ParameterID.PID_DataReduction,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_datareduction).Values.ToList ())
                    {
                        Name="Data reduction",

                        ParameterID=ParameterID.PID_DataReduction,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        HelpID=HelpID.HLPID_2453,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false,
                        ParameterGroup = ParameterGroup.DataHandling
                    }
                },
                {
                    ParameterID.PID_AnalogOut2,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_anout2).Values.ToList ())
                    {
                        Name="Anout2",
                        DisplayName = "Analog output 2",
                        ParameterID=ParameterID.PID_AnalogOut2,
                        IsActiveParameter = true,
                        HelpID=HelpID.HLPID_2315,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.OptionsAndModulesPeripheral
                    }
                },
                {
                    ParameterID.PID_ITest,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_itest).Values.ToList ())
                    {
                        Name="ITEST",
                        ParameterID=ParameterID.PID_ITest,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        Value = false,
                        ParameterGroup = ParameterGroup.Service
                    }
                },
                {
                    ParameterID.PID_RecordBoth,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="RecordBoth",
                        DisplayName="Record both",
                        ParameterID=ParameterID.PID_RecordBoth,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        Value=false,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_PdacFilter,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="pdacfilter",
                        DisplayName="PDAC filter",
                        ParameterID=ParameterID.PID_PdacFilter,

                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.SERVICE,
                        LowerBound=0,
                        UpperBound=10,
                        Value=0,
                        ParameterGroup=ParameterGroup.Service
                    }
                },
                {
                    ParameterID.PID_Modules,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_moduleconfig).Values.ToList ())
                    {
                        Name="Modules",

                        ParameterID=ParameterID.PID_Modules,
                        HelpID=HelpID.HLPID_2540,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.OptionsAndModulesGeneral
                    }
                },
                {
                    ParameterID.PID_MeasConfig,
                    new NewInstructions.Parameters.OrdinalParameters.MethodMeasConfigParameter
                    {
                        Name="MeasConfig",
                        ParameterID=ParameterID.PID_MeasConfig,
                        HelpID=HelpID.HLPID_2565,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        SelectedIndex=0,
                        ParameterGroup=ParameterGroup.EISAndAC
                    }
                },
                    {
                        ParameterID.PID_WE04,
                        new NewInstructions.Parameters.BoolParameters.Method.WE04EnabledParameter()
                    },
                {
                    ParameterID.PID_We32AllChannels,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_channelvalue).Values .ToList ())
                    {
                        Name="WE32 allchannels",
                        DisplayName = "WE32 all channels",
                        ParameterID=ParameterID.PID_We32AllChannels,
                        HelpID=HelpID.HLPID_2571,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.OptionsAndModulesMultiWE32
                    }
                },
                {
                    ParameterID.PID_We32Offsets,
                    new NewInstructions.Parameters.DynamicParameters.GarteniaDynamicParameter(GetDynamicList(DynamicListTypes.DLT_EList).Values.ToList ())
                    {
                        Name="WE32 offsets",
                        ParameterID=ParameterID.PID_We32Offsets,
                        HelpID=HelpID.HLPID_2570,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="values",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value=0,
                        LowerBound=0,
                        UpperBound=32,
                        ParameterGroup=ParameterGroup.OptionsAndModulesMultiWE32
                    }
                },
                {
                    ParameterID.PID_MeasureAllWe,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="Measure all WE",
                        ParameterID=ParameterID.PID_MeasureAllWe,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value=false,
                        ParameterGroup=ParameterGroup.OptionsAndModulesMultiWE32
                    }
                },
                {
                    ParameterID.PID_CIAtLevel2,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="CI at Level[2]",
                        DisplayName="Current interrupt level 2",
                        ParameterID=ParameterID.PID_CIAtLevel2,
                        HelpID=HelpID.HLPID_2560,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value=false,
                        ParameterGroup=ParameterGroup.ApplyAndMeasure
                    }
                },
                {
                    ParameterID.PID_AcOutAtLevel1,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter (GetSubList(SubListType.SLT_acpulse).Values .ToList ())
                    {
                        Name="ACout at Level[1]",
                        ParameterID=ParameterID.PID_AcOutAtLevel1,
                        HelpID=HelpID.HLPID_2562,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false,
                        ParameterGroup = ParameterGroup.OptionsAndModulesPeripheral
                    }
                },
                    {
                        ParameterID.PID_EisPeripheral,
                        new NewInstructions.Parameters.OrdinalParameters.MethodEisPeripheralParameter
                    {
                        Name="EISperipheral",
                        DisplayName = "EIS peripheral",
                        ParameterID=ParameterID.PID_EisPeripheral,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        SelectedIndex=0,
                        ParameterGroup=ParameterGroup.EISAndAC
                    }
                },
                {
                    ParameterID.PID_Mconfig,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Mconfig",
                        ParameterID=ParameterID.PID_Mconfig,
                        IsActiveParameter = true,
                        ShowInGrid = false,
                        AccessMode=Entities.Enums.AccessMode.PRIMARY,
                        UnitText="",
                        LowerBound=0,
                        UpperBound=8388607,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_StabilisationPeriodMinSeconds,//251
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Stabilisation Period Minimum Seconds",
                        ParameterID=ParameterID.PID_StabilisationPeriodMinSeconds,
                        IsActiveParameter = false,
                        ShowInGrid = true,
                        Value=0.5f,
                        LowerBound=0.01f,
                        UpperBound=2,
                        UnitText="sec",
                        NumberFormat="0.000#",
                        ParameterGroup=ParameterGroup.EISAndACMeasurement
                    }
                },
                {
                    ParameterID.PID_StabilisationPeriodMinCycles,//252
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Stabilisation Period Minimum Cycles",
                        ParameterID=ParameterID.PID_StabilisationPeriodMinCycles,
                        IsActiveParameter = false,
                        ShowInGrid = true,
                        Value=3,
                        LowerBound=0.01f,
                        UpperBound=10,
                        UnitText="cls",
                        NumberFormat="0.0#",
                        ParameterGroup=ParameterGroup.EISAndACMeasurement
                    }
                },
                {
                    ParameterID.PID_MaxGainChanges,//253
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Max Gain Changes",

                        ParameterID=ParameterID.PID_MaxGainChanges,

                        IsActiveParameter = false,
                        ShowInGrid = true,
                        Value=5,
                        LowerBound=0,
                        UpperBound=10,
                        UnitText="",
                        ParameterGroup=ParameterGroup.EISAndACMeasurement
                    }
                },
                {
                    ParameterID.PID_AcquisitionPeriodMinSeconds,//254
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Acquisition Period Minimum Seconds",

                        ParameterID=ParameterID.PID_AcquisitionPeriodMinSeconds,

                        IsActiveParameter = false,
                        ShowInGrid = true,
                        Value=0.5f,
                        LowerBound=0.01f,
                        UpperBound=10,
                        UnitText="sec",
                        NumberFormat="0.000#",
                        ParameterGroup=ParameterGroup.EISAndACMeasurement
                    }
                },
                {
                    ParameterID.PID_AcquisitionPeriodMinCycles,//255
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Acquisition Period Maximum Cycles",
                        ParameterID=ParameterID.PID_AcquisitionPeriodMinCycles,
                        IsActiveParameter = false,
                        ShowInGrid = true,
                        Value=3,
                        LowerBound=1,
                        UpperBound=10,
                        UnitText="cls",
                        NumberFormat="0.0#",
                        ParameterGroup=ParameterGroup.EISAndACMeasurement
                    }
                },

                /////////////////////////////////////////////////////////////////////////
                ////MultiMode
                /////////////////////////////////////////////////////////////////////////
                {
                    ParameterID.PID_MM_DefinePotentialAc,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_defineEAC).Values.ToList ())
                    {
                        Name="Define Eac",
                        ParameterID=ParameterID.PID_MM_DefinePotentialAc,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText = "",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false,
                        CommArrayPriority=Enums.CommArrayPriority.Second
                    }
                },
                {
                    ParameterID.PID_MM_DefineCurrentAc,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_defineIAC).Values.ToList ())
                    {
                        Name="Define Iac",

                        ParameterID=ParameterID.PID_MM_DefineCurrentAc,
                        HelpID=HelpID.HLPID_2222,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false,
                        CommArrayPriority=Enums.CommArrayPriority.Second
                    }
                },
                {
                    ParameterID.PID_MM_SequenceStart,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_sequencestart).Values.ToList ())
                    {
                        Name="SequenceStart",
                        ParameterID=ParameterID.PID_MM_SequenceStart,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_AppliedPotential,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="E applied",
                        ParameterID=ParameterID.PID_MM_AppliedPotential,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        NumberFormat="0.000#",
                        LowerBound=Constants.MIN_POTENTIAL,
                        UpperBound=Constants.MAX_POTENTIAL,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_MM_EvsEprev,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="E vs Eprev",
                        ParameterID=ParameterID.PID_MM_EvsEprev,
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value=false
                    }
                },
                {
                    ParameterID.PID_MM_AppliedCurrent,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="I applied",
                        ParameterID=ParameterID.PID_MM_AppliedCurrent,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        NumberFormat="0.000#",
                        LowerBound=-5,
                        UpperBound=5,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_MM_IvsIprev,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="I vs Iprev",
                        ParameterID=ParameterID.PID_MM_IvsIprev,
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value=false
                    }
                },
                {
                    ParameterID.PID_MM_Pmaximum,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="P maximum",

                        ParameterID=ParameterID.PID_MM_Pmaximum,
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value=false
                    }
                },
                {
                    ParameterID.PID_MM_Papplied,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="P applied",
                        ParameterID=ParameterID.PID_MM_Papplied,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="W",
                        NumberFormat="0.000#",
                        LowerBound=-65,
                        UpperBound=60,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_MM_Zapplied,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Z applied",

                        ParameterID=ParameterID.PID_MM_Zapplied,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="Ohm",
                        NumberFormat="0.###",
                        LowerBound=-2,
                        UpperBound=2,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_MM_EISscanE,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_EISscanE).Values.ToList ())
                    {
                        Name="EISscanE",
                        ParameterID=ParameterID.PID_MM_EISscanE,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_EISscanI,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_EISscanI).Values.ToList ())
                    {
                        Name="EISscanI",
                        ParameterID=ParameterID.PID_MM_EISscanI,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_SweepPotential,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_sweepE).Values.ToList ())
                    {
                        Name="SweepE",

                        ParameterID=ParameterID.PID_MM_SweepPotential,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_SweepCurrent,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_sweepI).Values.ToList ())
                    {
                        Name="SweepI",

                        ParameterID=ParameterID.PID_MM_SweepCurrent,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_SweepZ,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_sweepZ).Values.ToList ())
                    {
                        Name="SweepZ",

                        ParameterID=ParameterID.PID_MM_SweepZ,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_RecordAc,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="Record ac",
                        ParameterID=ParameterID.PID_MM_RecordAc,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value=false
                    }
                },
                {
                    ParameterID.PID_MM_UntilZ,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_minvalueZ).Values.ToList ())
                    {
                        Name="Until Z",
                        ParameterID=ParameterID.PID_MM_UntilZ,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UntilPotentialSmaller,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueE).Values.ToList ())
                    {
                        Name="Until E",
                        ParameterID=ParameterID.PID_MM_UntilPotentialSmaller,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UntilCurrentSmaller,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueI).Values.ToList ())
                    {
                        Name="Until I",

                        ParameterID=ParameterID.PID_MM_UntilCurrentSmaller,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UntilDEdtBigger,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedEdt).Values.ToList ())
                    {
                        Name="Until dE/dt>",
                        ParameterID=ParameterID.PID_MM_UntilDEdtBigger,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UntilDEdtSmaller,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedEdt).Values.ToList ())
                    {
                        Name="Until dE/dt<",

                        ParameterID=ParameterID.PID_MM_UntilDEdtSmaller,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UNTDIDTB,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedIdt).Values.ToList ())
                    {
                        Name="Until dI/dt>",
                        ParameterID=ParameterID.PID_MM_UNTDIDTB,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UNTDIDTS,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedIdt).Values.ToList ())
                    {
                        Name="Until dI/dt<",

                        ParameterID=ParameterID.PID_MM_UNTDIDTS,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UNTAN1S,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueE).Values.ToList ())
                    {
                        Name="Until An1",

                        ParameterID=ParameterID.PID_MM_UNTAN1S,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UDAN1DTS,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvaluedEdt).Values.ToList ())
                    {
                        Name="Until dAn1/dt",
                        ParameterID=ParameterID.PID_MM_UDAN1DTS,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UntilCurrentFractionSmaller,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_percent).Values.ToList ())
                    {
                        Name="Until Ifraction",
                        ParameterID=ParameterID.PID_MM_UntilCurrentFractionSmaller,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_UntilChargeBigger,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_maxvalueQ).Values.ToList ())
                    {
                        Name="Until |Q|>",
                        ParameterID=ParameterID.PID_MM_UntilChargeBigger,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_ExitScanOnThres,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="ExitScanOnThres",

                        ParameterID=ParameterID.PID_MM_ExitScanOnThres,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_DigitalOutputs,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_digouts).Values.ToList ())
                    {
                        Name="Digouts",
                        ParameterID=ParameterID.PID_MM_DigitalOutputs,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_MM_SequenceEnd,
                    new NewInstructions.Parameters.SubListParameters.GarteniaSubListParameter(GetSubList(SubListType.SLT_sequenceend).Values.ToList ())
                    {
                        Name="SequenceEnd",

                        ParameterID=ParameterID.PID_MM_SequenceEnd,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        AccessMode=Entities.Enums.AccessMode.ADVANCED,
                        Value = false
                    }
                },
                {
                    ParameterID.PID_BM_AddLoopIndex,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="AddLoopIndex",

                        ParameterID=ParameterID.PID_BM_AddLoopIndex,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        Value=true
                    }
                },
                {
                    ParameterID.PID_BM_UseStoredOCP,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="Use stored OCP",

                        ParameterID=ParameterID.PID_BM_UseStoredOCP,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        Value=false
                    }
                },
                {
                    ParameterID.PID_CS_CycliScan,
                    new NewInstructions.Parameters.DialogParameters.GarteniaDialogParameter(GetSubList(SubListType.SLT_cycliscan).Values.ToList ())
                    {
                        Name="BCcontrol",

                        ParameterID=ParameterID.PID_CS_CycliScan,
                        AccessMode=Entities.Enums.AccessMode.BASIC,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                    }
                },
                {
                    ParameterID.PID_CS_Duration,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Duration",
                        ParameterID=ParameterID.PID_CS_Duration,
                        HelpID=HelpID.HLPID_4085,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        NumberFormat="0.##",
                        UnitText="#",
                        LowerBound=0.01f,
                        UpperBound=9936000,
                        Value=10
                    }
                },
                {
                    ParameterID.PID_CS_Eend,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="E end",

                        ParameterID=ParameterID.PID_CS_Eend,
                        HelpID=HelpID.HLPID_4026,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        NumberFormat="0.000#",
                        UnitText="#",
                        Prefix = Entities.Enums.ParamPrefix.Milli,
                        LowerBound=-10.92267f,
                        UpperBound=10.92267f,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_CurrentEnd,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="I end",
                        ParameterID=ParameterID.PID_CS_CurrentEnd,
                        HelpID=HelpID.HLPID_4070,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000#",
                        Prefix=Entities.Enums.ParamPrefix.Milli,
                        LowerBound=-10.92267f,
                        UpperBound=10.92267f,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_Cycle,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Cycles",
                        ParameterID=ParameterID.PID_CS_Cycle,
                        HelpID=HelpID.HLPID_4016,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="X",
                        LowerBound=0,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=3
                    }
                },
                {
                    ParameterID.PID_CS_CurrentScanRate,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Iscanrate",
                        ParameterID=ParameterID.PID_CS_CurrentScanRate,
                        HelpID=HelpID.HLPID_4071,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000#",

                        LowerBound=0.0001f,
                        UpperBound=1000,
                        Value=0.1f
                    }
                },
                {
                    ParameterID.PID_BC_ANOU1,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="AnOut1",
                        ParameterID=ParameterID.PID_BC_ANOU1,
                        HelpID=HelpID.HLPID_4160,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        NumberFormat="0.####",

                        LowerBound=-1000f,
                        UpperBound=1000f,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_Mode,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanModeParameter
                    {
                        Name="Mode",

                        ParameterID=ParameterID.PID_CS_Mode,
                        HelpID=HelpID.HLPID_4002,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Loop,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanLoopParameter
                    {
                        Name="Loop",

                        ParameterID=ParameterID.PID_CS_Loop,
                        HelpID=HelpID.HLPID_4001,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Par1,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Par1",

                        ParameterID=ParameterID.PID_CS_Par1,
                        HelpID=HelpID.HLPID_4003,
                        IsActiveParameter = true,
                        ShowInGrid = false,
                        UnitText="",
                        LowerBound=0,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_CS_End1,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanThresholdsParameter
                    {
                        Name="End1",

                        ParameterID=ParameterID.PID_CS_End1,
                        HelpID=HelpID.HLPID_4004,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_End2,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanThresholdsParameter
                    {
                        Name="End2",

                        ParameterID=ParameterID.PID_CS_End2,
                        HelpID=HelpID.HLPID_4004,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_End3,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanThresholdsParameter
                    {
                        Name="End3",

                        ParameterID=ParameterID.PID_CS_End3,
                        HelpID=HelpID.HLPID_4004,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_End4,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanThresholdsParameter
                    {
                        Name="End4",

                        ParameterID=ParameterID.PID_CS_End4,
                        HelpID=HelpID.HLPID_4004,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Opt1,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanOptionsParameter
                    {
                        Name="Option1",
                        ParameterID=ParameterID.PID_CS_Opt1,
                        HelpID=HelpID.HLPID_4011,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Opt2,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanOptionsParameter
                    {
                        Name="Option2",

                        ParameterID=ParameterID.PID_CS_Opt2,
                        HelpID=HelpID.HLPID_4011,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Opt3,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanOptionsParameter
                    {
                        Name="Option3",
                        ParameterID=ParameterID.PID_CS_Opt3,
                        HelpID=HelpID.HLPID_4011,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Opt4,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanOptionsParameter
                    {
                        Name="Option4",

                        ParameterID=ParameterID.PID_CS_Opt4,
                        HelpID=HelpID.HLPID_4011,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Tech,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanTechniquesParameter
                    {
                        Name="Tech",

                        ParameterID=ParameterID.PID_CS_Tech,
                        HelpID=HelpID.HLPID_4017,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Label,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanLabelsParameter
                    {
                        Name="Label",
                        ParameterID=ParameterID.PID_CS_Label,
                        HelpID=HelpID.HLPID_4019,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_E,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="E",

                        ParameterID=ParameterID.PID_CS_E,
                        HelpID=HelpID.HLPID_4018,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000#",

                        LowerBound=-200.92267f,
                        UpperBound=200.92267f,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_CS_I,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="I",
                        ParameterID=ParameterID.PID_CS_I,
                        HelpID=HelpID.HLPID_4020,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000#",
                        LowerBound=-1000000f,
                        UpperBound=1000000f,
                        Value=0.01f
                    }
                },
                {
                    ParameterID.PID_BC_TPULSE,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="t_pulse",
                        ParameterID=ParameterID.PID_BC_TPULSE,
                        HelpID=HelpID.HLPID_4040,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="ms",
                        NumberFormat="0.000",
                        LowerBound=0.1f,
                        UpperBound=65,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_Ebase,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="E_base",
                        ParameterID=ParameterID.PID_CS_Ebase,
                        HelpID=HelpID.HLPID_4041,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        NumberFormat="0.000#",

                        LowerBound=-100f,
                        UpperBound=100f,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_Ibase,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="I_base",
                        ParameterID=ParameterID.PID_CS_Ibase,
                        HelpID=HelpID.HLPID_4042,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000#",

                        LowerBound=-100f,
                        UpperBound=100f,
                        Value=0.01f
                    }
                },
                {
                    ParameterID.PID_CS_Tbase,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="t_base",
                        ParameterID=ParameterID.PID_CS_Tbase,
                        HelpID=HelpID.HLPID_4043,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="ms",
                        NumberFormat="0.000",
                        LowerBound=0.1f,
                        UpperBound=65,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_Zapply,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Zapplied",
                        ParameterID=ParameterID.PID_CS_Zapply,
                        HelpID=HelpID.HLPID_4026,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.0##",
                        LowerBound=0.001f,
                        UpperBound=1000000f,
                        Value=10
                    }
                },
                {
                    ParameterID.PID_CS_Papply,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Papplied",
                        ParameterID=ParameterID.PID_CS_Papply,
                        HelpID=HelpID.HLPID_4028,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.0##",
                        LowerBound=-5f,
                        UpperBound=5f,
                        Value=0.1f
                    }
                },
                {
                    ParameterID.PID_CS_GotoLine,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="GotoLine",

                        ParameterID=ParameterID.PID_CS_GotoLine,
                        HelpID=HelpID.HLPID_4027,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="task",
                        LowerBound=1,
                        UpperBound=255,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_GotoLabel,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanGotoParameter
                    {
                        Name="GotoLabel",

                        ParameterID=ParameterID.PID_CS_GotoLabel,
                        HelpID=HelpID.HLPID_4029,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Counter,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanCounterParameter
                    {
                        Name="Counter",
                        ParameterID=ParameterID.PID_CS_Counter,
                        HelpID=HelpID.HLPID_4030,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_OnThreshold,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanOnThresholdParameter
                    {
                        Name="OnThres",

                        ParameterID=ParameterID.PID_CS_OnThreshold,
                        HelpID=HelpID.HLPID_4031,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Transform,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanTransformParameter
                    {
                        Name="Transform",

                        ParameterID=ParameterID.PID_CS_Transform,
                        HelpID=HelpID.HLPID_4032,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_SelectLevel,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanSelectLevelsParameter
                    {
                        Name="SelectLevel",
                        ParameterID=ParameterID.PID_CS_SelectLevel,
                        HelpID=HelpID.HLPID_4033,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_EScanRate,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Escanrate",
                        ParameterID=ParameterID.PID_CS_EScanRate,
                        HelpID=HelpID.HLPID_4066,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V/s",
                        NumberFormat="0.000#",

                        LowerBound=0.000001f,
                        UpperBound=10000,
                        Value=0.1f
                    }
                },
                {
                    ParameterID.PID_CS_FrequencyStart,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="FreqStart",

                        ParameterID=ParameterID.PID_CS_FrequencyStart,
                        HelpID=HelpID.HLPID_4080,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.###",
                        LowerBound=0.01f,
                        UpperBound=8000000,
                        Value=10000
                    }
                },
                {
                    ParameterID.PID_CS_FrequencyEnd,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="FreqEnd",

                        ParameterID=ParameterID.PID_CS_FrequencyEnd,
                        HelpID=HelpID.HLPID_4081,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.###",
                        LowerBound=0.01f,
                        UpperBound=8000000,
                        Value=10
                    }
                },
                {
                    ParameterID.PID_CS_PotentialAmplitude,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="AmpE",

                        ParameterID=ParameterID.PID_CS_PotentialAmplitude,
                        HelpID=HelpID.HLPID_4082,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        NumberFormat="0.##",
                        Prefix = Entities.Enums.ParamPrefix.Micro,
                        LowerBound=0.000015f,
                        UpperBound=2.001f,
                        Value=0.01f
                    }
                },
                {
                    ParameterID.PID_CS_CurrentAmplitude,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="AmpI",

                        ParameterID=ParameterID.PID_CS_CurrentAmplitude,
                        HelpID=HelpID.HLPID_4083,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.##",
                        LowerBound=0.000001f,
                        UpperBound=10000,
                        Value=0.01f
                    }
                },
                {
                    ParameterID.PID_CS_FrequencyCount,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="Nfreq",
                        ParameterID=ParameterID.PID_CS_FrequencyCount,
                        HelpID=HelpID.HLPID_4084,
                        IsActiveParameter = true,
                        ShowInGrid = false,
                        UnitText="",
                        LowerBound=2,
                        UpperBound=255,
                        Value=5
                    }
                },
                {
                    ParameterID.PID_CS_OptionActive,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="OptionActive",

                        ParameterID=ParameterID.PID_CS_OptionActive,
                        HelpID=HelpID.HLPID_4126,
                        IsActiveParameter = true,
                        ShowInGrid = false,
                        UnitText="",
                        LowerBound=0,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_CS_TRESHA,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="ThresActive",

                        ParameterID=ParameterID.PID_CS_TRESHA,
                        HelpID=HelpID.HLPID_4127,

                        IsActiveParameter = true,
                        ShowInGrid = false,
                        UnitText="",
                        LowerBound=0,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_CS_TIMB,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Timer",

                        ParameterID=ParameterID.PID_CS_TIMB,
                        HelpID=HelpID.HLPID_4128,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.##",
                        LowerBound=0.01f,
                        UpperBound=9936000,
                        Value=10
                    }
                },
                {
                    ParameterID.PID_CS_IS,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="I",

                        ParameterID=ParameterID.PID_CS_IS,
                        HelpID=HelpID.HLPID_4130,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000",
                        LowerBound=-100.01f,
                        UpperBound=100.01f,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_CS_ES,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="E",

                        ParameterID=ParameterID.PID_CS_ES,
                        HelpID=HelpID.HLPID_4132,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.####",

                        LowerBound=-1000f,
                        UpperBound=1000f,
                        Value=1
                    }
                },

                {
                    ParameterID.PID_CS_ZABSS,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Zabs",

                        ParameterID=ParameterID.PID_CS_ZABSS,
                        HelpID=HelpID.HLPID_4133,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.####",
                        LowerBound=0.0001f,
                        UpperBound=1000000000,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_AN1S,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="An1",

                        ParameterID=ParameterID.PID_CS_AN1S,
                        HelpID=HelpID.HLPID_4135,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        NumberFormat="0.####",

                        LowerBound=-1000f,
                        UpperBound=1000f,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_DEDTB,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="|dE/dt|>",

                        ParameterID=ParameterID.PID_CS_DEDTB,
                        HelpID=HelpID.HLPID_4136,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000",
                        LowerBound=-1f,
                        UpperBound=1f,
                        Value=0.1f
                    }
                },
                {
                    ParameterID.PID_CS_DEDTS,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="|dE/dt|<",

                        ParameterID=ParameterID.PID_CS_DEDTS,
                        HelpID=HelpID.HLPID_4137,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000",
                        LowerBound=-1f,
                        UpperBound=1f,
                        Value=0.1f
                    }
                },
                {
                    ParameterID.PID_CS_DIDTB,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="|dI/dt|>",

                        ParameterID=ParameterID.PID_CS_DIDTB,
                        HelpID=HelpID.HLPID_4138,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000",
                        LowerBound=-1f,
                        UpperBound=1f,
                        Value=0.1f
                    }
                },
                {
                    ParameterID.PID_CS_DIDTS,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="|dI/dt|<",

                        ParameterID=ParameterID.PID_CS_DIDTS,
                        HelpID=HelpID.HLPID_4139,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000",
                        LowerBound=-1f,
                        UpperBound=1f,
                        Value=0.1f
                    }
                },
                {
                    ParameterID.PID_CS_AN2S,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="An2",

                        ParameterID=ParameterID.PID_CS_AN2S,

                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        NumberFormat="0.####",

                        LowerBound=-1000f,
                        UpperBound=1000f,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_TEMPB,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Temp",

                        ParameterID=ParameterID.PID_CS_TEMPB,

                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="Cel",
                        NumberFormat="0.#",
                        LowerBound=-50f,
                        UpperBound=1200f,
                        Value=70
                    }
                },
                {
                    ParameterID.PID_CS_QS,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Q",

                        ParameterID=ParameterID.PID_CS_QS,
                        HelpID=HelpID.HLPID_4144,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="#",
                        NumberFormat="0.000",
                        LowerBound=-1000000f,
                        UpperBound=1000000f,
                        Value=1
                    }
                },
                {
                    ParameterID.PID_CS_DIGOU,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="DigOuts",

                        ParameterID=ParameterID.PID_CS_DIGOU,
                        HelpID=HelpID.HLPID_4161,
                        IsActiveParameter = true,
                        ShowInGrid = false,
                        UnitText="",
                        LowerBound=0,
                        UpperBound=7,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_CS_SMUX,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanExitSetMuxParameter
                    {
                        Name="SetMux",
                        ParameterID=ParameterID.PID_CS_SMUX,
                        HelpID=HelpID.HLPID_4162,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_EXITT,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanExitOnThresholdParameter
                    {
                        Name="ExitonThres",
                        ParameterID=ParameterID.PID_CS_EXITT,
                        HelpID=HelpID.HLPID_4165,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_SETTI,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanClockParameter
                    {
                        Name="SetTimer",

                        ParameterID=ParameterID.PID_CS_SETTI,
                        HelpID=HelpID.HLPID_4166,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_SPIOU,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="spi out",

                        ParameterID=ParameterID.PID_CS_SPIOU,
                        HelpID=HelpID.HLPID_4168,

                        IsActiveParameter = true,
                        ShowInGrid = false,
                        UnitText="",
                        LowerBound=0,
                        UpperBound=Constants.MAX_VALUE_UINT16,
                        Value=0
                    }
                },
                {
                    ParameterID.PID_CS_PCEXE,
                    new NewInstructions.Parameters.StringParameters.GarteniaStringParameter
                    {
                        Name="pc exec",

                        ParameterID=ParameterID.PID_CS_PCEXE,
                        HelpID=HelpID.HLPID_4169,

                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value="program.exe"
                    }
                },
                {
                    ParameterID.PID_CS_CHARGETOZERO,
                    new NewInstructions.Parameters.StringParameters.GarteniaStringParameter
                    {
                        Name="pc exec",

                        ParameterID=ParameterID.PID_CS_CHARGETOZERO,
                        HelpID=HelpID.HLPID_4169,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value="program.exe"
                    }
                },
                {
                    ParameterID.PID_CS_CRATE,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="Crate",
                        ParameterID=ParameterID.PID_CS_CRATE,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        NumberFormat="0.####",

                        LowerBound=0.01f,
                        UpperBound=1000,
                        Value=0.9f
                    }
                },
                {
                    ParameterID.PID_CS_Eunit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanEunitParameter
                    {
                        Name="Eunit",

                        ParameterID=ParameterID.PID_CS_Eunit,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Iunit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanIunitParameter
                    {
                        Name="Iunit",

                        ParameterID=ParameterID.PID_CS_Iunit,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_dEdtunit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanScanRatePotParameter
                    {
                        Name="dEdtunit",

                        ParameterID=ParameterID.PID_CS_dEdtunit,

                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V/s",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_dIdtunit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanScanRateCurrParameter
                    {
                        Name="dIdtunit",

                        ParameterID=ParameterID.PID_CS_dIdtunit,

                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A/s",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Timeunit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanTimeUnitsParameter
                    {
                        Name="Timeunit",

                        ParameterID=ParameterID.PID_CS_Timeunit,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_FrequencyUnit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanFreqUnitsParameter
                    {
                        Name="Frequnit",

                        ParameterID=ParameterID.PID_CS_FrequencyUnit,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        SelectedIndex=2
                    }
                },
                {
                    ParameterID.PID_CS_OhmUnit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanOhmUnitsParameter
                    {
                        Name="Ohmunit",
                        ParameterID=ParameterID.PID_CS_OhmUnit,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        SelectedIndex=2
                    }
                },
                {
                    ParameterID.PID_CS_EunitPlus,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanPotVs1Parameter
                    {
                        Name="Eunitplus",

                        ParameterID=ParameterID.PID_CS_EunitPlus,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_EunitPlus2,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanPotVs2Parameter
                    {
                        Name="Eunitplus2",

                        ParameterID=ParameterID.PID_CS_EunitPlus2,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_QUnit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanAhUnitsParameter
                    {
                        Name="Qunit",

                        ParameterID=ParameterID.PID_CS_QUnit,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="C",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_QunitPlus,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanAhUnitsParameter
                    {
                        Name="QunitPlus",

                        ParameterID=ParameterID.PID_CS_QunitPlus,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="C",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_IunitPlus,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanCurrentUnitsParameter
                    {
                        Name="Iunitplus",

                        ParameterID=ParameterID.PID_CS_IunitPlus,
                        HelpID=HelpID.HLPID_2010,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_PapplyUnit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanPunitsParameter
                    {
                        Name="PapplyUnit",

                        ParameterID=ParameterID.PID_CS_PapplyUnit,
                        HelpID=HelpID.HLPID_2010,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="W",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_Duraunit,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanTimeUnitsParameter
                    {
                        Name="Duraunit",

                        ParameterID=ParameterID.PID_CS_Duraunit,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_FreqUnitE,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanFreqUnitsParameter
                    {
                        Name="FrequnitE",

                        ParameterID=ParameterID.PID_CS_FreqUnitE,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="s",
                        SelectedIndex=2
                    }
                },
                {
                    ParameterID.PID_CS_EunitS,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanEunitParameter
                    {
                        Name="EunitS",

                        ParameterID=ParameterID.PID_CS_EunitS,
                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_dEdtunitE,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanScanRatePotParameter
                    {
                        Name="dEdtunitE",

                        ParameterID=ParameterID.PID_CS_dEdtunitE,

                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="V/s",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_dIdtunitB,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanScanRateCurrParameter
                    {
                        Name="dIdtunitB",

                        ParameterID=ParameterID.PID_CS_dIdtunitB,

                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A/s",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_dIdtunitS,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanScanRateCurrParameter
                    {
                        Name="dIdtunitS",

                        ParameterID=ParameterID.PID_CS_dIdtunitS,

                        HelpID=HelpID.HLPID_4200,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A/s",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_IunitEnd,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanCurrentUnitsParameter
                    {
                        Name="IunitEnd",

                        ParameterID=ParameterID.PID_CS_IunitEnd,
                        HelpID=HelpID.HLPID_2010,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_IunitAmp,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanCurrentUnitsParameter
                    {
                        Name="IunitAmp",

                        ParameterID=ParameterID.PID_CS_IunitAmp,
                        HelpID=HelpID.HLPID_2010,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_IunitLimS,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanCurrentUnitsParameter
                    {
                        Name="IunitLimS",

                        ParameterID=ParameterID.PID_CS_IunitLimS,
                        HelpID=HelpID.HLPID_2010,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.PID_CS_IunitLimB,
                    new NewInstructions.Parameters.OrdinalParameters.CycliScan.CycliScanCurrentUnitsParameter
                    {
                        Name="IunitLimB",

                        ParameterID=ParameterID.PID_CS_IunitLimB,
                        HelpID=HelpID.HLPID_2010,
                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="A",
                        SelectedIndex=0
                    }
                },
                {
                    ParameterID.TEST_INT,
                    new NewInstructions.Parameters.IntParameters.GarteniaIntParameter
                    {
                        Name="TEST INT",

                        ParameterID=ParameterID.TEST_INT,

                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value=8,
                        LowerBound=0,
                        UpperBound=10
                    }
                },
                {
                    ParameterID.TEST_BOOL,
                    new NewInstructions.Parameters.BoolParameters.GarteniaBoolParameter
                    {
                        Name="TEST BOOL",

                        ParameterID=ParameterID.TEST_BOOL,

                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value=true
                    }
                },
                {
                    ParameterID.TEST_FLOAT,
                    new NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter
                    {
                        Name="TEST FLOAT",

                        ParameterID=ParameterID.TEST_FLOAT,

                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value=0.0123f,
                        LowerBound=0f,
                        UpperBound=0.5f
                    }
                },
                {
                    ParameterID.TEST_STRING,
                    new NewInstructions.Parameters.StringParameters.GarteniaStringParameter
                    {
                        Name="TEST STRING",

                        ParameterID=ParameterID.TEST_STRING,

                        IsActiveParameter = true,
                        ShowInGrid = true,
                        UnitText="",
                        Value="Test"
                    }
                }

            };





        // Turns the filled table into a read-only frozen dictionary that is tuned for fast lookups
        // by ParameterID. Freezing costs more up front but makes every later read cheaper. The
        // frozen copy has its own key-to-object pairs, so the local dictionary b can be dropped.
        // The parameter objects themselves are not copied, so a change to one of them through
        // _parameterDictionary changes that same object.
        _parameterDictionary = b.ToFrozenDictionary();
    }



}
