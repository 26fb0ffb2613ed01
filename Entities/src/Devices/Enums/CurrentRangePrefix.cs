/*
 * SI prefixes with their symbol texts; None has an empty text, and Micro uses the μ character.
 */
using System.ComponentModel;

namespace Entities.Devices.Enums;

public enum CurrentRangePrefix
{
    [Description("")]
    None = 0,
    [Description("m")]
    Milli,
    [Description("μ")]
    Micro,
    [Description("n")]
    Nano,
    [Description("p")]
    Pico,
    [Description("f")]
    Femto
}
