/*
 * A display filter with a value from 1 to 65535 that is shown in the grid only where the analysis
 * settings can use it.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.ParameterSets.Analysis;
namespace Entities.NewInstructions.Parameters.IntParameters.Analysis;

internal class AnalysisShowEveryParameter : GarteniaIntParameter
{
    public AnalysisShowEveryParameter()
    {
        Name = "Show every";
        DisplayName = Name;
        ParameterID = ParameterID.PID_A_ShowEveryFilter;
        IsActiveParameter = false;
        ShowInGrid = false;
        UnitText = "nᵗʰ";
        LowerBound = 1;
        UpperBound = ushort.MaxValue;
        Value = 1;
    }

    public override void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        // Graph settings activate it only when a grouping filter is chosen, and equivalent-circuit
        // settings always activate it. Any other settings object leaves activeness and visibility
        // unchanged.
        if (parameters is Graph graph)
        {
            if (graph.GetGrouping() != Instructions.Enums.ParameterEnums.DataOrganization.None)
                ShowInGrid = IsActiveParameter = true;
            else
                ShowInGrid = IsActiveParameter = false;
        }
        else if (parameters is EquivalentCircuit)
            ShowInGrid = IsActiveParameter = true;
    }

    public override object DeepCopy()
    {
        // Only Value is carried over; every other setting comes from the constructor.
        return new AnalysisShowEveryParameter { Value = Value };
    }
}
