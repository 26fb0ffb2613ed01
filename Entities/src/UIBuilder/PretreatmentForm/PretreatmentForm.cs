/*
 * Edits the parent dynamic parameter's levels in a grid, one row per level: the name is in column
 * 0, the level value in column 1 and the duration in column 2. The spin edit holds the level
 * count. Every change first copies the grid back into the levels with SaveValues, then changes the
 * count or inserts or deletes a line, then rebuilds the rows with UpdateGrid and rechecks the
 * buttons. For current pretreatment, values are shown scaled by the current range's unit and
 * converted back on save. For potential pretreatment, the range box is hidden and the grid moves
 * up.
 */
using System;
using Entities.Devices.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters.Method;
using Entities.UIBuilder.DevExpressGridControls.EditorRows;
using Entities.UIBuilder.DialogForms;
using DevExpress.XtraVerticalGrid;

namespace Entities.UIBuilder.PretreatmentForm;

public partial class PretreatmentForm : ListForm
{
    /// <summary>
    /// Set while the form writes the spin edit itself, so the ValueChanged handler does not treat
    /// that write as a user edit.
    /// </summary>
    private bool _ignoreValueChangedEvent;
    private readonly GarteniaDynamicParameter _parentParameter;
    /// <summary>
    /// Stays null for potential pretreatment, and the conversions then fall back to
    /// CurrentRangePrefix.None.
    /// </summary>
    private readonly CurrentRangeParameter? _currentRangeParameter;

    public PretreatmentForm(VGridControl grid, GarteniaParameter parentParameter) : base(grid, parentParameter)
    {
        _parentParameter = (GarteniaDynamicParameter)parentParameter;
        Text = parentParameter.DisplayName;
        InitializeComponent();

        // Width is fixed, while height may grow but never shrink below the designed size.
        MaximumSize = new System.Drawing.Size(Width, int.MaxValue);
        MinimumSize = new System.Drawing.Size(Width, Height);
            
        LevelsUpDownControl.Properties.MinValue = _parentParameter.LowerBound;
        LevelsUpDownControl.Properties.MaxValue = _parentParameter.UpperBound;
        
        // Seeds the spin edit with the level count silently, because the handler would otherwise
        // save from the still empty grid.
        UpdateLevelUpDownControlWithoutHandelingEvent(_parentParameter.Value);
        
        if (_parentParameter.ParameterID == ParameterID.PID_PreTreatmentPotential)
        {
            DataGrid!.Top = CurrentRangeGroupBox.Top;
            CurrentRangeGroupBox.Hide();
        }
        else
        {
            // The range row is found by name in the caller's grid, and the dropdown only displays
            // its value, since the designer leaves it disabled.
            var row = (GarteniaMultiEditorRow?)grid.GetRowByName(nameof(ParameterID.PID_CurrentRange));
            _currentRangeParameter = (CurrentRangeParameter?)row!.Parameter;
            CurrentRangeDropDown.Properties.AddEnum(_currentRangeParameter!.EnumType);
            CurrentRangeDropDown.EditValue = _currentRangeParameter.Value;
        }
        
        // Columns are set up before UpdateGrid fills the rows.
        SetColumns();
        UpdateGrid();

        InsertLevelButtonDisableCheck();
        DeleteLevelButtonDisableCheck();
    }

    private void UpdateLevelUpDownControlWithoutHandelingEvent(int value)
    {
        _ignoreValueChangedEvent = true;
        LevelsUpDownControl.Value = value;
        _ignoreValueChangedEvent = false;
    }
    private void SetColumns()
    {
        var index = 0;
        
        // Index is raised before use because column 0 holds the level name, so the first default
        // parameter maps to column 1 and the second to column 2.
        foreach (var parameter in _parentParameter.DefaultDynamicParameters)
        {
            index++;
            DataGrid.SetColumnCaption(index, parameter.DisplayName + " /" + parameter.UnitText);
            DataGrid.SetColumnEdit(parameter, index);
        }
    }
    private void CloseBtn_Click(object sender, EventArgs e)
    {
        SaveValues();
        Close();
    }
    private void SaveValues()
    {
        var index = 0;

        // Relies on the grid rows matching the order and count of Levels from the last UpdateGrid,
        // with levelCollection[0] as the level value and [1] as the width.
        foreach (var levelCollection in _parentParameter.Levels.Values)
        {

            var pulseVoltageParameter = (GarteniaFloatParameter) levelCollection[0];
            var pulseWidthParameter = (GarteniaFloatParameter) levelCollection[1];

            pulseVoltageParameter.Value = ConvertDisplayToRealValue(Convert.ToSingle(DataGrid.GetRow(index, 1)));
            pulseWidthParameter.Value = Convert.ToSingle(DataGrid.GetRow(index, 2));

            index++;
        }
    }

    private void UpdateGrid()
    {
        var index = 0;
        foreach (var levelCollection in _parentParameter.Levels.Values)
        {
            var pulseVoltageParameter = (GarteniaFloatParameter) levelCollection[0];
            var pulseWidthParameter = (GarteniaFloatParameter) levelCollection[1];
            DataGrid!.AddRow(index);
            DataGrid!.ChangeRowData(index, 0, pulseVoltageParameter.DisplayName);
            DataGrid!.ChangeRowData(index, 1, ConvertRealValueToDisplay(pulseVoltageParameter.Value));
            DataGrid!.ChangeRowData(index, 2, pulseWidthParameter.Value);
            index++;
        }
        // Receives the number of rows just written, for example 3 after three levels.
        DataGrid!.RemoveRows(index);
    }

    private float ConvertDisplayToRealValue(float value)
    {
        var ret = value;

        // Only current pretreatment is rescaled, and potential values pass through unchanged.
        if (_parentParameter.ParameterID == ParameterID.PID_PreTreatmentCurrent)
        {
            ret = value.ConvertValue(_currentRangeParameter?.GetUnitEnum() ?? CurrentRangePrefix.None);
        }
        return ret;
    }

    private float ConvertRealValueToDisplay(float value)
    {
        var ret = value;

        if (_parentParameter.ParameterID == ParameterID.PID_PreTreatmentCurrent)
        {
            ret = value.ConvertToStandardValue(_currentRangeParameter?.GetUnitEnum() ?? CurrentRangePrefix.None);
        }

        return ret;
    }

    private void LevelsUpDownControl_ValueChanged(object? sender, EventArgs e)
    {
        if (_ignoreValueChangedEvent)
        {
            return;
        }
        // Saving before Value changes keeps the edits in existing rows through the rebuild.
        SaveValues();
        if (sender is DevExpress.XtraEditors.SpinEdit spinEdit)
        {
            _parentParameter.Value = (int)spinEdit.Value;
        }
        UpdateGrid();

        InsertLevelButtonDisableCheck();
        DeleteLevelButtonDisableCheck();
    }
    private void DeleteLevelButton_Click(object? sender, EventArgs e)
    {
        SaveValues();
        
        _parentParameter.DeleteLine(DataGrid.GetSelectedRow() + 1);
        // The spin value is lowered silently, because a fired event would save again over the rows
        // DeleteLine already shifted.
        UpdateLevelUpDownControlWithoutHandelingEvent((int) LevelsUpDownControl.Value - 1);
        UpdateGrid();
        
        InsertLevelButtonDisableCheck();
        DeleteLevelButtonDisableCheck();
    }
    private void InsertLevelButton_Click(object? sender, EventArgs e)
    {
        SaveValues();
        
        // An empty grid has no selected row, so the count is raised directly instead of inserting
        // after a row.
        if (DataGrid.GetRowCount() == 0)
        {
            _parentParameter.Value++;
        }
        else
        {
            _parentParameter.InsertLine(DataGrid.GetSelectedRow() + 1);
        }
        UpdateLevelUpDownControlWithoutHandelingEvent((int) LevelsUpDownControl.Value + 1);
        UpdateGrid();
        
        InsertLevelButtonDisableCheck();
        DeleteLevelButtonDisableCheck();
    }

    private void InsertLevelButtonDisableCheck()
    {
        // Insert is disabled at the upper bound and delete at the lower bound.
        InsertLevelButton.Enabled = LevelsUpDownControl.Value != LevelsUpDownControl.Properties.MaxValue;
    }
    
    private void DeleteLevelButtonDisableCheck()
    {
        DeleteLevelButton.Enabled = LevelsUpDownControl.Value != LevelsUpDownControl.Properties.MinValue;
    }
} 
