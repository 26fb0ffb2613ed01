/*
 * Fits each measurement's impedance data to an equivalent circuit through an external fitting
 * routine, then shows the results on four tabs: the fit against the measured points, a table of
 * fitted parameter values, one scatter chart per parameter, and two linked Kramers-Kronig plots.
 * The constructor and Refresh both run AddData, which calls Fit first so the calculation database
 * holds new results before the plotting and table methods read them back. The draw data built for
 * each plot is kept in the _allDrawData lists and the parameter values in _dataTable. The export
 * handlers read only that stored state. Exports are wired to plot events once in the constructor,
 * and to the table button in the designer code.
 */
using System.Collections.Generic;
using CycliLab.InterfaceDll;
using CycliLab.Main.SettingsScreen;
using DevExpress.XtraEditors;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.MeasurementData;
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.DatabaseObjects;
using Entities.MeasurementData.DataHandlers;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder;
using Entities.UIBuilder.Graphs;
using Entities.UIBuilder.PopUp;
using NLog;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ScottPlot;
using Entities.Enums;
using Entities.Instructions.InstructionSets.Methods;

namespace CycliLab.DetailView.AnalysisViews
{
    internal class EquivalentCircuitDocumentControl : UserControl
    {
        /// <summary>
        /// Always an EquivalentCircuit. The constructor and Refresh reject any other parameter set
        /// before they assign it.
        /// </summary>
        public EquivalentCircuit ParameterSet { get; private set; }
        public ExportSettings ExportSettings { get; set; }

        /// <summary>
        /// Replaced as a whole by Refresh. Every fit, plot and export loops over this list, and
        /// each export handler does nothing while it is empty.
        /// </summary>
        private List<Measurement> _measurements = [];
        /// <summary>
        /// Created once from the parameter set given to the constructor. Refresh keeps this
        /// instance, and Fit reads the fit settings from it for every measurement.
        /// </summary>
        private readonly ConfigDatabaseConnection _configConnection;

        static readonly NLog.Logger _logger = LogManager.GetCurrentClassLogger();
        private DataTable _dataTable = new();
        /// <summary>
        /// Per measurement, the pairs of measured and fitted draw data last drawn on FittingPlot.
        /// ExportGraphAsCSV writes these pairs rather than querying the data again.
        /// </summary>
        private List<Tuple<Measurement, List<DrawData>>> _allDrawDataFitting = [];
        /// <summary>
        /// The same kind of per-measurement draw data for the upper Kramers-Kronig plot. It is
        /// exported together with _allDrawDataKK2 by one shared handler.
        /// </summary>
        private List<Tuple<Measurement, List<DrawData>>> _allDrawDataKK1 = [];
        private List<Tuple<Measurement, List<DrawData>>> _allDrawDataKK2 = [];
        /// <summary>
        /// The type check runs before InitializeComponent, so a wrong parameter set throws before
        /// any control is built. InitializeComponent must come before InitializeDataTable, which
        /// binds the table to the grid. The columns must exist before AddData fills rows. The
        /// export button state depends on those rows, so it is set last.
        /// </summary>
        public EquivalentCircuitDocumentControl(IGarteniaParameterSet parameterSet, List<Measurement> measurements, ExportSettings exportSettings)
        {
            if (parameterSet is EquivalentCircuit equivalentCircuit)
            {
                ParameterSet = equivalentCircuit;
            }
            else
            {
                throw new ArgumentException((parameterSet.ToString()));
            }
            InitializeComponent();

            _allDrawDataFitting = [];
            _allDrawDataKK1 = [];
            _allDrawDataKK2 = [];

            _measurements = measurements;
            _configConnection = new ConfigDatabaseConnection(equivalentCircuit.ConfigDatabaseDirectory);

            ExportSettings = exportSettings;

            InitializeDataTable();
            AddData();
            CheckExportButtonsEnabled();
            SubscribeToPlotEvents();
        }

        /// <summary>
        /// Re-runs the whole fit and redraw on the same controls. Plot events are not subscribed
        /// again here, so each export handler stays attached exactly once.
        /// </summary>
        public void Refresh(IGarteniaParameterSet parameterSet, List<Measurement> measurements)
        {
            if (parameterSet is EquivalentCircuit equivalentCircuit)
            {
                ParameterSet = equivalentCircuit;
            }
            else
            {
                throw new ArgumentException((parameterSet.ToString()));
            }

            _allDrawDataFitting = [];
            _allDrawDataKK1 = [];
            _allDrawDataKK2 = [];

            _measurements = measurements;

            // Clears the three fixed plots so series from the previous measurements don't stay
            // beside the new ones. The parameter graphs are rebuilt inside PlotParameterGraphs.
            FittingPlot.ResetPlot();
            KramersKronigGarteniaPlotControl1.ResetPlot();
            KramersKronigGarteniaPlotControl2.ResetPlot();

            AddData();
            CheckExportButtonsEnabled();
        }

        /// <summary>
        /// Fit must run first: the later steps read the fitting results that it writes into each
        /// measurement's calculation database and data container.
        /// </summary>
        private void AddData()
        {
            Fit();
            PlotFittingResult();
            FillParameterTable();
            PlotParameterGraphs();
            PlotKramersKronig();
        }


        /// <summary>
        /// The fitted data types drive the first request. Their standard counterparts, the measured
        /// values, drive the second request, which PlotDataVSOriginal also uses for the axes.
        /// </summary>
        public void PlotFittingResult()
        {
            var dataTypeX = ParameterSet.GetFittingPlotDataTypeXAxis();
            var dataTypeY = ParameterSet.GetFittingPlotDataTypeYAxis();
            var dataTypeY2 = ParameterSet.GetFittingPlotDataTypeY2Axis();

            var originalDataTypeX = dataTypeX.ConvertFittingDataTypeToStandard();
            var originalDataTypeY = dataTypeY.ConvertFittingDataTypeToStandard();
            var originalDataTypeY2 = dataTypeY2.ConvertFittingDataTypeToStandard();

            FittingPlot.SetTitle(ParameterSet.GetTitle());

            _allDrawDataFitting = PlotDataVSOriginal(FittingPlot,
                new DataRequest(dataTypeX, dataTypeY, dataTypeY2),
                new DataRequest(originalDataTypeX, originalDataTypeY, originalDataTypeY2));
        }

        /// <summary>
        /// The data update bracket keeps the bound grid from redrawing once for every row during
        /// the refill. Clear removes the rows but keeps the columns from InitializeDataTable.
        /// </summary>
        public void FillParameterTable()
        {
            ParameterValuesTableGridControl.SuspendLayout();
            ParameterTableGridView.BeginDataUpdate();
            _dataTable.Clear();

            foreach (var m in _measurements)
            {
                // The table is passed into each measurement's call and the returned table is used
                // for the next one, so one table runs through all measurements.
                _dataTable = m.CalcDatabaseConnection.GetFitParameterValues(_dataTable, m.MeasurementInfo.GetIdentifier(ParameterSet.GetIdentifier()));
            }
            ParameterValuesTableGridControl.ResumeLayout();
            ParameterTableGridView.EndDataUpdate();
        }

        /// <summary>
        /// Rebuilds the parameter charts from scratch on every call. The first loop creates one
        /// chart per fitted parameter, keyed by parameter ID. The second loop adds one scatter
        /// series per measurement to each chart.
        /// </summary>
        public void PlotParameterGraphs()
        {
            flowLayoutPanel1.Controls.Clear();
            if (_measurements.Count == 0)
            {
                return;
            }

            var plotControls = new Dictionary<int, GarteniaPlotControl>();
            flowLayoutPanel1.Size = ParameterGraphTabPage.ClientSize;
            // The parameter list comes only from the first measurement, and every measurement is
            // then plotted against that list.
            var fittingParameters = _measurements[0].CalcDatabaseConnection.GetFitParameters(1);

            foreach (var fittingParameter in fittingParameters)
            {
                var plotControl = new GarteniaPlotControl
                {
                    Size = new Size(450, 450)
                };
                plotControl.SetTitle(fittingParameter.Name);
                plotControl.Plot.Axes.Left.Label.Text = fittingParameter.Name + "(" + fittingParameter.Unit + ")";
                plotControl.Plot.Axes.Bottom.Label.Text = "Parts (ID)";
                plotControl.SimplerMenu();
                plotControls[fittingParameter.ID] = plotControl;
                flowLayoutPanel1.Controls.Add(plotControl);
            }

            foreach (var measurement in _measurements)
            {
                foreach (var fittingParameter in fittingParameters)
                {
                    var yValues = measurement.CalcDatabaseConnection.GetFitParameterValues(fittingParameter);
                    // Values are plotted against their position, starting at 1. For example, three
                    // values for a parameter get the x values 1, 2 and 3.
                    var xValues = Enumerable.Range(1, yValues.Count).Select((int x) => (double)x).ToList();
                    plotControls[fittingParameter.ID].PlotScatter(
                        xValues.ToArray(),
                        yValues.ToArray(),
                        measurement.MeasurementInfo.GetIdentifier(ParameterSet.GetIdentifier()),
                        false);
                }
            }
        }

        /// <summary>
        /// The two plots are linked in both directions, so zooming or panning one moves the other
        /// to match.
        /// </summary>
        public void PlotKramersKronig()
        {
            KramersKronigGarteniaPlotControl1.SetTitle("Kramers-Kronig");
            KramersKronigGarteniaPlotControl1.Plot.Axes.Link(KramersKronigGarteniaPlotControl2, true);
            KramersKronigGarteniaPlotControl2.Plot.Axes.Link(KramersKronigGarteniaPlotControl1, true);

            _allDrawDataKK1 = PlotDataVSOriginal(KramersKronigGarteniaPlotControl1,
                new DataRequest(DataType.KKLogFrequency, DataType.KKZ1, DataType.Undefined),
                new DataRequest(DataType.LogFrequency, DataType.Z1, DataType.Undefined));

            _allDrawDataKK2 = PlotDataVSOriginal(KramersKronigGarteniaPlotControl2,
                new DataRequest(DataType.KKLogFrequency, DataType.KKNegativeZ2, DataType.Undefined),
                new DataRequest(DataType.LogFrequency, DataType.NegativeZ2, DataType.Undefined));
        }
        /// <summary>
        /// Draws, for every measurement, the second request as scatter points and the first request
        /// as series over the same points. The axes are set from the second request. The method
        /// returns the draw data per measurement so it can be exported later. The two DataRequest
        /// objects are changed here and reused across measurements and cycles.
        /// </summary>
        private List<Tuple<Measurement, List<DrawData>>> PlotDataVSOriginal(GarteniaPlotControl plotControl, DataRequest dataRequest1, DataRequest dataRequest2)
        {
            var returnList = new List<Tuple<Measurement, List<DrawData>>>();

            plotControl.SetAxes(dataRequest2.X, dataRequest2.Y, dataRequest2.Y2);
            plotControl.AddCrosshairs();

            foreach (var measurement in _measurements)
            {
                // Only cycles that have impedance parts and are also selected are drawn. For
                // example, parts in cycles {1,2,3,5} with {2,3,4} selected give {2,3}.
                var cycles = measurement.GetImpedanceParts().Select(x => x.Cycle).ToHashSet();
                var selectedCycles = ParameterSet.GetSelectedCycles(measurement.GetNumberOfCycles());
                var chargeCycles = cycles.Intersect(selectedCycles).ToHashSet();

                dataRequest1.ChargeCycles = chargeCycles;
                dataRequest2.ChargeCycles = chargeCycles;

                // Data for all chosen cycles is fetched at once, before the loop below narrows
                // both requests to one cycle at a time.
                measurement.RetrieveData(dataRequest1);
                measurement.RetrieveData(dataRequest2);

                var drawDataList = new List<DrawData>();

                var counter = 1;
                foreach (var chargeCycle in chargeCycles)
                {
                    var cycle = new HashSet<int> { chargeCycle };
                    dataRequest2.ChargeCycles = cycle;
                    dataRequest1.ChargeCycles = cycle;

                    foreach (var id in measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs(dataRequest1))
                    {
                        // A pair is added only when both draw data can be built for the same ID.
                        // The counter rises only on success, so the numbers stay consecutive when
                        // an ID is skipped.
                        if (GraphHelpers.TryCreateDrawData(measurement.MeasurementInfo, measurement.DataContainer, dataRequest1, [id], counter, out var drawData1) &&
                            GraphHelpers.TryCreateDrawData(measurement.MeasurementInfo, measurement.DataContainer, dataRequest2, [id], counter, out var drawData2))
                        {
                            // The measured data is drawn as points and added before its fitted
                            // counterpart, so each pair in the list keeps the order measured then
                            // fitted.
                            drawData2.PlotType = PlotType.Scatter;
                            drawDataList.Add(drawData2);
                            drawDataList.Add(drawData1);
                            counter++;
                        }
                    }
                }

                foreach (var drawData in drawDataList)
                {
                    drawData.UseID = true;
                    drawData.UseDataType = true;
                    drawData.Identifier = measurement.MeasurementInfo.GetIdentifier(ParameterSet.GetIdentifier());
                    plotControl.PlotDrawData(drawData);
                }

                returnList.Add(new Tuple<Measurement, List<DrawData>>(measurement, drawDataList));
            }

            // With no measurements, a placeholder is drawn using the Kramers-Kronig data types,
            // whichever plot this is.
            if (_measurements.Count == 0)
            {
                plotControl.PlotEmpty(DataType.KKLogFrequency, DataType.KKZ1);
            }
            else
            {
                plotControl.AutoScale();
                // The legend is shown for up to 20 entries and hidden from 21 entries on.
                if (plotControl.Plot.Legend.GetItems().Length < 21)
                {
                    plotControl.ShowLegend();
                }
                else
                {
                    plotControl.HideLegend();
                }
            }

            plotControl.Refresh();
            return returnList;
        }

        /// <summary>
        /// The column names must match the FieldName values of the grid columns in
        /// InitializeComponent. Adding a column name that already exists throws, so this runs only
        /// once, from the constructor.
        /// </summary>
        private void InitializeDataTable()
        {
            ParameterValuesTableGridControl.DataSource = _dataTable;
            _dataTable.Columns.Add("#", typeof(string));
            _dataTable.Columns.Add("ID", typeof(int));
            _dataTable.Columns.Add("Parameter", typeof(string));
            _dataTable.Columns.Add("Value", typeof(double));
            _dataTable.Columns.Add("Unit", typeof(string));
            _dataTable.Columns.Add("Error", typeof(double));
        }

        /// <summary>
        /// For each measurement, this clears the previous fitting data, saves the configured
        /// settings to get a fit number, and runs the external fit for every impedance part in a
        /// selected cycle. Any exception is logged and swallowed, so AddData still goes on to plot
        /// whatever results exist.
        /// </summary>
        public void Fit()
        {
            try
            {
                var eqIndex = ParameterSet.GetIndexEquivalentCircuit();

                foreach (var measurement in _measurements)
                {
                    measurement.DataContainer.RemoveFittingDataFromContainer();
                    measurement.CalcDatabaseConnection.CreateFittingTable();
                    // Settings are read from the config database again for every measurement,
                    // using the circuit index taken above.
                    var fittingSettingsFromFile = _configConnection.GetFitSettings(eqIndex);
                    var fitNumber = measurement.CalcDatabaseConnection.SaveFittingSettings(fittingSettingsFromFile.Item1, fittingSettingsFromFile.Item2);
                    measurement.CalcDatabaseConnection.ClearOldFittingAnalysis(measurement.MeasurementInfo.MeasurementID);
                    var cycles = ParameterSet.GetSelectedCycles(measurement.GetNumberOfCycles());
                    var impedanceParts = measurement.GetImpedanceParts();
                    // A measurement without impedance parts shows a warning and is skipped. Later
                    // measurements are still fitted, and CheckFittingResult still runs.
                    if (impedanceParts.Count == 0)
                    {
                        GarteniaMessageBox.WarningMessageBox(measurement.MeasurementInfo.GetIdentifier(ParameterSet.GetIdentifier()) + " has no impedance data");
                        continue;
                    }

                    foreach (var impedancePart in impedanceParts)
                    {
                        if (cycles.Contains(impedancePart.Cycle))
                        {
                            // Each part is fitted over its own point range, from PointIdStart to
                            // PointIdEnd, under the fit number returned by SaveFittingSettings
                            // above.
                            EquivalentCircuitDll.ProcessFitId(measurement.MeasurementInfo.FileAndPathDatabase, measurement.MeasurementInfo.MeasurementID, impedancePart.MeasurementPartId, impedancePart.PointIdStart, impedancePart.PointIdEnd, fitNumber, ParameterSet.GetTHDValue());
                        }
                    }
                }
                CheckFittingResult();
            }
            catch (Exception e)
            {
                _logger.Error(e, "Error while fitting");
            }
        }

        /// <summary>
        /// Reads the newest *_output.ini file from the temp folder beside the entry assembly and
        /// reports a failure when its third line starts with "error", in any case. A missing file
        /// or a file with fewer than three lines is treated as no error. A missing folder throws,
        /// and Fit's catch handles it.
        /// </summary>
        private static void CheckFittingResult()
        {
            var latestFile = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location) + "/temp";
            var newestFile = Directory.GetFiles(latestFile, "*_output.ini")
                .OrderByDescending(File.GetLastWriteTime).FirstOrDefault();
            if (newestFile == null)
            {
                return;
            }

            var lines = File.ReadLines(newestFile).ToArray();
            if (lines.Length < 3)
            {
                return;
            }

            if (lines[2].StartsWith("error", StringComparison.OrdinalIgnoreCase))
            {
                _logger.Warn("Equivalent circuit fitting failed: " + lines[2]);

                // Text after the first colon is shown with one line per colon-separated piece. For
                // example, "Error: bad start: x" gives " bad start\n x\n".
                var strings = lines[2].Split(":");
                var message = string.Empty;
                for (var index = 1; index < strings.Length; index++)
                {
                    message += strings[index] + "\n";
                }
                GarteniaMessageBox.ErrorMessageBox("Equivalent circuit fitting failed: \n" + message);
            }
        }

        /// <summary>
        /// The table export is offered only when the last fill produced at least one row.
        /// </summary>
        private void CheckExportButtonsEnabled()
        {
            ExportParameterTableButton.Enabled = _dataTable.Rows.Count != 0;
        }

        private void SubscribeToPlotEvents()
        {
            FittingPlot.OnSaveAsCSV += ExportGraphAsCSV;
            FittingPlot.OnSaveAsDefaultImage += ExportFittingGraphAsDefault;
            // Both Kramers-Kronig plots use the same CSV handler, which always exports the data of
            // both plots together.
            KramersKronigGarteniaPlotControl1.OnSaveAsCSV += ExportKramersKronigAsCSV;
            KramersKronigGarteniaPlotControl2.OnSaveAsCSV += ExportKramersKronigAsCSV;
            KramersKronigGarteniaPlotControl1.OnSaveAsDefaultImage += ExportKK1GraphAsDefault;
            KramersKronigGarteniaPlotControl2.OnSaveAsDefaultImage += ExportKK2GraphAsDefault;
        }

        private void ExportGraphAsCSV(object sender, EventArgs e)
        {
            if (_measurements.Count == 0)
            {
                return;
            }

            try
            {
                // The finally block restores the cursor even when the export throws. The exception
                // itself still leaves the handler.
                Cursor = Cursors.WaitCursor;

                var files = ExportHelper.ExportEquivalentCircuitDataToCSV(ParameterSet, _allDrawDataFitting, ExportSettings);
                GarteniaMessageBox.InformationBoxFiles(files, "Export results");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ExportKramersKronigAsCSV(object sender, EventArgs e)
        {
            if (_measurements.Count == 0)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                var files = ExportHelper.ExportKramersKronigDataToCSV(ParameterSet, _allDrawDataKK1, _allDrawDataKK2, ExportSettings);
                GarteniaMessageBox.InformationBoxFiles(files, "Export results");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ExportFittingGraphAsDefault(object sender, EventArgs e)
        {
            if (_measurements.Count == 0)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // The file name comes from the parameter set and the export settings. Its
                // extension matches the image format that SaveImageAs writes.
                var filePath = ExportHelper.DetermineFilePathEquivalentCircuit(ParameterSet, ExportSettings, null, ExportSettings.GraphExtension.MapToFileExtension());
                FittingPlot.SaveImageAs(ExportSettings.GraphExtension, filePath);
                GarteniaMessageBox.InformationBoxFiles([filePath], "Export results");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ExportKK1GraphAsDefault(object sender, EventArgs e)
        {
            if (_measurements.Count == 0)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                var filePath = ExportHelper.DetermineFilePathKKPlot(ParameterSet, ExportSettings, null, ExportSettings.GraphExtension.MapToFileExtension());
                KramersKronigGarteniaPlotControl1.SaveImageAs(ExportSettings.GraphExtension, filePath);
                GarteniaMessageBox.InformationBoxFiles([filePath], "Export results");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ExportKK2GraphAsDefault(object sender, EventArgs e)
        {
            if (_measurements.Count == 0)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                var filePath = ExportHelper.DetermineFilePathKKPlot(ParameterSet, ExportSettings, null, ExportSettings.GraphExtension.MapToFileExtension());
                KramersKronigGarteniaPlotControl2.SaveImageAs(ExportSettings.GraphExtension, filePath);
                GarteniaMessageBox.InformationBoxFiles([filePath], "Export results");

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ExportParameterTableButton_Click(object sender, EventArgs e)
        {
            if (_measurements.Count == 0)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // The table is written exactly as last filled, using the delimiter from the
                // current export settings.
                var filePath = ExportHelper.DetermineFilePathEquivalentCircuitParameterTable(ParameterSet, ExportSettings, null);

                ExportHelper.WriteDataTableToCSV(_dataTable, filePath, ExportSettings.Delimiter);
                GarteniaMessageBox.InformationBoxFiles([filePath], "Export results");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private IContainer components;
        private XtraTabControl TabControl;
        private XtraTabPage FittingTabPage;
        private XtraTabPage ParameterTableTabPage;
        private DevExpress.XtraGrid.GridControl ParameterValuesTableGridControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit RepositoryItemSpinEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView ParameterTableGridView;
        private DevExpress.XtraGrid.Columns.GridColumn IDColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ParameterColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ValueColumn;
        private DevExpress.XtraGrid.Columns.GridColumn UnitColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ErrorColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MeasurementIDColumn;
        private XtraTabPage ParameterGraphTabPage;
        private FlowLayoutPanel flowLayoutPanel1;
        private LayoutControl layoutControl2;
        private SimpleButton ExportParameterTableButton;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private GarteniaPlotControl FittingPlot;
        private XtraTabPage KKTabPage;
        private LayoutControl layoutControl1;
        private GarteniaPlotControl KramersKronigGarteniaPlotControl2;
        private GarteniaPlotControl KramersKronigGarteniaPlotControl1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;

        /// <summary>
        /// Disposes the designer component container when there is one, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tabs. The fitting plot fills the first tab. The second tab holds the
        /// parameter grid above a full-width export button. The third tab holds a scrolling flow
        /// panel for the parameter charts. The fourth tab stacks the two Kramers-Kronig plots with
        /// a separator between them. All layout is suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EquivalentCircuitDocumentControl));
            TabControl = new XtraTabControl();
            FittingTabPage = new XtraTabPage();
            FittingPlot = new GarteniaPlotControl();
            ParameterTableTabPage = new XtraTabPage();
            layoutControl2 = new LayoutControl();
            ParameterValuesTableGridControl = new DevExpress.XtraGrid.GridControl();
            ParameterTableGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            MeasurementIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            IDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ParameterColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            UnitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ErrorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            RepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            ExportParameterTableButton = new SimpleButton();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            ParameterGraphTabPage = new XtraTabPage();
            flowLayoutPanel1 = new FlowLayoutPanel();
            KKTabPage = new XtraTabPage();
            layoutControl1 = new LayoutControl();
            Root = new LayoutControlGroup();
            KramersKronigGarteniaPlotControl1 = new GarteniaPlotControl();
            layoutControlItem1 = new LayoutControlItem();
            KramersKronigGarteniaPlotControl2 = new GarteniaPlotControl();
            layoutControlItem2 = new LayoutControlItem();
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            ((ISupportInitialize)this.TabControl).BeginInit();
            this.TabControl.SuspendLayout();
            this.FittingTabPage.SuspendLayout();
            this.ParameterTableTabPage.SuspendLayout();
            ((ISupportInitialize)this.layoutControl2).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((ISupportInitialize)this.ParameterValuesTableGridControl).BeginInit();
            ((ISupportInitialize)this.ParameterTableGridView).BeginInit();
            ((ISupportInitialize)this.RepositoryItemSpinEdit).BeginInit();
            ((ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((ISupportInitialize)this.layoutControlItem5).BeginInit();
            this.ParameterGraphTabPage.SuspendLayout();
            this.KKTabPage.SuspendLayout();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((ISupportInitialize)this.simpleSeparator1).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Dock = DockStyle.Fill;
            this.TabControl.Location = new Point(10, 10);
            this.TabControl.Margin = new Padding(0);
            this.TabControl.Name = "TabControl";
            this.TabControl.Padding = new Padding(3);
            this.TabControl.SelectedTabPage = this.FittingTabPage;
            this.TabControl.Size = new Size(920, 496);
            this.TabControl.TabIndex = 0;
            this.TabControl.TabPages.AddRange(new XtraTabPage[] {
            this.FittingTabPage,
            this.ParameterTableTabPage,
            this.ParameterGraphTabPage,
            this.KKTabPage});
            // 
            // FittingTabPage
            // 
            this.FittingTabPage.Controls.Add(this.FittingPlot);
            this.FittingTabPage.Name = "FittingTabPage";
            this.FittingTabPage.Size = new Size(918, 471);
            this.FittingTabPage.Text = "Fitting Result";
            // 
            // FittingPlot
            // 
            this.FittingPlot.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FittingPlot.Dock = DockStyle.Fill;
            this.FittingPlot.ForeColor = SystemColors.ControlText;
            this.FittingPlot.LegendEdge = Edge.Top;
            this.FittingPlot.Location = new Point(0, 0);
            this.FittingPlot.Name = "FittingPlot";
            this.FittingPlot.Size = new Size(918, 471);
            this.FittingPlot.TabIndex = 0;
            // 
            // ParameterTableTabPage
            // 
            this.ParameterTableTabPage.Controls.Add(this.layoutControl2);
            this.ParameterTableTabPage.Name = "ParameterTableTabPage";
            this.ParameterTableTabPage.Size = new Size(918, 471);
            this.ParameterTableTabPage.Text = "Fit Parameter Table";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.ParameterValuesTableGridControl);
            this.layoutControl2.Controls.Add(this.ExportParameterTableButton);
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Location = new Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new Size(918, 471);
            this.layoutControl2.TabIndex = 6;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // ParameterValuesTableGridControl
            // 
            this.ParameterValuesTableGridControl.Location = new Point(12, 12);
            this.ParameterValuesTableGridControl.MainView = this.ParameterTableGridView;
            this.ParameterValuesTableGridControl.Name = "ParameterValuesTableGridControl";
            this.ParameterValuesTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemSpinEdit});
            this.ParameterValuesTableGridControl.Size = new Size(894, 407);
            this.ParameterValuesTableGridControl.TabIndex = 5;
            this.ParameterValuesTableGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ParameterTableGridView});
            // 
            // ParameterTableGridView
            // 
            this.ParameterTableGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.MeasurementIDColumn,
            this.IDColumn,
            this.ParameterColumn,
            this.ValueColumn,
            this.UnitColumn,
            this.ErrorColumn});
            this.ParameterTableGridView.GridControl = this.ParameterValuesTableGridControl;
            this.ParameterTableGridView.Name = "ParameterTableGridView";
            this.ParameterTableGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.ParameterTableGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.ParameterTableGridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.ParameterTableGridView.OptionsBehavior.AllowPartialGroups = DevExpress.Utils.DefaultBoolean.False;
            this.ParameterTableGridView.OptionsCustomization.AllowGroup = false;
            this.ParameterTableGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.ParameterTableGridView.OptionsMenu.EnableColumnMenu = false;
            this.ParameterTableGridView.OptionsMenu.EnableFooterMenu = false;
            this.ParameterTableGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.ParameterTableGridView.OptionsSelection.MultiSelect = true;
            this.ParameterTableGridView.OptionsView.ShowGroupPanel = false;
            this.ParameterTableGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.ParameterTableGridView.OptionsView.ShowIndicator = false;
            this.ParameterTableGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.ParameterTableGridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.ParameterTableGridView.OptionsClipboard.AllowCsvFormat = DevExpress.Utils.DefaultBoolean.True;
            this.ParameterTableGridView.OptionsClipboard.AllowExcelFormat = DevExpress.Utils.DefaultBoolean.True;
            this.ParameterTableGridView.OptionsClipboard.AllowTxtFormat = DevExpress.Utils.DefaultBoolean.True;
            this.ParameterTableGridView.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.PlainText;
            this.ParameterTableGridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
            // 
            // MeasurementIDColumn
            // 
            this.MeasurementIDColumn.Caption = "#";
            this.MeasurementIDColumn.FieldName = "#";
            this.MeasurementIDColumn.Name = "MeasurementIDColumn";
            this.MeasurementIDColumn.OptionsColumn.AllowEdit = false;
            this.MeasurementIDColumn.Visible = true;
            this.MeasurementIDColumn.VisibleIndex = 0;
            this.MeasurementIDColumn.Width = 55;
            // 
            // IDColumn
            // 
            this.IDColumn.Caption = "ID";
            this.IDColumn.FieldName = "ID";
            this.IDColumn.Name = "IDColumn";
            this.IDColumn.OptionsColumn.AllowEdit = false;
            this.IDColumn.Visible = true;
            this.IDColumn.VisibleIndex = 1;
            this.IDColumn.Width = 202;
            // 
            // ParameterColumn
            // 
            this.ParameterColumn.Caption = "Parameter";
            this.ParameterColumn.FieldName = "Parameter";
            this.ParameterColumn.Name = "ParameterColumn";
            this.ParameterColumn.OptionsColumn.AllowEdit = false;
            this.ParameterColumn.Visible = true;
            this.ParameterColumn.VisibleIndex = 2;
            this.ParameterColumn.Width = 181;
            // 
            // ValueColumn
            // 
            this.ValueColumn.Caption = "Value";
            this.ValueColumn.FieldName = "Value";
            this.ValueColumn.Name = "ValueColumn";
            this.ValueColumn.OptionsColumn.AllowEdit = false;
            this.ValueColumn.Visible = true;
            this.ValueColumn.VisibleIndex = 3;
            this.ValueColumn.Width = 152;
            // 
            // UnitColumn
            // 
            this.UnitColumn.Caption = "Unit";
            this.UnitColumn.FieldName = "Unit";
            this.UnitColumn.Name = "UnitColumn";
            this.UnitColumn.OptionsColumn.AllowEdit = false;
            this.UnitColumn.Visible = true;
            this.UnitColumn.VisibleIndex = 4;
            this.UnitColumn.Width = 190;
            // 
            // ErrorColumn
            // 
            this.ErrorColumn.Caption = "Error (%)";
            this.ErrorColumn.FieldName = "Error";
            this.ErrorColumn.Name = "ErrorColumn";
            this.ErrorColumn.OptionsColumn.AllowEdit = false;
            this.ErrorColumn.Visible = true;
            this.ErrorColumn.VisibleIndex = 5;
            this.ErrorColumn.Width = 132;
            // 
            // RepositoryItemSpinEdit
            // 
            this.RepositoryItemSpinEdit.DisplayFormat.FormatString = "0.000E00";
            this.RepositoryItemSpinEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.RepositoryItemSpinEdit.Name = "RepositoryItemSpinEdit";
            // 
            // ExportParameterTableButton
            // 
            this.ExportParameterTableButton.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("ExportParameterTableButton.ImageOptions.SvgImage");
            this.ExportParameterTableButton.Location = new Point(12, 423);
            this.ExportParameterTableButton.Name = "ExportParameterTableButton";
            this.ExportParameterTableButton.Size = new Size(894, 36);
            this.ExportParameterTableButton.StyleController = this.layoutControl2;
            this.ExportParameterTableButton.TabIndex = 6;
            this.ExportParameterTableButton.Text = "Export";
            this.ExportParameterTableButton.ToolTip = "Export all data as CSV";
            this.ExportParameterTableButton.Click += this.ExportParameterTableButton_Click;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(918, 471);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ParameterValuesTableGridControl;
            this.layoutControlItem4.Location = new Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(898, 411);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ExportParameterTableButton;
            this.layoutControlItem5.Location = new Point(0, 411);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(898, 40);
            this.layoutControlItem5.TextVisible = false;
            // 
            // ParameterGraphTabPage
            // 
            this.ParameterGraphTabPage.Controls.Add(this.flowLayoutPanel1);
            this.ParameterGraphTabPage.Name = "ParameterGraphTabPage";
            this.ParameterGraphTabPage.Size = new Size(918, 471);
            this.ParameterGraphTabPage.Text = "Fit Parameter Graph";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(918, 471);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // KKTabPage
            // 
            this.KKTabPage.Controls.Add(this.layoutControl1);
            this.KKTabPage.Name = "KKTabPage";
            this.KKTabPage.Size = new Size(918, 471);
            this.KKTabPage.Text = "Kramers-Kronig";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.KramersKronigGarteniaPlotControl2);
            this.layoutControl1.Controls.Add(this.KramersKronigGarteniaPlotControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(918, 471);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.simpleSeparator1});
            this.Root.Name = "Root";
            this.Root.Size = new Size(918, 471);
            this.Root.TextVisible = false;
            // 
            // KramersKronigGarteniaPlotControl1
            // 
            this.KramersKronigGarteniaPlotControl1.LegendEdge = Edge.Top;
            this.KramersKronigGarteniaPlotControl1.Location = new Point(2, 2);
            this.KramersKronigGarteniaPlotControl1.Name = "KramersKronigGarteniaPlotControl1";
            this.KramersKronigGarteniaPlotControl1.Size = new Size(914, 222);
            this.KramersKronigGarteniaPlotControl1.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.KramersKronigGarteniaPlotControl1;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(918, 226);
            this.layoutControlItem1.TextVisible = false;
            // 
            // KramersKronigGarteniaPlotControl2
            // 
            this.KramersKronigGarteniaPlotControl2.LegendEdge = Edge.Top;
            this.KramersKronigGarteniaPlotControl2.Location = new Point(2, 229);
            this.KramersKronigGarteniaPlotControl2.Name = "KramersKronigGarteniaPlotControl2";
            this.KramersKronigGarteniaPlotControl2.Size = new Size(914, 240);
            this.KramersKronigGarteniaPlotControl2.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.KramersKronigGarteniaPlotControl2;
            this.layoutControlItem2.Location = new Point(0, 227);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(918, 244);
            this.layoutControlItem2.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.Location = new Point(0, 226);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new Size(918, 1);
            // 
            // EquivalentCircuitDocumentControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.TabControl);
            this.Name = "EquivalentCircuitDocumentControl";
            this.Padding = new Padding(10);
            this.Size = new Size(940, 516);
            ((ISupportInitialize)this.TabControl).EndInit();
            this.TabControl.ResumeLayout(false);
            this.FittingTabPage.ResumeLayout(false);
            this.ParameterTableTabPage.ResumeLayout(false);
            ((ISupportInitialize)this.layoutControl2).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)this.ParameterValuesTableGridControl).EndInit();
            ((ISupportInitialize)this.ParameterTableGridView).EndInit();
            ((ISupportInitialize)this.RepositoryItemSpinEdit).EndInit();
            ((ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            ((ISupportInitialize)this.layoutControlItem5).EndInit();
            this.ParameterGraphTabPage.ResumeLayout(false);
            this.ParameterGraphTabPage.PerformLayout();
            this.KKTabPage.ResumeLayout(false);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            ((ISupportInitialize)this.simpleSeparator1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
