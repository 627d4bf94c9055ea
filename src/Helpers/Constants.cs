/*
 * Gathers app-wide static values: hex color strings and two ready-made UIColor objects, storyboard
 * and message names, and mutable static lists that bomb threat report screens share. It also adds
 * an extension that turns a DateTime into an NSDate. The lists and SelectedMenu are process-wide
 * state; they start null and stay so until some caller assigns them.
 */
using System;
using System.Collections.Generic;
using UIKit;
using Foundation;

namespace BraveRel.iOS.Helpers
{
    public static class Constants
    {
        /// <summary>
        /// Measures the input against the reference moment built below, taken through the current
        /// time zone, and hands the seconds to NSDate. A date equal to that moment gives 0, and one
        /// an hour later gives 3600. DateTime subtraction ignores Kind, so a Utc-kind input is
        /// still subtracted as a plain clock value.
        /// </summary>
        public static NSDate DateTimeToNSDate(this DateTime date)
        {
            DateTime reference = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(2001, 1, 1, 0, 0, 0));
            return NSDate.FromTimeIntervalSinceReferenceDate((date - reference).TotalSeconds);
        }
        public static class Colors
        {
            public const string DarkGrey = "#3f3f41";
            public const string LightGrey = "#ececec";
            public const string Orange = "#fcb42b";
            public const string Blue = "#005eab";
            public const string Yellow = "#E1b443";
            public const string switchCloseColor = "#A9ACAD";

            public const string BtnBackground="#F1B435";
            public const string BtnLightColor="#87AFD3";
            public const string BtnDarkColor = "#012C6A";

            public const string TextColor="#3F3F41";
            public const string ButtonTextColor = "#80A3C6";
            public const string TextFieldLineColor = "#9f9fa0";
            public const string FloatingLabelTextColor = "#747475";
            public const string CalenderSelectionBackgroundColor = "#f1b434";
            public const string CalenderHaederTextColor = "#668baf";
            /// <summary>
            /// These are static fields rather than const because UIColor is an object; the type
            /// initializer builds each once and every reader shares the same instance.
            /// </summary>
            public static UIColor HistoryCompareOrangeColor = new UIColor(0.91764706f, 0.45490196f, 0.20784314f, 1.00f);
            public static UIColor HistoryCompareBlueColor = new UIColor(0.28627452f, 0.49411765f, 0.96862745f, 1.00f);
        }

        public static class BombThreatConstants
        {
            public static string SelectedMenu;

            #region speeches
            public static List<Contracts.Model.BombThreatReport.CallerVoicesModel> ListCallerVoice = null;
            public static List<Contracts.Model.BombThreatReport.ThreatLanguagesModel> ListCallLanguage = null;
            public static List<Contracts.Model.BombThreatReport.BackgroundSoundsModel> ListBackgroundSounds = null;
            public static List<Contracts.Model.BombThreatReport.CallerRacesModel> ListRaceofCaller = null;

            public static List<Tuple<string, bool>> BombThreatCallerVoice;
            public static List<Tuple<string, bool>> BombThreatBackgroundSounds;
            public static List<Tuple<string, bool>> BombThreatThreatLanguage;
            #endregion
        }
        public static class ExceptionMessages
        {
            public const string InvalidHexString = "Invalid hex string";
        }

        public static class StoryBoard
        {
            public const string Login = "LoginView";
            public const string FirstView = "FirstView";

        }
    }
}
