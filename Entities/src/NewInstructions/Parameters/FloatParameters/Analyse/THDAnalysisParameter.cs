/*
 * Defines the maximum-THD percentage setting used in analysis, defaulting to 5 within 0 to 1000.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.FloatParameters.Analyse
{
    internal class THDAnalysisParameter : GarteniaFloatParameter
    {
        public THDAnalysisParameter()
        {
            Name = "Maximum THD";
            DisplayName = Name;
            ParameterID = ParameterID.PID_A_THD;
            IsActiveParameter = true;
            ShowInGrid = true;
            UnitText = "%";
            LowerBound = 0;
            UpperBound = 1000;
            Value = 5f;
            // Shows at least two and at most three decimals, so 5 shows as 5.00.
            NumberFormat = "0.00#";
        }
        public override object DeepCopy()
        {
            // Only Value is copied; every other property comes from the constructor.
            return new THDAnalysisParameter() { Value = this.Value };
        }
    }
}
