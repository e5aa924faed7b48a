using UnityEngine;

namespace ChartboostSDK
{
    /// <summary>
    /// Members up to NoAdFound count 0–6. The explicit 8 leaves 7 unassigned and fixes the numbers
    /// after it, so NoHostActivity is 9 and ErrorDisplayingView is 18. Inserting a member renumbers
    /// every member after it.
    /// </summary>
    public enum CBImpressionError
    {
        // Used for cases when other error type doesn't much.
        Internal,

        // When internet connection is unavailable to fetch an ad.
        InternetUnavailable,

        // If there are too many requests in flight to the server.
        TooManyConnections,

        // If containing activity is wrong orientation to display ad.
        WrongOrientation,

        // If the first session interstitial setting is enabled.
        FirstSessionInterstitialsDisabled,

        // When the network response is a failure.
        NetworkFailure,

        // If the specified location doesn't have any ad to display.
        NoAdFound,

        // If the same impression is visible and trying to show again.
        ImpressionAlreadyVisible = 8,

        // If the activity is nil, we cant display an impression.
        NoHostActivity,

        // If the impression is closed due to a user cancellation.
        UserCancellation,

        // When the specified location was invalid.
        InvalidLocation,

        // When the video is unavailable to play.
        VideoUnAvailable,

        // When the video id specified is missing.
        VideoIdMissing,

        // Error while playing video.
        ErrorPlayingVideo,

        // When the success response from web is malformed.
        InvalidResponse,

        // Encounter error while decoding or writing image/video to disk.
        AssetsDownloadFailure,

        // Encounter error while creating view.
        ErrorCreatingView,

        // Encounter error while displaying view.
        ErrorDisplayingView,
    }

    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no member.
    /// </summary>
    public enum CBLevelType
    {
        // A completely new game started from level 1
        HIGHEST_LEVEL_REACHED = 1,

        // Defined game area e.g.Village, CastleEntrance, TempleUpstairs, AncientTunnels, etc….
        CURRENT_AREA = 2,

        // Character Level e.g. Level 3 Rogue, Level 7 Druid, etc.
        CHARACTER_LEVEL = 3,

        // Defined levels e.g.Karma, Boss, Round, Checkpoint
        OTHER_SEQUENTIAL = 4,

        // Defined non-sequential level e.g.lootcrate, levelup, care_package, mega_booster, etc
        OTHER_NONSEQUENTIAL = 5
    }

    /// <summary>
    /// No explicit values are given, so the order sets the numbers: Ignore 0, RespectButtons 1,
    /// Respect 2.
    /// </summary>
    public enum CBStatusBarBehavior
    {
        // Ignores the status bar. Chartboost hides/show the status bar when the app calls showImpression().
        Ignore,

        // Chartboost hides the status bar at show (while it had been visible) and shows it again at
        // close, but only if the status bar had been visible.
        RespectButtons,

        // Chartboost always hides/show the status bar at show/close time. The system will show stauts
        // bar when back buttons are pressed independent of the behavior.
        Respect
    }
}
