/*
 * Four relative size choices for graph styling, numbered 0 to 3 from MuchSmaller to MuchBigger.
 * None of them means unchanged.
 */
using System.ComponentModel;

namespace Entities.UIBuilder.Graphs.GraphSettings.Enums;

internal enum Size
{
    [Description("Much smaller")]
    MuchSmaller,
    [Description("Smaller")]
    Smaller,
    [Description("Bigger")]
    Bigger,
    [Description("Much bigger")]
    MuchBigger
}
