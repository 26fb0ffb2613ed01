// Part of the DevExpress stand-in: the DevExpress namespaces the program's files import without
// using anything from them (DevExpress.Accessibility, .Data, .DataProcessing...GroupingAlgorithm,
// .LookAndFeel, .Utils.Filtering, .XtraEditors.Filtering.Templates,
// .XtraEditors.Mask). Each holds one internal marker so that the namespace exists.
namespace DevExpress.Accessibility { internal static class NamespaceMarker { } }
namespace DevExpress.Data { internal static class NamespaceMarker { } }
namespace DevExpress.DataProcessing.InMemoryDataProcessor.GroupingAlgorithm { internal static class NamespaceMarker { } }
namespace DevExpress.LookAndFeel { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Filtering.Templates { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Mask { internal static class NamespaceMarker { } }
