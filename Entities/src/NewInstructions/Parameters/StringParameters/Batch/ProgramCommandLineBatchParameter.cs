/*
 * Defines the batch setting holding the command line text for the execute program step. It is an
 * advanced, grid-visible text field that starts empty.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.StringParameters.Batch;

internal class ProgramCommandLineBatchParameter : GarteniaStringParameter
{
    public ProgramCommandLineBatchParameter()
    {
        ParameterID = ParameterID.PID_BM_ExecuteProgram_CommandLine;
        Name = "Command Line";
        DisplayName = Name;
        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = "";
        UnitText = "";
    }
}
