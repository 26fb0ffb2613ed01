// Part of the DevExpress stand-in: the namespace DevExpress.XtraGrid.Repository, which the
// program's files import without using anything from it. It holds one internal marker so that
// the namespace exists.
namespace DevExpress.XtraGrid.Repository { internal static class GridRepositoryNamespace { } }
