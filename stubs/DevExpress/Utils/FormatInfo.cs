// Stands in for DevExpress.Utils.FormatInfo: the display format of a column or editor, turning a
// value into its shown text.
namespace DevExpress.Utils
{
    /// <summary>A format kind and a .NET format string applied to values for display.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; } = FormatType.None;
        public string FormatString { get; set; } = "";

        /// <summary>The text shown for a value: the FormatString applies to numbers, dates and (Custom) anything formattable.</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            bool applies = FormatType switch
            {
                FormatType.Numeric => value is IFormattable && !(value is DateTime),
                FormatType.DateTime => value is DateTime,
                _ => value is IFormattable,
            };
            if (!applies) return value.ToString();
            try
            {
                // Composite strings such as "{0:n2} s" are used whole; plain ones like "f3" as a format.
                return FormatString.Contains("{0")
                    ? string.Format(FormatString, value)
                    : ((IFormattable)value).ToString(FormatString, null);
            }
            catch (FormatException)
            {
                return value.ToString();
            }
        }
    }
}
