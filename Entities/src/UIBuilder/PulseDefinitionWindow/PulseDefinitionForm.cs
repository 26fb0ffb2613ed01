/*
 * Edits a multi-pulse level list kept as a positional parameter list of the parent dialog
 * parameter. Entry 0 is the level count, entries 1 and 2 the duration and result option shown in
 * the one-row header grid, and level i owns three entries from 3*(i+1) on, shown as row i of the
 * data grid. Changing the count writes both grids back to the parameters, then rebuilds the rows
 * from them. Closing runs the duration check first and saves only if it passes, otherwise the
 * close is cancelled.
 */
using DevExpress.XtraEditors;
using Entities.UIBuilder.DataGridSystem;
using Entities.UIBuilder.DialogForms;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.IntParameters;
using System;
using System.Collections.Generic;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.DialogParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using DevExpress.XtraVerticalGrid;

namespace Entities.UIBuilder.PulseDefinitionWindow
{
    public partial class PulseDefinitionForm : ListForm
    {
        private readonly List<GarteniaParameter> _parameters;
        /// <summary>
        /// Set only while the spin value is changed from code, so the ValueChanged handler then
        /// skips saving and rebuilding.
        /// </summary>
        private bool _ignoreValueChangedEvent;

        public PulseDefinitionForm(VGridControl grid,
            GarteniaParameter parentParameter) : base(grid, parentParameter)
        {
            this.FormClosing += CloseWindow;
            _parameters = ((GarteniaDialogParameter)parentParameter).Parameters;
            InitializeComponent();
            // The designer already attached this handler; it stays detached until the end of the
            // constructor so setup cannot run SaveValues or UpdateGrid on grids whose columns are
            // not yet set.
            LevelsUpDownControl.ValueChanged -= LevelsUpDownControl_ValueChanged;
            // Width is fixed at the designed size; height can only grow from it.
            this.MaximumSize = new System.Drawing.Size(this.Width, int.MaxValue);
            this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);
            DataGrid.CreateColumn(_parameters[2].DisplayName, "AddToResultColumn");
            DataGridHeader.CreateColumn(_parameters[2].DisplayName, "AddToResultColumn");
            GarteniaIntParameter levels = (GarteniaIntParameter)_parameters[0];
            LevelsUpDownControl.Properties.MinValue = (decimal)levels.LowerBound;
            LevelsUpDownControl.Properties.MaxValue = (decimal)levels.UpperBound;

            UpdateLevelUpDownControlWithoutHandelingEvent(levels.Value);
            SetColumn();
            UpdateGrid();
            DataGrid.SetWidthColumnAll();
            DataGrid.SetHeaderCaptionVisible(false);
            DataGridHeader.SetWidthColumnAll();
            // Columns 0 and 1 get the same pixel widths in both grids so the header grid lines up
            // with the data grid below it.
            DataGridHeader.SetWidthColumnIndividual(0, 62);
            DataGridHeader.SetWidthColumnIndividual(1, 58);
            DataGrid.SetWidthColumnIndividual(0, 62);
            DataGrid.SetWidthColumnIndividual(1, 58);
            DataGrid.SetWidthColumnIndividual(2, 60);
            DataGridHeader.AllowColumnResize(false);
            DataGridHeader.ReadOnlyColumn(1, true);
            LevelsUpDownControl.ValueChanged += LevelsUpDownControl_ValueChanged;
        }

        private void InsertDefaultRow()
        {
            DataGridHeader.AddRow(0);
            var levelDuration = (GarteniaFloatParameter)_parameters[1];
            var method = (GarteniaOrdinalParameter)_parameters[2];
            DataGridHeader.ChangeRowData(0, (int)RowAttributes.DefaultName, levelDuration.DisplayName);
            DataGridHeader.ChangeRowData(0, (int)RowAttributes.Duration, levelDuration.Value);
            DataGridHeader.ChangeRowData(0, (int)RowAttributes.Method, method.Value);
        }

        private void UpdateLevelUpDownControlWithoutHandelingEvent(int value)
        {
            _ignoreValueChangedEvent = true;
            LevelsUpDownControl.Value = (decimal)value;
            _ignoreValueChangedEvent = false;
        }

        private void SetColumn()
        {
            DataGrid.SetColumnEdit(_parameters[4], (int)RowAttributes.Value);
            DataGrid.SetColumnEdit(_parameters[3], (int)RowAttributes.Duration);
            DataGrid.SetColumnEdit(_parameters[2], (int)RowAttributes.Method);
            // Header captions join name and unit, e.g. DisplayName "Duration" with UnitText "ms"
            // gives "Duration /ms".
            DataGridHeader.SetColumnCaption((int)RowAttributes.Duration, ConvertUnitToRealValue(_parameters[3]));
            DataGridHeader.SetColumnCaption((int)RowAttributes.Value, ConvertUnitToRealValue(_parameters[4]));
            DataGridHeader.SetColumnEdit(_parameters[1], (int)RowAttributes.Duration);
            DataGridHeader.SetColumnEdit(_parameters[2], (int)RowAttributes.Method);
        }

        private static string ConvertUnitToRealValue(GarteniaParameter parameter)
        {
            return parameter.DisplayName + " /" + parameter.UnitText;
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so CloseWindow checks and saves a second time before the
            // form closes.
            if (VerifyTimeLimit())
            {
                SaveValues();
                this.Close();
            }
        }

        private void CloseWindow(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (VerifyTimeLimit())
            {
                SaveValues();
                this.Close();
            }
            else
            {
                // Cancelling keeps the dialog open after the error message so the durations can be
                // corrected.
                e.Cancel = true;
            }
        }

        private void SaveValues()
        {
            var duration = (GarteniaFloatParameter)_parameters[1];
            GarteniaOrdinalParameter addResult;
            // Header row 0 goes back into parameters 1 and 2, the reverse of InsertDefaultRow.
            duration.Value = Convert.ToSingle(DataGridHeader.GetRow(0, (int)RowAttributes.Duration));
            addResult = (GarteniaOrdinalParameter)_parameters[2];
            addResult.Value = (Enum)DataGridHeader.GetRow(0, (int)RowAttributes.Method);
            // Only rows present in the grid are saved, so entries of levels above the current
            // count keep their last values.
            int rows = DataGrid.GetRowCount();
            for (int i = 0; i < rows; i++)
            {
                // Level i's block starts at 3*(i+1): row 0 at 3, row 1 at 6, row 2 at 9, each plus
                // the field's Index.
                duration = (GarteniaFloatParameter)_parameters[3 * (i + 1) + (int)Duration.Index];
                var value = (GarteniaFloatParameter)_parameters[3 * (i + 1) + (int)Value.Index];
                addResult = (GarteniaOrdinalParameter)_parameters[3 * (i + 1) + (int)AddResult.Index];
                duration.Value = Convert.ToSingle(DataGrid.GetRow(i, (int)RowAttributes.Duration));
                value.Value = Convert.ToSingle(DataGrid.GetRow(i, (int)RowAttributes.Value));
                addResult.Value = (Enum)DataGrid.GetRow(i, (int)RowAttributes.Method);
            }
        }

        private void UpdateGrid()
        {
            int rowPosition = 0;
            InsertDefaultRow();
            // Rows are rewritten from the parameters, so any cell edit not saved beforehand is
            // replaced.
            for (int i = rowPosition; i < LevelsUpDownControl.Value; i++)
            {
                DataGrid.AddRow(i);
                var duration = (GarteniaFloatParameter)_parameters[3 * (i + 1) + (int)Duration.Index];
                var value = (GarteniaFloatParameter)_parameters[3 * (i + 1) + (int)Value.Index];
                var addResult = (GarteniaOrdinalParameter)_parameters[3 * (i + 1) + (int)AddResult.Index];
                DataGrid.ChangeRowData(i, (int)RowAttributes.DefaultName, "Level[" + (i + 1) + "]");
                DataGrid.ChangeRowData(i, (int)RowAttributes.Value, value.Value);
                DataGrid.ChangeRowData(i, (int)RowAttributes.Duration, duration.Value);
                DataGrid.ChangeRowData(i, (int)RowAttributes.Method, addResult.Value);
                rowPosition++;
            }

            // rowPosition ends equal to the level count, e.g. 3 for three levels, and that count
            // is what RemoveRows receives.
            DataGrid.RemoveRows(rowPosition);
        }

        private void LevelsUpDownControl_ValueChanged(object? sender, EventArgs e)
        {
            if (_ignoreValueChangedEvent) return;
            // Saving before the count changes keeps edits in the existing rows, which UpdateGrid
            // would otherwise overwrite with the stored values.
            SaveValues();
            if (sender is SpinEdit intEdit)
            {
                // The new count goes into parameter 0, the entry the constructor read the spin
                // value from.
                _parameters[0].Value = (int)intEdit.Value;
            }

            UpdateGrid();
        }

        private bool VerifyTimeLimit()
        {
            float levelsDuration = 0;
            // The header duration counts toward the 2500 total but not toward the 600 levels
            // limit.
            float methodDuration = (Convert.ToSingle(DataGridHeader.GetRow(0, (int)RowAttributes.Duration)));
            for (int i = 0; i < DataGrid.GetRowCount(); i++)
            {
                var value = DataGrid.GetRow(i, (int)RowAttributes.Duration);
                levelsDuration += Convert.ToSingle(value);
            }

            // Both limits are tested together first so a double breach gives one combined message.
            // Example: header 2000 with levels 700 fails here; 2000 with 550 (total 2550) fails
            // only the total; 500 with 650 fails only the levels limit.
            if ((methodDuration + levelsDuration > 2500) && levelsDuration > 600)
            {
                XtraMessageBox.Show("Total duration must be < 2.5s And Levels period must be < 600ms",
                    "Invalid Duration and Levels Time",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            if (methodDuration + levelsDuration > 2500)
            {
                XtraMessageBox.Show("Total duration must be < 2.5s.", "Invalid Duration Time",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            if (levelsDuration > 600)
            {
                XtraMessageBox.Show("Total duration Levels must be < 600ms", "Invalid Levels Time",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void VerifyClick(object sender, EventArgs e)
        {
            // The result is ignored: the button only shows the error message on failure, and
            // nothing is saved.
            VerifyTimeLimit();
        }
    }
}
