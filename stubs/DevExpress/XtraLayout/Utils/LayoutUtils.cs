// Stands in for the DevExpress.XtraLayout.Utils types LayoutVisibility and Padding: whether a
// layout item shows, and the space a layout group keeps free inside its edges.
namespace DevExpress.XtraLayout.Utils
{
    /// <summary>When a layout item is shown.</summary>
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    /// <summary>Space kept free inside a layout group's edges.</summary>
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}
