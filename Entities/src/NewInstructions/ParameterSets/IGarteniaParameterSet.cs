/*
 * Declares a named group of parameters that is saved, loaded, shown and turned into command
 * entries as one unit, using the same method shapes as a single parameter. Callers find members by
 * ParameterID through GetParameter. Listeners receive ParameterChanged, and DescriptionChanged
 * carries the set's Guid so a listener can tell apart several sets of the same type.
 */
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.Exceptions;

namespace Entities.NewInstructions.ParameterSets
{
    /// <summary>
    /// Represents a set of parameters that can be customized. Parameter Sets are identified by a GUID to allow
    /// multiple instances of the same type to be used in one instruction simultaneously.
    /// </summary>
    public interface IGarteniaParameterSet : IGarteniaGeneral
    {
        Guid Guid { get; init; }
        string Name { get; init; }
        string DisplayName { get; init; }
        /// <summary>
        /// Read-only here; changes are announced through DescriptionChanged.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// The level tells how deep in an expand-menu in grids this parameter is visible.<br/>
        /// <b>For example:</b><br/>
        /// If it is at level one, it will be visible in the highest level of an expandable menu.<br/>
        /// If it is at level two it will be visible in the second highest level of an expandable menu.<br/>
        /// </summary>
        int Level { get; set; }

        bool Enabled { get; set; }

        List<GarteniaParameter> Parameters { get; }

        Dictionary<string, string> GatherProperties(string? prefix = null, string? suffix = null);

        List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string? prefix = null, string? suffix = null);

        void SetActivenessVisibility(IGarteniaGeneral parameters);

        List<CommArrayEntry> CreateCommunicationArray();

        object DeepCopy();

        event EventHandler<ValueChangedEventArgs>? ParameterChanged;
        event EventHandler<DescriptionChangedEventArgs> DescriptionChanged;

    }
    public static class GarteniaParameterSetExtensions
    {
        /// <summary>
        /// Returns the first parameter with that ID, or null when none matches. As an extension
        /// method, it is reached through a reference typed as IGarteniaParameterSet; a set with
        /// its own GetParameter (Method) keeps that one.
        /// </summary>
        public static GarteniaParameter? GetParameter(this IGarteniaParameterSet set, ParameterID parameterID) => set.Parameters.Find(x => x.ParameterID == parameterID);
    }

    /// <summary>
    /// Carries the new description together with the Guid of the set that raised
    /// DescriptionChanged.
    /// </summary>
    public class DescriptionChangedEventArgs : EventArgs
    {
        public DescriptionChangedEventArgs(string newDescription, Guid guid)
        {
            Description = newDescription;
            Guid = guid;
        }

        public string Description { get; set; }
        public Guid Guid { get; set; }

    }
}
