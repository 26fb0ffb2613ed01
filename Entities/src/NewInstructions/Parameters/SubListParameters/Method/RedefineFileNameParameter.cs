/*
 * Defines the switchable "Redefine filename" setting in the data handling group. It is off by
 * default, shown in basic mode, and holds one text child for the appendix added to the filename,
 * which defaults to "filename".
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.StringParameters;

namespace Entities.NewInstructions.Parameters.SubListParameters.Method;

internal class RedefineFileNameParameter : GarteniaSubListParameter {
    public RedefineFileNameParameter() {
        Name = "Redefine filename";
        DisplayName = "Append to filename";
        ParameterID = ParameterID.PID_RedefineFilename;
        HelpID = HelpID.HLPID_2021;
        IsActiveParameter = false;
        ShowInGrid = true;
        UnitText = "";
        AccessMode = AccessMode.BASIC;
        Value = false;
        ParameterGroup = ParameterGroup.DataHandling;
        // While the group is on, this child is saved under the key "Redefine filename.Filename
        // appendix".
        Parameters = new List<GarteniaParameter>(1) {
            new GarteniaStringParameter {
                Name = "Filename appendix",
                DisplayName = "Filename appendix",
                ParameterID = ParameterID.PID_RedefineFilename_FilenameAppendix,
                HelpID = HelpID.HLPID_2021,
                AccessMode = AccessMode.BASIC,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = "filename"
            }
        };
    }
}
