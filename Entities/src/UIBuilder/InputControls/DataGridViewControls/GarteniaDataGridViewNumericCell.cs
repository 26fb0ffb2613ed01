/*
 * Number cells of a plain WinForms DataGridView: while a cell is edited it shows an up-down box
 * limited to the cell's bounds; otherwise the number is drawn as text. The int cell allows whole
 * numbers only, the float cell shows as many decimals as its number format asks for.
 */
using System.Globalization;
using System.Windows.Forms;

namespace Entities.UIBuilder.InputControls.DataGridViewControls;

/// <summary>
/// Shared part of the int and float cells: the bounds and decimals its editor is set up with.
/// </summary>
public abstract class GarteniaDataGridViewNumericCell : DataGridViewTextBoxCell
{
    public decimal Minimum { get; protected set; }
    public decimal Maximum { get; protected set; }
    public int DecimalPlaces { get; protected set; }

    public override Type EditType => typeof(GarteniaNumericEditingControl);

    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
        // Mono's text-box cell puts a text box of its own in as the grid's editor, in place of the
        // up-down box the grid made from EditType, so there the cell sets up that box itself.
        if (Type.GetType("Mono.Runtime") == null)
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        var control = (GarteniaNumericEditingControl)DataGridView.EditingControl;
        control.DecimalPlaces = DecimalPlaces;
        control.Minimum = Minimum;
        control.Maximum = Maximum;
        control.Value = Math.Min(Maximum, Math.Max(Minimum, Convert.ToDecimal(Value ?? Minimum, CultureInfo.InvariantCulture)));
    }

    public override object Clone()
    {
        var cell = (GarteniaDataGridViewNumericCell)base.Clone();
        cell.Minimum = Minimum;
        cell.Maximum = Maximum;
        cell.DecimalPlaces = DecimalPlaces;
        return cell;
    }
}

public class GarteniaDataGridViewNumericIntCell : GarteniaDataGridViewNumericCell
{
    public GarteniaDataGridViewNumericIntCell() : this(int.MinValue, int.MaxValue) { }

    public GarteniaDataGridViewNumericIntCell(int lowerBound, int upperBound)
    {
        Minimum = lowerBound;
        Maximum = upperBound;
        ValueType = typeof(int);
    }
}

public class GarteniaDataGridViewNumericFloatCell : GarteniaDataGridViewNumericCell
{
    public GarteniaDataGridViewNumericFloatCell() : this(float.MinValue, float.MaxValue, "0.000") { }

    /// <summary>
    /// The decimals are those after the point of numberFormat: "0.000" gives three, "0" none.
    /// </summary>
    public GarteniaDataGridViewNumericFloatCell(float lowerBound, float upperBound, string numberFormat)
    {
        Minimum = (decimal)Math.Max(lowerBound, (float)decimal.MinValue / 2);
        Maximum = (decimal)Math.Min(upperBound, (float)decimal.MaxValue / 2);
        var point = numberFormat?.IndexOf('.') ?? -1;
        DecimalPlaces = point < 0 ? 0 : numberFormat.Length - point - 1;
        Style.Format = numberFormat;
        ValueType = typeof(float);
    }
}

/// <summary>
/// The up-down box a numeric cell edits with; it hands its value back to the grid as text in the
/// current culture, which the cell parses into its value type.
/// </summary>
public class GarteniaNumericEditingControl : NumericUpDown, IDataGridViewEditingControl
{
    public DataGridView EditingControlDataGridView { get; set; }
    public int EditingControlRowIndex { get; set; }
    public bool EditingControlValueChanged { get; set; }
    public Cursor EditingPanelCursor => Cursors.Default;
    public bool RepositionEditingControlOnValueChange => false;

    public object EditingControlFormattedValue
    {
        get => Value.ToString(CultureInfo.CurrentCulture);
        set
        {
            if (value is string text && decimal.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out var number))
            {
                Value = Math.Min(Maximum, Math.Max(Minimum, number));
            }
        }
    }

    public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => EditingControlFormattedValue;

    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
        Font = dataGridViewCellStyle.Font;
    }

    public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
    {
        switch (keyData & Keys.KeyCode)
        {
            case Keys.Up:
            case Keys.Down:
            case Keys.Left:
            case Keys.Right:
            case Keys.Home:
            case Keys.End:
                return true;
            default:
                return !dataGridViewWantsInputKey;
        }
    }

    public void PrepareEditingControlForEdit(bool selectAll)
    {
        if (selectAll)
        {
            Select(0, Text.Length);
        }
    }

    /// <summary>
    /// Mono's box stays marked as changing its text when the new text equals the old one, so it
    /// would take the next typed character for its own change and leave it unparsed in Value;
    /// the mark is cleared here, as .NET clears it once the text is set.
    /// </summary>
    protected override void UpdateEditText()
    {
        base.UpdateEditText();
        ChangingText = false;
    }

    protected override void OnValueChanged(EventArgs e)
    {
        EditingControlValueChanged = true;
        EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        base.OnValueChanged(e);
    }
}
