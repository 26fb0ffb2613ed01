/*
 * Draws battery measurement data into a plot control according to a Graph parameter set and
 * exports the result as an image or CSV. The constructor and Refresh both store the parameter set
 * and measurement list, clear the collected draw data and call PrepareDataAndPlot. That method
 * checks that the axis data types fit together, then for each measurement builds DataRequests from
 * the chosen grouping, turns them into DrawData through the CreateDrawData methods, plots them,
 * and records them per measurement in _allDrawData. The CSV export reads that list, so it always
 * reflects the last plotting pass. Export handlers are attached once, in the constructor.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using ParameterEnums = Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.MeasurementData;
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.DataHandlers;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.ParameterSets;
using Entities.NewInstructions.ParameterSets.Analysis;
using Entities.UIBuilder.Graphs;
using Entities.UIBuilder.PopUp;
using Entities.UtilityClasses;
using ScottPlot;
using ScottPlot.Plottables;
using ScottPlot.WinForms;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using CycliLab.Main.SettingsScreen;

namespace CycliLab.DetailView.AnalysisViews
{
    /// <summary>
    /// UserControl that handles all graph-based measurement document types.
    /// </summary>
    internal class GraphDocumentControl : UserControl
    {
        #region Private Fields

        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent and docked to fill the control; titles, axes, series,
        /// legend, crosshairs and image export all go through it.
        /// </summary>
        private GarteniaPlotControl FormsPlot;
        /// <summary>
        /// Holds the caller's list as given, replaced on every Refresh; when it is empty the plot
        /// shows an empty chart and both exports do nothing.
        /// </summary>
        private List<Measurement> _activeMeasurements = new List<Measurement>();
        /// <summary>
        /// One entry per measurement handled in the last plotting pass, pairing it with the series
        /// built for it; entries are added even when that list is empty.
        /// </summary>
        private List<Tuple<Measurement, List<DrawData>>> _allDrawData = [];

        #endregion

        #region Public Properties

        /// <summary>
        /// Only ever set from a Graph, so axes, title, grouping, selections, filter and identifier
        /// always come from a graph parameter set.
        /// </summary>
        public Graph ParameterSet { get; private set; }
        public ExportSettings ExportSettings { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for graph-based measurement documents.
        /// </summary>
        public GraphDocumentControl(IGarteniaParameterSet parameterSet, List<Measurement> measurements, ExportSettings exportSettings)
        {
            // Any other parameter set type throws before InitializeComponent runs, so no
            // half-built control exists.
            if (parameterSet is Graph graphParameterSet)
                ParameterSet = graphParameterSet;
            else
                throw new ArgumentOutOfRangeException(nameof(parameterSet));

            // Must run before PrepareDataAndPlot because it creates FormsPlot.
            InitializeComponent();

            _allDrawData = [];
            _activeMeasurements = measurements;
            ExportSettings = exportSettings;

            // Handlers are subscribed here and not in Refresh, so repeated refreshes never attach
            // them twice.
            PrepareDataAndPlot();
            SubscribeToPlotEvents();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Updates the graph control with new data/parameters.
        /// </summary>
        public void Refresh(IGarteniaParameterSet parameterSet, List<Measurement> measurements)
        {
            // A wrong parameter set type throws before ResetPlot, leaving the current plot and
            // draw data as they were.
            if (parameterSet is Graph graphParameterSet)
                ParameterSet = graphParameterSet;
            else
                throw new ArgumentOutOfRangeException(nameof(parameterSet));

            // Clearing _allDrawData here keeps series from the previous data out of the next CSV
            // export.
            FormsPlot.ResetPlot();
            _allDrawData = [];
            _activeMeasurements = measurements;

            PrepareDataAndPlot();
        }

        #endregion

        #region Private Methods - Data Preparation and Plotting

        /// <summary>
        /// Prepares data requests and draws all plots.
        /// </summary>
        private void PrepareDataAndPlot()
        {
            // Removes the previous series before the title and axes are set again for the current
            // parameter set.
            FormsPlot.Plot.Clear();

            var dataTypeX = ParameterSet.GetDataTypeXAxis();
            var dataTypeY = ParameterSet.GetDataTypeYAxis();
            var dataTypeY2 = ParameterSet.GetDataTypeY2Axis();
            FormsPlot.SetTitle(ParameterSet.GetTitle());
            FormsPlot.SetAxes(dataTypeX, dataTypeY, dataTypeY2);

            // Duplicate types collapse, so an X of time with both Y axes on voltage is checked as
            // two distinct types.
            var graphDataTypes = new HashSet<DataType>() { dataTypeX, dataTypeY, dataTypeY2 };

            // On an incompatible set only the title and axes are drawn; no measurement is plotted
            // and _allDrawData stays empty.
            if (graphDataTypes.CheckGraphCompatibility() == false)
            {
                GarteniaMessageBox.WarningMessageBox($"{dataTypeX.DescriptionMapper()}, {dataTypeY.DescriptionMapper()} " +
                                $"and {dataTypeY2.DescriptionMapper()} are not compatible and cannot be plotted against each other. \n" +
                                $"Please check the manual to find the compatible data types");
                FormsPlot.Refresh();
                return;
            }


            foreach (var measurement in _activeMeasurements)
            {
                var grouping = ParameterSet.GetGrouping();
                List<DrawData> drawData = new List<DrawData>();

                // Build data requests based on grouping
                DataRequest baseRequest = new DataRequest(dataTypeX, dataTypeY, dataTypeY2)
                {
                    AllData = true
                };

                // Depends only on the three data types, giving channels 1 and 2 when an analog
                // input type is on any axis and an empty set otherwise.
                var analogChannels = GetAnalogInputChannels(dataTypeX, dataTypeY, dataTypeY2);

                switch (grouping)
                {
                    // A single request with AllData covers the whole measurement.
                    case ParameterEnums.DataOrganization.None:
                        drawData = CreateDrawDataStandard(measurement, measurement.DataContainer, [baseRequest], analogChannels);
                        break;

                    // One request per selected cycle, or one combined request when OCV is on an
                    // axis.
                    case ParameterEnums.DataOrganization.Cycle:
                        var cycleRequests = CreateDataRequestsCycles(measurement, dataTypeX, dataTypeY, dataTypeY2);
                        drawData = CreateDrawDataStandard(measurement, measurement.DataContainer, cycleRequests, analogChannels);
                        break;

                    // One request per selected task; this grouping alone goes through
                    // CreateDrawDataForTasks, which thins the points with the filter.
                    case ParameterEnums.DataOrganization.Task:
                        var taskRequests = new List<DataRequest>();
                        taskRequests.AddRange(ParameterSet.GetSelectedTasks(measurement.MeasurementInfo.NumberOfTasks).Cast<int>()
                            .Select(i => new DataRequest(dataTypeX, dataTypeY, dataTypeY2) { Tasks = new() { i } }));
                        drawData = CreateDrawDataForTasks(measurement, measurement.DataContainer, taskRequests, analogChannels);
                        break;

                    // Each selected cycle becomes a request restricted to the measurement's
                    // charging tasks; the DEPs case does the same with its discharging tasks.
                    case ParameterEnums.DataOrganization.Charging:
                        var capRequests = new List<DataRequest>();
                        capRequests.AddRange(ParameterSet.GetSelectedCycles(measurement.GetNumberOfCycles()).Cast<int>()
                            .Select(i => new DataRequest(dataTypeX, dataTypeY, dataTypeY2) { Tasks = measurement.ChargingTasks.ToHashSet(), ChargeCycles = new() { i } }));
                        drawData = CreateDrawDataStandard(measurement, measurement.DataContainer, capRequests, analogChannels);
                        break;

                    case ParameterEnums.DataOrganization.Discharging:
                        var depRequests = new List<DataRequest>();
                        depRequests.AddRange(ParameterSet.GetSelectedCycles(measurement.GetNumberOfCycles()).Cast<int>()
                            .Select(i => new DataRequest(dataTypeX, dataTypeY, dataTypeY2) { Tasks = measurement.DischargingTasks.ToHashSet(), ChargeCycles = new() { i } }));
                        drawData = CreateDrawDataStandard(measurement, measurement.DataContainer, depRequests, analogChannels);
                        break;
                }

                // Series are drawn before the pair is recorded, and out-of-bounds series are left
                // out of the plot but kept in the recorded list.
                Plot(drawData);
                _allDrawData.Add(new Tuple<Measurement, List<DrawData>>(measurement, drawData));
            }

            // With no measurements the chart is drawn empty with just the Y axes, instead of
            // autoscaling.
            if (_activeMeasurements.Count == 0)
            {
                FormsPlot.PlotEmpty(dataTypeY, dataTypeY2);
            }
            else
            {
                FormsPlot.AutoScale();
                // The legend is shown for up to 20 items and hidden from 21 on.
                if (FormsPlot.Plot.Legend.GetItems().Length < 21)
                    FormsPlot.ShowLegend();
                else
                    FormsPlot.HideLegend();
            }

            FormsPlot.Refresh();
            
            // Crosshairs are added after the final refresh on every plotting pass, including the
            // incompatible-type early return path being skipped.
            FormsPlot.AddCrosshairs();
        }

        /// <summary>
        /// Plots a list of DrawData objects onto the graph.
        /// </summary>
        private void Plot(List<DrawData> drawDatas)
        {
            foreach (var drawData in drawDatas)
            {
                // Each out-of-bounds series raises its own warning, so three such series show
                // three message boxes.
                if (drawData.OutOfBounds())
                {
                    GarteniaMessageBox.WarningMessageBox("Data out of bounds detected for " + ParameterSet.Description);
                    continue;
                }

                FormsPlot.PlotDrawData(drawData);
            }
        }

        #endregion

        #region Private Methods - Data Creation

        /// <summary>
        /// Standard draw data creation using channel-based iteration.
        /// </summary>
        private List<DrawData> CreateDrawDataStandard(Measurement measurement, DataContainer dataContainer,
            List<DataRequest> dataRequests, HashSet<int> analogChannels)
        {
            var drawDatas = new List<DrawData>();

            // Without analog types one call uses a null channel; with them, series for channel 1
            // come first, then channel 2, so each request can yield two series.
            if (analogChannels.Count != 0)
            {
                foreach (var channel in analogChannels)
                {
                    drawDatas.AddRange(CreateDrawDataStandard(measurement, dataContainer, dataRequests, channel));
                }
            }
            else
            {
                drawDatas = CreateDrawDataStandard(measurement, dataContainer, dataRequests, analogChannel: null);
            }

            return drawDatas;
        }

        /// <summary>
        /// Standard draw data creation for a single optional analog channel.
        /// </summary>
        private List<DrawData> CreateDrawDataStandard(Measurement measurement, DataContainer dataContainer,
            List<DataRequest> dataRequests, int? analogChannel = null)
        {
            var drawDatas = new List<DrawData>();
            DrawData drawData;
            foreach (var dataRequest in dataRequests)
            {
                // Loads the requested data into the measurement's container before its IDs are
                // looked up; the fresh token is never cancelled.
                measurement.RetrieveData(dataRequest, new CancellationToken());
                // The with expression builds a copy carrying the channel, so the shared request
                // itself is left unchanged between channel iterations.
                var id = dataContainer.MeasurementPointIDLookUpTable.GetIDs(dataRequest with { AnalogChannel = analogChannel });
                // A request that yields no draw data is skipped silently; the series label comes
                // from the measurement info using the parameter set's identifier choice.
                if (GraphHelpers.TryCreateDrawData(measurement.MeasurementInfo, dataContainer, dataRequest with { AnalogChannel = analogChannel }, id, measurement.MeasurementInfo.MeasurementID, out drawData))
                {
                    drawDatas.Add(drawData);
                    drawData.Identifier = measurement.MeasurementInfo.GetIdentifier(ParameterSet.GetIdentifier());
                }
            }
            return drawDatas;
        }

        /// <summary>
        /// Creates draw datas for individual tasks using the filter parameter.
        /// </summary>
        private List<DrawData> CreateDrawDataForTasks(Measurement measurement, DataContainer dataContainer,
            List<DataRequest> dataRequests, HashSet<int> analogChannels)
        {
            var drawDatas = new List<DrawData>();
            if (analogChannels.Count != 0)
            {
                foreach (var channel in analogChannels)
                {
                    drawDatas.AddRange(CreateDrawDataForTasks(measurement, dataContainer, dataRequests, channel));
                }
            }
            else
            {
                drawDatas = CreateDrawDataForTasks(measurement, dataContainer, dataRequests);
            }
            return drawDatas;
        }

        /// <summary>
        /// Creates draw datas for tasks with filtering for an optional analog channel.
        /// </summary>
        private List<DrawData> CreateDrawDataForTasks(Measurement measurement, DataContainer dataContainer,
            List<DataRequest> dataRequests, int? analogChannel = null)
        {
            var drawDatas = new List<DrawData>();
            DrawData drawData;
            foreach (var dataRequest in dataRequests)
            {
                measurement.RetrieveData(dataRequest, new CancellationToken());
                var id = dataContainer.MeasurementPointIDLookUpTable.GetIDs(dataRequest with { AnalogChannel = analogChannel });
                // Only every filter-th point ID is drawn, counting from one; with a filter of 3
                // and seven IDs, j is 3 and 6, drawing id[2] and id[5], while a filter of 1 draws
                // all.
                var filter = ParameterSet.GetFilter();
                for (int j = 1; j <= id.Count; j++)
                {
                    if (j % filter == 0)
                    {
                        // Each kept ID becomes its own series, passed as a one-element list.
                        if (GraphHelpers.TryCreateDrawData(measurement.MeasurementInfo, dataContainer, dataRequest with { AnalogChannel = analogChannel }, [id[j - 1]], measurement.MeasurementInfo.MeasurementID, out drawData))
                        {
                            drawDatas.Add(drawData);
                            // Cycle holds the 1-based position j within the ID list, not the ID
                            // value.
                            drawData.Cycle = j;
                            drawData.Identifier = measurement.MeasurementInfo.GetIdentifier(ParameterSet.GetIdentifier());
                        }
                    }
                }
            }
            return drawDatas;
        }

        /// <summary>
        /// Checks if any of the data types require analog input voltage.
        /// </summary>
        private static bool HasAnalogInputVoltage(DataType x, DataType y1, DataType y2)
        {
            return x == DataType.AnalogInputVoltage || y1 == DataType.AnalogInputVoltage || y2 == DataType.AnalogInputVoltage;
        }

        /// <summary>
        /// Checks if any of the data types require analog input temperature.
        /// </summary>
        private static bool HasAnalogInputTemperature(DataType x, DataType y1, DataType y2)
        {
            return x == DataType.AnalogInputTemperature || y1 == DataType.AnalogInputTemperature || y2 == DataType.AnalogInputTemperature;
        }

        /// <summary>
        /// Determines which analog channels are needed based on data types.
        /// </summary>
        private static HashSet<int> GetAnalogInputChannels(DataType x, DataType y1, DataType y2)
        {
            // Either analog type asks for both channels 1 and 2; an empty set tells the
            // CreateDrawData overloads to use one null channel.
            if (HasAnalogInputTemperature(x, y1, y2) || HasAnalogInputVoltage(x, y1, y2))
            {
                return [1, 2];
            }
            return [];
        }

        /// <summary>
        /// Creates data requests for cycle mode, handling OCV which has only one cycle.
        /// </summary>
        private List<DataRequest> CreateDataRequestsCycles(Measurement measurement, DataType x, DataType y1, DataType y2)
        {
            var dataRequests = new List<DataRequest>();
            var numberOfCycles = measurement.GetNumberOfCycles();
            // With OCV on any axis the cycle selection is ignored and one request gets its cycle
            // set from Utility.CreateHashSet(numberOfCycles, 1), giving one series per channel
            // instead of one per cycle.
            if (x == DataType.Ocv || y1 == DataType.Ocv || y2 == DataType.Ocv)
            {
                dataRequests.Add(new DataRequest(x, y1, y2) { ChargeCycles = Utility.CreateHashSet(numberOfCycles, 1) });
            }
            else
            {
                foreach (var c in ParameterSet.GetSelectedCycles(numberOfCycles))
                {
                    // Each selected cycle gets its own request, so each cycle
                    // becomes a separate series.
                    dataRequests.Add(new DataRequest(x, y1, y2) { ChargeCycles = new() { c } });
                }
            }
            return dataRequests;
        }
        #endregion

        #region Event Handlers & Plot Events

        private void SubscribeToPlotEvents()
        {
            FormsPlot.OnSaveAsCSV += ExportGraphAsCsv;
            FormsPlot.OnSaveAsDefaultImage += ExportGraphAsDefault;
        }

        /// <summary>
        /// Handles the plot control's save-as-image event.
        /// </summary>
        private void ExportGraphAsDefault(object sender, EventArgs e)
        {
            // Without measurements nothing is written and no message is shown.
            if (_activeMeasurements.Count == 0)
                return;

            try
            {
                Cursor = Cursors.WaitCursor;
                // The same GraphExtension setting picks both the file extension of the path and
                // the image format written.
                var path = ExportHelper.DetermineFilePathGraph(ParameterSet, ExportSettings, null, ExportSettings.GraphExtension.MapToFileExtension());

                FormsPlot.SaveImageAs(ExportSettings.GraphExtension, path);
                GarteniaMessageBox.InformationBoxFiles([path], "Export results");
            }
            finally
            {
                // Runs even when the export throws, so the wait cursor never stays; the exception
                // still propagates.
                Cursor = Cursors.Default;
            }
        }

        private void ExportGraphAsCsv(object sender, EventArgs e)
        {
            if (_activeMeasurements.Count == 0)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                // Writes the draw data from the last plotting pass instead of retrieving data
                // again, and lists the written files to the user.
                GarteniaMessageBox.InformationBoxFiles(ExportHelper.ExportGraphDataToCSV(ParameterSet, _allDrawData, ExportSettings), "Export results");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on explicit disposal; the base call always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the plot fills the control with its legend at the top edge, and the
        /// size is only the starting size.
        /// </summary>
        private void InitializeComponent()
        {
            FormsPlot = new GarteniaPlotControl();
            SuspendLayout();
            // 
            // FormsPlot
            // 
            FormsPlot.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormsPlot.BackColor = System.Drawing.Color.Transparent;
            FormsPlot.Dock = DockStyle.Fill;
            FormsPlot.LegendEdge = Edge.Top;
            FormsPlot.Location = new System.Drawing.Point(0, 0);
            FormsPlot.Name = "FormsPlot";
            FormsPlot.Size = new System.Drawing.Size(1133, 614);
            FormsPlot.TabIndex = 0;
            // 
            // GraphDocumentControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(FormsPlot);
            Name = "GraphDocumentControl";
            Size = new System.Drawing.Size(1133, 614);
            ResumeLayout(false);
        }

        #endregion
    }
}
