/*
 * Stands in for ScottPlot.WinForms.FormsPlotBase: a WinForms user control that implements
 * ScottPlot's IPlotControl. It owns the Plot (inside a Multiplot) and the UserInputProcessor that
 * turns mouse and key actions into pan, zoom and menu responses. A derived control supplies the
 * drawing surface (it renders Multiplot onto it and feeds it the input events, see
 * FormsPlotExtensions) and the right-click menu, which ShowContextMenu opens.
 */
using System.ComponentModel;
using ScottPlot.Interactivity;

namespace ScottPlot.WinForms
{
    public abstract class FormsPlotBase : UserControl, IPlotControl
    {
        private Plot _plot;

        protected FormsPlotBase()
        {
            DisplayScale = DetectDisplayScale();
            UserInputProcessor = new UserInputProcessor(this);
            Reset();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Plot Plot => _plot;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMultiplot Multiplot { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPlotMenu Menu { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UserInputProcessor UserInputProcessor { get; }

        /// <summary>
        /// Ratio of the screen's DPI to 96. The plot is drawn and hit-tested in client pixels.
        /// </summary>
        public float DisplayScale { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public abstract SkiaSharp.GRContext GRContext { get; }

        /// <summary>
        /// True while the control is hosted by a forms designer, where no surface is created.
        /// </summary>
        protected bool IsDesignerAlternative => LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        /// <summary>
        /// Starts over with a new empty plot.
        /// </summary>
        public void Reset()
        {
            Reset(new Plot());
        }

        /// <summary>
        /// Shows the given plot, as the only plot of a new Multiplot, and puts the user input
        /// responses back to their defaults.
        /// </summary>
        public void Reset(Plot plot)
        {
            _plot = plot;
            _plot.PlotControl = this;
            Multiplot = new Multiplot(_plot);
            UserInputProcessor.Reset();
        }

        public void ShowContextMenu(Pixel position)
        {
            Menu?.ShowContextMenu(position);
        }

        public void SetCursor(Cursor cursor)
        {
            Cursor = cursor switch
            {
                ScottPlot.Cursor.No => Cursors.No,
                ScottPlot.Cursor.Wait => Cursors.WaitCursor,
                ScottPlot.Cursor.Hand => Cursors.Hand,
                ScottPlot.Cursor.Cross => Cursors.Cross,
                ScottPlot.Cursor.SizeAll => Cursors.SizeAll,
                ScottPlot.Cursor.SizeNorthSouth => Cursors.SizeNS,
                ScottPlot.Cursor.SizeWestEast => Cursors.SizeWE,
                _ => Cursors.Default
            };
        }

        /// <summary>
        /// Asks the screen through the control's window, creating it if need be: from its
        /// constructor on, the control has a window and can be invoked on from another thread.
        /// </summary>
        public float DetectDisplayScale()
        {
            using Graphics graphics = CreateGraphics();
            return graphics.DpiX / 96f;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _plot?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
