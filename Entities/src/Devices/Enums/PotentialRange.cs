/*
 * Potential ranges with display texts, numbered 0 to 26 by declaration order. The list runs mostly
 * from large to small, but PR_8 follows PR_4, so a higher number does not always mean a smaller
 * range. Inserting a member shifts the numbers of all later ones.
 */
using System.ComponentModel;

namespace Entities.Devices.Enums
{
    public enum PotentialRange
    {
        [Description("200V")]
        PR_200,
        [Description("100V")]
        PR_100,
        [Description("80V")]
        PR_80,
        [Description("50V")]
        PR_50,
        [Description("40V")]
        PR_40,
        [Description("20V")]
        PR_20,
        [Description("10V")]
        PR_10,
        [Description("5V")]
        PR_5,
        [Description("4V")]
        PR_4,
        /// <summary>
        /// PR_8 has the value 9, one after PR_4 at 8.
        /// </summary>
        [Description("8V")]
        PR_8,
        [Description("2V")]
        PR_2,
        [Description("1V")]
        PR_1,
        [Description("800mV")]
        PR_800m,
        [Description("500mV")]
        PR_500m,
        [Description("400mV")]
        PR_400m,
        [Description("200mV")]
        PR_200m,
        [Description("100mV")]
        PR_100m,
        [Description("80mV")]
        PR_80m,
        [Description("50mV")]
        PR_50m,
        [Description("40mV")]
        PR_40m,
        [Description("20mV")]
        PR_20m,
        [Description("10mV")]
        PR_10m,
        [Description("8mV")]
        PR_8m,
        [Description("5mV")]
        PR_5m,
        [Description("4mV")]
        PR_4m,
        [Description("2mV")]
        PR_2m,
        [Description("1mV")]
        PR_1m,
    }
}
