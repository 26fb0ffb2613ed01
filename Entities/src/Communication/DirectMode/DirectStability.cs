/*
 * Stability choices for direct mode with display texts, plus the list of all values and Standard
 * Stability as the default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Entities.Communication.DirectMode;

public enum DirectStability
{
    [Description("High Speed")] DS_HighSpeed = 0,
    [Description("Standard Stability")] DS_StandardStability = 1,
    [Description("High Stability")] DS_HighStability = 2
}

public static class DirectStabilityExtensions
{
    /// <summary>
    /// Returns all three DirectStability values boxed as Enum, in declaration order.
    /// </summary>
    public static List<Enum> GetDirectConnectFilters()
    {
        return typeof(DirectStability).GetEnumValues().OfType<Enum>().ToList();
    }

    public static DirectStability DefaultValue => DirectStability.DS_StandardStability;
}
