/*
 * Record for one comm array entry, made of two selector fields and a 16-bit value; record equality
 * compares all three fields.
 */
namespace Entities.Instructions.Enums;

public record CommArrayEntry
{
    /// <summary>
    /// Comm Array 1 and by entry type Comm Array Selector 1
    /// </summary>
    public CommArrayID lo1;

    /// <summary>
    /// Comm Array 2 and by entry type Comm Array Selector 2
    /// </summary>
    public byte hi1;

    /// <summary>
    /// Value in millivolts/microamps/ms depending on the entry type
    /// </summary>
    public ushort Value;
}
