using BraveRel.iOS.Native;

namespace BraveRel.iOS.Constants
{
    // Storyboard names as attribute arguments ([MvxFromStoryboard(StoryboardName = Storyboard.BombThreatReport)]).
    public static class Storyboard
    {
        public const string BombThreatReport = iOSConstants.StoryBoard.BombThreatReport;
    }
}

// Imported by the suspicious call screens; nothing in it is used.
namespace BraveRel.iOS.Utilities
{
}
