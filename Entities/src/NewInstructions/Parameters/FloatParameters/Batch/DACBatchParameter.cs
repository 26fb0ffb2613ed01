/*
 * A voltage output setting from -10 to 10 V whose ID and name come from the caller, so one class
 * serves several outputs.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
namespace Entities.NewInstructions.Parameters.FloatParameters.Batch;

internal class DACBatchParameter : GarteniaFloatParameter
{
    public DACBatchParameter(ParameterID parameterID, string name)
    {
        ParameterID = parameterID;
        Name = name;
        DisplayName = Name;
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        // Value 0 is set while the wide default bounds apply; it still lies inside -10..10, so
        // nothing needs re-clamping.
        Value = 0;
        LowerBound = -10;
        UpperBound = 10;
        UnitText = "V";
        NumberFormat = "0.000#";
    }
}
