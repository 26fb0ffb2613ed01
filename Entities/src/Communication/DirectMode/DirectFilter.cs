/*
 * Filter choices for direct mode, each with its display text in a Description attribute. A helper
 * returns all values in declaration order, and 1kHz is the default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Entities.Communication.DirectMode;

public enum DirectFilter
{
    [Description("1MHz")] DF_1MHz = 0,
    [Description("100kHz")] DF_100kHz = 1,
    [Description("10kHz")] DF_10kHz = 2,
    [Description("1kHz")] DF_1kHz = 3,
    [Description("10Hz")] DF_10Hz = 4
}

public static class DirectFilterExtensions
{
    /// <summary>
    /// Boxes each value as Enum, giving the five filters from 1MHz down to 10Hz.
    /// </summary>
    public static List<Enum> GetDirectConnectFilters()
    {
        return typeof(DirectFilter).GetEnumValues().OfType<Enum>().ToList();
    }

    public static DirectFilter DefaultValue => DirectFilter.DF_1kHz;
}
