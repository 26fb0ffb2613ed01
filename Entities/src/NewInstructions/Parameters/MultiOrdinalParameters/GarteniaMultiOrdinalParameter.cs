/*
 * Holds a set of choices from a fixed option list as indices and exposes them as enum values.
 * Value translates between indices and options, while SelectedIndices stores them and raises the
 * default-value-changed event. GatherProperties and LoadProperties save and restore the selection
 * as semicolon-separated enum descriptions. EnumType must be set before loading, since it turns
 * each description back into an enum value. GetComponent supplies the multi-select grid editor.
 */
using System.Text;
using Entities.Enums;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;

namespace Entities.NewInstructions.Parameters.MultiOrdinalParameters;

public class GarteniaMultiOrdinalParameter : GarteniaParameter
{
    private List<int> _selectedIndices = [];

    /// <summary>
    /// The type of the enum, this is where the possible values can be found in
    /// </summary>
    public Type? EnumType { get; set; }

    /// <summary>
    /// The selected index, each time this is changed the value changed event is fired
    /// </summary>
    public List<int> SelectedIndices
    {
        get => _selectedIndices;
        set
        {
            // Assigning an empty list clears the selection without raising the change event; any
            // other list is stored as given, not copied.
            if (value.Count == 0)
            {
                _selectedIndices = [];
                return;
            }

            var oldValue = Value;
            _selectedIndices = value;
            OnDefaultValueChanged(new ValueChangedEventArgs { NewValue = Value, OldValue = oldValue });
        }
    }

    public List<Enum> Value
    {
        get
        {
            if (OrdinalOptionsList != null)
            {
                // Indices past the end of the options map to the last option, and the set drops
                // repeats: with options A, B, C, indices 0, 5 and 7 give A and C.
                var indexes = new HashSet<Enum>();
                foreach (var selected in SelectedIndices)
                    if (selected < OrdinalOptionsList.Count)
                        indexes.Add(OrdinalOptionsList[selected]);
                    else
                        indexes.Add(OrdinalOptionsList[^1]); //last item

                return indexes.ToList();
            }

            return [];
        }
        set
        {
            if (OrdinalOptionsList == null) return;

            // Every value is checked before the selection changes, so one unknown value throws and
            // leaves the current selection as it was; duplicate values collapse to one index.
            var indices = new HashSet<int>();

            foreach (var v in value)
                if (OrdinalOptionsList.Contains(v))
                    indices.Add(OrdinalOptionsList.IndexOf(v));
                else
                    throw new InvalidEnumValueException(this, v, OrdinalOptionsList[0]);

            SelectedIndices = indices.ToList();
        }
    }

    public static string GetValueDescription(Enum value)
    {
        return value.GetEnumDescription();
    }

    public override List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties,
        string? prefix = null,
        string? suffix = null)
    {
        var invalidValueProperties = new List<InvalidParameterValue>();
        try
        {
            if (properties.TryGetValue(GetKey(prefix, suffix), out var value))
                if (EnumType is not null) // Ensure EnumType is set before proceeding
                {
                    // Split drops the empty piece after the trailing semicolon that
                    // GatherProperties writes, so "A;B;" yields A and B; descriptions matching no
                    // enum value are skipped silently.
                    var selectedValues = value.Trim().Split(';', StringSplitOptions.RemoveEmptyEntries);
                    var lijst = new List<Enum>();
                    foreach (var selected in selectedValues)
                        if (Enums.EnumHelper.GetEnumValueFromDescriptionWithType(EnumType, selected) is { } enumValue)
                            lijst.Add(enumValue);

                    // If the key is absent or EnumType is null, the selection is left unchanged
                    // and no invalid value is reported.
                    Value = lijst;
                }
        }
        catch (InvalidValueException ex)
        {
            invalidValueProperties.Add(ex.InvalidParameterValue);
        }

        return invalidValueProperties;
    }

    public override Dictionary<string, string> GatherProperties(string? prefix = null, string? suffix = null)
    {
        var properties = new Dictionary<string, string>();
        var key = GetKey(prefix, suffix);

        // Use StringBuilder for efficient string concatenation
        var builder = new StringBuilder();
        foreach (var item in Value)
            builder.Append($"{GetValueDescription(item)};");

        // An empty selection is saved as an empty string, which loads back as an empty list and
        // clears the selection.
        properties.TryAdd(key, builder.ToString());

        return properties;
    }

    public string GetValueForComponent()
    {
        var strBuilder = new StringBuilder();
        foreach (var item in Value)
        {
            // Appends the enum's name rather than its description, and a separator follows every
            // item, so A and B give "A, B, ".
            strBuilder.Append(item);
            strBuilder.Append(", ");
        }

        return strBuilder.ToString();
    }
    
    public override GarteniaMultiEditorRow GetComponent()
    {
         return new GarteniaMultiEnumComboBoxEdit(this);
    }
    
    public List<Enum>? OrdinalOptionsList { get; set; }

    public GarteniaMultiOrdinalParameter(List<Enum> ordinalList)
    {
        OrdinalOptionsList = ordinalList;
    }

    public GarteniaMultiOrdinalParameter(List<Enum> ordinalList, GarteniaParameter p) : base(p)
    {
        OrdinalOptionsList = ordinalList;
    }

    public override object DeepCopy()
    {
        // A non-empty index list is shared, not duplicated, so changing that list in place affects
        // both the original and the copy.
        return new GarteniaMultiOrdinalParameter(OrdinalOptionsList, this)
        {
            SelectedIndices = SelectedIndices,
            EnumType = EnumType
        };
    }
}
