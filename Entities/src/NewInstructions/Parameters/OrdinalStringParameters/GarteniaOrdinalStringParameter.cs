/*
 * Keeps a text parameter whose value must be one entry from a list of allowed strings, and stores
 * only the chosen position. Reading Value maps the position back to text. Writing Value looks the
 * text up and moves the position, and it throws when the text is not in the list. Loading from a
 * saved key/value dictionary goes through that same setter, so a bad saved value comes back as a
 * returned record. The list can be swapped at run time, which is why the getter clamps an
 * out-of-range position to the last entry.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.NewInstructions.Parameters.OrdinalStringParameters;

/// <summary>
///  A general case used for parameters that are represented by a list of "string parameters"
/// Important to recognize that we discriminate between the SelectedValue(Enum) that a parameter has to the OrdinalList
/// ie, the SelectedValue may not actually exist in the OrdinalList for a given configuration 
/// so the SelectedIndex is an index in the Ordinal list of all options but does not neccisarily map to the enum index
/// so the ParameterHandler has to keep track
/// </summary>
public class GarteniaOrdinalStringParameter : GarteniaParameter
{

    public List<string> OrdinalList { get; internal set; }

    private int _selectedIndex;

    /// <summary>
    /// SelectedIndex refers to the index within OrdinalList, which for this class CAN be a list of the enums SelectedList 
    /// </summary>
    public int SelectedIndex
    {
        get => _selectedIndex;
        set
        {
            // Only non-negative positions are stored as given, and only they raise the
            // default-value change event. A value of -1 jumps to the last entry, and any other
            // negative value goes to the first; neither of these raises the event. For example,
            // setting -1 on a three-entry list stores 2. No upper bound is checked here.
            if (value >= 0)
            {
                _selectedIndex = value;

                OnDefaultValueChanged(new ValueChangedEventArgs() { NewValue= Value });
            }
            else if (value == -1)
            {
                // last one should be # n/a
                _selectedIndex = OrdinalList.Count - 1;
            }
            else
            {
                _selectedIndex = 0;
            }
        }
    }

    public string Value
    {
        get
        {
            if (SelectedList != null && SelectedList.Count > 0)
            {
                // A position past the end, for example 5 on a three-entry list, returns the last
                // entry instead of throwing.
                return SelectedIndex < SelectedList.Count
                    ? SelectedList[SelectedIndex]
                    : SelectedList[^1];
            }

            return string.Empty;
        }
        set
        {
            var currentValue = Value;

            if (SelectedList != null && SelectedList.Contains(value))
            {
                // A known text moves the position through SelectedIndex, so the change event
                // fires.
                SelectedIndex = SelectedList.IndexOf(value);
            }
            else if (SelectedList != null && !SelectedList.Contains(value))
            {
                // Before throwing, the position is set again from the current text, so the
                // parameter keeps its previous choice. The exception carries both the rejected
                // value and the previous value.
                SelectedIndex = SelectedList.IndexOf(Value);
                throw new InvalidStringEnumValueException(this, value, currentValue);
            }
            else if (_selectedIndex > SelectedList?.Count)
            {
                _selectedIndex = OrdinalList.Count - 1;
            }
            else
            {
                _selectedIndex = 0;
            }
        }
    }

    public List<string>? SelectedList => OrdinalList;

    public byte GetCommArrayValue()
    {
        // Sends the raw position as a single byte, so in the default unchecked context a position
        // above 255 wraps.
        return (byte)_selectedIndex;
    }

    public virtual byte GetCommArrayValue(Enum SelectedValue)
    {
        throw new NotImplementedException($"This parameter has no GetCommArray implemented: {this.ParameterID}");
    }

    public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string prefix = null, string suffix = null)
    {
        var response = new List<InvalidParameterValue>();
        try
        {
            // A missing key leaves the current choice unchanged and adds nothing to the response.
            if (properties.TryGetValue(GetKey(prefix, suffix), out var result))
            {
                this.Value = result;
            }
        }
        catch (InvalidValueException e)
        {
            // The method returns normally, and the caller receives the failure as data rather than
            // as an exception.
            response.Add(e.InvalidParameterValue);
        }

        return response;
    }

    public override Dictionary<string, string> GatherProperties(string prefix = null, string suffix = null)
    {
        var resp = new Dictionary<string, string>();
        var key = this.GetKey(prefix, suffix);
        // Saves the text rather than the position, under the same key that LoadProperties reads. A
        // saved value therefore still loads after the list order changes.
        resp.TryAdd(key, Value);
        return resp;
    }

    public GarteniaOrdinalStringParameter(List<string> ordinalList)
    {
        // A null list becomes an empty one, so later Count and IndexOf calls always have a list to
        // work on.
        OrdinalList = ordinalList ?? new List<string>();
    }

    public GarteniaOrdinalStringParameter(List<string> ordinalList, GarteniaParameter p)
        : base(p)
    {
        this.OrdinalList = ordinalList ?? new List<string>();
    }

    public override object DeepCopy()
    {
        // The copy receives the same list instance and then takes the position. Assigning
        // SelectedIndex here fires the change event on the copy.
        return new GarteniaOrdinalStringParameter(OrdinalList, this)
        {
            SelectedIndex = this.SelectedIndex
        };
    }

    public override GarteniaMultiEditorRow GetComponent()
    {
        return new GarteniaComboBoxEditorRow(this);
    }
}
