/*
 * Offers a multi-select of the data types supported for analysis tables, choosing which columns a
 * table shows; nothing is selected at first.
 */
using Entities.Instructions.InstructionSets.Methods.MethodData;

namespace Entities.NewInstructions.Parameters.MultiOrdinalParameters.Analysis;

internal class AnalysisTableDataParameter : GarteniaMultiOrdinalParameter
{
    private static List<Enum> _allOptions = DataTypeExtensionMethod.GetAnalysisSupportedDataTypesTables();

    public AnalysisTableDataParameter() : base(_allOptions)
    {
        ParameterID = Entities.Instructions.Enums.ParameterID.PID_A_TableData;
        Name = "TableData";
        DisplayName = "Selected data";
        ShowInGrid = true;
        IsActiveParameter = true;
        EnumType = typeof(DataType);
    }

    public override object DeepCopy()
    {
        // The parameterless constructor restores the option list, ID and EnumType, so only the
        // selection needs copying.
        return new AnalysisTableDataParameter
        {
            SelectedIndices = SelectedIndices
        };
    }
}
