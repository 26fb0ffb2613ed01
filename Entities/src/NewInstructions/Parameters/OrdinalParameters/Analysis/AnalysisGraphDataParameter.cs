/*
 * Lets the user pick which data type is plotted on the x-axis of an analysis graph, choosing from
 * the data types supported for graphs and starting on the first of them.
 */
using Entities.Instructions.InstructionSets.Methods.MethodData;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Analysis;

internal class AnalysisGraphDataParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Computed once for the type, so every instance starts from the same option list.
    /// </summary>
    private static readonly List<Enum> _allEnums = DataTypeExtensionMethod.GetAnalysisSupportedDataTypesGraphs();

    public AnalysisGraphDataParameter() : base(_allEnums)
    {
        Name = "X-axis";
        DisplayName = Name;
        ParameterID = Entities.Instructions.Enums.ParameterID.PID_A_GraphXAxis;

        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        SelectedIndex = 0;
        EnumType = typeof(DataType);
    }

    /// <summary>
    /// The selected choice as a DataType.
    /// </summary>
    public new DataType Value
    {
        get => (DataType)base.Value;
        set => base.Value = value;
    }

    public override object DeepCopy()
    {
        return new AnalysisGraphDataParameter { SelectedIndex = SelectedIndex };
    }
}
