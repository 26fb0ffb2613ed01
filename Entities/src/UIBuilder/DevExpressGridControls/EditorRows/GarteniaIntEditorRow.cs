/*
 * Builds the grid row for an integer setting, using a whole-number spin editor with its up/down
 * buttons removed. Each change of the editor's value is checked against the parameter's LowerBound
 * and UpperBound, and only in-range values are posted to the grid and written to the parameter.
 * When the editor validates, an out-of-range value brings up a warning box and cancels, so focus
 * stays in the cell. For example, with bounds 1 to 10, typing 11 leaves the parameter unchanged
 * and shows "… must be between 1 and 10".
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Entities.NewInstructions.Parameters.IntParameters;

namespace Entities.UIBuilder.DevExpressGridControls.EditorRows;

public class GarteniaIntEditorRow : GarteniaMultiEditorRow
{
    private readonly GarteniaIntParameter _intParameter;

    private System.ComponentModel.IContainer components;

    public GarteniaIntEditorRow(NewInstructions.Parameters.GarteniaParameter parameter) : base(parameter)
    {
        if (parameter is GarteniaIntParameter garteniaParameter)
        {
            _intParameter = garteniaParameter;
        }
        else
        {
            // The row is only built for integer parameters, because both handlers read the bounds
            // from _intParameter.
            throw new ArgumentException($"{parameter.GetType()} is not supported in the {GetType()}");
        }
        var editor = new RepositoryItemSpinEdit
        {
            AutoHeight = false,
            IsFloatValue = false,
            Name = "GarteniaIntegerSpinEdit",
        };
        editor.Buttons.Clear();
        editor.Validating += ValidateInputValue;
        editor.ValueChanged += ValueChanged;
        // Assigning RowEdit makes the grid use this spin editor for the value cell that the base
        // class created.
        ValueRow.RowEdit = editor;
        InitializeComponent();
    }

    private void ValueChanged(object sender, EventArgs e)
    {
        // A sender that is not a SpinEdit falls back to "0", and that value is then checked
        // against the bounds like any other.
        string value = (sender as SpinEdit)?.Value.ToString() ?? "0";
        int newIntegerValue = int.Parse(value, CultureInfo.InvariantCulture);
        if (newIntegerValue >= _intParameter.LowerBound && newIntegerValue <= _intParameter.UpperBound)
        {
            (((sender as SpinEdit)?.Parent as VGridControl))?.PostEditor();
            _intParameter.Value = newIntegerValue;
        }
    }
    private void ValidateInputValue(object sender, CancelEventArgs e)
    {
        string value = (sender as SpinEdit)?.Value.ToString() ?? "0";
        int enteredValue = int.Parse(value, CultureInfo.InvariantCulture);
        if (enteredValue < _intParameter.LowerBound || enteredValue > _intParameter.UpperBound)
        {
            MessageBox.Show($"{_intParameter.DisplayName} must be between {_intParameter.LowerBound} and {_intParameter.UpperBound}", "GarteniaSoft Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Cancelling the validation keeps the editor open until the user enters an in-range
            // value.
            e.Cancel = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }
}
