// Namespaces that PreRegisterVisitorDetailViewController.cs and AddNewVisitorViewController.cs import without using a type from them.
namespace BraveRel.iOS.Helper { internal static class PreRegisterVisitorNamespace { } }
namespace BraveRel.iOS.ControllerUtilities { internal static class AddNewVisitorNamespace { } }
