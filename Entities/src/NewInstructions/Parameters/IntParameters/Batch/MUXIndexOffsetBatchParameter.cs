/*
 * Batch MUX index offset from 0 to 65535, default 0, hidden at first. SetActivenessVisibility ties
 * both its grid visibility and its active flag to the method's SetMUXToIndex boolean setting.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.Parameters.BoolParameters.Batch;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class MUXIndexOffsetBatchParameter : GarteniaIntParameter
{
    public MUXIndexOffsetBatchParameter() {
        ParameterID = ParameterID.PID_BM_MUXIndexOffset;
        Name = "MuxIndexOffset";
        DisplayName = "MUX Index Offset";
        AccessMode = AccessMode.ADVANCED;
        ShowInGrid = false;
        IsActiveParameter = true;
        Value = 0;
        LowerBound = 0; //from 0 to 65535
        UpperBound = Constants.MAX_VALUE_UINT16;
    }

    public override void SetActivenessVisibility(IGarteniaGeneral parameters) {
        if (parameters is IGarteniaParameterSet method) {
            // Only a parameter set holding that setting changes anything. When the setting is
            // absent or the argument is another kind, both flags keep their previous values.
            var setMUX = method.Parameters.Find(x => x.ParameterID == ParameterID.PID_BM_SetMUXToIndex) as SetMUXToIndexBatchParameter;
            if (setMUX != null) {
                ShowInGrid = IsActiveParameter = setMUX.Value;
            }
        }
    }
}
