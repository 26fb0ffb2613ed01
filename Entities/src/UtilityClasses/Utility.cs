/*
 * Small helpers shared by the parts: converting database values to plain types (null and DBNull
 * give the type's empty value), and building the cycle or task number sets that the analysis
 * filters select.
 */
using System.Globalization;

namespace Entities.UtilityClasses
{
    public static class Utility
    {
        public static int ConvertObjectToInt(this object value)
        {
            return value == null || value is DBNull ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static double ConvertObjectToDouble(this object value)
        {
            return value == null || value is DBNull ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        public static float ConvertObjectToFloat(this object value)
        {
            return value == null || value is DBNull ? 0 : Convert.ToSingle(value, CultureInfo.InvariantCulture);
        }

        // Null for a missing value, so callers can skip the row or put their own default.
        public static string ConvertObjectToString(this object value)
        {
            return value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // Null for a missing value or empty text (queries hand in IFNULL(column, '')).
        public static DateTime? ConvertObjectToDateTime(this object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is DateTime dateTime) return dateTime;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return string.IsNullOrWhiteSpace(text) ? null : DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        // Every "every"-th number from 1 up to count: 1, 1 + every, 1 + 2 * every, ...
        public static HashSet<int> CreateHashSet(int count, int every)
        {
            var set = new HashSet<int>();
            for (int i = 1; i <= count; i += Math.Max(every, 1)) set.Add(i);
            return set;
        }

        // Numbers and ranges separated by commas or semicolons ("1, 3, 5-8"); numbers outside
        // 1..max and text that is not a number are left out.
        public static HashSet<int> ParseFilterString(string filter, int max)
        {
            var set = new HashSet<int>();
            foreach (string part in (filter ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] range = part.Split('-');
                if (range.Length == 1 && int.TryParse(range[0].Trim(), out int single))
                {
                    if (single >= 1 && single <= max) set.Add(single);
                }
                else if (range.Length == 2 && int.TryParse(range[0].Trim(), out int from) && int.TryParse(range[1].Trim(), out int to))
                {
                    for (int i = Math.Max(from, 1); i <= Math.Min(to, max); i++) set.Add(i);
                }
            }
            return set;
        }
    }
}
