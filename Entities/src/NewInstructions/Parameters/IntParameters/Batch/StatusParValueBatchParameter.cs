/*
 * Generic batch status value setting from 0 to 65535, default 0, with a caller-supplied ID and
 * empty unit text.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class StatusParValueBatchParameter : GarteniaIntParameter
{
    public StatusParValueBatchParameter(ParameterID parameterID) {
        ParameterID = parameterID;
        Name = "Value";
        // The display name copies the internal name, so both read Value.
        DisplayName = Name;
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = 0;
        UnitText = "";
        LowerBound = 0; //from 0 to 65535
        UpperBound = Constants.MAX_VALUE_UINT16;
    }
}
