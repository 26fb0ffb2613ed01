/*
 * Defines the contract shared by method parameters: access mode, help link, reacting to another
 * parameter set, building a communication array of entries, and saving to or loading from string
 * dictionaries.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
using Entities.NewInstructions.Parameters.Exceptions;
using System.Collections.Generic;

namespace Entities.NewInstructions.Interface;

public interface IGarteniaGeneral
{
    AccessMode AccessMode { get; }

    HelpID HelpID { get; }

    /// <summary>
    /// This method and UpdateParameter both receive another IGarteniaGeneral, so a parameter can
    /// adjust itself from the state of a related set.
    /// </summary>
    void SetActivenessVisibility(IGarteniaGeneral parameters);

    void UpdateParameter(IGarteniaGeneral parameters);

    List<CommArrayEntry> CreateCommunicationArray();

    /// <summary>
    /// Gathers the properties into a dictionary with optional prefix and suffix.
    /// </summary>
    Dictionary<string, string> GatherProperties(string prefix = null, string suffix = null);

    /// <summary>
    /// Loads the properties from a dictionary with optional prefix and suffix.
    /// </summary>
    List<InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string prefix = null, string suffix = null);
}
