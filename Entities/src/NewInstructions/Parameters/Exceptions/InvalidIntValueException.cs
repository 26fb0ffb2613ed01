/*
 * Int counterpart of the float error, recording a rejected int that may be null, its replacement
 * and the bounds.
 */
namespace Entities.NewInstructions.Parameters.Exceptions
{
    public class InvalidIntValueException : InvalidValueException
    {
        public InvalidIntValueException(GarteniaParameter parameter, int? invalidValue, int newValue, int lowerBound, int upperBound) : base(parameter)
        {
            InvalidParameterValue = new InvalidIntParameterValue(parameter, invalidValue, newValue, lowerBound, upperBound);
        }

        /// <summary>
        /// Overrides the base property so readers get the int-specific object with its bounds.
        /// </summary>
        public override InvalidParameterValue InvalidParameterValue { get; }
    }

    public class InvalidIntParameterValue : InvalidParameterValue
    {
        public InvalidIntParameterValue(GarteniaParameter parameter, int? invalidValue, int newValue, int lowerBound, int upperBound) : base(parameter)
        {
            InvalidValue = invalidValue;
            NewValue = newValue;
            LowerBound = lowerBound;
            UpperBound = upperBound;
        }

        public override object InvalidValue { get; set; }
        public override object NewValue { get; set; }
        public int LowerBound { get; set; }
        public int UpperBound { get; set; }
        public override string ErrorMessage => GetErrorMessage();

        private string GetErrorMessage()
        {
            // Bounds 1 and 99 give two lines, the second Expected to be between 1 and 99.
            return $"Value out of bounds: \nExpected to be between {LowerBound} and {UpperBound}";
        }
    }
}
