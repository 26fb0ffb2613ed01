/*
 * Base setting that holds an untyped value together with metadata for display, help, grouping and
 * access mode, and raises ValueChanged on every assignment. It saves itself as one key-value pair,
 * with the key built by GetKey from Name plus an optional dotted prefix and bracketed suffix, and
 * restores the value from such a pair. The default command-entry list is empty, the default editor
 * is a multi-editor row, and the default copy is made with the copy constructor. Derived settings
 * replace these members.
 */
using System.Collections.Generic;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.NewInstructions.Parameters;

public class GarteniaParameter : IGarteniaParameter<object>, IGarteniaGeneral {

    /// <summary>
    /// Backing store shared with derived classes, which can expose it through their own typed Value
    /// property.
    /// </summary>
    protected dynamic _currentValue;

    /// <summary>
    /// controls when this parameter is shown. IE basic parameters would be shown in all modes, while advanced parameters
    /// are shown in advanced and superUser mode, but not in basic mode.
    /// </summary>
    public AccessMode AccessMode { get; set; } = AccessMode.BASIC;

    public string Name { get; init; } = "";

    /// <summary>
    /// the name that will be shown to the user, if not set this will be the same as the parameter name.
    /// used to provide longer names without sacrificing the clean variable naming conventions.
    /// </summary>
    public string DisplayName { get; set; } = "";

    public string UnitText { get; set; } = "";

    public GarteniaParameter() { }

    /// <summary>
    /// Copies the metadata and the current value from p; an empty DisplayName on p is replaced by
    /// Name, so the copy shows Name when p had no display name.
    /// </summary>
    public GarteniaParameter(GarteniaParameter p) {
        Name = p.Name; UnitText = p.UnitText; Value = p.Value; 
        ParameterID = p.ParameterID; CommArrayPriority = p.CommArrayPriority;
        ParameterGroup = p.ParameterGroup; AccessMode = p.AccessMode; HelpID = p.HelpID;
        IsActiveParameter = p.IsActiveParameter; ShowInGrid = p.ShowInGrid;
        HasSubProperties = p.HasSubProperties;
        Prefix = p.Prefix;
        DisplayName = p.DisplayName == "" ? Name : p.DisplayName;
    }

    /// <summary>
    /// the id that is used in the help file
    /// </summary>
    public HelpID HelpID { get; init; }

    public ParamPrefix Prefix { get; set; }

    public ParameterID ParameterID { get; init; }

    public CommArrayPriority CommArrayPriority { get; init; }

    public ParameterGroup ParameterGroup { get; init; }
    
    public bool IsActiveParameter { get; set; }

    public bool ShowInGrid { get; set; }

    public bool HasSubProperties { get; init; }

    /// <summary>
    /// Every assignment raises ValueChanged with the old and new value, even when they are equal,
    /// because no equality check is made.
    /// </summary>
    public object Value {
        get => _currentValue;
        set {
            var old = _currentValue;
            _currentValue = value;
            OnDefaultValueChanged(new ValueChangedEventArgs { NewValue = value, OldValue = old });
        }
    }

    public object LowerBound { get; set; }

    public object UpperBound { get; set; }

    public event System.EventHandler<ValueChangedEventArgs> ValueChanged;

    protected virtual void OnDefaultValueChanged(ValueChangedEventArgs e) {
        ValueChanged?.Invoke(this, e);
    }

    /// <summary>
    /// Wires ValueChanged to ValueChange, so a derived class that calls this reacts to each
    /// assignment by overriding ValueChange; calling it twice subscribes twice.
    /// </summary>
    protected virtual void Initialize() { ValueChanged += (_, e) => { ValueChange(e); }; }

    public virtual void ValueChange(ValueChangedEventArgs e) { }

    public virtual void SetActivenessVisibility(IGarteniaGeneral parameters) {
        // do nothing for parameters that have no effect on other parameters.
    }

    public virtual List<CommArrayEntry> CreateCommunicationArray() { return new List<CommArrayEntry>(); }

    public virtual void UpdateParameter(IGarteniaGeneral parameters) { }

    /// <summary>
    /// Writes one entry keyed by GetKey; a null value is stored as an empty string, so it reads
    /// back as an empty string rather than null.
    /// </summary>
    public virtual Dictionary<string, string> GatherProperties(string prefix = null, string suffix = null) {
        return new Dictionary<string, string> { {
            GetKey(prefix, suffix),
            Value?.ToString() ?? string.Empty
        } };
    }

    /// <summary>
    /// A missing key leaves the current value untouched, and an InvalidValueException raised by the
    /// assignment is returned in the list instead of propagating.
    /// </summary>
    public virtual List<InvalidParameterValue> LoadProperties(
        Dictionary<string, string> properties,
        string prefix = null,
        string suffix = null
    ) {
        var invalidParameterValues = new List<InvalidParameterValue>();
        try {
            if (properties.TryGetValue(GetKey(prefix, suffix), out var v)) {
                Value = v;
            }
        } catch (InvalidValueException e) { invalidParameterValues.Add(e.InvalidParameterValue); }

        return invalidParameterValues;
    }

    /// <summary>
    /// With Name "Monitor time", prefix "vs Eoc" and suffix "2" this gives "vs Eoc.Monitor
    /// time[2]"; a null prefix or suffix adds nothing, while an empty one still adds its separator.
    /// </summary>
    internal string GetKey(string prefix = null, string suffix = null) {
        var key = Name;
        if (prefix != null) {
            key = prefix + "." + key;
        }

        if (suffix != null) {
            key = key + "[" + suffix + "]";
        }

        return key;
    }

    public virtual GarteniaMultiEditorRow GetComponent() { return new GarteniaMultiEditorRow(this); }
    public virtual object DeepCopy() { return new GarteniaParameter(this); }
}

/// <summary>
/// Carries the value from before and after an assignment to Value.
/// </summary>
public class ValueChangedEventArgs : System.EventArgs {
    public object OldValue { get; set; }
    public object NewValue { get; set; }
}
