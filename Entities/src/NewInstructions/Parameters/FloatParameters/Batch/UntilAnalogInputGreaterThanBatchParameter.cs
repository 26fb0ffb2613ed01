/*
 * Sets up a volt-valued batch threshold setting that the caller identifies and names, visible in
 * the grid and editable only in advanced access mode.
 */
using Entities.Enums;
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.FloatParameters.Batch
{
    internal class UntilAnalogInputGreaterThanBatchParameter : GarteniaFloatParameter
    {
        public UntilAnalogInputGreaterThanBatchParameter(ParameterID parameterID, string name, string displayName)
        {
            ParameterID = parameterID;
            Name = name;
            DisplayName = displayName;
            AccessMode = AccessMode.ADVANCED;
            IsActiveParameter = true;
            ShowInGrid = true;
            // The default of 1.000 lies inside the -10 to 10 bounds set next.
            Value = 1.000f;
            LowerBound = -10f;
            UpperBound = 10f;
            UnitText = "V";
            NumberFormat = "0.000";

        }
    }
}
