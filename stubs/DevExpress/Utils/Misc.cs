// Stands in for the small DevExpress.Utils types the program names: DXMouseEventArgs (the mouse
// arguments a grid raises), KeyShortcut and SuperToolTip (editor button settings).
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Mouse arguments raised by the grids; Handled stops further processing.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }

        public bool Handled { get; set; }
    }

    /// <summary>A keyboard shortcut assigned to an editor button.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }

        public Keys Key { get; }
    }

    /// <summary>A rich tool tip; the program only passes null or an empty one.</summary>
    public class SuperToolTip
    {
    }
}
