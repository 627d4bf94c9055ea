using BraveRel.iOS.Native;

namespace BraveRel.iOS.Constants
{
    // Storyboard names as attribute arguments ([MvxFromStoryboard(StoryboardName = Storyboard.BombThreatReport)]).
    public static class Storyboard
    {
        public const string BombThreatReport = iOSConstants.StoryBoard.BombThreatReport;
    }
}