/*
 * Defines the batch MUX sequence text, empty and hidden by default. Its visibility and activeness
 * follow the SetMUXToIndex flag in the same parameter set.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.BoolParameters.Batch;
using Entities.NewInstructions.ParameterSets;

namespace Entities.NewInstructions.Parameters.StringParameters.Batch;

internal class MUXSequenceBatchParameter : GarteniaStringParameter
{
    public MUXSequenceBatchParameter()
    {
        ParameterID = ParameterID.PID_BM_MUXSequence;
        Name = "MuxSequence";
        DisplayName = "MUX Sequence";
        AccessMode = Enums.AccessMode.ADVANCED;
        ShowInGrid = false;
        IsActiveParameter = true;
        Value = string.Empty;
        UnitText = "";
    }

    public override void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        if (parameters is IGarteniaParameterSet set)
        {
            // If the set has no SetMUXToIndex entry, or the entry is of another type, the as-cast
            // gives null and the current state stays. Otherwise the flag drives both properties
            // together.
            var setMUXToIndex = set.Parameters.Find(x => x.ParameterID == ParameterID.PID_BM_SetMUXToIndex) as SetMUXToIndexBatchParameter;
            if (setMUXToIndex != null)
                ShowInGrid = IsActiveParameter = setMUXToIndex.Value;
        }
    }
}
