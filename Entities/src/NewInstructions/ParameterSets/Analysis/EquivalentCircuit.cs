/*
 * Holds the settings of an equivalent-circuit fit step: title, circuit choice, fitting plot, data
 * identifier, THD value and which cycles to show. Most getters find their parameter by ID and
 * return a fixed default when it is missing or of another type. The title and THD getters use
 * First instead, so they throw when no parameter has that ID. The chosen fitting plot option is
 * mapped to data types for the X, Y and Y2 axes. A show-every change refreshes activeness and
 * raises RedrawGrid, and DeepCopy rebuilds the set through its constructor before swapping in
 * copied parameters.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.FloatParameters.Analyse;
using Entities.NewInstructions.Parameters.IntParameters.Analysis;
using Entities.NewInstructions.Parameters.OrdinalParameters.Analysis;
using Entities.NewInstructions.Parameters.OrdinalStringParameters.Analysis;
using Entities.NewInstructions.Parameters.StringParameters.Analysis;
using Entities.NewInstructions.Parameters.StringParameters.Base;
using Entities.UtilityClasses;

namespace Entities.NewInstructions.ParameterSets.Analysis;

public class EquivalentCircuit : GarteniaParameterSet
{
    public event EventHandler<EventArgs>? RedrawGrid;

    /// <summary>
    /// Stays empty unless the constructor receives a non-null directory; GetConfigDatabaseDirectory
    /// treats empty as "use the working directory".
    /// </summary>
    private readonly string _configDatabasePath = string.Empty;

    public EquivalentCircuit(string? directory)
    {
        AccessMode = Enums.AccessMode.ADVANCED;
        Enabled = true;
        Name = "EquivalentCircuitSet";
        DisplayName = "Equivalent circuit";
        Parameters = new List<GarteniaParameter>
        {
            new TitleParameter(),
            new EquivalentCircuitOptionsParameter(),
            new AnalysisFittingPlotParameter(),
            new AnalysisIdentifierParameter(),
            new THDAnalysisParameter(),
            new AnalysisShowEveryParameter() { IsActiveParameter = true, ShowInGrid = true },
            new AnalysisCycleFilterParameter() { IsActiveParameter = true, ShowInGrid = true }
        };
        // Every instance gets a fresh Guid, and DeepCopy goes through this constructor, so a copy
        // never shares the original's Guid.
        Guid = Guid.NewGuid();
        // Handlers are attached by list position: index 0 is the TitleParameter and index 5 is the
        // AnalysisShowEveryParameter. Reordering the list above moves these subscriptions to other
        // parameters.
        Parameters[0].ValueChanged += OnDescriptionChanged;
        Parameters[5].ValueChanged += OnValueChanged;
        if (directory != null)
        {
            _configDatabasePath = directory;
        }
    }

    public override string Description => GetDescription();

    /// <summary>
    /// Level is shifted to start at 1. At Level 0 with title "Fit", this yields
    /// "1_EquivalentCircuit_Fit".
    /// </summary>
    public string FileName => (Level + 1) + "_EquivalentCircuit_" + Parameters[0].Value;

    private string GetDescription()
    {
        // With Level 0 and title "Fit", this reads "1 Equivalent circuit : Fit".
        return (Level + 1) + " " + DisplayName + " : " + GetTitle();
    }

    private void OnValueChanged(object? sender, ValueChangedEventArgs e)
    {
        // Refreshes activeness on the whole set, then asks listeners to redraw the grid so newly
        // shown or hidden rows appear.
        SetActivenessVisibility(this);
        RedrawGrid?.Invoke(this, new EventArgs());
    }

    public string ConfigDatabaseDirectory => GetConfigDatabaseDirectory();

    private string GetConfigDatabaseDirectory()
    {
        // The file name is joined with a literal backslash, so directory "dir" gives
        // "dir\config.sqlite". With no directory, the current working directory is used at the
        // moment of the call.
        if (_configDatabasePath == string.Empty || _configDatabasePath == null)
        {
            return Directory.GetCurrentDirectory() + "\\config.sqlite";
        }

        return _configDatabasePath + "\\config.sqlite";
    }

    public string GetTitle()
    {
        // First throws InvalidOperationException when no parameter has the title ID. When the
        // matching parameter is not a TitleParameter, the set's Name is returned instead.
        if (Parameters.First(x => x.ParameterID == ParameterID.PID_Title) is TitleParameter parameter)
            return parameter.Value;
        return Name;
    }

    public int GetIndexEquivalentCircuit(int? index = null)
    {
        // Returns -1 both when the options parameter is absent and when it returns no definition
        // for the index.
        return GetEquivalentCircuit(index)?.AnalysisFitId ?? -1;
    }

    public EquivalentCircuitDefinition? GetEquivalentCircuit(int? index = null)
    {
        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_EquivalentCircuit) is
            EquivalentCircuitOptionsParameter parameter)
        {
            // The optional index is passed through unchanged; the options parameter decides what a
            // null index selects.
            return parameter.GetEquivalentCircuitDefinition(index);
        }

        return null;
    }

    public void UpdateEquivalentCircuitParameter(List<EquivalentCircuitDefinition> newInput)
    {
        // Does nothing when the set has no EquivalentCircuitOptionsParameter.
        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_EquivalentCircuit) is
            EquivalentCircuitOptionsParameter parameter)
        {
            parameter.UpdateAvailableEquivalentCircuitOptions(newInput);
        }
    }

    public DataIdentifier GetIdentifier()
    {
        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_Identifier) is
            AnalysisIdentifierParameter identifierParameter)
        {
            // The parameter's value is cast straight to DataIdentifier, so it must hold a valid
            // member of that enum.
            return (DataIdentifier)identifierParameter.Value;
        }

        return DataIdentifier.ChannelID;
    }

    public int GetFilter()
    {
        // Defaults to 1 when the show-every parameter is absent; GetSelectedCycles treats 1 as
        // "defer to the cycle filter".
        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_ShowEveryFilter) is AnalysisShowEveryParameter parameter)
        {
            return parameter.Value;
        }

        return 1;
    }

    public HashSet<int> GetSelectedCycles(int nrOfCycles)
    {
        // A show-every value other than 1 takes precedence: with show-every 3, any cycle filter
        // text is ignored.
        if (GetFilter() != 1)
        {
            return Utility.CreateHashSet(nrOfCycles, GetFilter());
        }

        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_CycleFilter) is AnalysisCycleFilterParameter
            cycleFilterParameter)
        {
            // Null or empty filter text falls back to the same CreateHashSet call, with the filter
            // value being 1 at this point.
            if (cycleFilterParameter.Value == null || cycleFilterParameter.Value == string.Empty)
            {
                return Utility.CreateHashSet(nrOfCycles, GetFilter());
            }

            return cycleFilterParameter.GetSelectedValues(nrOfCycles);
        }

        // Reached only when no cycle filter parameter exists, and then no cycle is selected.
        return new HashSet<int>();
    }

    public Entities.Instructions.InstructionSets.Methods.MethodData.DataType GetFittingPlotDataTypeXAxis()
    {
        // X and Y form pairs: impedance and admittance plane plots use their real parts on X, and
        // the three frequency plots share log frequency on X. For example,
        // LogAbsZPhaseOverLogFrequency gives X FitLogFrequency, Y FitLogZAbsolute and Y2 FitPhase.
        FittingPlotOption option = GetSelectedFittingPlotOption();
        switch (option)
        {
            case FittingPlotOption.NegativeZDoublePrimeOverZPrime:
                return MethodData.DataType.FitZ1;
            case FittingPlotOption.YDoublePrimeOverYPrime:
                return MethodData.DataType.FitY1;
            case FittingPlotOption.ZPrimeNegativeZDoublePrimeOverLogFrequency:
            case FittingPlotOption.YPrimeYDoublePrimeOverLogFrequency:
            case FittingPlotOption.LogAbsZPhaseOverLogFrequency:
                return MethodData.DataType.FitLogFrequency;
            default:
                // Any option not listed here throws instead of returning a default axis.
                throw new NotImplementedException($"Could not cast X axis for {option}");
        }
    }

    public Entities.Instructions.InstructionSets.Methods.MethodData.DataType GetFittingPlotDataTypeYAxis()
    {
        FittingPlotOption option = GetSelectedFittingPlotOption();
        switch (option)
        {
            case FittingPlotOption.NegativeZDoublePrimeOverZPrime:
                return MethodData.DataType.FitNegativeZ2;
            case FittingPlotOption.YDoublePrimeOverYPrime:
                return MethodData.DataType.FitY2;
            case FittingPlotOption.ZPrimeNegativeZDoublePrimeOverLogFrequency:
                return MethodData.DataType.FitZ1;
            case FittingPlotOption.YPrimeYDoublePrimeOverLogFrequency:
                return MethodData.DataType.FitY1;
            case FittingPlotOption.LogAbsZPhaseOverLogFrequency:
                return MethodData.DataType.FitLogZAbsolute;
            default:
                throw new NotImplementedException($"Could not cast Y axis for {option}");
        }
    }

    public Entities.Instructions.InstructionSets.Methods.MethodData.DataType GetFittingPlotDataTypeY2Axis()
    {
        // The two plane plots have no second Y axis and fall to Undefined here rather than
        // throwing.
        FittingPlotOption option = GetSelectedFittingPlotOption();
        switch (option)
        {
            case FittingPlotOption.ZPrimeNegativeZDoublePrimeOverLogFrequency:
                return MethodData.DataType.FitNegativeZ2;
            case FittingPlotOption.YPrimeYDoublePrimeOverLogFrequency:
                return MethodData.DataType.FitY2;
            case FittingPlotOption.LogAbsZPhaseOverLogFrequency:
                return MethodData.DataType.FitPhase;
            default:
                return MethodData.DataType.Undefined;
        }
    }

    public float GetTHDValue()
    {
        // First throws when no THD parameter exists; 0 is returned only when the match is of
        // another type.
        if(Parameters.First(x => x.ParameterID == ParameterID.PID_A_THD) is THDAnalysisParameter parameter)
        {
            return parameter.Value;
        }

        return 0.0f;
    }

    private FittingPlotOption GetSelectedFittingPlotOption()
    {
        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_EquivalentCircuitFittingPlot) is
            AnalysisFittingPlotParameter parameter)
        {
            return parameter.Value;
        }

        // Without a fitting plot parameter, the axis getters behave as if the -Z″ over Z′ plot
        // were chosen.
        return FittingPlotOption.NegativeZDoublePrimeOverZPrime;
    }

    public override object DeepCopy()
    {
        // Passing the stored path keeps ConfigDatabaseDirectory the same in the copy. The
        // constructor's freshly built parameters are then cleared and replaced.
        EquivalentCircuit copy = new(_configDatabasePath);
        copy.Enabled = Enabled;
        copy.Level = Level;
        copy.Parameters.Clear();
        foreach (GarteniaParameter parameter in Parameters)
        {
            // Copies are appended in the original order, keeping the positions that FileName
            // relies on.
            if (parameter.DeepCopy() is GarteniaParameter copyParameter)
            {
                copy.Parameters.Add(copyParameter);
            }
        }

        copy.Parameters[0].ValueChanged += copy.OnDescriptionChanged;
        copy.Parameters[5].ValueChanged += copy.OnValueChanged;

        return copy;
    }
}
