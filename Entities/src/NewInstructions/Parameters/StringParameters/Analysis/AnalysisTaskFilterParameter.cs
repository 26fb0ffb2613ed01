/*
 * Holds the task selection text for analysis, defaulting to * for all tasks. A graph shows it only
 * when grouping by task, and GetSelectedValues turns the text into task numbers.
 */
using System.Collections.Generic;
using System.Linq;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UtilityClasses;
using DataOrganization = Entities.Instructions.Enums.ParameterEnums.DataOrganization;

namespace Entities.NewInstructions.Parameters.StringParameters.Analysis;

internal class AnalysisTaskFilterParameter : GarteniaStringParameter
{
    public AnalysisTaskFilterParameter()
    {
        ParameterID = ParameterID.PID_A_TaskFilter;
        Name = "Select task";
        DisplayName = Name;
        AccessMode = Enums.AccessMode.ADVANCED;
        ShowInGrid = false;
        IsActiveParameter = false;
        Value = "*";
    }

    public override void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        if (parameters is Graph grahp)
        {
            // Unlike the cycle filter, GetFilter is not consulted here, and non-graph sets leave
            // the state unchanged.
            if (grahp.GetGrouping() != DataOrganization.Task)
                ShowInGrid = IsActiveParameter = false;
            else
                ShowInGrid = IsActiveParameter = true;
        }
    }

    /// <summary>
    /// A * anywhere selects 1 to maxTasks, so 4 gives {1, 2, 3, 4}. Any other text is parsed with
    /// maxTasks as the limit.
    /// </summary>
    public HashSet<int> GetSelectedValues(int maxTasks)
    {
        // * means all
        if (Value.Trim().Contains("*")) return Enumerable.Range(1, maxTasks).ToHashSet();

        return Utility.ParseFilterString(Value, maxTasks);
    }

    public override object DeepCopy()
    {
        // Only the text and visibility carry over, with activeness taken from ShowInGrid.
        return new AnalysisTaskFilterParameter { Value = Value, ShowInGrid = ShowInGrid, IsActiveParameter = ShowInGrid };
    }
}
