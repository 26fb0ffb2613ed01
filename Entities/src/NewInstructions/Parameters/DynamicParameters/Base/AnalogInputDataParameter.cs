/*
 * Defines a dynamic parameter for analog input data options. Its constructor sets its identity,
 * ParameterID and grid visibility, then its DefaultDynamicParameters and a Value of 0.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Helpers;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.NewInstructions.Parameters.StringParameters;

namespace Entities.NewInstructions.Parameters.DynamicParameters.Base;

internal class AnalogInputDataParameter : GarteniaDynamicParameter
{
    public AnalogInputDataParameter()
    {
        Name = "AnalogInputData";
        DisplayName =  "Analog Input Data";
        ParameterID = ParameterID.PID_DataOptions_AnalogInputData;
        IsActiveParameter = true;
        ShowInGrid = true;
        
        // Two defaults: a string Id preset to "Channel" with no unit, and a boolean Plot 2 preset
        // to false and available at BASIC access.
        DefaultDynamicParameters =
        [
            new GarteniaStringParameter
            {
                Name = "Id", DisplayName = "Id", ParameterID = ParameterID.PID_DataOptions_AnalogInputData_Id, IsActiveParameter = true, ShowInGrid = true, UnitText = string.Empty, Value = "Channel"
            },
            new GarteniaBoolParameter
            {
                Name = "Plot 2", DisplayName = "Plot 2", ParameterID = ParameterID.PID_DataOptions_AnalogInputData_Plot2, AccessMode = Enums.AccessMode.BASIC, IsActiveParameter = true, ShowInGrid = true,
                UnitText = string.Empty, Value = false
            }
        ];
        
        Value = 0;
    }
}
