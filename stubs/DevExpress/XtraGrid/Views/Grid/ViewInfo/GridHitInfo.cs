// Stands in for the DevExpress GridHitInfo: what lies under a point of a GridView (a row, a cell,
// or neither), as CalcHitInfo reports it.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>The part of a grid view under a point.</summary>
    public class GridHitInfo
    {
        internal GridHitInfo(bool inRow, bool inRowCell)
        {
            InRow = inRow;
            InRowCell = inRowCell;
        }

        /// <summary>The point is on a data row (a cell or its indicator).</summary>
        public bool InRow { get; }

        /// <summary>The point is on a data cell.</summary>
        public bool InRowCell { get; }
    }
}
