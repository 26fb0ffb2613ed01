/*
 * Defines the program name text for the execute program step, an advanced grid-visible setting
 * whose default is Program.exe.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.StringParameters.Batch;

internal class ProgramNameBatchParameter : GarteniaStringParameter
{
    public ProgramNameBatchParameter()
    {
        ParameterID = ParameterID.PID_BM_ExecuteProgram_ProgramName;
        Name = "Program Name";
        DisplayName = Name;
        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = "Program.exe";
        UnitText = "";
    }
}
