// Imported by NewBadgeViewController, BadgeStolenViewController and BadgeBrokenViewController without using a type from it.
namespace BraveRel.iOS.ViewControllers.Dashboard { internal static class NamespaceMarker { } }
