/*
 * Stands in for SkiaSharp.Views.Desktop.SKPaintSurfaceEventArgs: what an SKControl hands its
 * PaintSurface handlers, the surface to draw on and the size and pixel format of that surface.
 */
namespace SkiaSharp.Views.Desktop
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }
}
