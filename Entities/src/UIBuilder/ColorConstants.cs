/*
 * The colours the program's screens and status helpers name: the house blue and the status colours.
 */
using System.Drawing;

namespace Entities.UIBuilder
{
    public static class ColorConstants
    {
        public static readonly Color GarteniaBlue = Color.FromArgb(0, 84, 147);
        public static readonly Color White = Color.White;
        public static readonly Color Black = Color.Black;
        public static readonly Color Blue = Color.FromArgb(91, 155, 213);
        public static readonly Color Green = Color.FromArgb(112, 173, 71);
        public static readonly Color Grey = Color.FromArgb(165, 165, 165);
        public static readonly Color Purple = Color.FromArgb(153, 102, 204);
        public static readonly Color Yellow = Color.FromArgb(255, 192, 0);
    }
}
