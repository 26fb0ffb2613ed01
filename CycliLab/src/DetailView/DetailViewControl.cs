/*
 * Shows one measurement's current and potential against time in two stacked graphs. The
 * constructor links the time axes, fixes the layout and starts a background loop. Every two
 * seconds that loop reads the measurement's graph data, then on the UI thread redraws both plots,
 * sets the time label and auto-scales. A left-button release stores both plots' axis limits, and the
 * loop compares against them to decide whether to auto-scale. UpdateMeasurement restarts the loop
 * only for a new start time, and StopUpdates cancels the token the loop holds.
 */
using Entities.MeasurementData.MeasurementObjects;
using ScottPlot;

namespace CycliLab.DetailView;

internal partial class DetailViewControl : UserControl
{
    private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Created anew by each StartLiveUpdates call; StopUpdates cancels and disposes it.
    /// </summary>
    private CancellationTokenSource? _cancellationTokenSource = null;
    /// <summary>
    /// Start time of the measurement the running loop was started for, compared in
    /// UpdateMeasurement.
    /// </summary>
    private DateTime? _measurementStartTime = null;
    /// <summary>
    /// Limits of each plot captured at the last left-button release; they keep default values until
    /// the first release.
    /// </summary>
    private AxisLimits _axisZoomCurrent;
    private AxisLimits _axisZoomPotential;

    /// <summary>
    /// Initializes a new instance of the DetailViewControl class for the specified measurement.
    /// </summary>
    /// <param name="measurement">The measurement whose data is shown in this detail view instance.</param>
    public DetailViewControl(Measurement measurement)
    {
        // Set first so the log lines from StartLiveUpdates and the loop carry the serial number.
        SerialNumber = measurement.MeasurementInfo.SerialNumber;
        InitializeComponent();
        SetUpGridAxes();
        StartLiveUpdates(measurement);

        CurrentFormsPlot.MouseUp += FormsPlot_MouseUp;
        PotentialFormsPlot.MouseUp += FormsPlot_MouseUp;

        if (CurrentFormsPlot.SKControl != null && PotentialFormsPlot.SKControl != null)
        {
            // Gives the plot under the pointer focus without a click.
            CurrentFormsPlot.SKControl.MouseEnter += (s, e) => CurrentFormsPlot.Focus();
            PotentialFormsPlot.SKControl.MouseEnter += (s, e) => PotentialFormsPlot.Focus();
        }

        CurrentFormsPlot.SimplerMenu();
        PotentialFormsPlot.SimplerMenu();
    }

    /// <summary>
    /// Gets the serial number for this instance.
    /// </summary>
    public string SerialNumber { get; init; }
    /// <summary>
    /// Updates the details of an existing measurement.
    /// </summary>
    /// <param name="measurement">
    /// A <see cref="Measurement"/> object containing the updated measurement details. 
    /// Must not be <c>null</c>.
    /// </param>
    /// <remarks>
    /// When the start time of the measurement differs from the one being shown, this method logs the start of the
    /// update process, ensures that any ongoing updates are stopped, 
    /// and then begins live updates for the provided measurement. Designed for use in dynamic or real-time monitoring scenarios.
    /// </remarks>
    public void UpdateMeasurement(Measurement measurement)
    {
        // A call with the same start time leaves the running loop alone; a different one stops it
        // and starts a fresh loop with a new token.
        if (measurement.MeasurementInfo.StartTime != _measurementStartTime)
        {
            _logger.Debug($"UpdateMeasurement for {measurement.MeasurementInfo.SerialNumber}");
            StopUpdates();
            StartLiveUpdates(measurement);
        }
    }

    /// <summary>
    ///  Stops all background updates by canceling the ongoing operation and releasing associated resources.
    /// </summary>
    /// <remarks>
    /// This method interrupts any active background tasks (such as those processing
    /// data every 2 seconds) and ensures that any necessary cleanup is performed. It should be called during
    /// application shutdown or when updates are no longer needed.
    /// </remarks>
    public void StopUpdates()
    {
        _logger.Debug($"StopUpdates for {SerialNumber}");
        // Cancel only flags the token; the loop checks it at its next condition test, which can be
        // up to two seconds later because of the sleep.
        _cancellationTokenSource?.Cancel();
        _cancellationTokenSource?.Dispose();
    }

    private void SetUpGridAxes()
    {
        // Links only the horizontal axis in both directions, so time pans and zooms stay in step
        // while each vertical axis stays independent.
        CurrentFormsPlot.Plot.Axes.Link(PotentialFormsPlot, true, false);
        PotentialFormsPlot.Plot.Axes.Link(CurrentFormsPlot, true, false);

        CurrentFormsPlot.SetAxes(
            Entities.Instructions.InstructionSets.Methods.MethodData.DataType.Time,
            Entities.Instructions.InstructionSets.Methods.MethodData.DataType.Current,
            Entities.Instructions.InstructionSets.Methods.MethodData.DataType.Undefined
            );

        PotentialFormsPlot.SetAxes(
            Entities.Instructions.InstructionSets.Methods.MethodData.DataType.Time,
            Entities.Instructions.InstructionSets.Methods.MethodData.DataType.Potential,
            Entities.Instructions.InstructionSets.Methods.MethodData.DataType.Undefined
            );
        PotentialFormsPlot.Plot.Axes.Left.Label.OffsetX = -21;

        // give both axes big pixel padding so they match each other
        PixelPadding padding = new(105, 30, 50, 25);
        // The same fixed padding (left 105, right 30, bottom 50, top 25) gives both data areas
        // equal width, so the linked time axes line up vertically whatever the tick label widths.
        PotentialFormsPlot.Plot.Layout.Fixed(padding);
        CurrentFormsPlot.Plot.Layout.Fixed(padding);
    }

    private void StartLiveUpdates(Measurement measurement)
    {
        _logger.Debug("StartLiveUpdates for " + this.SerialNumber);
        //
        // Start live updates
        //
        _measurementStartTime = measurement.MeasurementInfo.StartTime;
        _cancellationTokenSource = new CancellationTokenSource();
        var cancellationToken = _cancellationTokenSource.Token;
        // Runs the loop on a thread-pool thread; an exception ends that loop and is only logged.
        Task.Run(() =>
        {
            try
            {
                UpdateLiveGraph(measurement, cancellationToken);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error while updating graph in detail screen for " + this.SerialNumber);
            }

        });
    }

    private void UpdateLiveGraph(Measurement measurement, CancellationToken cancellationToken)
    {
        _logger.Debug("Starting live monitoring loop for " + this.SerialNumber);

        // Ends only once cancellation has been requested (the tab closed), so an open tab draws on
        // after its measurement ends.
        while (!cancellationToken.IsCancellationRequested)
        {
            var graphData = measurement.GetGraphData();
            // Both plots use the same time array as x values, so their points line up on the
            // linked axis.
            var timeSpanArray = graphData.Item1.ToArray();
            var dataCurrentOne = graphData.Item2.ToArray();
            var dataPotentialOne = graphData.Item3.ToArray();

            // Each pass clears and redraws the full series rather than appending new points, on
            // the UI thread, so a render never sees a half-built plot.
            CurrentFormsPlot.Invoke(new Action(() =>
            {
                CurrentFormsPlot.Plot.Clear();
                PotentialFormsPlot.Plot.Clear();
                CurrentFormsPlot.PlotSignalXY(timeSpanArray, dataCurrentOne, string.Empty, false);
                PotentialFormsPlot.PlotSignalXY(timeSpanArray, dataPotentialOne, string.Empty, false);

                SetAxisLabels();
            }));

            // AutoScale runs through Invoke, which blocks this loop until the UI thread has
            // finished.
            if (IsNotZoomed())
            {
                // Auto-scale both plots on the UI thread
                CurrentFormsPlot.Invoke(new Action(() =>
                {
                    CurrentFormsPlot.AutoScale();
                }));
                PotentialFormsPlot.Invoke(new Action(() =>
                {
                    PotentialFormsPlot.AutoScale();
                }));
            }

            Thread.Sleep(2000); // Update every 2 seconds
        }
        _logger.Debug($"Ending live monitoring loop for {this.SerialNumber}, active: {measurement.IsActive}, cancellation: {cancellationToken.IsCancellationRequested}");
    }

    private bool IsNotZoomed()
    {
        // Returns true only when both plots' limits differ from those stored at the last left
        // release; if either still matches, auto-scale is skipped for that pass.
        if (CurrentFormsPlot.Plot.Axes.GetLimits() != _axisZoomCurrent && PotentialFormsPlot.Plot.Axes.GetLimits() != _axisZoomPotential)
            return true;
        return false;
    }

    private void FormsPlot_MouseUp(object? sender, MouseEventArgs e)
    {
        // Stores whatever limits the drag or zoom produced, so the next loop pass finds them
        // unchanged and keeps them.
        if (e.Button == MouseButtons.Left)
        {
            _axisZoomCurrent = CurrentFormsPlot.Plot.Axes.GetLimits();
            _axisZoomPotential = PotentialFormsPlot.Plot.Axes.GetLimits();
        }
    }

    private void SetAxisLabels()
    {
        // The bottom axis is read as seconds: a max of 5000 gives 1 h 23 min 20 s, so "hh:mm:ss";
        // 90000 gives 1 day 1 h, so "dd:hh:mm:ss"; a negative max is clamped to 0, so "mm:ss".
        double maxValBottom = CurrentFormsPlot.Plot.Axes.Bottom.Max;
        double safeMax = Math.Max(maxValBottom, 0);
        var timeSpan = TimeSpan.FromSeconds(safeMax);
        var textLabelBottom = timeSpan.Days > 0
            ? "Time (dd:hh:mm:ss)"
            : timeSpan.Hours > 0
            ? "Time (hh:mm:ss)"
            : "Time (mm:ss)";
        PotentialFormsPlot.Plot.Axes.Bottom.Label.Text = textLabelBottom;
        CurrentFormsPlot.Plot.Axes.Bottom.Label.Text = textLabelBottom;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components holds designer-created components; child controls such as the plots are
        // disposed through base.Dispose.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
