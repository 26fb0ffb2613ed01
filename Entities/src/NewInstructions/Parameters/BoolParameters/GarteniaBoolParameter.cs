/*
 * Turns one on/off setting into key/value text for saving and loading, a checkbox row for the
 * settings grid, and command entries for the instrument. Every assignment to Value, including
 * those made in subclass constructors, goes through its setter and raises the value-changed
 * notification. Subclasses shape the command output only through commArrayID and
 * commArrayEntryIfFalse.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.NewInstructions.Parameters.BoolParameters
{
    public class GarteniaBoolParameter : GarteniaParameter
    {
        /// <summary>
        /// Instruction slot written into lo1 of the command entry; subclasses assign it in their
        /// constructor.
        /// </summary>
        protected CommArrayID commArrayID;
        /// <summary>
        /// When cleared, a false Value produces no command entry at all, so only the on state
        /// reaches the instrument.
        /// </summary>
        protected bool commArrayEntryIfFalse = true;

        public bool Value
        {
            get { return _currentValue; }
            set
            {
                // Old value for the notification; an unset value is reported as false.
                bool curr = _currentValue ?? false;
                _currentValue = value;

                // Raised on every assignment, even when the new value equals the old one.
                OnDefaultValueChanged(new(){
                    NewValue = value,
                    OldValue = curr
                });
            }
        }

        public GarteniaBoolParameter() : base()
        {
        }
        public GarteniaBoolParameter(GarteniaParameter p) : base(p)
        {
        }

        public override object DeepCopy() => new GarteniaBoolParameter(this);

        public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string? prefix = null, string? suffix = null)
        {
            string generatedKey = GetKey(prefix, suffix);
            if (properties.TryGetValue(generatedKey, out string? newValue))
            {
                // Only the exact lowercase text "true" gives true, so "True" or "1" load as false;
                // a missing key leaves the current value untouched.
                Value = newValue == "true";
            }

            // Parsing a flag cannot fail here, so no invalid values are ever reported.
            return [];

        }

        public override Dictionary<string, string> GatherProperties(string? prefix = null, string? suffix = null)
        {
            var d = new Dictionary<string, string>();
            var key = GetKey(prefix, suffix);

            // Written in lowercase, the form LoadProperties reads back as true.
            d.TryAdd(key, Value ? "true" : "false");

            return d;

        }

        public override GarteniaMultiEditorRow GetComponent() => new GarteniaCheckEditorRow(this);
        public override List<CommArrayEntry> CreateCommunicationArray()
        {
            // Example: Value false with commArrayEntryIfFalse true gives one entry with Value 0,
            // while Value false with it false gives an empty list. Value true always gives one
            // entry with Value 1.
            if (Value || commArrayEntryIfFalse)
            {
                var entry = new CommArrayEntry()
                {
                    lo1 = commArrayID,
                    hi1 = 0,
                    Value = (ushort)(Value ? 1 : 0)
                };

                return [entry];
            }
            return [];
        }
    }
}
