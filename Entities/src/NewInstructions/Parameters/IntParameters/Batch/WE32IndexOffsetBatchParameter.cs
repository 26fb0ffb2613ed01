/*
 * Batch WE32 index offset from 0 to 95, default 0, shown at first. SetActivenessVisibility makes
 * its visibility and active flag follow the method's SetWE32ToIndex boolean setting.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.BoolParameters.Batch;

namespace Entities.NewInstructions.Parameters.IntParameters.Batch;

internal class WE32IndexOffsetBatchParameter : GarteniaIntParameter
{
    public WE32IndexOffsetBatchParameter() {
        ParameterID = ParameterID.PID_BM_WE32IndexOffset;
        Name = "WE32IndexOffset";
        DisplayName = "WE32 Index Offset";
        AccessMode = AccessMode.ADVANCED;
        ShowInGrid = true;
        IsActiveParameter = true;
        Value = 0;
        LowerBound = 0; //from 0 to 95
        UpperBound = 95;
    }
    
    public override void SetActivenessVisibility(IGarteniaGeneral parameters) {
        if (parameters is NewInstructions.ParameterSets.IGarteniaParameterSet method) {
            // Only a parameter set containing that setting changes anything. If the setting is
            // missing, both flags keep their current values, so the row stays visible by default.
            var setWE = method.Parameters.Find(x => x.ParameterID == ParameterID.PID_BM_SetWE32ToIndex) as SetWE32ToIndexBatchParameter;
            if (setWE != null) {
                ShowInGrid = IsActiveParameter = setWE.Value;
            }
        }
    }
}
