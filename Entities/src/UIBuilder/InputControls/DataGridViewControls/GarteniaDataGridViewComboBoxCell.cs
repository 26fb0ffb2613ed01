/*
 * Choice cell of a plain WinForms DataGridView offering a list of enum values; its Value is the
 * chosen enum itself, so the caller can cast it straight back to Enum.
 */
using System.Windows.Forms;

namespace Entities.UIBuilder.InputControls.DataGridViewControls;

public class GarteniaDataGridViewComboBoxCell : DataGridViewComboBoxCell
{
    public GarteniaDataGridViewComboBoxCell() { }

    /// <summary>
    /// A value not among the options is replaced by the first option.
    /// </summary>
    public GarteniaDataGridViewComboBoxCell(List<Enum> options, Enum value)
    {
        Items.AddRange(options.Cast<object>().ToArray());
        ValueType = typeof(Enum);
        Value = options.Contains(value) ? value : options.FirstOrDefault();
    }
}
