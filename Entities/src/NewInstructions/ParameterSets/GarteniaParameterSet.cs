/*
 * Base of the parameter sets that are not methods (the analysis Table, Graph and EquivalentCircuit,
 * and the batch Loop and LoopEnd). A derived constructor assigns Name, DisplayName, Guid and the
 * Parameters list; every value change of a listed parameter is passed on as ParameterChanged, and
 * a derived set routes its title changes to OnDescriptionChanged, as Level does its changes.
 * Saving, loading, activeness, updating and the communication array run over Parameters, each
 * parameter with the prefix and suffix the caller gives, so what GatherProperties writes
 * LoadProperties reads back.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Helpers;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.Exceptions;

namespace Entities.NewInstructions.ParameterSets;

public abstract class GarteniaParameterSet : IGarteniaParameterSet
{
    private List<GarteniaParameter> _parameters = [];
    private int _level;

    public Guid Guid { get; init; }

    public string Name { get; init; } = "";

    public string DisplayName { get; init; } = "";

    /// <summary>
    /// Sets without their own description show their display name.
    /// </summary>
    public virtual string Description => DisplayName;

    public int Level
    {
        get => _level;
        set
        {
            _level = value;
            OnDescriptionChanged(this, null);
        }
    }

    public bool Enabled { get; set; }

    public AccessMode AccessMode { get; set; } = AccessMode.BASIC;

    public HelpID HelpID { get; init; }

    /// <summary>
    /// Assigned by the derived constructor; each parameter of the assigned list raises
    /// ParameterChanged when its value changes.
    /// </summary>
    public List<GarteniaParameter> Parameters
    {
        get => _parameters;
        protected set
        {
            _parameters = value;
            foreach (GarteniaParameter parameter in _parameters)
            {
                parameter.ValueChanged += (s, e) => ParameterChanged?.Invoke(s, e);
            }
        }
    }

    public event EventHandler<ValueChangedEventArgs>? ParameterChanged;

    public event EventHandler<DescriptionChangedEventArgs> DescriptionChanged;

    /// <summary>
    /// Subscribed to the title parameter and called by Level, so a new title or level announces
    /// the new Description.
    /// </summary>
    protected void OnDescriptionChanged(object? sender, ValueChangedEventArgs e)
    {
        DescriptionChanged?.Invoke(this, new DescriptionChangedEventArgs(Description, Guid));
    }

    public virtual void SetActivenessVisibility(IGarteniaGeneral parameters)
    {
        Parameters.ForEach(x => x.SetActivenessVisibility(parameters));
    }

    public virtual void UpdateParameter(IGarteniaGeneral parameters)
    {
        Parameters.ForEach(x => x.UpdateParameter(parameters));
    }

    public virtual List<CommArrayEntry> CreateCommunicationArray()
    {
        List<CommArrayEntry> entries = [];
        Parameters.ForEach(x => entries.AddRange(x.CreateCommunicationArray()));
        return entries;
    }

    public virtual Dictionary<string, string> GatherProperties(string? prefix = null, string? suffix = null)
    {
        Dictionary<string, string> properties = [];
        foreach (GarteniaParameter parameter in Parameters)
        {
            properties.Merge(parameter.GatherProperties(prefix, suffix));
        }
        return properties;
    }

    /// <summary>
    /// An invalid value of one parameter is recorded and the others still load.
    /// </summary>
    public virtual List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string? prefix = null, string? suffix = null)
    {
        List<InvalidParameterValue> invalidParameterValues = [];
        foreach (GarteniaParameter parameter in Parameters)
        {
            try
            {
                invalidParameterValues.AddRange(parameter.LoadProperties(properties, prefix, suffix));
            }
            catch (InvalidValueException ex)
            {
                invalidParameterValues.Add(ex.InvalidParameterValue);
            }
        }
        return invalidParameterValues;
    }

    /// <summary>
    /// Sets without their own copy (Loop, LoopEnd) are copied as a new instance of the same type at
    /// the same level, whose parameters take over the values of these, position by position.
    /// </summary>
    public virtual object DeepCopy()
    {
        var copy = (GarteniaParameterSet)Activator.CreateInstance(GetType());
        copy.Level = Level;
        copy.Enabled = Enabled;
        for (var i = 0; i < Parameters.Count && i < copy.Parameters.Count; i++)
        {
            copy.Parameters[i].Value = Parameters[i].Value;
        }
        return copy;
    }
}
