/*
 * Holds the cycle selection text for analysis, where * picks every cycle. Graph and equivalent
 * circuit sets switch it on, and GetSelectedValues turns the text into cycle numbers.
 */
using System.Collections.Generic;
using System.Linq;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UtilityClasses;
using DataOrganization = Entities.Instructions.Enums.ParameterEnums.DataOrganization;

namespace Entities.NewInstructions.Parameters.StringParameters.Analysis;

internal class AnalysisCycleFilterParameter : GarteniaStringParameter
{
    public AnalysisCycleFilterParameter()
    {
        ParameterID = ParameterID.PID_A_CycleFilter;
        Name = "Select cycle";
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
            // For a graph it is shown only when GetFilter returns 1 and the data are grouped by
            // neither task nor cycle. ShowInGrid and IsActiveParameter are always set together.
            if (grahp.GetFilter() == 1 && grahp.GetGrouping() != DataOrganization.Task && grahp.GetGrouping() != DataOrganization.Cycle)
                ShowInGrid = IsActiveParameter = true;
            else
                ShowInGrid = IsActiveParameter = false;
        }
        else
        if (parameters is EquivalentCircuit ec)
        {
            // For an equivalent circuit only the filter value matters; any other set type leaves
            // the state unchanged.
            if (ec.GetFilter() == 1)
                ShowInGrid = IsActiveParameter = true;
            else
                ShowInGrid = IsActiveParameter = false;
        }
    }

    /// <summary>
    /// A * anywhere in the text selects all cycles. For example, maxCycles 3 gives {1, 2, 3} and
    /// maxCycles 0 gives an empty set. Any other text goes to Utility.ParseFilterString with the
    /// same limit.
    /// </summary>
    public HashSet<int> GetSelectedValues(int maxCycles)
    {
        // * means all
        if (Value.Trim().Contains("*"))
            return Enumerable.Range(1, maxCycles).ToHashSet();

        return Utility.ParseFilterString(Value, maxCycles);
    }

    public override object DeepCopy()
    {
        // The copy keeps the text and visibility, and takes the ID and names from the constructor.
        // Activeness is taken from ShowInGrid, since SetActivenessVisibility always sets the two
        // together.
        return new AnalysisCycleFilterParameter { Value = Value, ShowInGrid = ShowInGrid, IsActiveParameter = ShowInGrid };
    }
}
