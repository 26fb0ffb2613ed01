/*
 * Batch line that runs the method of the last Define Method line before it, optionally clearing
 * the graph first.
 */
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.BoolParameters.Batch;

namespace Entities.NewInstructions.ParameterSets.Batch;

public class ExecuteMethod : BatchLine
{
    public ExecuteMethod()
    {
        Name = "ExecuteMethod";
        DisplayName = "Execute Method";
        Parameters = new List<GarteniaParameter> { new ClearGraphBatchParameter() };
    }
}
