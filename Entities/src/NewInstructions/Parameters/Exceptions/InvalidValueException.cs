/*
 * Base error for rejected setting values: the exception carries a value object naming the setting,
 * the bad and replacement values and a message.
 */
using System;

namespace Entities.NewInstructions.Parameters.Exceptions
{
    public class InvalidValueException : Exception
    {
        /// <summary>
        /// No message is passed to Exception, so readers use InvalidParameterValue.ErrorMessage,
        /// which is empty for this base type.
        /// </summary>
        public InvalidValueException(GarteniaParameter parameter)
        {
            InvalidParameterValue = new InvalidParameterValue(parameter);
        }

        public virtual InvalidParameterValue InvalidParameterValue { get; }
    }

    public class InvalidParameterValue
    {
        private GarteniaParameter _parameter;
        public GarteniaParameter Parameter { get => _parameter; }

        public InvalidParameterValue(GarteniaParameter parameter)
        {
            _parameter = parameter;
            this.ErrorMessage = "";
        }

        /// <summary>
        /// Read through the stored parameter on each access, so a null parameter throws here.
        /// </summary>
        public string ParameterDisplayName => Parameter.DisplayName;

        public virtual string ErrorMessage { get; }
        public virtual object? InvalidValue { get; set; }
        public virtual object NewValue { get; set; }
    }
}
