/*
 * Batch channel setting from 0 to 96, default 1, with a caller-supplied ID and advanced access
 * mode.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class ChannelBatchParameter : GarteniaIntParameter
{
    public ChannelBatchParameter(ParameterID parameterID) {
        ParameterID = parameterID;
        Name = "channel";
        DisplayName = "Channel";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        // Value is set before the bounds; the default full range accepts 1, and 0..96 then keeps
        // it.
        Value = 1;
        LowerBound = 0; //from 0 to 96
        UpperBound = 96;
    }
}
