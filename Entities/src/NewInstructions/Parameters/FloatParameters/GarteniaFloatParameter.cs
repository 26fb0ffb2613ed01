/*
 * Base class for float settings: the value is clamped to a lower and an upper bound, saved and
 * loaded as invariant-culture text, and edited through a float editor row. Writing Value stores
 * the clamped number and raises the change event before it rejects an out-of-range input.
 * LoadProperties turns that rejection into a reported invalid entry.
 */
using System.Globalization;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
namespace Entities.NewInstructions.Parameters.FloatParameters;

internal class GarteniaFloatParameter : GarteniaParameter
{
    /// <summary>
    /// The defaults are int.MinValue and int.MaxValue converted to float, so a new parameter
    /// accepts about ±2.1e9 until its bounds are set.
    /// </summary>
    protected float _lowerBound = int.MinValue;
    protected float _upperBound = int.MaxValue;
    public string NumberFormat = "0.###";

    public GarteniaFloatParameter() { }

    public GarteniaFloatParameter(GarteniaParameter p)
        : base(p) { }

    public float LowerBound
    {
        get => _lowerBound;
        set
        {
            // Unlike the integer configuration bounds, changing a bound here does not re-clamp the
            // stored value.
            if (_upperBound >= value)
                _lowerBound = value;
            else
                throw new NotSupportedException(
                    message: _lowerBound > _upperBound
                        ? "Lower bound cannot be higher than upper bound"
                        : "Invalid value"
                );
        }
    }

    public float UpperBound
    {
        get => _upperBound;
        set
        {
            if (value >= _lowerBound)
                _upperBound = value;
            else
                throw new NotSupportedException(
                    message: _lowerBound > _upperBound
                        ? "Upper bound cannot be lower than lower bound"
                        : "Invalid value"
                );
        }
    }

    public new float Value
    {
        get => (float)_currentValue;
        set
        {
            float? oldValue = _currentValue;
            // With bounds of -10..10, writing 12 stores 10 and raises the event with the old and
            // new values; only then does it throw, so the clamped value stays in place.
            _currentValue = Math.Clamp(value, LowerBound, _upperBound);
            OnDefaultValueChanged(
                new ValueChangedEventArgs() { NewValue = _currentValue, OldValue = oldValue }
            );
            if (value < LowerBound || value > UpperBound)
                throw new InvalidFloatValueException(this, value, _currentValue, LowerBound, UpperBound);
        }
    }

    public override object DeepCopy()
    {
        // Each bound setter checks against the other's current value, so the lower bound is
        // assigned before the upper one.
        return new GarteniaFloatParameter(p: this)
        {
            NumberFormat = NumberFormat,
            LowerBound = _lowerBound,
            UpperBound = _upperBound,
        };
    }

    public override List<InvalidParameterValue> LoadProperties(
        Dictionary<string, string> properties,
        string? prefix = null,
        string? suffix = null
    )
    {
        var invalidProperties = new List<InvalidParameterValue>();
        try
        {
            // Parsing uses the invariant culture, so "0.5" reads the same on every machine; a
            // FormatException from malformed text is not caught here.
            if (properties.TryGetValue(GetKey(prefix, suffix), out var value))
                Value = float.Parse(value, NumberFormatInfo.InvariantInfo);
        }
        catch (InvalidValueException e)
        {
            invalidProperties.Add(e.InvalidParameterValue);
        }
        return invalidProperties;
    }

    public override Dictionary<string, string> GatherProperties(
        string? prefix = null,
        string? suffix = null
    )
    {
        // NumberFormat is not applied here; the saved text is the float's default invariant form.
        return new Dictionary<string, string>
        {
            { GetKey(prefix, suffix), Value.ToString(NumberFormatInfo.InvariantInfo) },
        };
    }

    public override GarteniaMultiEditorRow GetComponent()
    {
        return new GarteniaFloatEditorRow(parameter: this);
    }
}
