/*
 * Holds the analog input channel choice of a method, from none up to eight channels, and narrows
 * the offered choices to what the connected device reports. UpdateParameter swaps in a
 * device-specific list while keeping the current value, and GetCommArrayValue turns the chosen
 * enum into its command byte.
 */
using Entities.Instructions.Enums.ParameterEnums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Base
{
    /// <summary>
    /// Parameter that defines the number of analog input channels.
    /// </summary>
    public class AnalogInputParameter : GarteniaOrdinalParameter
    {
        /// <summary>
        /// Full set, used until UpdateParameter replaces it with the device's list.
        /// </summary>
        private static readonly List<Enum> _allEnums = new List<Enum>
        {
            MethodAnalogInput.MAI_NONE,
            MethodAnalogInput.MAI_02,
            MethodAnalogInput.MAI_04,
            MethodAnalogInput.MAI_08
        };

        public AnalogInputParameter() : base(_allEnums)
        {
            OrdinalList = _allEnums;
            EnumType = typeof(MethodAnalogInput);
        }

        public AnalogInputParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
        {
            OrdinalList = ordinalList ?? new List<Enum>();
            EnumType = typeof(MethodAnalogInput);
        }

        /// <summary>
        /// Re-calculates OrdinalList from the device's AnalogInputCountSupported so only
        /// the channel counts the device actually supports are offered.
        /// </summary>
        public override void UpdateParameter(Interface.IGarteniaGeneral parameters)
        {
            // Only a Method with DeviceInfo changes anything; any other input leaves OrdinalList
            // as it was.
            if (parameters is Entities.Instructions.InstructionSets.Methods.Method method
                && method.DeviceInfo != null)
            {
                // Value is read before the list is replaced and written back afterwards, so the
                // earlier choice is re-applied against the new list.
                var savedValue = this.Value;
                OrdinalList = MethodAnalogInputExtensions.NumberOfChannelsToList(
                    method.DeviceInfo.AnalogInputCountSupported);
                this.Value = savedValue;
            }
        }

        /// <summary>
        /// Returns the analog-input enum as an integer.
        /// </summary>
        public int GetAnalogInputEnumAsInt() => MethodAnalogInputExtensions.GetChannelIntValue(Value);

        public override byte GetCommArrayValue(Enum SelectedValue)
        {
            // The cast throws InvalidCastException for any enum that is not a MethodAnalogInput.
            return ((MethodAnalogInput)SelectedValue).EnumToByte();
        }

        public override object DeepCopy()
        {
            return new AnalogInputParameter(OrdinalList, this)
            {
                SelectedIndex = this.SelectedIndex,
            };
        }
    }
}
