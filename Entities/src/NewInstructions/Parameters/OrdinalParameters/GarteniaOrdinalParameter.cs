/*
 * Keeps one choice out of a fixed list of enum values and turns it into a device command entry and
 * into a saved description. SelectedIndex is the only stored state. Value reads the enum at that
 * index, and writing Value maps an enum back to an index, throwing when the enum is not in the
 * list. CreateCommunicationArray gets its byte from the virtual GetCommArrayValue, which each
 * subclass overrides with a cast to its own enum type. GatherProperties saves the value's
 * description under a key, and LoadProperties maps a description back to an enum through EnumType,
 * so loading does nothing unless EnumType is set.
 */
using System.Linq;
using System.Runtime.InteropServices;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
using Entities.Instructions.Enums.ParameterEnums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters;
/// <summary>
/// Parameter backed by enum lists (ordinal list). Owns current selection and
/// structural knowledge of the enum type, but stores no raw value itself.
/// </summary>
public class GarteniaOrdinalParameter : GarteniaParameter
{
    /// <summary>
    /// Position in OrdinalList. It may point past the end, in which case Value reports the last
    /// element.
    /// </summary>
    private int _selectedIndex;

    /// <summary>
    /// Written into lo1 of the communication entry.
    /// </summary>
    protected CommArrayID commArrayID;

    /// <summary>
    /// Provides the availabe parameter value list and index to currently selected value.
    /// </summary>
    public List<Enum> OrdinalList { get; internal set; }

    /// <summary>
    /// The type of the enum list.
    /// </summary>
    public Type EnumType { get; init; }

    /// <summary>
    /// Index of the selected value in the ordinal list.
    /// </summary>
    /// <remarks>
    /// -1 selects the last value, other negative values select the first value.
    /// </remarks>
    public int SelectedIndex
    {
        get => _selectedIndex;
        set
        {
            // Only this branch raises the change event; the -1 and other negative branches change
            // the index silently. The old value is read before the index changes, so the event
            // carries both values.
            if (value >= 0)
            {
                var oldValue = Value;
                _selectedIndex = value;
                OnDefaultValueChanged(new ValueChangedEventArgs { NewValue = Value, OldValue = oldValue});
            }
            else if (value == -1)
            {
                // With 5 items, -1 becomes index 4.
                _selectedIndex = OrdinalList.Count - 1;
            }
            else
            {
                _selectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// The currently selected enum value, which matches the correct communication array value.
    /// </summary>
    public Enum Value
    {
        get
        {
            if (SelectedList != null && SelectedList.Count > 0)
            {
                // An index past the end, for example 7 in a list of 5, returns the last element,
                // list[4], instead of throwing.
                if (SelectedIndex < SelectedList.Count)
                {
                    return SelectedList[SelectedIndex];
                }

                var list = SelectedList;
                return list[list.Count - 1];
            }

            return null;
        }

        set
        {
            // IndexOf returns the first match, so a value listed twice selects its first position.
            // Setting goes through SelectedIndex and so raises the change event.
            if (SelectedList != null && SelectedList.Contains(value))
            {
                SelectedIndex = SelectedList.IndexOf(value);
            }
            else
            {
                Enum oldValue = null;
                if (SelectedList != null && !SelectedList.Contains(value))
                {
                    oldValue = Value;
                    // Snaps the index back onto the current value before throwing. With 5 items
                    // and index 7, Value is list[4], so the index becomes 4, and the change event
                    // fires even though the value is unchanged.
                    SelectedIndex = SelectedList.IndexOf(Value);
                    // Throw exception to indicate that the value was invalid.
                    throw new InvalidEnumValueException(this, value, oldValue);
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
    }

    /// <summary>
    /// Text used as the saved property value; LoadProperties maps this same description back to an
    /// enum.
    /// </summary>
    public string GetValueDescription => Entities.Enums.EnumHelper.GetEnumDescription(Value);

    /// <summary>
    /// Returns the list containing the values to choose from.
    /// </summary>
    public List<Enum> SelectedList => OrdinalList;

    /// <summary>
    /// Always returns one entry with hi1 set to 0. The byte comes from the virtual
    /// GetCommArrayValue, so on this base class the call throws unless a subclass overrides it.
    /// </summary>
    public override List<CommArrayEntry> CreateCommunicationArray()
    {
        CommArrayEntry entry;
        entry = new CommArrayEntry
        {
            lo1 = commArrayID,
            hi1 = 0,
            Value = GetCommArrayValue()
        };
        int num = 1;
        List<CommArrayEntry> list = new List<CommArrayEntry>(num);
        // SetCount makes the list hold one default entry, so the span write that follows fills
        // index 0.
        CollectionsMarshal.SetCount(list, num);
        Span<CommArrayEntry> span = CollectionsMarshal.AsSpan(list);
        span[0] = entry;
        return list;
    }

    public byte GetCommArrayValue()
    {
        return GetCommArrayValue(Value);
    }

    /// <summary>
    /// Subclasses override this to turn their enum into the device byte; the base version throws.
    /// </summary>
    public virtual byte GetCommArrayValue(Enum SelectedValue)
    {
        throw new NotImplementedException($"This parameter has no GetCommArray implemented: {ParameterID}");
    }

    public override List<InvalidParameterValue> LoadProperties(
        Dictionary<string, string> properties,
        string? prefix = null,
        string? suffix = null)
    {
        var result = new List<InvalidParameterValue>();
        try
        {
            // A missing key or a null EnumType leaves the selection as it was and returns an empty
            // result.
            if (properties.TryGetValue(GetKey(prefix, suffix), out var value)
                && EnumType != null)
            {
                var enumVal = Entities.Enums.EnumHelper.GetEnumValueFromDescriptionWithType(EnumType, value);
                // A null result from the description lookup also leaves the selection unchanged.
                if (enumVal != null)
                {
                    Value = enumVal;
                }
            }
        }
        catch (InvalidValueException e)
        {
            // An InvalidValueException is reported through the returned list instead of
            // propagating; other exception types still propagate.
            result.Add(e.InvalidParameterValue);
        }
        return result;
    }

    public override Dictionary<string, string> GatherProperties(string? prefix = null, string? suffix = null)
    {
        var properties = new Dictionary<string, string>();
        var key = GetKey(prefix, suffix);
        // The key comes from GetKey with the same prefix and suffix that LoadProperties uses to
        // read it back.
        properties.TryAdd(key, GetValueDescription);
        return properties;
    }

    /// <summary>
    /// Creates the ui components that represent this instance of the parameter.
    /// </summary>
    /// <returns></returns>
    public override GarteniaMultiEditorRow GetComponent()
    {
        return new GarteniaEnumComboBoxEditorRow(this);
    }

    public GarteniaOrdinalParameter(List<Enum> ordinalList)
    {
        // A null list becomes an empty list, so OrdinalList is not null after construction.
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public GarteniaOrdinalParameter(List<Enum> ordinalList, GarteniaParameter p) : base(p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // The copy gets the same OrdinalList instance, not a new list. Setting SelectedIndex in
        // the initializer raises the change event on the copy.
        return new GarteniaOrdinalParameter(OrdinalList, this)
        {
            SelectedIndex = this.SelectedIndex,
            EnumType = this.EnumType,
            ShowInGrid = this.ShowInGrid,
            IsActiveParameter = this.IsActiveParameter
        };
    }
}

/// <summary>
/// Ordinal parameter with a fixed list of the 5 EIS peripheral values.
/// </summary>
public class MethodEisPeripheralParameter : GarteniaOrdinalParameter
{

    public MethodEisPeripheralParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
        EnumType = typeof(MethodEisPeripheral);
    }

    /// <summary>
    /// The parameterless constructor shares the static _allEnums list among all instances and their
    /// copies.
    /// </summary>
    public MethodEisPeripheralParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
        EnumType = typeof(MethodEisPeripheral);
    }

    /// <summary>
    /// Contains a list of all the enum values that it accepts.
    /// </summary>
    private static readonly List<Enum> _allEnums =
    [
        MethodEisPeripheral.MEP_NONE,
        MethodEisPeripheral.MEP_01,
        MethodEisPeripheral.MEP_02,
        MethodEisPeripheral.MEP_04,
        MethodEisPeripheral.MEP_08
    ];

    /// <summary>
    /// Unboxes to MethodEisPeripheral, so a value of another enum type throws InvalidCastException.
    /// EnumToByte then gives the device byte.
    /// </summary>
    public override byte GetCommArrayValue(Enum SelectedValue)
    {
        return ((MethodEisPeripheral)SelectedValue).EnumToByte();
    }

    public override object DeepCopy()
    {
        // Only SelectedIndex is copied here; EnumType is set by the constructor.
        return new MethodEisPeripheralParameter(OrdinalList, this) { SelectedIndex = this.SelectedIndex };
    }
}

/// <summary>
/// Ordinal parameter of the Instruction "Method".
/// Uses a fixed list of 13 possible values, with index 0 = STANDARD.
/// </summary>
public class MethodMeasConfigParameter : GarteniaOrdinalParameter
{

    public MethodMeasConfigParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
        EnumType = typeof(MethodMeasConfig);
    }

    public MethodMeasConfigParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
        EnumType = typeof(MethodMeasConfig);
    }

    /// <summary>
    /// Contains a list of all the enum values that it accepts.
    /// </summary>
    private static readonly List<Enum> _allEnums =
        [
            MethodMeasConfig.MMC_STANDARD,
            MethodMeasConfig.MMC_01,
            MethodMeasConfig.MMC_02,
            MethodMeasConfig.MMC_03,
            MethodMeasConfig.MMC_04,
            MethodMeasConfig.MMC_05,
            MethodMeasConfig.MMC_06,
            MethodMeasConfig.MMC_07,
            MethodMeasConfig.MMC_08,
            MethodMeasConfig.MMC_09,
            MethodMeasConfig.MMC_10,
            MethodMeasConfig.MMC_11,
            MethodMeasConfig.MMC_12
        ];

    /// <summary>
    /// Converts the selected enum value to its communication array byte.
    /// </summary>
    public override byte GetCommArrayValue(Enum SelectedValue)
    {
        // The same cast rule applies, for MethodMeasConfig.
        return ((MethodMeasConfig)SelectedValue).EnumToByte();
    }

    public override object DeepCopy()
    {
        return new MethodMeasConfigParameter(OrdinalList, this){ SelectedIndex = this.SelectedIndex };
    }
}
