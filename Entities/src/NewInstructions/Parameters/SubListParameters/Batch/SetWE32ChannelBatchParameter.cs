/*
 * Advanced-mode switchable batch step, off by default, with one channel child of the same type as
 * in SetMUXChannelBatchParameter, given the PID_BM_SetWE32Channel_NumberOfChannels ID; its keys
 * take the "SetWE32Channel." prefix.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.IntParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class SetWE32ChannelBatchParameter : GarteniaSubListParameter {
    public SetWE32ChannelBatchParameter() {
        ParameterID = ParameterID.PID_BM_SetWE32Channel;
        Name = "SetWE32Channel";
        DisplayName = "Set WE32 Channel";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;
        Parameters = new List<GarteniaParameter>(1) { new ChannelBatchParameter(ParameterID.PID_BM_SetWE32Channel_NumberOfChannels) };
    }
}
