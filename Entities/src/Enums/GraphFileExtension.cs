/*
 * Lists image formats with implicit values 0–4, so inserting a member renumbers those after it.
 */
namespace Entities.Enums
{
    public enum GraphFileExtension
    {
        PNG,
        JPEG,
        BMP,
        WebP,
        SVG,
    }
}
