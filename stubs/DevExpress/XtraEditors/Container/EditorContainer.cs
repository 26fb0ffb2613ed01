// Stands in for DevExpress.XtraEditors.Container.EditorContainer: the base of the grids, a user
// control keeping the repository items its cells are edited with.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
    /// <summary>A control whose cells are edited by in-place editors built from its repository items.</summary>
    public class EditorContainer : UserControl, ISupportInitialize
    {
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public virtual void BeginInit() { }

        public virtual void EndInit() { }
    }
}
