/*
 * Wraps a float setting that got a bad value, recording the rejected value, the replacement and
 * the allowed bounds.
 */
namespace Entities.NewInstructions.Parameters.Exceptions
{
    internal class InvalidFloatValueException : InvalidValueException
    {
        public InvalidFloatValueException(GarteniaParameter parameter, float? invalidValue, float newValue, float lowerBound, float upperBound) : base(parameter)
        {
            InvalidParameterValue = new InvalidFloatParameterValue(parameter, invalidValue, newValue, lowerBound, upperBound);
        }

        public override InvalidParameterValue InvalidParameterValue { get; }
    }

    public class InvalidFloatParameterValue : InvalidParameterValue
    {
        public InvalidFloatParameterValue(GarteniaParameter parameter, float? invalidValue, float newValue, float lowerBound, float upperBound) : base(parameter)
        {
            InvalidValue = invalidValue;
            NewValue = newValue;
            LowerBound = lowerBound;
            UpperBound = upperBound;
        }

        /// <summary>
        /// Nullable because the rejected float may be null.
        /// </summary>
        public override object? InvalidValue { get; set; }
        public override object NewValue { get; set; }
        public float LowerBound { get; set; }
        public float UpperBound { get; set; }
        public override string ErrorMessage => GetErrorMessage();

        private string GetErrorMessage()
        {
            // Rebuilt on each read from the current bounds in the current culture, so bounds 0 and
            // 1000 give two lines, the second ending between 0 and 1000.
            return $"Value out of bounds: \nExpected to be between {LowerBound} and {UpperBound}";
        }
    }
}
