/*
 * Advanced-mode switchable batch step for running a program, off by default.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.BoolParameters.Batch;
using Entities.NewInstructions.Parameters.IntParameters;
using Entities.NewInstructions.Parameters.StringParameters;
using Entities.NewInstructions.Parameters.StringParameters.Batch;

namespace Entities.NewInstructions.Parameters.SubListParameters.Batch;

internal class ExecuteProgramBatchParameter : GarteniaSubListParameter {
    public ExecuteProgramBatchParameter() {
        ParameterID = ParameterID.PID_BM_ExecuteProgram;
        Name = "ExecuteProgram";
        DisplayName = "Execute Program";
        AccessMode = AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = false;
        UnitText = "";
        // Children are saved, restored and copied in this order: program name, program path,
        // command line, and the wait-until-finished flag, each under the "ExecuteProgram." prefix
        // and only while the step is on.
        Parameters = new List<GarteniaParameter> {
            new ProgramNameBatchParameter(),
            new ProgramNamePathBatchParameter(),
            new ProgramCommandLineBatchParameter(),
            new ProgramWaitUntilFinishedBatchParameter()
        };
    }
}
