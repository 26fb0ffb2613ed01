/*
 * Stands in for ScottPlot.WinForms.FormsPlotMenu: the default right-click menu of a plot control.
 * Its items are kept as ScottPlot ContextMenuItems and turned into a WinForms ContextMenuStrip at
 * the clicked pixel each time the menu opens.
 */
namespace ScottPlot.WinForms
{
    public class FormsPlotMenu : IPlotMenu
    {
        private readonly FormsPlotBase _plotControl;

        public FormsPlotMenu(FormsPlotBase plotControl)
        {
            _plotControl = plotControl;
            Reset();
        }

        public List<ContextMenuItem> ContextMenuItems { get; } = new();

        public void Add(string Label, Action<Plot> action)
        {
            ContextMenuItems.Add(new ContextMenuItem { Label = Label, OnInvoke = action });
        }

        public void AddSeparator()
        {
            ContextMenuItems.Add(new ContextMenuItem { IsSeparator = true });
        }

        public void Clear()
        {
            ContextMenuItems.Clear();
        }

        /// <summary>
        /// The default items: fit the data, and save the plot as a PNG image.
        /// </summary>
        public void Reset()
        {
            Clear();
            Add("Autoscale", plot =>
            {
                plot.Axes.AutoScale();
                _plotControl.Refresh();
            });
            Add("Save Image", SaveImage);
        }

        private void SaveImage(Plot plot)
        {
            using SaveFileDialog dialog = new() { FileName = "Plot.png", Filter = "PNG Files (*.png)|*.png" };
            if (dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dialog.FileName))
            {
                PixelSize size = plot.RenderManager.LastRender.FigureRect.Size;
                plot.SavePng(dialog.FileName, Math.Max(1, (int)size.Width), Math.Max(1, (int)size.Height));
            }
        }

        public void ShowContextMenu(Pixel pixel)
        {
            Plot plot = _plotControl.GetPlotAtPixel(pixel);
            if (plot is null || ContextMenuItems.Count == 0)
            {
                return;
            }
            ContextMenuStrip menu = new();
            foreach (ContextMenuItem item in ContextMenuItems)
            {
                if (item.IsSeparator)
                {
                    menu.Items.Add(new ToolStripSeparator());
                    continue;
                }
                ToolStripMenuItem menuItem = new(item.Label);
                menuItem.Click += (s, e) => item.OnInvoke(plot);
                menu.Items.Add(menuItem);
            }
            menu.Show(_plotControl, new Point((int)pixel.X, (int)pixel.Y));
        }
    }
}
