/*
 * Holds one bounded integer setting. LowerBound and UpperBound keep the stored value clamped
 * between them. Value clamps each assignment, raises the value-changed notification, and then
 * throws if the input was out of range. LoadProperties sends saved text through that same setter
 * and collects rejections instead of throwing. Subclasses set the identity, bounds and default in
 * their constructors, and GetComponent passes the setting to a grid editor row.
 */
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.NewInstructions.Parameters.IntParameters {
    public class GarteniaIntParameter : GarteniaParameter {
        public int LowerBound {
            get => _lowerBound;
            set {
                if (_upperBound >= value) {
                    _lowerBound = value;
                    // A bound may equal the other bound, which gives a one-value range. Narrowing
                    // a bound pulls an existing value inside, so 80 becomes 60 when UpperBound
                    // drops to 60.
                    if (_currentValue != null) {
                        _currentValue = Math.Clamp((int)_currentValue, _lowerBound, _upperBound);
                    }
                } else {
                    throw new NotSupportedException(_lowerBound > _upperBound ? "Lower bound cannot be higher than upper bound" : "Invalid value");
                }
            }
        }
        public int UpperBound {
            get => _upperBound;
            set {
                if (value >= _lowerBound) {
                    _upperBound = value;
                    if (_currentValue != null) {
                        _currentValue = Math.Clamp((int)_currentValue, _lowerBound, _upperBound);
                    }
                } else {
                    throw new NotSupportedException(_lowerBound > _upperBound ? "Upper bound cannot be lower than lower bound" : "Invalid value");
                }
            }
        }
        public int Value {
            get => _currentValue;
            set {
                int? oldValue = _currentValue;
                // The clamped value is stored and announced before the range check. An input of
                // 100 against 0..96 therefore leaves 96 in place and then throws, carrying both
                // numbers.
                _currentValue = Math.Clamp(value, LowerBound, UpperBound);
                OnDefaultValueChanged(new ValueChangedEventArgs() { NewValue = _currentValue, OldValue = oldValue });

                if (value < LowerBound || value > UpperBound) {
                    throw new InvalidIntValueException(this, value, _currentValue, LowerBound, UpperBound);
                }
            }
        }

        /// <summary>
        /// The defaults span the full int range, so a subclass can assign Value before its bounds
        /// without a throw.
        /// </summary>
        private int _lowerBound = int.MinValue;
        private int _upperBound = int.MaxValue;

        public GarteniaIntParameter() {
        }

        public override List<Exceptions.InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string prefix = null, string suffix = null) {
            List<InvalidParameterValue> invalidParameterValues = new();
            try {
                // A missing key leaves the value untouched and returns an empty list. Only
                // InvalidValueException is caught, so text that int.Parse cannot read propagates
                // to the caller.
                if (properties.TryGetValue(GetKey(prefix, suffix), out string? value)) {
                    Value = int.Parse(value);
                }
            } catch (NewInstructions.Parameters.Exceptions.InvalidValueException ex) {
                invalidParameterValues.Add(ex.InvalidParameterValue);
            }

            return invalidParameterValues;
        }

        public GarteniaIntParameter(GarteniaParameter p) : base(p) {
        }

        public override object DeepCopy() {
            // The bounds go through their setters. Starting from the full default range, neither
            // assignment can throw, and each clamps any current value.
            GarteniaIntParameter ret = new(this) {
                LowerBound = this._lowerBound,
                UpperBound = this._upperBound
            };

            return ret;
        }

        public override GarteniaMultiEditorRow? GetComponent() {
            return new GarteniaIntEditorRow(this);
        }
    }
}
