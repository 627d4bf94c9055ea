// Namespaces that the app's files import without using a type from them.
namespace BraveRel.iOS.CommonClasses { }
namespace BraveRel.iOS.Config { }
namespace BraveRel.iOS.ControllerUtilities { }
namespace BraveRel.iOS.ExtensionMethods { }
namespace BraveRel.iOS.Helper { }
namespace BraveRel.iOS.Resources { }
namespace BraveRel.iOS.Shared { }
namespace BraveRel.iOS.Utilities { }
namespace BraveRel.iOS.ViewController.BaseView { }
namespace BraveRel.iOS.ViewController.Dashboard.ViewSource { }
namespace BraveRel.iOS.ViewController.DashboardViews { }
namespace BraveRel.iOS.ViewController.Employee { }
namespace BraveRel.iOS.ViewController.ManageBadgeAccess.ViewSource { }
namespace BraveRel.iOS.ViewControllers.Dashboard { }
namespace BraveRel.iOS.Views { }
