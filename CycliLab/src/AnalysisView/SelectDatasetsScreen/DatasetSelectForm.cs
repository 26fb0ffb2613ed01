/*
 * Lets the user pick a folder that contains index.sqlite, loads every measurement from that index
 * into a grid of rows that can be ticked, and returns the ticked measurements together with the
 * grid's sort and filter. The constructor works out the folder, from the argument or else the
 * saved setting, keeps the caller's preselection, fills the rows and then reapplies sorting and
 * filtering. A caller can therefore pass an earlier OpenDialog result back in to reopen the dialog
 * as it was left. Browsing replaces the connection and reloads the rows, and ticking a box
 * refreshes the count label.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Entities.MeasurementData.DatabaseObjects;
using Entities.MeasurementData.MeasurementObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CycliLab.AnalysisView.SelectDatasetsScreen
{
    internal partial class DatasetSelectForm : Form
    {
        /// <summary>
        /// Folder of the index. It is null when no usable folder is set, for example after browsing
        /// to a folder that has no index.sqlite.
        /// </summary>
        public string IndexDatabaseFileDirectory { get; set; }
        private string _indexDatabaseFileName;
        /// <summary>
        /// Null until a valid folder is known; LoadDatasets takes null as its signal to show the
        /// warning label instead of loading rows.
        /// </summary>
        private IndexDatabaseConnection _indexDatabaseConnection;
        /// <summary>
        /// Measurements that were ticked when the dialog opened; they are replaced only when the
        /// user accepts.
        /// </summary>
        private List<MeasurementInfo> _selectedMeasurements;
        /// <summary>
        /// A BindingList, so the grid bound to it in the constructor updates when rows are cleared
        /// or added.
        /// </summary>
        private BindingList<SelectMeasurementInfo> _measurements = new BindingList<SelectMeasurementInfo>();

        public DatasetSelectForm(string indexDatabaseFileDirectory, DatasetSelectDialogInfo measurementDialogInfo)
        {
            InitializeComponent();
            DataSetGridController.DataSource = _measurements;
            IndexDatabaseFileDirectory = indexDatabaseFileDirectory;
            // A null argument falls back to the folder saved by the last successful browse; an
            // empty saved setting leaves the form without a connection.
            if (indexDatabaseFileDirectory == null && Properties.Settings.Default.IndexDatabasePath != string.Empty)
            {
                // The parameter is overwritten as well as the property, because the checks below
                // read the parameter.
                IndexDatabaseFileDirectory = indexDatabaseFileDirectory = Properties.Settings.Default.IndexDatabasePath;
            }

            if (indexDatabaseFileDirectory != null)
            {
                IndexDatabasePath.EditValue = indexDatabaseFileDirectory;
                // LoadDatasets calls OpenDatabase on this connection before reading from it.
                _indexDatabaseConnection = new IndexDatabaseConnection(indexDatabaseFileDirectory);
            }

            // Keep the preselected datasets
            _selectedMeasurements = measurementDialogInfo.Measurements;
            // Must come after _selectedMeasurements is assigned, because LoadDatasets reads it to
            // pre-tick rows.
            LoadDatasets();

            // Restore the sorting and filtering
            RestoreSorting(measurementDialogInfo.SortInfo);
            RestoreFilter(measurementDialogInfo.FilterInfo);

            // Set the first row as the focused row
            gridView1.FocusedRowHandle = 0;

            // The starting count is the size of the preselection, not the number of matched rows,
            // so it can differ from the ticked rows until a box is clicked.
            SetNrOfSelectedMeasurementsLabel(_selectedMeasurements.Count);
        }

        /// <summary>
        /// Opens the dialog
        /// </summary>
        /// <returns>a <see cref="DatasetSelectDialogInfo"/> with the selected measurements, the sorting and the filter</returns>
        public DatasetSelectDialogInfo OpenDialog()
        {
            // Accept and Cancel close the dialog through the DialogResult values set on them in
            // the designer.
            if (ShowDialog() == DialogResult.OK)
            {
                // Store all measurements that are selected
                _selectedMeasurements = _measurements.Where(x => x.IsSelected).Select(x => x.MeasurementInfo).ToList();

                // Rows hidden by the filter still count if ticked, because the query runs over the
                // whole list and not only the visible rows.
                return new DatasetSelectDialogInfo(_selectedMeasurements, gridView1.SortInfo, gridView1.ActiveFilter);
            }
            else
            {
                // On cancel, ticks made during this session are dropped and the list from when the
                // dialog opened is returned; the current sort and filter are still passed back.
                return new DatasetSelectDialogInfo(_selectedMeasurements, gridView1.SortInfo, gridView1.ActiveFilter);
            }
        }

        private void LoadDatasets()
        {
            if (_indexDatabaseConnection != null)
            {
                // Open the database
                _indexDatabaseConnection.OpenDatabase();

                labelControl2.Hide();

                // Cleared before refilling, so loading a second folder does not append to the rows
                // of the first.
                _measurements.Clear();
                // Each measurement is wrapped so the grid has an IsSelected field to bind its
                // check column to.
                foreach (MeasurementInfo m in _indexDatabaseConnection.GetAllCycliscanMeasurementInfos())
                {
                    SelectMeasurementInfo selectMeasurement = new SelectMeasurementInfo(m);

                    // Mark preselected measurements as selected
                    if (_selectedMeasurements.Any(x => x.FileAndPathDatabase == m.FileAndPathDatabase))
                    {
                        selectMeasurement.IsSelected = true;
                    }

                    _measurements.Add(selectMeasurement);
                }
            }
            else
            {
                _measurements.Clear();
                labelControl2.Show();
            }
        }

        private void OpenDataFileBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog openFileDialog = new FolderBrowserDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Cleared first, so a rejected folder leaves no connection to the earlier one.
                _indexDatabaseConnection = null;

                // For example, choosing C:\Data gives C:\Data\index.sqlite; only whether this file
                // exists decides if the folder is accepted.
                _indexDatabaseFileName = openFileDialog.SelectedPath + Path.DirectorySeparatorChar + "index.sqlite";
                IndexDatabasePath.Text = openFileDialog.SelectedPath;
                IndexDatabaseFileDirectory = openFileDialog.SelectedPath;

                if (File.Exists(_indexDatabaseFileName))
                {
                    // The connection takes the folder, not the file path built above.
                    _indexDatabaseConnection = new IndexDatabaseConnection(openFileDialog.SelectedPath);

                    // Saved only for a valid folder, so a later form opened with a null folder
                    // starts from here.
                    Properties.Settings.Default.IndexDatabasePath = openFileDialog.SelectedPath;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    // The label becomes visible only in LoadDatasets, which finds the null
                    // connection and shows it.
                    labelControl2.Text = $"Please select a folder with the file called \"index.sqlite\"";

                    _indexDatabaseFileName = null;
                    IndexDatabaseFileDirectory = null;
                }

                // Refill the list control with the selected folders
                LoadDatasets();
            }
        }

        /// <summary>
        /// Shows the number of measurements that are selected
        /// </summary>
        private void RepositorySelectDataSet_CheckedChanged(object sender, EventArgs e)
        {
            // Make sure the changed statement is applied
            gridView1.PostEditor();

            // PostEditor above writes the clicked value into IsSelected, so this count sees the
            // new tick; it counts every row, including rows hidden by the filter.
            int nrOfSelectedMeasurements = _measurements.Count(x => x.IsSelected);
            SetNrOfSelectedMeasurementsLabel(nrOfSelectedMeasurements);
        }

        private void SetNrOfSelectedMeasurementsLabel(int nrOfSelectedMeasurements)
        {
            NrOfSelectedMeasurementsLabel.Text = $"{nrOfSelectedMeasurements} measurements selected";
        }

        private void RestoreFilter(DevExpress.XtraGrid.Views.Base.ViewFilter filterInfo)
        {
            if (filterInfo != null)
            {
                // Restore the filter
                foreach (DevExpress.XtraGrid.Views.Base.ViewColumnFilterInfo columnFilter in filterInfo)
                {
                    // Columns are looked up by field name because the saved filter refers to the
                    // columns of the grid in an earlier dialog, and each new form creates its own
                    // column objects.
                    gridView1.Columns.ColumnByFieldName(columnFilter.Column.FieldName).FilterInfo = columnFilter.Filter;
                }
            }
        }

        private void RestoreSorting(GridColumnSortInfoCollection sortInfo)
        {
            if (sortInfo != null)
            {
                // Restore the sorting
                gridView1.BeginSort();
                foreach (DevExpress.XtraGrid.Columns.GridColumnSortInfo sortinfo in sortInfo)
                {
                    // Uses the same field-name lookup as RestoreFilter, because the saved sort
                    // entries belong to an earlier grid's columns.
                    DevExpress.XtraGrid.Columns.GridColumn column = gridView1.Columns.ColumnByFieldName(sortinfo.Column.FieldName);
                    column.SortIndex = sortinfo.Column.SortIndex;
                    column.SortOrder = sortinfo.Column.SortOrder;
                }
                // Between BeginSort and EndSort, the grid sorts once for all columns instead of
                // after each change.
                gridView1.EndSort();
            }
        }
    }
}
