/*
 * Batch line that changes one parameter of the defined method before the next execution: the
 * parameter name, the value as text, whether the value is added each pass, and an optional loop
 * index added to the value. Its description reads like "Scanrate=0.100".
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.BoolParameters.Batch;
using Entities.NewInstructions.Parameters.StringParameters.Batch;
using Entities.NewInstructions.Parameters.SubListParameters.Batch;

namespace Entities.NewInstructions.ParameterSets.Batch;

public class EditMethod : BatchLine
{
    public EditMethod()
    {
        Name = "EditMethod";
        DisplayName = "Edit Method";
        Parameters = new List<GarteniaParameter>
        {
            new EditParameterBatchParameter(),
            new ValueTextBatchParameter(),
            new IncrementalBatchParameter(),
            new AddIndexToValueBatchParameter()
        };
    }

    public override string Description =>
        $"{Parameters.Find(x => x.ParameterID == ParameterID.PID_BM_EditParameter)?.Value}={Parameters.Find(x => x.ParameterID == ParameterID.PID_BM_ValueText)?.Value}";
}
