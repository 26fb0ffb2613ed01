/*
 * Shows each measurement as one grid band in an AdvBandedGridView, with one column per data type,
 * and binds the grid to a single DataTable whose columns are added in the same order as the grid
 * columns. Building runs in a fixed order: sort the measurements by the parameter set's
 * identifier, clear everything, create the bands, create the columns, then fill rows. Only the
 * first _rowCount rows are copied into the table, and the load-more button raises that limit by
 * _rowIncrement. Export works from the measurement list rather than the table, so it is not
 * limited by how many rows are loaded.
 */
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.MeasurementData.DataHandlers;
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder.PopUp;
using CycliLab.Main.SettingsScreen;
using System.Data;
using MeasurementIdentifier = Entities.Instructions.Enums.ParameterEnums.DataIdentifier;

namespace CycliLab.DetailView.AnalysisViews
{
    /// <summary>
    /// A user control that displays measurement data in a table format
    /// </summary>
    internal partial class TableDocumentControl : UserControl
    {
        public Table ParameterSet
        {
            get;
            private set;
        }
        private DataTable _dataTable = new();
        private readonly int _rowIncrement = 50;
        /// <summary>
        /// Upper row limit for the table; it starts at _rowIncrement and grows by that amount per
        /// load-more click.
        /// </summary>
        private int _rowCount = 50;
        private List<Measurement> _measurements;
        /// <summary>
        /// Length of the longest series read so far across all columns; it only grows through
        /// Math.Max and is reset to 0 by Refresh.
        /// </summary>
        private int _maxRowCount = 0;

        public ExportSettings ExportSettings { get; set; }

        public TableDocumentControl(IGarteniaParameterSet parameterSet, List<Measurement> measurements, ExportSettings exportSettings)
        {
            // Any parameter set that is not a Table is rejected here, before InitializeComponent
            // runs.
            this.ParameterSet = parameterSet as Table ?? throw new ArgumentException($"{parameterSet}");
            InitializeComponent();

            gridControl1.DataSource = _dataTable;
            _measurements = SortMeasurements(measurements);
            this.ExportSettings = exportSettings;

            AddDataToTable();
            CheckExportButtonEnabled();
        }

        public void Refresh(IGarteniaParameterSet parameterSet, List<Measurement> measurements)
        {
            ParameterSet = parameterSet as Table ?? throw new ArgumentException($"{parameterSet}");

            // Both counters must be reset before AddDataToTable, or the rebuilt table would reuse
            // the old row limit and the old longest length.
            _rowCount = _rowIncrement;
            _maxRowCount = 0;

            _measurements = SortMeasurements(measurements);
            AddDataToTable();
            CheckExportButtonEnabled();
        }

        /// <summary>
        /// Sorts descending by the chosen identifier; for any other identifier it returns the
        /// caller's list itself, unsorted.
        /// </summary>
        private List<Measurement> SortMeasurements(List<Measurement> measurements)
        {
            switch (ParameterSet.GetIdentifier())
            {
                case MeasurementIdentifier.SerialNumber:
                    return measurements.OrderByDescending(x => x.MeasurementInfo.SerialNumber).ToList();
                case MeasurementIdentifier.ChannelID:
                    return measurements.OrderByDescending(x => x.MeasurementInfo.DeviceAlias).ToList();
                case MeasurementIdentifier.Date:
                    return measurements.OrderByDescending(x => x.MeasurementInfo.StartTime).ToList();
                case MeasurementIdentifier.MeasurementTitle:
                    return measurements.OrderByDescending(x => x.MeasurementInfo.Title).ToList();
                default:
                    return measurements;
            }
        }

        /// <summary>
        /// Bands must exist before columns, because AddBandedGridColumn looks up its band by index.
        /// </summary>
        private void AddDataToTable()
        {
            // Clear existing bands and columns
            advBandedGridView1.Bands.Clear();
            advBandedGridView1.Columns.Clear();

            // Clear the DataTable completely
            _dataTable.Columns.Clear();
            _dataTable.Rows.Clear();

            AddGridBandForEachMeasurement();
            // DataTable columns are added here in the same order as grid columns, so each column's
            // position in the table matches the running dataColumnIndex that RetrieveAndAddData
            // uses to fill it.
            AddDataColumnsToGridBands();
            RetrieveAndAddData(0);

            advBandedGridView1.BestFitColumns();
        }

        private void AddGridBandForEachMeasurement()
        {
            foreach (var measurement in _measurements)
            {
                string label = measurement.MeasurementInfo.GetIdentifier(ParameterSet.GetIdentifier());
                GridBand gridBand = new()
                {
                    Caption = label,
                    Visible = true
                };
                advBandedGridView1.Bands.Add(gridBand);
            }
        }

        private void AddDataColumnsToGridBands()
        {
            int bandIndex = 0;
            int columnIndex = 0;
            foreach (var measurement in _measurements)
            {
                foreach (DataType dataType in GetDataTypes())
                {
                    int temperatureChannel = measurement.MeasurementInfo.GetTemperatureChannel();
                    //Add regular column
                    AddBandedGridColumn(dataType, bandIndex, columnIndex);
                    // columnIndex counts only within one band and resets per measurement, so it
                    // keeps field names unique within each band.
                    columnIndex++;

                    //Add second column when both channels are shown
                    if (dataType == DataType.Power && temperatureChannel == -1)
                    {
                        AddBandedGridColumn(dataType, bandIndex, columnIndex);
                        columnIndex++;
                    }
                }
                bandIndex++;
                columnIndex = 0;
            }

        }

        /// <summary>
        /// The field name joins band index, column index within the band and data type; for
        /// example, the second column of the second band for Power is "1.1-Power". Cells use the
        /// shared spin edit, so 1234.5 shows as 1.235E03.
        /// </summary>
        private void AddBandedGridColumn(DataType dataType, int measurementIndex, int columnIndex)
        {
            BandedGridColumn column = new()
            {
                Caption = dataType.CreateLabelTable(),
                Visible = true,
                FieldName = $"{measurementIndex}.{columnIndex}-{dataType}",
                // Configure the column for read-only
                ColumnEdit = RepositoryItemSpinEdit
            };
            column.OptionsColumn.AllowEdit = false;
            column.OptionsColumn.ReadOnly = true;

            advBandedGridView1.Bands[measurementIndex].Columns.Add(column);
            advBandedGridView1.Columns.Add(column);

            _dataTable.Columns.Add(column.FieldName, typeof(float));
        }

        /// <summary>
        /// dataColumnIndex runs across all measurements without resetting, because it addresses
        /// DataTable columns by position. The number of columns written per data type here must
        /// match the number created in AddDataColumnsToGridBands, or values land in the wrong
        /// column.
        /// </summary>
        private void RetrieveAndAddData(int startingRowIndex = 0)
        {
            int dataColumnIndex = 0;
            List<DataType> dataTypes = GetDataTypes();
            foreach (Measurement measurement in _measurements)
            {
                // Each call, including every load-more click, reads the full data again and then
                // copies only the requested row window.
                measurement.RetrieveData(dataTypes, default);
                List<int> ids = measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs(new DataRequest(DataType.Undefined, DataType.Undefined, DataType.Undefined) { AllData = true });

                foreach (DataType dataType in dataTypes)
                {
                    int temperatureChannel = measurement.MeasurementInfo.GetTemperatureChannel();
                    if (dataType == DataType.AnalogInputTemperature)
                    {
                        GetAndAddData(measurement, dataType, ids, dataColumnIndex, startingRowIndex, temperatureChannel);
                        dataColumnIndex++;
                        continue;
                    }
                    if (dataType == DataType.Power)
                    {
                        switch (temperatureChannel)
                        {
                            // With a single temperature channel set, the one power column is read
                            // from the other channel; with neither Channel1 nor Channel2, both
                            // power channels get a column.
                            case (int)TemperatureChannel.Channel1:
                                GetAndAddData(measurement, dataType, ids, dataColumnIndex, startingRowIndex, (int)TemperatureChannel.Channel2);
                                dataColumnIndex++;
                                break;
                            case (int)TemperatureChannel.Channel2:
                                GetAndAddData(measurement, dataType, ids, dataColumnIndex, startingRowIndex, (int)TemperatureChannel.Channel1);
                                dataColumnIndex++;
                                break;
                            default:
                                GetAndAddData(measurement, dataType, ids, dataColumnIndex, startingRowIndex, (int)TemperatureChannel.Channel1);
                                dataColumnIndex++;
                                GetAndAddData(measurement, dataType, ids, dataColumnIndex, startingRowIndex, (int)TemperatureChannel.Channel2);
                                dataColumnIndex++;
                                break;
                        }
                        continue;
                    }
                    GetAndAddData(measurement, dataType, ids, dataColumnIndex, startingRowIndex);
                    dataColumnIndex++;
                }
            }
            // The button is enabled only while some series is longer than the current limit, which
            // is checked after every column has updated _maxRowCount.
            LoadMoreDataButton.Enabled = _rowCount < _maxRowCount;
        }

        private List<DataType> GetDataTypes()
        {
            // Columns appear in the reverse of the order the parameter set returns.
            List<DataType> dataTypes = ParameterSet.GetDataTypes();
            dataTypes.Reverse();
            return dataTypes;
        }

        private void GetAndAddData(Measurement m, DataType dataType, List<int> ids, int columnIndex, int startingRowIndex, int channel = 0)
        {
            var columnID = ColumnIdMapper.ColumnIDMapper(m.MeasurementInfo, dataType);
            var data = m.DataContainer.GetData(dataType, columnID, ids, channel).ToList();
            _maxRowCount = Math.Max(_maxRowCount, data.Count);

            // Writes rows from startingRowIndex up to the smaller of the series length and
            // _rowCount. For a 120-point series: the first load fills rows 0–49, the first click
            // fills 50–99, and the second click fills 100–119. Shorter series leave their later
            // cells empty.
            for (int row = startingRowIndex; row < Math.Min(data.Count, _rowCount); row++)
            {
                // Rows are appended only when needed, so the first column that reaches a row index
                // creates that row for all columns.
                if (_dataTable.Rows.Count <= row)
                {
                    _dataTable.Rows.Add(_dataTable.NewRow());
                }

                _dataTable.Rows[row][columnIndex] = data[row];
            }
        }

        private void LoadMoreDataButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The old limit becomes the start of the new window, so rows that are already
                // loaded are not written again.
                int offset = _rowCount;
                // The limit is raised before loading; if no longer series exists, the call writes
                // nothing and the button becomes disabled.
                _rowCount += _rowIncrement; //Assume new data is available
                RetrieveAndAddData(offset);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The result of ExportHelper.ExportTableData goes straight into the information
                // box, and the wait cursor is restored even if the export throws.
                GarteniaMessageBox.InformationBoxFiles(ExportHelper.ExportTableData(ParameterSet, _measurements, ExportSettings), "Export results");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void CheckExportButtonEnabled()
        {
            // This runs only after a full rebuild; loading more rows never removes rows, so the
            // state it sets still holds after a load-more click.
            ExportButton.Enabled = _dataTable.Rows.Count > 0;
        }
    }
}
