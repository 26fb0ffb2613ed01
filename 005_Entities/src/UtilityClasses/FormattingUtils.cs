/*
 * Turns numbers into the short texts the graphs show. A time in seconds reads as seconds below a
 * minute ("12.5 s"), as minutes and seconds below an hour ("2:05 min") and as hours, minutes and
 * seconds above ("1:02:03 h"); a negative time keeps its sign in front.
 */
using System.Globalization;

namespace Entities.UtilityClasses
{
    public static class FormattingUtils
    {
        public static string FormatSeconds(float seconds)
        {
            if (float.IsNaN(seconds) || float.IsInfinity(seconds))
            {
                return seconds.ToString(CultureInfo.CurrentCulture);
            }

            string sign = seconds < 0 ? "-" : "";
            double value = Math.Abs((double)seconds);
            if (value < 60)
            {
                return $"{sign}{value.ToString("0.###", CultureInfo.CurrentCulture)} s";
            }

            // Whole seconds from here on: a tick or readout a minute or more away needs no fraction.
            long total = (long)Math.Round(value);
            long hours = total / 3600;
            long minutes = total % 3600 / 60;
            long secs = total % 60;
            if (hours == 0)
            {
                return $"{sign}{minutes}:{secs:00} min";
            }
            return $"{sign}{hours}:{minutes:00}:{secs:00} h";
        }
    }
}
