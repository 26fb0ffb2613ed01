/*
 * Positions the pulse-definition dialog reads by number: RowAttributes are the columns of its two
 * grids (level name, value, duration, add-to-result choice), and Duration, Value and AddResult give
 * where each of a level's three parameters sits within the level's block of the parameter list.
 */
namespace Entities.UIBuilder.PulseDefinitionWindow;

/// <summary>
/// Column order of GarteniaDataGrid: its designer columns Index, ValueInput and TimeValue, then
/// the AddToResultColumn the dialog creates.
/// </summary>
public enum RowAttributes
{
    DefaultName = 0,
    Value = 1,
    Duration = 2,
    Method = 3
}

/// <summary>
/// Level i owns the entries 3*(i+1) to 3*(i+1)+2: its duration first, then its value, then its
/// add-to-result choice.
/// </summary>
public enum Duration
{
    Index = 0
}

public enum Value
{
    Index = 1
}

public enum AddResult
{
    Index = 2
}
