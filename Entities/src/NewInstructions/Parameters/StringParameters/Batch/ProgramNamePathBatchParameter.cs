/*
 * Defines the path text for the execute program step, an advanced grid-visible setting that starts
 * empty, alongside the program name and command line.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.StringParameters.Batch;

internal class ProgramNamePathBatchParameter : GarteniaStringParameter
{
    public ProgramNamePathBatchParameter()
    {
        ParameterID = ParameterID.PID_BM_ExecuteProgram_Path;
        Name = "Path";
        DisplayName = Name;
        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = "";
        UnitText = "";
    }
}
