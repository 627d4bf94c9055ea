// Namespaces the app's files import without using a type from them.
namespace BraveRel.Core.Constants { internal static class NamespaceMarker { } }
namespace BraveRel.Core.Convertors { internal static class NamespaceMarker { } }
namespace BraveRel.Core.Enum { internal static class NamespaceMarker { } }
namespace BraveRel.Core.Helpers.Common { internal static class NamespaceMarker { } }
namespace BraveRel.Core.I { internal static class NamespaceMarker { } }
namespace BraveRel.Core.Infra.Helpers { internal static class NamespaceMarker { } }
namespace BraveRel.Core.Model.BindableModel.DashboardModel { internal static class NamespaceMarker { } }
namespace BraveRel.Core.Models { internal static class NamespaceMarker { } }
namespace BraveRel.Core.Utilities { internal static class NamespaceMarker { } }
namespace BraveRel.Core.Utility { internal static class NamespaceMarker { } }
namespace BraveRel.Core.ValueConverter { internal static class NamespaceMarker { } }
namespace BraveRel.Core.ViewModels.CommitteeMemberManagement { internal static class NamespaceMarker { } }
namespace BraveRel.Core.ViewModels.Dashboard.ShiftStartByForeman { internal static class NamespaceMarker { } }
namespace BraveRel.Core.ViewModels.PreRegistion { internal static class NamespaceMarker { } }
