/*
 * The multiplier applied to the batch index, which defaults to 1 and is allowed between -5e10 and
 * 5e10.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.FloatParameters.Batch;

internal class IndexMultiplierBatchParameter : GarteniaFloatParameter
{
    public IndexMultiplierBatchParameter()
    {
        ParameterID = ParameterID.PID_BM_AddIndexToValue_IndexMultiplier;
        Name = "IndexMultiplier";
        DisplayName = "Index Multiplier";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = 1;
        // These bounds are wider than the int-based defaults of about ±2.1e9; the lower one is set
        // first and passes against the default upper bound.
        LowerBound = -5e10f;
        UpperBound = 5e10f;
        NumberFormat = "0.0###";
    }
}
