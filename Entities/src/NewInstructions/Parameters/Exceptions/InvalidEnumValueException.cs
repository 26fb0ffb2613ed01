/*
 * Wraps an enum setting that received an unavailable option, carrying the rejected and replacement
 * options in an enum-specific value object whose message is always the same fixed text.
 */
using System;

namespace Entities.NewInstructions.Parameters.Exceptions
{
    internal class InvalidEnumValueException : InvalidValueException
    {
        public InvalidEnumValueException(GarteniaParameter parameter, Enum invalidValue, Enum newValue) : base (parameter)
        {
            InvalidParameterValue = new InvalidEnumParameterValue(parameter, invalidValue, newValue);
        }

        /// <summary>
        /// Overrides the base property so readers get the enum-specific object, not the generic one
        /// the base constructor builds.
        /// </summary>
        public override InvalidParameterValue InvalidParameterValue { get; }
    }

    public class InvalidEnumParameterValue : InvalidParameterValue
    {
        public InvalidEnumParameterValue(GarteniaParameter parameter, Enum invalidValue, Enum newValue) : base(parameter)
        {
            InvalidValue = InvalidEnumValue = invalidValue;
            NewValue = NewEnumValue = newValue;
        }

        public override object InvalidValue { get; set; }
        public override object NewValue { get; set; }
        public Enum InvalidEnumValue { get; set; }
        public Enum NewEnumValue { get; set; }
        public override string ErrorMessage => GetErrorMessage();

        private static string GetErrorMessage() => "Option not available";
    }
}
