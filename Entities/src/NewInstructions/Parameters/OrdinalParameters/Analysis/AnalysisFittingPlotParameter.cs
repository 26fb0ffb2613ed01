/*
 * Offers the plot used to show an equivalent-circuit fitting as a single choice among five plot
 * layouts, starting on the first.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Analysis;

internal class AnalysisFittingPlotParameter : GarteniaOrdinalParameter
{
    private static readonly List<Enum> _allEnums =
    [
        FittingPlotOption.NegativeZDoublePrimeOverZPrime,
        FittingPlotOption.YDoublePrimeOverYPrime,
        FittingPlotOption.ZPrimeNegativeZDoublePrimeOverLogFrequency,
        FittingPlotOption.YPrimeYDoublePrimeOverLogFrequency,
        FittingPlotOption.LogAbsZPhaseOverLogFrequency
    ];

    public AnalysisFittingPlotParameter() : base(_allEnums)
    {
        Name = "Plot fitting";
        DisplayName = "Plot";
        ParameterID = ParameterID.PID_A_EquivalentCircuitFittingPlot;

        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        SelectedIndex = 0;
        EnumType = typeof(FittingPlotOption);
    }

    /// <summary>
    /// The selected choice as a FittingPlotOption.
    /// </summary>
    public new FittingPlotOption Value
    {
        get => (FittingPlotOption)base.Value;
        set => base.Value = value;
    }

    public override object DeepCopy()
    {
        // The copy is rebuilt by the parameterless constructor, so only the selected index carries
        // over and every other property takes its constructor value.
        return new AnalysisFittingPlotParameter { SelectedIndex = SelectedIndex };
    }
}
