/*
 * Pairs one saved value with a list of parameter ID and value pairs.
 */
using Entities.Instructions.Enums;

namespace Entities.Instructions.InstructionSets.Methods.MethodData;

/// <summary>
/// Saved values in the measurement and edit lists (instructions, graphs, etc.) when dynamic parameters change</summary>
public struct SavedDynamicListValues
{
    public object Value;
    public List<(ParameterID, object)> ListValues;

    /// <summary>
    /// Writing new SavedDynamicListValues() starts with an empty list, but
    /// default(SavedDynamicListValues) or a fresh array element skips this constructor and leaves
    /// ListValues null.
    /// </summary>
    public SavedDynamicListValues()
    {
        Value = null;
        ListValues = [];
    }
}
