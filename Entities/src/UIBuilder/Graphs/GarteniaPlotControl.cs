/*
 * Hosts a ScottPlot chart on a SkiaSharp surface inside a WinForms control and plots each draw
 * request as up to two series that share one x array, one on the left y-axis and one on the right.
 * SetAxes records a data type per axis, and that type then drives tick generation, crosshair
 * readout text, and whether an axis takes part in the nearest-point search. Every Refresh rebuilds
 * the tick spacing of cycle-type axes from the current axis maximum before rendering. All input on
 * the child surface goes to ScottPlot's input processor and is then re-raised as this control's
 * own events. AddCrosshairs relies on those re-raised mouse moves to track the nearest point
 * across both axes. The legend can be docked, hidden or detached into its own window, where clicks
 * toggle series or open a restyle and delete menu; manual scaling and image export run through
 * modal dialogs.
 */
using System.ComponentModel;
using Entities.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.UIBuilder.Graphs.GraphSettings.Enums;
using Entities.UIBuilder.Graphs.ManualScaling;
using Entities.UIBuilder.PopUp;
using Entities.UtilityClasses;
using ScottPlot.Interactivity.UserActionResponses;
using ScottPlot.WinForms;
using NLog;

namespace Entities.UIBuilder.Graphs
{
    /// <summary>
    /// ToolboxItem(true) lists the control in the designer toolbox; the constructor skips all
    /// runtime setup when it runs in the designer.
    /// </summary>
    [ToolboxItem(true)]
    public class GarteniaPlotControl : ScottPlot.WinForms.FormsPlotBase
    {
        /// <summary>
        /// The data types of the bottom, left and right axes as last passed to SetAxes; until then
        /// each holds the enum's default value. They are read by RecheckTickGenerators, by the
        /// crosshair handler (an axis typed Undefined is left out of the search) and by ParseText.
        /// </summary>
        private Instructions.InstructionSets.Methods.MethodData.DataType _dataTypeX;
        private Instructions.InstructionSets.Methods.MethodData.DataType _dataTypeY;
        private Instructions.InstructionSets.Methods.MethodData.DataType _dataTypeY2;
        /// <summary>
        /// Dock edge used by ShowLegend, which also falls back to Top when given null; the
        /// detached-legend close handler re-docks at Top without reading this value.
        /// </summary>
        public ScottPlot.Edge LegendEdge { get; set; } = ScottPlot.Edge.Top;
        private string _title = "Graph 1";
        /// <summary>
        /// Style defaults for new series: PlotScatter, PlotScatterPoint and PlotSignalXY copy them
        /// onto each plottable at creation, so changing them later affects only series added
        /// afterward.
        /// </summary>
        internal Pattern LinePatternRight { get; set; } = Pattern.DenselyDashed;
        internal ScottPlot.MarkerShape MarkerShapeLeft { get; set; } = ScottPlot.MarkerShape.FilledCircle;
        internal ScottPlot.MarkerShape MarkerShapeRight { get; set; } = ScottPlot.MarkerShape.OpenCircle;
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// In the designer the constructor returns at once, so SKControl stays null and neither the
        /// custom menu nor the input responses are installed.
        /// </summary>
        public GarteniaPlotControl()
        {
            if (IsDesignerAlternative)
            {
                return; // exit constructor before setting up SKControl - which is not available at design time
            }
            // Change in the designer does not trigger events
            HandleCreated += (s, e) => { SetupSKControl(); };
            HandleDestroyed += (s, e) => { TeardownSKControl(); };

            SetupSKControl();
            // The figure background takes the system control color so the area around the data
            // blends with the form, while the data area stays white.
            Plot.FigureBackground.Color = ScottPlot.Color.FromColor(SystemColors.Control);
            Plot.DataBackground.Color = ScottPlot.Colors.White;

            // The custom context menu replaces the base menu; SimplerMenu later trims it.
            Menu = new GarteniaMenuControl(this);
            SetUpZooming();
        }

        /// <summary>
        /// Removes the detach-legend and export entries; if Menu has been replaced by some other
        /// type, the method does nothing.
        /// </summary>
        public void SimplerMenu()
        {
            if (Menu is GarteniaMenuControl gartenia)
            {
                gartenia.RemoveDetachLegend();
                gartenia.RemoveExports();
            }
        }

        /// <summary>
        /// Clearing the list removes every default response, such as panning and wheel zoom, so
        /// after this call only left-drag rectangle zoom and the right-click context menu react to
        /// the mouse.
        /// </summary>
        private void SetUpZooming()
        {
            // Setup left-click-drag zooming
            UserInputProcessor.UserActionResponses.Clear();
            MouseDragZoomRectangle responseForMouseDown = new(ScottPlot.Interactivity.StandardMouseButtons.Left);
            UserInputProcessor.UserActionResponses.Add(responseForMouseDown);
            SingleClickContextMenu responseForSingleClick = new(ScottPlot.Interactivity.StandardMouseButtons.Right);
            UserInputProcessor.UserActionResponses.Add(responseForSingleClick);
        }

        /// <summary>
        /// Tick generators are checked before the base refresh so that a cycle axis is drawn with
        /// spacing that matches its current maximum. The null check covers the designer case, where
        /// SKControl was never created.
        /// </summary>
        public override void Refresh()
        {
            RecheckTickGenerators();
            base.Refresh();
            SKControl?.Invalidate();
        }

        /// <summary>
        /// Runs the base reset and then reinstalls the two mouse responses, so the control keeps
        /// the same interaction after a reset.
        /// </summary>
        public void ResetPlot()
        {
            base.Reset();
            SetUpZooming();
        }

        /// <summary>
        /// Records whether the legend should be docked. It is set only by ShowLegend and
        /// HideLegend, and is read when a detached legend window closes to decide whether to dock
        /// the legend again.
        /// </summary>
        public bool LegendIsVisible { get; private set; }

        /// <summary>
        /// Any legend panel left by an earlier call is removed before the new edge is shown, so
        /// repeated calls do not stack panels. An explicit orientation wins; otherwise the
        /// orientation follows the edge, so Top gives Horizontal and Right gives Vertical.
        /// </summary>
        public void ShowLegend(ScottPlot.Edge? edge = null, ScottPlot.Orientation? orientation = null)
        {
            LegendIsVisible = true;
            RemoveLegendPanel(Plot);
            LegendEdge = edge ?? ScottPlot.Edge.Top;
            if (orientation != null)
            {
                Plot.Legend.Orientation = orientation ?? ScottPlot.Orientation.Vertical;
            }
            else
            {
                SetLegendOrientation();
            }
            Plot.ShowLegend(LegendEdge);
        }

        /// <summary>
        /// Top and Bottom legends run horizontally along the edge; Left and Right legends, and any
        /// other value, stack vertically.
        /// </summary>
        private void SetLegendOrientation()
        {
            if (LegendEdge == ScottPlot.Edge.Top || LegendEdge == ScottPlot.Edge.Bottom)
            {
                Plot.Legend.Orientation = ScottPlot.Orientation.Horizontal;
            }
            else
            {
                Plot.Legend.Orientation = ScottPlot.Orientation.Vertical;
            }
        }

        /// <summary>
        /// Both removes the docked panel and clears the legend's visibility, so neither form of the
        /// legend is drawn.
        /// </summary>
        public void HideLegend()
        {
            LegendIsVisible = false;
            RemoveLegendPanel(Plot);
            Plot.Legend.IsVisible = false;
        }

        /// <summary>
        /// Removes only the first LegendPanel among the axis panels; if none is found the plot is
        /// left unchanged.
        /// </summary>
        private static void RemoveLegendPanel(ScottPlot.Plot plot)
        {
            if (plot.Axes.GetPanels().FirstOrDefault(x => x is ScottPlot.Panels.LegendPanel) is ScottPlot.Panels.LegendPanel legendPanel)
            {
                plot.Remove(legendPanel);
            }
        }

        /// <summary>
        /// Fits every axis to its data and then refreshes, which also rederives cycle tick spacing
        /// from the new axis maxima.
        /// </summary>
        public void AutoScale()
        {
            Plot.Axes.AutoScale();
            Refresh();
        }

        /// <summary>
        /// The stored title also serves as the default file name in the export dialog of
        /// SaveImageAs.
        /// </summary>
        public void SetTitle(string title)
        {
            _title = title;
            Plot.Title(_title);
        }

        /// <summary>
        /// Gives each axis a tick generator and label derived from its data type and stores the
        /// type. The stored types later control RecheckTickGenerators and the crosshair readouts,
        /// so call this before plotting and before AddCrosshairs is used.
        /// </summary>
        public void SetAxes(Instructions.InstructionSets.Methods.MethodData.DataType x, Instructions.InstructionSets.Methods.MethodData.DataType y, Instructions.InstructionSets.Methods.MethodData.DataType y2)
        {
            this._dataTypeX = x;
            Plot.Axes.Bottom.TickGenerator = GetTickGenerator(x);
            Plot.Axes.Bottom.Label.Text = Instructions.InstructionSets.Methods.MethodData.DataTypeExtensionMethod.CreateLabelGraph(x);

            this._dataTypeY = y;
            Plot.Axes.Left.TickGenerator = GetTickGenerator(y);
            Plot.Axes.Left.Label.Text = Instructions.InstructionSets.Methods.MethodData.DataTypeExtensionMethod.CreateLabelGraph(y);

            this._dataTypeY2 = y2;
            Plot.Axes.Right.TickGenerator = GetTickGenerator(y2);
            Plot.Axes.Right.Label.Text = Instructions.InstructionSets.Methods.MethodData.DataTypeExtensionMethod.CreateLabelGraph(y2);
        }

        /// <summary>
        /// Time and relative-time axes keep automatic spacing but print each tick as formatted
        /// seconds after a float cast. Cycle axes start with a fixed interval of 1, which Refresh
        /// later replaces. Undefined axes get no ticks at all. Every other type uses plain automatic
        /// numeric ticks.
        /// </summary>
        private static ScottPlot.ITickGenerator GetTickGenerator(Instructions.InstructionSets.Methods.MethodData.DataType dataType)
        {
            if (dataType is Instructions.InstructionSets.Methods.MethodData.DataType.Time or Instructions.InstructionSets.Methods.MethodData.DataType.RelativeTime)
            {
                return new ScottPlot.TickGenerators.NumericAutomatic()
                {
                    LabelFormatter = (seconds) =>
                    {
                        return FormattingUtils.FormatSeconds((float)seconds);
                    }
                };
            }
            if (dataType == Instructions.InstructionSets.Methods.MethodData.DataType.Cycle)
            {
                return new ScottPlot.TickGenerators.NumericFixedInterval(1);
            }
            if (dataType == Instructions.InstructionSets.Methods.MethodData.DataType.Undefined)
            {
                return new ScottPlot.TickGenerators.EmptyTickGenerator();
            }
            return new ScottPlot.TickGenerators.NumericAutomatic();
        }

        /// <summary>
        /// This method is used to automatically reset the cycle tick generator when another plot is loaded
        /// </summary>
        private void RecheckTickGenerators()
        {
            // Only cycle-typed axes are touched, and each gets a new fixed-interval generator on
            // every Refresh, including the one fired on each mouse move. For example, a left axis
            // whose maximum is 150 gets ticks every 20 cycles.
            if (this._dataTypeX == Instructions.InstructionSets.Methods.MethodData.DataType.Cycle)
            {
                Plot.Axes.Bottom.TickGenerator = new ScottPlot.TickGenerators.NumericFixedInterval(DetermineFrequency(Plot.Axes.Bottom.Max));
            }
            if (this._dataTypeY == Instructions.InstructionSets.Methods.MethodData.DataType.Cycle)
            {
                Plot.Axes.Left.TickGenerator = new ScottPlot.TickGenerators.NumericFixedInterval(DetermineFrequency(Plot.Axes.Left.Max));
            }
            if (this._dataTypeY2 == Instructions.InstructionSets.Methods.MethodData.DataType.Cycle)
            {
                Plot.Axes.Right.TickGenerator = new ScottPlot.TickGenerators.NumericFixedInterval(DetermineFrequency(Plot.Axes.Right.Max));
            }
        }

        /// <summary>
        /// Maps an axis maximum to an integer tick interval of roughly a tenth of the range. For
        /// example, 7 gives 1, 150 gives 20, 2500 gives 300 and 10000 gives 1000. Above 10000 it
        /// becomes ceiling(value / 10000) * 1000, so 25000 gives ceiling(2.5) * 1000 = 3000. Values
        /// of zero or below fall into the first arm and give 1.
        /// </summary>
        private static int DetermineFrequency(double value)
        {
            return value switch
            {
                <= 10 => 1,
                <= 20 => 2,
                <= 50 => 5,
                <= 100 => 10,
                <= 200 => 20,
                <= 500 => 50,
                <= 1000 => 100,
                <= 2000 => 200,
                <= 3000 => 300,
                <= 4000 => 400,
                <= 5000 => 500,
                <= 10000 => 1000,
                _ => (int)Math.Ceiling(value / 10000) * 1000,
            };
        }

        /// <summary>
        /// Plots DataY on the left axis and DataY2 on the right axis against the same DataX, using
        /// the style chosen by PlotType. A series whose length differs from DataX is skipped
        /// without an error, and a PlotType outside the three cases plots nothing, though
        /// SquareUnits is still applied. The returned list holds zero to two plottables, left
        /// before right.
        /// </summary>
        public List<ScottPlot.IPlottable> PlotDrawData(DrawData drawData)
        {
            List<ScottPlot.IPlottable> plots = [];
            ScottPlot.IPlottable? plot1 = null;
            ScottPlot.IPlottable? plot2 = null;
            switch (drawData.PlotType)
            {
                case Entities.Enums.PlotType.Scatter:
                    plot1 = PlotScatter(drawData.DataX, drawData.DataY, drawData.LegendY, false);
                    plot2 = PlotScatter(drawData.DataX, drawData.DataY2, drawData.LegendY2, true);
                    break;
                case Entities.Enums.PlotType.ScatterPoint:
                    plot1 = PlotScatterPoint(drawData.DataX, drawData.DataY, drawData.LegendY, false);
                    plot2 = PlotScatterPoint(drawData.DataX, drawData.DataY2, drawData.LegendY2, true);
                    break;
                case Entities.Enums.PlotType.Signal:
                    plot1 = PlotSignalXY(drawData.DataX, drawData.DataY, drawData.LegendY, false);
                    plot2 = PlotSignalXY(drawData.DataX, drawData.DataY2, drawData.LegendY2, true);
                    break;
            }
            Plot.Axes.SquareUnits(drawData.UseSquareUnits);
            if (plot1 != null)
            {
                plots.Add(plot1);
            }
            if (plot2 != null)
            {
                plots.Add(plot2);
            }
            return plots;
        }

        /// <summary>
        /// Adds an empty scatter for each axis whose type is not Undefined, so that axis takes part in
        /// limits and tick generation without showing points. When both axes are used, the grid
        /// ends up following the right axis because that one is assigned last.
        /// </summary>
        public void PlotEmpty(Instructions.InstructionSets.Methods.MethodData.DataType y1, Instructions.InstructionSets.Methods.MethodData.DataType y2)
        {
            // to set the tick generator always plot something, but not NaN because then the data range is limited to (0,1) instead of (NaN,NaN)
            if (y1 != Instructions.InstructionSets.Methods.MethodData.DataType.Undefined)
            {
                var e = Plot.Add.Scatter([], [], null);
                e.Axes.YAxis = Plot.Axes.Left;
                Plot.Grid.YAxis = Plot.Axes.Left;
            }
            if (y2 != Instructions.InstructionSets.Methods.MethodData.DataType.Undefined)
            {
                var scatter = Plot.Add.Scatter([], [], null);
                scatter.Axes.YAxis = Plot.Axes.Right;
                Plot.Grid.YAxis = Plot.Axes.Right;
            }
        }

        /// <summary>
        /// Returns null and adds nothing when the arrays differ in length. A null legend label
        /// leaves the legend text unset. Right-axis series take the right-side line pattern and
        /// marker; everything else takes the left-side style. The grid follows the axis of the most
        /// recently plotted series, so after PlotDrawData it follows the right axis whenever a
        /// right series was added.
        /// </summary>
        public ScottPlot.IPlottable? PlotScatter(double[] dataX, double[] dataY, string? legendLabel, bool isRightAxis = false)
        {
            if (dataX.Length != dataY.Length)
            {
                return null;
            }

            ScottPlot.Plottables.Scatter scatter = Plot.Add.Scatter(dataX, dataY);
            if (legendLabel != null)
            {
                scatter.LegendText = legendLabel;
            }
            if (isRightAxis)
            {
                scatter.Axes.YAxis = Plot.Axes.Right;
                Plot.Grid.YAxis = Plot.Axes.Right;
                scatter.LinePattern = GraphSettings.Enums.PatternExtensions.GetLinePattern(LinePatternRight);
                scatter.MarkerShape = MarkerShapeRight;
            }
            else
            {
                scatter.Axes.YAxis = Plot.Axes.Left;
                Plot.Grid.YAxis = Plot.Axes.Left;
                scatter.LinePattern = GraphSettings.Enums.PatternExtensions.GetLinePattern(LinePatternLeft);
                scatter.MarkerShape = MarkerShapeLeft;
            }
            return scatter;
        }

        /// <summary>
        /// Follows the same length check and axis and style rules as PlotScatter, but uses
        /// ScatterPoints. The result is still a Scatter, so the crosshair search and the legend
        /// menus treat it like a line scatter.
        /// </summary>
        private ScottPlot.IPlottable? PlotScatterPoint(double[] dataX, double[] dataY, string? legendLabel, bool isRightAxis = false)
        {
            if (dataX.Length != dataY.Length)
            {
                return null;
            }
            ScottPlot.Plottables.Scatter scatter = Plot.Add.ScatterPoints(dataX, dataY);
            if (legendLabel != null)
            {
                scatter.LegendText = legendLabel;
            }

            if (isRightAxis)
            {
                scatter.Axes.YAxis = Plot.Axes.Right;
                Plot.Grid.YAxis = Plot.Axes.Right;
                scatter.LinePattern = GraphSettings.Enums.PatternExtensions.GetLinePattern(LinePatternRight);
                scatter.MarkerShape = MarkerShapeRight;
            }
            else
            {
                scatter.Axes.YAxis = Plot.Axes.Left;
                Plot.Grid.YAxis = Plot.Axes.Left;
                scatter.LinePattern = GraphSettings.Enums.PatternExtensions.GetLinePattern(LinePatternLeft);
                scatter.MarkerShape = MarkerShapeLeft;
            }

            return scatter;
        }

        /// <summary>
        /// Follows the same length check and axis rules as PlotScatter, but adds a SignalXY. The
        /// marker size is fixed at 5 on both axes and is not taken from any property.
        /// </summary>
        public ScottPlot.IPlottable? PlotSignalXY(double[] dataX, double[] dataY, string? legendLabel, bool isRightAxis = false)
        {
            if (dataX.Length != dataY.Length)
            {
                return null;
            }

            ScottPlot.Plottables.SignalXY signalXY = Plot.Add.SignalXY(
                dataX,
                dataY
            );
            if (legendLabel != null)
            {
                signalXY.LegendText = legendLabel;
            }

            if (isRightAxis)
            {
                signalXY.Axes.YAxis = Plot.Axes.Right;
                Plot.Grid.YAxis = Plot.Axes.Right;
                signalXY.LinePattern = GraphSettings.Enums.PatternExtensions.GetLinePattern(LinePatternRight);
                signalXY.MarkerShape = MarkerShapeRight;
                signalXY.MarkerSize = 5;
            }
            else
            {
                signalXY.Axes.YAxis = Plot.Axes.Left;
                Plot.Grid.YAxis = Plot.Axes.Left;
                signalXY.LinePattern = GraphSettings.Enums.PatternExtensions.GetLinePattern(LinePatternLeft);
                signalXY.MarkerShape = MarkerShapeLeft;
                signalXY.MarkerSize = 5;
            }
            return signalXY;
        }

        /// <summary>
        /// Saves at the pixel size of the last on-screen render so the file matches what is shown,
        /// which means the control must have rendered at least once. The format comes from the
        /// extension mapping, and 85 is the quality value passed to ScottPlot's Save.
        /// </summary>
        public void SaveImageAs(GraphFileExtension graphFileExtension, string fileNamePath)
        {
            ScottPlot.ImageFormat imageEnum = graphFileExtension.MapToImageFormat();
            ScottPlot.PixelSize size = Plot.RenderManager.LastRender.FigureRect.Size;
            Plot.Save(fileNamePath, (int)size.Width, (int)size.Height, imageEnum, 85);
        }
        /// <summary>
        /// Raised by the custom menu; the host decides what a default image or CSV export writes.
        /// With no subscriber the call does nothing.
        /// </summary>
        public event EventHandler OnSaveAsDefaultImage;
        internal void SaveAsDefaultImage()
        {
            OnSaveAsDefaultImage?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler OnSaveAsCSV;
        internal void SaveAsCSV()
        {
            OnSaveAsCSV?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Has no initializer, so left-axis series start with the Pattern enum's default value
        /// until this is set.
        /// </summary>
        internal Pattern LinePatternLeft { get; set; }

        /// <summary>
        /// Each call adds another crosshair, another marker and another MouseMove subscription, and
        /// the fields then point to the newest pair. Both plottables sit in PlottableList, which is
        /// why the nearest-point search and the color lookup skip Crosshair and Marker types.
        /// </summary>
        public void AddCrosshairs()
        {
            _logger.Debug("Adding crosshairs");
            _plotCrosshair = Plot.Add.Crosshair(0, 0);
            _plotCrosshair.IsVisible = false;
            // Both plottables start at the origin and stay hidden until the mouse comes near a
            // data point.
            _plotCrosshair.LinePattern = ScottPlot.LinePattern.Dashed;
            _plotCrosshair.LineWidth = 1;
            _plotCrosshair.HorizontalLine.LabelBackgroundColor = new ScottPlot.Color(Color.White);
            _plotCrosshair.HorizontalLine.LabelFontColor = new ScottPlot.Color(Color.Black);
            _plotCrosshair.VerticalLine.LabelBackgroundColor = new ScottPlot.Color(Color.White);
            _plotCrosshair.VerticalLine.LabelFontColor = new ScottPlot.Color(Color.Black);
            // A rotation of 0 keeps the y readout label horizontal.
            _plotCrosshair.HorizontalLine.LabelRotation = 0;

            // The open ring drawn around the snapped point; its outline color is later set to the
            // series color.
            _crosshairMarker = Plot.Add.Marker(0, 0);
            _crosshairMarker.Shape = ScottPlot.MarkerShape.OpenCircle;
            _crosshairMarker.Size = 17;
            _crosshairMarker.LineWidth = 2;
            _crosshairMarker.IsVisible = false;
            Refresh();

            // Fires for mouse moves forwarded from the Skia surface through OnMouseMove. The same
            // pixel is converted once per y-axis, because it maps to a different y value on the
            // left and right scales.
            MouseMove += (s, e) =>
            {
                ScottPlot.Pixel mouseLocation = new(e.Location.X, e.Location.Y);

                // Left axis
                Tuple<int, ScottPlot.DataPoint, double>? nearestPointLeft = null;
                if (_dataTypeY != Instructions.InstructionSets.Methods.MethodData.DataType.Undefined)
                {
                    ScottPlot.Coordinates mouseLocationLeft = Plot.GetCoordinates(mouseLocation, Plot.Axes.Bottom, Plot.Axes.Left);
                    // The candidate search covers the series on the left axis, and
                    // DetermineClosestPointInList then keeps the candidate nearest to the mouse
                    // position in left-axis coordinates.
                    nearestPointLeft = DetermineClosestPointInList(GetNearestPoints(mouseLocationLeft).Where(p => Plot.PlottableList[p.Item1].Axes.YAxis == Plot.Axes.Left).ToList(), mouseLocationLeft);
                }

                // Right axis
                Tuple<int, ScottPlot.DataPoint, double>? nearestPointRight = null;
                if (_dataTypeY2 != Instructions.InstructionSets.Methods.MethodData.DataType.Undefined)
                {
                    ScottPlot.Coordinates mouseLocationRight = Plot.GetCoordinates(mouseLocation, Plot.Axes.Bottom, Plot.Axes.Right);
                    nearestPointRight = DetermineClosestPointInList(GetNearestPoints(mouseLocationRight).Where(p => Plot.PlottableList[p.Item1].Axes.YAxis == Plot.Axes.Right).ToList(), mouseLocationRight);
                }

                // Item3 is true when the left-axis candidate won. That flag decides which axis
                // type formats the y readout and on which side the label sits.
                Tuple<int, ScottPlot.DataPoint, bool>? closestPoint = DetermineClosestPointFromBothAxes(nearestPointLeft, nearestPointRight);
                if (closestPoint != null)
                {
                    // Item1 is the index produced by the counter in GetNearestPoints, and it is
                    // used here to fetch the series so its marker color can be reused.
                    ScottPlot.IPlottable plot = Plot.PlottableList[closestPoint.Item1];
                    ScottPlot.DataPoint point = closestPoint.Item2;
                    // Red is used only when the plottable is neither a Scatter nor a SignalXY.
                    ScottPlot.Color color = new(Color.Red);

                    if (plot is ScottPlot.Plottables.Scatter scatter)
                    {
                        color = scatter.MarkerColor;
                    }
                    else if (plot is ScottPlot.Plottables.SignalXY signalXY)
                    {
                        color = signalXY.MarkerColor;
                    }
                    else if (plot is not ScottPlot.Plottables.Crosshair and not ScottPlot.Plottables.Marker)
                    {
                        _logger.Error($"Unknown plottype encountered while determining color of crosshairs {plot.GetType()}");
                    }

                    // Moves both the crosshair and the ring onto the chosen series' y-axis so that
                    // Position and Location are read in that axis's units.
                    _plotCrosshair.Axes.YAxis = plot.Axes.YAxis;
                    _plotCrosshair.Position = point.Coordinates;
                    _plotCrosshair.LineColor = color;
                    _plotCrosshair.HorizontalLine.Text = ParseText(point.Y, closestPoint.Item3 ? _dataTypeY : _dataTypeY2);
                    // A left-axis readout stays by the left axis with an offset of 12. A
                    // right-axis readout is drawn on the opposite axis with an offset of -8, so it
                    // sits inside the data area beside the right axis.
                    _plotCrosshair.HorizontalLine.LabelOppositeAxis = !closestPoint.Item3;
                    _plotCrosshair.HorizontalLine.LabelOffsetX = closestPoint.Item3 ? 12 : -8;
                    _plotCrosshair.VerticalLine.Text = ParseText(point.X, _dataTypeX);
                    _plotCrosshair.IsVisible = true;

                    _crosshairMarker.Axes.YAxis = plot.Axes.YAxis;
                    _crosshairMarker.Location = point.Coordinates;
                    _crosshairMarker.MarkerStyle.LineColor = color;
                    _crosshairMarker.IsVisible = true;
                }

                // When no series has a point within range, both the crosshair and the ring are
                // hidden; the extra check skips the work when they are already hidden.
                if (closestPoint == null && _plotCrosshair.IsVisible)
                {
                    _plotCrosshair.IsVisible = false;
                    _crosshairMarker.IsVisible = false;
                }

                // trigger a refresh to show the dragged crosshair
                Refresh();
            };
        }
        /// <summary>
        /// For every Scatter and SignalXY, asks for the nearest real point within 15 of the mouse,
        /// using the last render's layout. Nothing is searched before the first render, when
        /// AxisLimitsByAxis is null. Crosshair and Marker entries are skipped but still advance
        /// plotCounter. Any other plottable type is logged as an error but still counted.
        /// </summary>
        private List<Tuple<int, ScottPlot.DataPoint>> GetNearestPoints(ScottPlot.Coordinates mouseLocation)
        {
            List<Tuple<int, ScottPlot.DataPoint>> nearestPointList = [];
            int plotCounter = 0;
            foreach (ScottPlot.IPlottable? plot in Plot.PlottableList)
            {
                if (plot is ScottPlot.Plottables.Scatter scatterPlot && Plot.LastRender.AxisLimitsByAxis != null)
                {
                    ScottPlot.DataPoint point = scatterPlot.GetNearest(mouseLocation, Plot.LastRender, 15);
                    if (point.IsReal)
                    {
                        nearestPointList.Add(new Tuple<int, ScottPlot.DataPoint>(plotCounter, point));
                    }
                }
                else if (plot is ScottPlot.Plottables.SignalXY signalPlot && Plot.LastRender.AxisLimitsByAxis != null)
                {
                    ScottPlot.DataPoint point = signalPlot.GetNearest(mouseLocation, Plot.LastRender, 15);
                    if (point.IsReal)
                    {
                        nearestPointList.Add(new Tuple<int, ScottPlot.DataPoint>(plotCounter, point));
                    }
                }
                else
                {
                    if (plot is ScottPlot.Plottables.Crosshair || plot is ScottPlot.Plottables.Marker)
                    {
                        plotCounter++;
                        continue;
                    }
                    _logger.Error($"Unknown plottype while determining nearest points {plot.GetType()}");
                }
                plotCounter++;
            }

            return nearestPointList;
        }

        /// <summary>
        /// A linear minimum search by distance in data units; on equal distances the earlier entry
        /// is kept. An empty list returns null. The distance is stored in Item3 so the two axes'
        /// winners can be compared.
        /// </summary>
        private static Tuple<int, ScottPlot.DataPoint, double>? DetermineClosestPointInList(List<Tuple<int, ScottPlot.DataPoint>> nearestPoints, ScottPlot.Coordinates mouseLocation)
        {

            Tuple<int, ScottPlot.DataPoint, double>? closestPoint = null;
            double minDistance = double.MaxValue;
            for (int i = 0; i < nearestPoints.Count; i++)
            {
                if (nearestPoints[i].Item2.IsReal)
                {
                    double distance = nearestPoints[i].Item2.Coordinates.Distance(mouseLocation);
                    if (distance < minDistance)
                    {
                        closestPoint = new Tuple<int, ScottPlot.DataPoint, double>(nearestPoints[i].Item1, nearestPoints[i].Item2, distance);
                        minDistance = distance;
                    }
                }
            }

            return closestPoint;

        }

        /// <summary>
        /// The left candidate wins only when it is strictly closer, so ties and right-only results
        /// go to the right axis. Distances from the two axes are compared directly even though they
        /// are in different y units.
        /// </summary>
        private static Tuple<int, ScottPlot.DataPoint, bool>? DetermineClosestPointFromBothAxes(Tuple<int, ScottPlot.DataPoint, double>? left, Tuple<int, ScottPlot.DataPoint, double>? right)
        {
            if (left != null && right != null)
            {
                if (left.Item3 < right.Item3)
                {
                    return new Tuple<int, ScottPlot.DataPoint, bool>(left.Item1, left.Item2, true);
                }
                return new Tuple<int, ScottPlot.DataPoint, bool>(right.Item1, right.Item2, false);
            }
            if (left != null)
            {
                return new Tuple<int, ScottPlot.DataPoint, bool>(left.Item1, left.Item2, true);
            }
            if (right != null)
            {
                return new Tuple<int, ScottPlot.DataPoint, bool>(right.Item1, right.Item2, false);
            }

            return null;
        }

        /// <summary>
        /// Time and relative-time values print as formatted seconds, and cycle values print raw
        /// with no unit. Other values get the unit from UnitMapper: magnitudes above 10 or below
        /// 0.01 (but not zero) use E3, so 12.5 becomes 1.250E+001; everything else uses F3, so
        /// 3.14159 becomes 3.142 and 0 becomes 0.000. Exactly 10 and 0.01 stay fixed-point. Both
        /// formats follow the current culture.
        /// </summary>
        private static string ParseText(double value, Instructions.InstructionSets.Methods.MethodData.DataType dataType)
        {
            if (dataType is Instructions.InstructionSets.Methods.MethodData.DataType.Time or Instructions.InstructionSets.Methods.MethodData.DataType.RelativeTime)
            {
                return $"{FormattingUtils.FormatSeconds((float)value)}";
            }
            if (dataType == Instructions.InstructionSets.Methods.MethodData.DataType.Cycle)
            {
                return $"{value}";
            }
            if (value > 10)
            {
                return $"{value:E3} {Instructions.InstructionSets.Methods.MethodData.DataTypeExtensionMethod.UnitMapper(dataType)}";
            }
            if (value < 0.01 && value > 0)
            {
                return $"{value:E3} {Instructions.InstructionSets.Methods.MethodData.DataTypeExtensionMethod.UnitMapper(dataType)}";
            }
            if (value < -10)
            {
                return $"{value:E3} {Instructions.InstructionSets.Methods.MethodData.DataTypeExtensionMethod.UnitMapper(dataType)}";
            }
            if (value > -0.01 && value < 0)
            {
                return $"{value:E3} {Instructions.InstructionSets.Methods.MethodData.DataTypeExtensionMethod.UnitMapper(dataType)}";
            }
            return $"{value:F3} {Instructions.InstructionSets.Methods.MethodData.DataTypeExtensionMethod.UnitMapper(dataType)}";
        }

        /// <summary>
        /// Captures the current limits only for axes in use and passes them to the modal dialog.
        /// After the dialog the plot is autoscaled first, so any axis left on auto, or not in use,
        /// ends up fitted to its data. Each axis the user did not set to auto is then overridden,
        /// and a blank min or max falls back to the captured limit. For example, if only MaxX = 50
        /// is entered, the x range becomes the old minimum to 50.
        /// </summary>
        public void ManualScale()
        {
            Tuple<double, double>? xScale = null;
            if (AxisInUse(Plot.Axes.Bottom.Min))
            {
                xScale = new Tuple<double, double>(Plot.Axes.Bottom.Min, Plot.Axes.Bottom.Max);
            }
            Tuple<double, double>? yScaleLeft = null;
            if (AxisInUse(Plot.Axes.Left.Min))
            {
                yScaleLeft = new Tuple<double, double>(Plot.Axes.Left.Min, Plot.Axes.Left.Max);
            }
            Tuple<double, double>? yScaleRight = null;
            if (AxisInUse(Plot.Axes.Right.Min))
            {
                yScaleRight = new Tuple<double, double>(Plot.Axes.Right.Min, Plot.Axes.Right.Max);
            }

            ManualScalingInputForm manualScalingInputForm = new();
            ManualScalingInput manualScalingInput = manualScalingInputForm.ShowDialog(xScale, yScaleLeft, yScaleRight);

            AutoScale();
            if (!manualScalingInput.AutoScaleX && xScale != null)
            {
                Plot.Axes.SetLimitsX(manualScalingInput.MinX ?? xScale.Item1, manualScalingInput.MaxX ?? xScale.Item2);
            }
            if (!manualScalingInput.AutoScaleYRight && yScaleRight != null)
            {
                Plot.Axes.SetLimitsY(manualScalingInput.MinYRight ?? yScaleRight.Item1, manualScalingInput.MaxYRight ?? yScaleRight.Item2, Plot.Axes.Right);
            }
            if (!manualScalingInput.AutoScaleYLeft && yScaleLeft != null)
            {
                Plot.Axes.SetLimitsY(manualScalingInput.MinYLeft ?? yScaleLeft.Item1, manualScalingInput.MaxYLeft ?? yScaleLeft.Item2, Plot.Axes.Left);
            }
            Refresh();
            // Reinstalls the two mouse responses after the dialog, matching what ResetPlot does.
            SetUpZooming();
        }

        /// <summary>
        /// An axis that has never received data is treated as unused when its minimum is positive
        /// infinity or NaN. Only the minimum is checked, so negative infinity still counts as in
        /// use.
        /// </summary>
        private static bool AxisInUse(double value)
        {
            if (double.IsPositiveInfinity(value) || double.IsNaN(value))
            {
                return false; // axis not in use -> in its initial state
            }
            return true;
        }

        /// <summary>
        /// Opens a save dialog with the title as the default name and picks the format from the
        /// extension of the chosen file. An extension that ScottPlot does not recognize, reachable
        /// through All files, throws ArgumentException and shows an error box. Any failure while
        /// saving shows a second error box instead of propagating. The image uses the last render's
        /// size, as in the overload above.
        /// </summary>
        public void SaveImageAs()
        {
            SaveFileDialog sfd = new()
            {
                FileName = this._title,
                Filter = "PNG Files (*.png)|*.png|JPEG Files (*.jpg, *.jpeg)|*.jpg;*.jpeg|BMP Files (*.bmp)|*.bmp|WebP Files (*.webp)|*.webp|SVG Files (*.svg)|*.svg|All files (*.*)|*.*"
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(sfd.FileName))
                {
                    return;
                }
                ScottPlot.ImageFormat imageType;
                try
                {
                    imageType = ScottPlot.ImageFormats.FromFilename(sfd.FileName);
                }
                catch (ArgumentException)
                {
                    GarteniaMessageBox.ErrorMessageBox("Unsupported image file format");
                    return;
                }

                try
                {
                    ScottPlot.PixelSize size = Plot.RenderManager.LastRender.FigureRect.Size;
                    Plot.Save(sfd.FileName, (int)size.Width, (int)size.Height, imageType, 85);
                }
                catch (Exception)
                {
                    GarteniaMessageBox.ErrorMessageBox("Image save failed");
                }
            }
        }

        /// <summary>
        /// Opens the settings form modally with this control as its target, so the caller waits
        /// until the form closes.
        /// </summary>
        public void AdjustGraphSettings()
        {
            GraphSettingsForm frm = new(this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Moves the legend into a separate resizable window that paints Plot.Legend directly. The
        /// docked panel is removed, and the legend loses its outline and shadow so it blends into
        /// the window. Hidden series stay listed, so a left click there can turn them back on. Each
        /// call opens another non-modal window.
        /// </summary>
        public void DetachLegend()
        {
            RemoveLegendPanel(Plot);
            Plot.Legend.ShowItemsFromHiddenPlottables = true;
            Plot.Legend.OutlineWidth = 0;
            Plot.Legend.BackgroundColor = ScottPlot.Color.FromSDColor(SystemColors.Control);
            Plot.Legend.ShadowColor = ScottPlot.Colors.Transparent;
            Plot.PlotControl?.Refresh();

            Form frmLegend = new()
            {
                Text = "Detached Legend",
                StartPosition = FormStartPosition.CenterScreen,
                FormBorderStyle = FormBorderStyle.SizableToolWindow
            };
            // On close, the legend is docked again at Top only if it was visible before, and its
            // outline, white background and 20% black shadow are restored.
            frmLegend.FormClosed += (s, e) =>
            {
                if (LegendIsVisible)
                {
                    Plot.ShowLegend(ScottPlot.Edge.Top);
                }
                Plot.Legend.ShowItemsFromHiddenPlottables = true;
                Plot.Legend.OutlineWidth = 1;
                Plot.Legend.BackgroundColor = ScottPlot.Colors.White;
                Plot.Legend.ShadowColor = ScottPlot.Colors.Black.WithOpacity(.2);
                Plot.PlotControl?.Refresh();
            };

            ScottPlot.WinForms.TransparentSKControl legendControl = new()
            {
                Dock = DockStyle.Fill
            };
            // Painting and hit testing both use the full client size of the window, so the
            // rectangles that are clicked match the ones that were drawn.
            legendControl.PaintSurface += (s, e) => { PaintDetachedLegend((SkiaSharp.Views.Desktop.SKControl)s!, e); };
            legendControl.MouseClick += (s, e) => { LegendControl_MouseClick((SkiaSharp.Views.Desktop.SKControl)s!, e); };

            frmLegend.Controls.Add(legendControl);
            frmLegend.Show();
        }

        /// <summary>
        /// Renders the shared legend into the whole client rectangle on each paint. The paint
        /// object is disposed when the using block ends.
        /// </summary>
        private void PaintDetachedLegend(SkiaSharp.Views.Desktop.SKControl skControl, SkiaSharp.Views.Desktop.SKPaintSurfaceEventArgs e)
        {
            ScottPlot.PixelSize fullSize = new(skControl.Width, skControl.Height);
            ScottPlot.PixelRect rect = new(ScottPlot.Pixel.Zero, fullSize);
            SkiaSharp.SKCanvas canvas = e.Surface.Canvas;
            using (ScottPlot.Paint paint = ScottPlot.Paint.NewDisposablePaint())
            {
                Plot.Legend.Render(canvas, paint, rect, ScottPlot.Alignment.UpperLeft);
            }
        }

        /// <summary>
        /// A left click on an entry toggles its series' visibility, and a right click opens the
        /// restyle and delete menu; clicks on empty space change nothing. Both the chart and the
        /// legend window are then redrawn so they stay in step.
        /// </summary>
        private void LegendControl_MouseClick(SkiaSharp.Views.Desktop.SKControl sender, EventArgs ee)
        {

            MouseEventArgs e = (MouseEventArgs)ee;
            ScottPlot.LegendItem? legendItem = GetLegendItemUnderMouse(sender, e.Location);
            ScottPlot.IPlottable? clickedPlottable = legendItem?.Plottable;

            if (e.Button == MouseButtons.Left)
            {
                if (clickedPlottable != null)
                {
                    clickedPlottable.IsVisible = !clickedPlottable.IsVisible;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (clickedPlottable != null)
                {
                    OpenRightClickMenu(sender, clickedPlottable);
                }
            }

            this.Refresh();
            sender.Invalidate();
        }

        /// <summary>
        /// Recomputes the legend layout for the window's current size and pairs the items with
        /// their label and symbol rectangles in order. It returns the first item whose label or
        /// symbol contains the point, or null when the legend is empty or nothing is hit.
        /// </summary>
        public ScottPlot.LegendItem? GetLegendItemUnderMouse(SkiaSharp.Views.Desktop.SKControl sender, Point e)
        {
            ScottPlot.PixelSize size = new(sender.Width, sender.Height);
            ScottPlot.LegendItem[] legendItems = Plot.Legend.GetItems();
            using (ScottPlot.Paint paint = ScottPlot.Paint.NewDisposablePaint())
            {
                ScottPlot.LegendLayout layout = Plot.Legend.GetLayout(size, paint);
                if (legendItems.Length == 0)
                {
                    return null;
                }

                foreach ((ScottPlot.LegendItem item, ScottPlot.PixelRect labelRect, ScottPlot.PixelRect symbolRect) in legendItems.Zip(layout.LabelRects, layout.SymbolRects))
                {
                    if (labelRect.Contains(e.X, e.Y) || symbolRect.Contains(e.X, e.Y))
                    {
                        return item;
                    }
                }

                return null;
            }
        }
        /// <summary>
        /// Builds a new context menu on each right click. Delete is always offered; a Line submenu
        /// is added for plottables with lines and a Marker submenu for plottables with markers.
        /// Each handler passes its own menu item as sender, along with the series, the legend
        /// surface and this control, to the helper class. The pattern and shape lists come from
        /// every LinePattern and every MarkerShape value.
        /// </summary>
        private void OpenRightClickMenu(SkiaSharp.Views.Desktop.SKControl skControl, ScottPlot.IPlottable ClickedPlottable)
        {
            ContextMenuStrip menu = new();

            menu.Items.Add(new ToolStripMenuItem("Delete", null, (s, e) =>
            {
                DeletePlottable(ClickedPlottable, skControl, this);
            }));

            if (ClickedPlottable is ScottPlot.IHasLine)
            {
                ToolStripMenuItem lineMenu = new("Line");

                ToolStripMenuItem patternMenu = new("Pattern");
                foreach (ScottPlot.LinePattern pattern in ScottPlot.LinePattern.GetAllPatterns())
                {
                    patternMenu.DropDownItems.Add(new ToolStripMenuItem(pattern.Name, null, (s, e) =>
                    {
                        GraphVisualizationHelperClass.ChangeLinePattern(s, ClickedPlottable, skControl, this);
                    }));
                }
                lineMenu.DropDownItems.Add(patternMenu);
                ToolStripMenuItem widthMenu = new("Thickness");
                foreach (string width in (string[])["much thinner", "thinner", "thicker", "much thicker"])
                {
                    widthMenu.DropDownItems.Add(new ToolStripMenuItem(width, null, (s, e) =>
                    {
                        GraphVisualizationHelperClass.ChangeLineWidth(s, ClickedPlottable, skControl, this);
                    }));
                }
                lineMenu.DropDownItems.Add(widthMenu);
                ToolStripMenuItem colorMenu = new("Color", null, (s, e) =>
                {
                    GraphVisualizationHelperClass.ChangeLineColor(s, ClickedPlottable, skControl, this);
                });
                lineMenu.DropDownItems.Add(colorMenu);
                menu.Items.Add(lineMenu);
            }

            if (ClickedPlottable is ScottPlot.IHasMarker)
            {
                ToolStripMenuItem markerMenu = new("Marker");

                ToolStripMenuItem shapeMenu = new("Shape");
                foreach (ScottPlot.MarkerShape shape in Enum.GetValues<ScottPlot.MarkerShape>())
                {
                    shapeMenu.DropDownItems.Add(new ToolStripMenuItem(shape.ToString(), null, (s, e) =>
                    {
                        GraphVisualizationHelperClass.ChangeMarkerShape(s, ClickedPlottable, skControl, this);
                    }));
                }
                markerMenu.DropDownItems.Add(shapeMenu);

                ToolStripMenuItem sizeMenu = new("Size");
                foreach (string size in (string[])["much smaller", "smaller", "bigger", "much bigger"])
                {
                    sizeMenu.DropDownItems.Add(new ToolStripMenuItem(size.ToString(), null, (s, e) =>
                    {
                        GraphVisualizationHelperClass.ChangeMarkerSize(s, ClickedPlottable, skControl, this);
                    }));
                }
                markerMenu.DropDownItems.Add(sizeMenu);
                menu.Items.Add(markerMenu);

                ToolStripMenuItem lineWidthMenu = new("Thickness");
                foreach (string width in (string[])["much thinner", "thinner", "thicker", "much thicker"])
                {
                    lineWidthMenu.DropDownItems.Add(new ToolStripMenuItem(width, null, (s, e) =>
                    {
                        GraphVisualizationHelperClass.ChangeMarkerLineWidth(s, ClickedPlottable, skControl, this);
                    }));
                }
                markerMenu.DropDownItems.Add(lineWidthMenu);

                ToolStripMenuItem markerColorMenu = new("Marker Color", null, (s, e) =>
                {
                    GraphVisualizationHelperClass.ChangeMarkerColor(s, ClickedPlottable, skControl, this);
                });
                markerMenu.DropDownItems.Add(markerColorMenu);

                ToolStripMenuItem markerLineColorMenu = new("Marker Line Color", null, (s, e) =>
                {
                    GraphVisualizationHelperClass.ChangeMarkerLineColor(s, ClickedPlottable, skControl, this);
                });
                markerMenu.DropDownItems.Add(markerLineColorMenu);
                menu.Items.Add(markerMenu);
            }

            // The menu opens at the cursor's screen position rather than relative to the legend
            // window.
            menu.Show(Cursor.Position);
        }

        /// <summary>
        /// Removes the series from the plot, then redraws both the chart and the legend window so
        /// its entry disappears from both at once.
        /// </summary>
        private static void DeletePlottable(ScottPlot.IPlottable ClickedPlottable, SkiaSharp.Views.Desktop.SKControl skControl, GarteniaPlotControl plot)
        {
            plot.Plot.Remove(ClickedPlottable);
            plot.Refresh();
            skControl.Invalidate();
        }

        #region SETUP OF THE CONTROL
        /// <summary>
        /// Hidden from the designer and from serialization. It is null until SetupSKControl runs
        /// and stays null in the designer.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScottPlot.WinForms.TransparentSKControl SKControl { get; private set; } = null!;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override SkiaSharp.GRContext? GRContext => null!; // no OpenGL support in this template

        /// <summary>
        /// This method should be called after the constructor to set up the control.
        /// </summary>
        private void SetupSKControl()
        {
            TeardownSKControl(); // just in case we have called this a second time

            // The surface fills the whole control so that painting and mouse coordinates cover the
            // full chart area.
            SKControl = new() { Dock = DockStyle.Fill };

            // Every input event of the surface is wired to a handler that feeds ScottPlot and then
            // raises the matching event on this control.
            SKControl.PaintSurface += SKElement_PaintSurface;

            SKControl.MouseDown += SKElement_MouseDown;
            SKControl.MouseUp += SKElement_MouseUp;
            SKControl.MouseMove += SKElement_MouseMove;
            SKControl.DoubleClick += SKElement_DoubleClick;
            SKControl.MouseWheel += SKElement_MouseWheel;

            SKControl.KeyDown += SKElement_KeyDown;
            SKControl.PreviewKeyDown += SKControl_PreviewKeyDown;
            SKControl.KeyUp += SKElement_KeyUp;

            SKControl.LostFocus += SKElement_LostFocus;

            Controls.Add(SKControl);
        }

        /// <summary>
        /// This method should be called before SKControl is discarded to unsubscribe events.
        /// </summary>
        private void TeardownSKControl()
        {
            // On the first setup there is no surface yet, so there is nothing to release.
            if (SKControl is null)
            {
                return;
            }

            // Step 1: unsubscribe from events to be safe
            SKControl.PaintSurface -= SKElement_PaintSurface;

            SKControl.MouseDown -= SKElement_MouseDown;
            SKControl.MouseUp -= SKElement_MouseUp;
            SKControl.MouseMove -= SKElement_MouseMove;
            SKControl.DoubleClick -= SKElement_DoubleClick;
            SKControl.MouseWheel -= SKElement_MouseWheel;

            SKControl.KeyDown -= SKElement_KeyDown;
            SKControl.KeyUp -= SKElement_KeyUp;

            SKControl.LostFocus -= SKElement_LostFocus;

            // Step 2: remove the referenece from the parent controls
            Controls.Remove(SKControl);

            // Step 3: free all unmanaged resources by disposing
            if (!SKControl.IsDisposed)
            {
                SKControl.Dispose();
            }
        }

        /// <summary>
        /// Think of this as the primary rendering event.
        /// It automatically is called when the plot object is re-rendered.
        /// </summary>
        private void SKElement_PaintSurface(object? sender, SkiaSharp.Views.Desktop.SKPaintSurfaceEventArgs e)
        {
            // Draws through Multiplot onto the surface Skia provides, so every plot held by the
            // Multiplot is rendered here.
            ScottPlot.IMultiplotExtensions.Render(Multiplot, e.Surface);
        }

        /// <summary>
        /// Each handler below lets ScottPlot's input processor see the event first, for zoom and
        /// menu responses, and then re-raises it on this control so subscribers such as the
        /// crosshair handler receive input that arrived on the child surface.
        /// </summary>
        internal void SKElement_MouseDown(object sender, MouseEventArgs e)
        {
            UserInputProcessor.ProcessMouseDown(e);
            this.OnMouseDown(e);
        }

        internal void SKElement_MouseUp(object sender, MouseEventArgs e)
        {
            UserInputProcessor.ProcessMouseUp(e);
            this.OnMouseUp(e);
        }

        internal void SKElement_MouseMove(object sender, MouseEventArgs e)
        {
            UserInputProcessor.ProcessMouseMove(e);
            this.OnMouseMove(e);
        }

        /// <summary>
        /// A double click is only re-raised; it is not passed to the input processor.
        /// </summary>
        internal void SKElement_DoubleClick(object? sender, EventArgs e)
        {
            this.OnDoubleClick(e);
        }

        internal void SKElement_MouseWheel(object? sender, MouseEventArgs e)
        {
            UserInputProcessor.ProcessMouseWheel(e);
            this.OnMouseWheel(e);
        }

        internal void SKElement_KeyDown(object? sender, KeyEventArgs e)
        {
            UserInputProcessor.ProcessKeyDown(e);
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Preview key presses are also fed to ProcessKeyDown before OnPreviewKeyDown is raised.
        /// </summary>
        internal void SKControl_PreviewKeyDown(object? sender, PreviewKeyDownEventArgs e)
        {
            UserInputProcessor.ProcessKeyDown(e);
            this.OnPreviewKeyDown(e);
        }

        internal void SKElement_KeyUp(object? sender, KeyEventArgs e)
        {
            UserInputProcessor.ProcessKeyUp(e);
            this.OnKeyUp(e);
        }

        /// <summary>
        /// Lets the processor drop any input state it holds when focus leaves the surface.
        /// </summary>
        internal void SKElement_LostFocus(object? sender, EventArgs e)
        {
            UserInputProcessor.ProcessLostFocus();
            this.OnLostFocus(e);
        }

        /// <summary>
        /// The crosshair and ring created by AddCrosshairs. They stay null until that call, and the
        /// mouse handler that uses them is subscribed only inside it.
        /// </summary>
        private ScottPlot.Plottables.Crosshair _plotCrosshair = null!;
        private ScottPlot.Plottables.Marker _crosshairMarker = null!;
        #endregion
    }
}
