/*
 * Maps the graph export choice to a ScottPlot image format and to the matching file name suffix.
 * Both mappings cover the same five formats. Both fall back to PNG for any other value, so the
 * saved data and the suffix stay consistent.
 */
using ScottPlot;

namespace Entities.Enums
{
    public static class GraphFileExtensionExtensions
    {
        public static ImageFormat MapToImageFormat(this GraphFileExtension input)
        {
            switch (input)
            {
                case GraphFileExtension.PNG:
                    return ImageFormat.Png;
                case GraphFileExtension.JPEG:
                    // Pairs with the ".jpeg" suffix below, not ".jpg", so exported JPEG files get
                    // the longer suffix.
                    return ImageFormat.Jpeg;
                case GraphFileExtension.BMP:
                    return ImageFormat.Bmp;
                case GraphFileExtension.WebP:
                    return ImageFormat.Webp;
                case GraphFileExtension.SVG:
                    return ImageFormat.Svg;
                default:
                    // Unlisted or out-of-range enum values are exported as PNG rather than
                    // rejected.
                    return ImageFormat.Png;
            }
        }
        public static string MapToFileExtension(this GraphFileExtension input)
        {
            switch (input)
            {
                case GraphFileExtension.PNG:
                    return ".png";
                case GraphFileExtension.JPEG:
                    return ".jpeg";
                case GraphFileExtension.BMP:
                    return ".bmp";
                case GraphFileExtension.WebP:
                    return ".webp";
                case GraphFileExtension.SVG:
                    return ".svg";
                default:
                    // Same PNG fallback as the format mapping, so an unknown choice still gets a
                    // matching suffix.
                    return ".png";
            }
        }
    }
}
