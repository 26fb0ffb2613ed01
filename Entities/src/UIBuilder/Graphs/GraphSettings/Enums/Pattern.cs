/*
 * Dash styles for graph lines. With no explicit numbers, Solid is 0 and Dotted is 3, so
 * declaration order matters.
 */
using System.ComponentModel;

namespace Entities.UIBuilder.Graphs.GraphSettings.Enums;

internal enum Pattern
{
    [Description("Solid")]
    Solid,
    [Description("Dashed")]
    Dashed,
    [Description("Densely dashed")]
    DenselyDashed,
    [Description("Dotted")]
    Dotted,
}
