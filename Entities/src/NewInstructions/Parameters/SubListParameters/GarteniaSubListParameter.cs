/*
 * Switchable group: a boolean on/off value that owns a list of child settings, which are saved,
 * restored and copied with the group's own key as their prefix. Children take part in saving and
 * restoring only while the group is on, so when it is off only the group's flag is written or
 * read. The grid shows the group as a toggle row.
 */
using System.Collections.Generic;
using Entities.NewInstructions.Helpers;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.NewInstructions.Parameters.SubListParameters;

internal class GarteniaSubListParameter : GarteniaParameter {

    public List<GarteniaParameter> Parameters { get; init; } = new List<GarteniaParameter>();

    /// <summary>
    /// Hides the base object Value with a bool; the setter reports a missing old value as false in
    /// ValueChanged.
    /// </summary>
    public new bool Value {
        get => (bool)_currentValue;
        set {
            var old = (bool)(_currentValue ?? false);
            _currentValue = value;
            OnDefaultValueChanged(new ValueChangedEventArgs { NewValue = value, OldValue = old });
        }
    }

    public GarteniaSubListParameter() { }

    /// <summary>
    /// Value is set to false before anything reads it, so the bool getter has a value to unbox.
    /// </summary>
    public GarteniaSubListParameter(List<GarteniaParameter> subList) {
        Value = false;
        Parameters = subList;
    }

    public GarteniaSubListParameter(List<GarteniaParameter> subList, GarteniaParameter p) : base(p) { Parameters = subList; }

    /// <summary>
    /// With RedefineFileNameParameter switched on this yields "Redefine filename"="true" and
    /// "Redefine filename.Filename appendix"="filename"; switched off, it yields only the first
    /// entry.
    /// </summary>
    public override Dictionary<string, string> GatherProperties(string prefix = null, string suffix = null) {
        var dict = new Dictionary<string, string>();
        var prefx = GetKey(prefix, suffix);
        dict.TryAdd(prefx, Value ? "true" : "false");
        if (Value == false) {
            return dict;
        }

        foreach (var parameter in Parameters) {
            var prop = parameter.GatherProperties(prefx);
            dict.Merge(prop);
        }

        return dict;
    }

    public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties,
        string prefix = null, string suffix = null) {
        var invalidParameterValues = new List<InvalidParameterValue>();
        var prefx = GetKey(prefix, suffix);

        // Only the exact text "true" switches the group on; "True" or any other text switches it
        // off, and a missing key keeps the current state.
        if (properties.TryGetValue(prefx, out var v)) {
            Value = v == "true";
        }

        // Children of a group that is off keep their current values.
        if (Value == false) {
            return invalidParameterValues;
        }

        foreach (var parameter in Parameters) {
            try {
                invalidParameterValues.AddRange(parameter.LoadProperties(properties, prefx));
            } catch (InvalidValueException e) { invalidParameterValues.Add(e.InvalidParameterValue); }
        }

        return invalidParameterValues;
    }

    public override GarteniaMultiEditorRow GetComponent() { return new GarteniaToggleEditorRow(this); }

    /// <summary>
    /// Each child is copied through its own DeepCopy, and the base copy constructor copies the
    /// group's flag and metadata.
    /// </summary>
    public override object DeepCopy() {
        var parameterList = new List<GarteniaParameter>();

        foreach (var parameter in Parameters) { parameterList.Add((GarteniaParameter)parameter.DeepCopy()); }

        return new GarteniaSubListParameter(parameterList, this);
    }
}
