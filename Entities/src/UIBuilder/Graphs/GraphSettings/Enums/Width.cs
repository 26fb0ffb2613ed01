/*
 * Four relative line-width choices, numbered 0 to 3 in declaration order. Inserting a member
 * renumbers every member after it.
 */
using System.ComponentModel;

namespace Entities.UIBuilder.Graphs.GraphSettings.Enums;

internal enum Width
{
    [Description("Much thinner")]
    MuchThinner,
    [Description("Thinner")]
    Thinner,
    [Description("Thicker")]
    Thicker,
    [Description("Much thicker")]
    MuchTicker,
}
