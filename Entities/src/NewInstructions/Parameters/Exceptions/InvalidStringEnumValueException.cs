/*
 * Wraps a string-valued option setting that got an unavailable choice, keeping the rejected and
 * replacement strings as plain objects.
 */
namespace Entities.NewInstructions.Parameters.Exceptions
{
    internal class InvalidStringEnumValueException : InvalidValueException
    {
        public InvalidStringEnumValueException(GarteniaParameter parameter, string invalidValue, string newValue) : base(parameter)
        {
            InvalidParameterValue = new InvalidStringEnumParameterValue(parameter, invalidValue, newValue);
        }

        public override InvalidParameterValue InvalidParameterValue { get; }
    }

    public class InvalidStringEnumParameterValue : InvalidParameterValue
    {
        public InvalidStringEnumParameterValue(GarteniaParameter parameter, string invalidValue, string newValue) : base(parameter)
        {
            InvalidValue = invalidValue;
            NewValue = newValue;
        }

        public override object InvalidValue { get; set; }
        public override object NewValue { get; set; }
        public override string ErrorMessage => GetErrorMessage();

        /// <summary>
        /// The text is fixed whatever the values, so it does not name the rejected option.
        /// </summary>
        private static string GetErrorMessage() => "Option not available";
    }
}
