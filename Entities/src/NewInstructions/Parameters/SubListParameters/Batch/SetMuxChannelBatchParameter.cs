/*
 * Advanced-mode switchable batch step, off by default, with one channel child.
 * SetWE32ChannelBatchParameter uses the same child type; here it is told apart by the
 * PID_BM_SetMUXChannel_NumberOfChannels ID it is given.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.IntParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class SetMUXChannelBatchParameter : GarteniaSubListParameter {
    public SetMUXChannelBatchParameter() {
        ParameterID = ParameterID.PID_BM_SetMUXChannel;
        Name = "SetMuxChannel";
        DisplayName = "Set MUX Channel";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;
        Parameters = new List<GarteniaParameter>(1) { new ChannelBatchParameter(ParameterID.PID_BM_SetMUXChannel_NumberOfChannels) };
    }
}
