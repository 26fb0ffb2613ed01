/*
 * Wraps a DevExpress grid whose data sits in a private DataTable with one object-typed column per
 * grid column, matched by field name. Callers add columns with CreateColumn, choose a cell editor
 * from a parameter's type with SetColumnEdit, grow rows with AddRow and write cells with
 * ChangeRowData. RemoveRows trims from an index to the end. Float columns use a spin editor that
 * checks entries against the parameter's bounds and stores accepted values back into that
 * parameter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Windows.Forms;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.BoolParameters;
using Entities.NewInstructions.Parameters.FloatParameters;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.NewInstructions.Parameters.StringParameters;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Entities.UIBuilder.DataGridSystem
{
    public partial class GarteniaDataGrid : XtraUserControl
    {
        /// <summary>
        /// Grid and table columns are always added together in the same order, so one column index
        /// names the same column in both.
        /// </summary>
        private readonly DataTable _dataTable;

        public GarteniaDataGrid()
        {
            InitializeComponent();
            _dataTable = new DataTable();
            gridController.DataSource = _dataTable;
            AddColumnToDataTable();
        }

        private void AddColumnToDataTable()
        {
            // Mirrors the designer's columns (Index, ValueInput, TimeValue) so the bound table has
            // a field for each.
            foreach (GridColumn column in MainGridView.Columns)
                _dataTable.Columns.Add(column.FieldName, typeof(object));
        }

        /// <summary>
        /// Appends the column at the right end with sorting and filtering off. The table column
        /// takes the same field name so binding finds it, and reusing a field name makes the
        /// table's Add throw DuplicateNameException.
        /// </summary>
        public void CreateColumn(string columnName, string columnFieldName)
        {
            var newColumn = new GridColumn
            {
                VisibleIndex = MainGridView.Columns.Count,
                Caption = columnName,
                FieldName = columnFieldName,
                Name = columnFieldName,
            };
            newColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            newColumn.OptionsFilter.AllowAutoFilter = false;
            newColumn.OptionsFilter.AllowFilter = false;
            MainGridView.Columns.Add(newColumn);
            _dataTable.Columns.Add(newColumn.FieldName, typeof(object));
        }

        public void SetColumnCaption(int index, string parameterName)
        {
            MainGridView.Columns[index].Caption = parameterName;
        }

        public void AddRow(int index)
        { 
            // Adds at most one row, and only when index is not yet a row. For example, with 3
            // rows, index 3 adds a fourth and index 1 adds nothing.
            if (MainGridView.RowCount <= index)
                _dataTable.Rows.Add(_dataTable.NewRow());
        }

        public void SetColumnEdit(GarteniaParameter parameter, int column)
        {
            // Chooses the editor from the parameter's runtime type. String parameters clear it so
            // the grid's default text editor applies, and any other type leaves the column's
            // current editor as it was.
            switch (parameter)
            {
                case GarteniaFloatParameter effectiveParameter:
                    MainGridView.Columns[column].ColumnEdit = new GarteniaDataGridRepositoryItemSpinEdit(effectiveParameter);
                    break;
                case GarteniaOrdinalParameter ordinalParameter:
                    MainGridView.Columns[column].ColumnEdit = new GarteniaDataGridRepositoryItemImageComboBox(ordinalParameter);
                    break;
                case GarteniaBoolParameter boolParameter:
                    MainGridView.Columns[column].ColumnEdit = new GarteniaDataGridRepositoryItemToggleSwitch(boolParameter);
                    break;

                case GarteniaStringParameter:
                    MainGridView.Columns[column].ColumnEdit = null;
                    break;
                default: return;
            }
        }

        public void ChangeRowData(int rowIndex, int columnIndex, object value)
        {
            // The indexes address the table, and the grid shows the change through the binding.
            _dataTable.Rows[rowIndex][columnIndex] = value;
        }

        public void RemoveRows(int currentIndex)
        {
            // Removes every row from currentIndex to the end. With at most one row to drop, the
            // forward loop removes it; otherwise rows go from the last back to currentIndex, so 5
            // rows and index 2 remove rows 4, 3 and 2 and keep 0 and 1.
            if (_dataTable.Rows.Count - currentIndex < 2)
            {
                for (; _dataTable.Rows.Count > currentIndex; currentIndex++)
                {
                    var row = _dataTable.Rows[currentIndex];
                    _dataTable.Rows.Remove(row);
                }
            }
            else
            {
                for (var i = _dataTable.Rows.Count - 1; i >= currentIndex; i--) _dataTable.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Returns the first selected row handle. With nothing selected, the empty array makes [0]
        /// throw IndexOutOfRangeException.
        /// </summary>
        public int GetSelectedRow() => MainGridView.GetSelectedRows()[0];

        public object GetRow(int rowIndex, int ColumIndex) => _dataTable.Rows[rowIndex][ColumIndex];

        public int GetRowCount() => MainGridView.RowCount;

        public void SetHeaderCaptionVisible(bool value) => MainGridView.OptionsView.ShowColumnHeaders = value;

        public void SetWidthColumnAll()
        {
            // Sizes each column to fit its content.
            foreach (GridColumn column in MainGridView.Columns)
                column.BestFit();
        }

        public void SetWidthColumnIndividual(int columnIndex, int width)=> MainGridView.Columns[columnIndex].Width = width;

        public void AllowColumnResize(bool allow) => MainGridView.OptionsCustomization.AllowColumnResizing = allow;

        /// <summary>
        /// The flag is inverted because the grid option states whether editing is allowed.
        /// </summary>
        public void ReadOnlyColumn(int columnIndex, bool readOnly) => MainGridView.Columns[columnIndex].OptionsColumn.AllowEdit = !readOnly;
    }

    class GarteniaDataGridRepositoryItemImageComboBox :RepositoryItemImageComboBox
    {
        public GarteniaDataGridRepositoryItemImageComboBox(GarteniaOrdinalParameter parameter)
        {
            // The items come from the enum type carried by the parameter.
            AddEnum(parameter.EnumType);
        }
    }

    class GarteniaDataGridRepositoryItemSpinEdit : RepositoryItemSpinEdit
    {
        /// <summary>
        /// The same parameter object the caller passed in, so accepted entries are written straight
        /// into it.
        /// </summary>
        private readonly GarteniaFloatParameter _parameter;
        public GarteniaDataGridRepositoryItemSpinEdit(GarteniaFloatParameter parameter)
        {
            _parameter = parameter;
            DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            DisplayFormat.FormatString = "G";
            // Clearing Buttons removes the spin buttons and leaves typed entry only.
            Buttons.Clear();
            Validating += ValidateInputValue;
        }

        private void ValidateInputValue(object? sender, CancelEventArgs e)
        {
            // Reads the editor's decimal through an invariant-culture string into a float; a
            // sender that is not a SpinEdit yields 0.
            var value = float.Parse((sender as SpinEdit)?.Value.ToString(CultureInfo.InvariantCulture) ?? "0", CultureInfo.InvariantCulture);
            // Bounds are inclusive. For example, with bounds 0 and 10, an entry of 10 is stored
            // while 10.5 shows the warning.
            if (value < _parameter.LowerBound || value > _parameter.UpperBound)
            {
                MessageBox.Show(
                    $"{_parameter.DisplayName} must be between {_parameter.LowerBound} and {_parameter.UpperBound}",
                    "IxnoRa Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                // Cancelling keeps the editor on the rejected entry, and the parameter keeps its
                // previous value.
                e.Cancel = true;
            }
            else
            {
                _parameter.Value = value;
            }
      

        }
    }
    public class GarteniaDataGridRepositoryItemToggleSwitch:RepositoryItemToggleSwitch
    {
        public GarteniaDataGridRepositoryItemToggleSwitch(GarteniaBoolParameter parameter)
        {
            // Sets the look of the toggle cells: fixed height, On/Off texts and the glyph at the
            // near side.
            AutoHeight = false;
            OnText = "On";
            OffText = "Off";
            GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
        }
    }
}
