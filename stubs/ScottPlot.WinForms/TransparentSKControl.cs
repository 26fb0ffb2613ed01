/*
 * Stands in for ScottPlot.WinForms.TransparentSKControl: the Skia surface a plot is drawn on,
 * which lets a transparent back colour show the parent through the parts the plot leaves clear.
 */
namespace ScottPlot.WinForms
{
    public class TransparentSKControl : SkiaSharp.Views.Desktop.SKControl
    {
        public TransparentSKControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.Transparent;
        }
    }
}
