/*
 * Holds the settings of a graph step: title, data identifier, X, Y and Y2 data, grouping, and
 * show-every, cycle and task filters. Axis getters return the selected data type, but turn Time
 * into RelativeTime unless data is grouped by segment. Cycle and task selection first honour a
 * show-every value other than 1, then the matching filter text. Changes to grouping or show-every
 * refresh activeness and raise RedrawGrid, and DeepCopy rebuilds the set with copied parameters.
 */
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.IntParameters.Analysis;
using Entities.NewInstructions.Parameters.OrdinalParameters.Analysis;
using Entities.NewInstructions.Parameters.StringParameters.Analysis;
using Entities.NewInstructions.Parameters.StringParameters.Base;
using Entities.UtilityClasses;
using AccessMode = Entities.Enums.AccessMode;
using DataType = Entities.Instructions.InstructionSets.Methods.MethodData.DataType;
using ParameterID = Entities.Instructions.Enums.ParameterID;

namespace Entities.NewInstructions.ParameterSets.Analysis;

public class Graph : GarteniaParameterSet
{
    public event EventHandler<EventArgs>? RedrawGrid;

    public Graph()
    {
        AccessMode = AccessMode.ADVANCED;
        Enabled = true;
        Name = "Graph";
        DisplayName = Name;
        Parameters = new List<GarteniaParameter>
        {
            new TitleParameter(),
            new AnalysisIdentifierParameter(),
            new AnalysisGraphDataParameter
            {
                Name = "X-axis",
                DisplayName = "X-axis",
                ParameterID = ParameterID.PID_A_GraphXAxis
            },
            new AnalysisGraphDataParameter
            {
                Name = "Y-axis",
                DisplayName = "Y-axis",
                ParameterID = ParameterID.PID_A_GraphYAxis
            },
            new AnalysisGraphDataParameter
            {
                Name = "Y2-axis",
                DisplayName = "Y2-axis",
                ParameterID = ParameterID.PID_A_GraphY2Axis
            },
            new AnalysisShowParameter(),
            new AnalysisShowEveryParameter(),
            new AnalysisCycleFilterParameter(),
            new AnalysisTaskFilterParameter()
        };
        // Each instance, including every DeepCopy result, gets its own new Guid.
        Guid = Guid.NewGuid();
        // Subscriptions are tied to list position: index 0 is the title, 5 is
        // AnalysisShowParameter and 6 is AnalysisShowEveryParameter. Reordering the list moves
        // them to other parameters.
        Parameters[0].ValueChanged += OnDescriptionChanged;
        Parameters[5].ValueChanged += OnValueChanged;
        Parameters[6].ValueChanged += OnValueChanged;
    }

    public override string Description => GetDescription();

    /// <summary>
    /// Uses Name, so at Level 0 with title "Run" this gives "1_Graph_Run".
    /// </summary>
    public string FileName => (Level + 1) + "_" + Name + "_" + Parameters[0].Value;

    private string GetDescription()
    {
        return (Level + 1) + " " + Name + " : " + GetTitle();
    }

    private void OnValueChanged(object? sender, ValueChangedEventArgs e)
    {
        SetActivenessVisibility(this);
        RedrawGrid?.Invoke(this, new EventArgs());
    }

    public string GetTitle()
    {
        // First throws InvalidOperationException when no title parameter exists; a
        // non-TitleParameter match falls back to Name.
        if (Parameters.First(x => x.ParameterID == ParameterID.PID_Title) is TitleParameter parameter)
            return parameter.Value;
        return Name;
    }

    public DataType GetDataTypeXAxis()
    {
        // First throws when no parameter has this axis ID. Undefined is returned only for a match
        // of another type, and the same holds for the Y and Y2 getters.
        if (Parameters.First(x => x.ParameterID == ParameterID.PID_A_GraphXAxis) is AnalysisGraphDataParameter
            parameter)
        {
            return CheckDataTypeTimeConversion(parameter.Value);
        }

        return DataType.Undefined;
    }

    public DataType GetDataTypeYAxis()
    {
        if (Parameters.First(x => x.ParameterID == ParameterID.PID_A_GraphYAxis) is AnalysisGraphDataParameter
            parameter)
        {
            return CheckDataTypeTimeConversion(parameter.Value);
        }

        return DataType.Undefined;
    }

    public DataType GetDataTypeY2Axis()
    {
        if (Parameters.First(x => x.ParameterID == ParameterID.PID_A_GraphY2Axis) is AnalysisGraphDataParameter
            parameter)
        {
            return CheckDataTypeTimeConversion(parameter.Value);
        }

        return DataType.Undefined;
    }

    public DataIdentifier GetIdentifier()
    {
        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_Identifier) is
            AnalysisIdentifierParameter identifierParameter)
        {
            // The value is cast directly to DataIdentifier, so it must be a valid member of that
            // enum.
            return (DataIdentifier)identifierParameter.Value;
        }

        return DataIdentifier.ChannelID;
    }

    public DataOrganization GetGrouping()
    {
        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_ShowFilter) is AnalysisShowParameter parameter)
        {
            return parameter.Value;
        }

        // Without a show parameter, grouping is Cycle, which also makes Time axes report
        // RelativeTime.
        return DataOrganization.Cycle;
    }

    public int GetFilter()
    {
        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_ShowEveryFilter) is AnalysisShowEveryParameter parameter)
        {
            return parameter.Value;
        }

        return 1;
    }

    public HashSet<int> GetSelectedCycles(int nrOfCycles)
    {
        int filter = GetFilter();
        // A show-every value other than 1 overrides the cycle filter text; with show-every 2, the
        // text is never read.
        if (filter != 1)
        {
            return Utility.CreateHashSet(nrOfCycles, filter);
        }

        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_CycleFilter) is AnalysisCycleFilterParameter
            cycleFilterParameter)
        {
            // Null or empty text falls back to CreateHashSet with filter 1.
            if(cycleFilterParameter.Value == null || cycleFilterParameter.Value == string.Empty)
            {
                return Utility.CreateHashSet(nrOfCycles, filter);
            }
            return cycleFilterParameter.GetSelectedValues(nrOfCycles);
        }

        // Reached only when no cycle filter parameter exists, and then no cycle is selected.
        return new HashSet<int>();
    }

    public HashSet<int> GetSelectedTasks(int nrOfTasks)
    {
        // The same show-every value drives task selection, so show-every 2 thins tasks and ignores
        // the task filter text.
        int filter = GetFilter();

        if(filter != 1)
        {
            return Utility.CreateHashSet(nrOfTasks, filter);
        }

        if (Parameters.Find(x => x.ParameterID == ParameterID.PID_A_TaskFilter) is AnalysisTaskFilterParameter taskFilterParameter)
        {
            if (taskFilterParameter.Value == null || taskFilterParameter.Value == string.Empty)
            {
                return Utility.CreateHashSet(nrOfTasks, filter);
            }
            return taskFilterParameter.GetSelectedValues(nrOfTasks);
        }

        // Without a task filter parameter, no task is selected.
        return new HashSet<int>();
    }

    private DataType CheckDataTypeTimeConversion(DataType dataType)
    {
        DataOrganization grouping = GetGrouping();
        // Time is kept as-is only under Segment grouping. Under Cycle or any other grouping, an
        // axis set to Time is reported as RelativeTime.
        if (dataType == DataType.Time && grouping != DataOrganization.Segment)
        { 
            return DataType.RelativeTime;
        }
        return dataType;
    }

    public override object DeepCopy()
    {
        // The constructor's parameters and Guid are replaced by copies appended in the original
        // order, keeping the positions used by FileName.
        Graph copyGraph = new Graph();
        copyGraph.Enabled = Enabled;
        copyGraph.Level = Level;
        copyGraph.Parameters.Clear();
        foreach (GarteniaParameter parameter in Parameters)
        {
            if (parameter.DeepCopy() is GarteniaParameter copyParameter)
            {
                copyGraph.Parameters.Add(copyParameter);
            }
        }
        copyGraph.Parameters[0].ValueChanged += copyGraph.OnDescriptionChanged;
        copyGraph.Parameters[5].ValueChanged += copyGraph.OnValueChanged;
        copyGraph.Parameters[6].ValueChanged += copyGraph.OnValueChanged;
        return copyGraph;
    }
}
