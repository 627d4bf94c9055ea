/*
 * These tests cover feeds: an admin sends one, another user sees the unread count on the bell,
 * reads it, and gets pushed notifications. They read the back end's feed list per user directly
 * over HTTP to know the counts before driving the screens. A missing title must block sending.
 */
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using BraveRel.Contracts.Model.Feeds;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class FeedsTests
    {
        private readonly AppFixture app;

        public FeedsTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Fetches the feed list the back end holds for one user, read straight from the server
        /// rather than through the app.
        /// </summary>
        private JArray Feeds(string user) => JArray.Parse(app.Http.GetStringAsync(app.BaseUrl + "/api/feeds?user=" + user).Result);

        private string OpenSendFeeds()
        {
            app.SignIn("asmith", "Adm1n!");
            // Picking location 2 is what makes the sent feed carry "Riverside Operations Center",
            // as checked below.
            return app.Run("tap 2", "tap btn_Send_Notifications", "pick txt_location 2");
        }

        [Fact]
        public async Task AdminSendsAFeedThatAnotherUserSeesOnTheBellAndReads()
        {
            OpenSendFeeds();
            Assert.Contains("The feed was sent.", app.Run("type txt_Title Gate 3 closed", "type txt_message Use the north gate today.", "tap btn_submit"));
            Assert.Contains("lbl_title \"Gate 3 closed\"", app.Run("tap OK"));
            Assert.Equal("Riverside Operations Center", (string)Feeds("asmith")[0]["location"]);

            // The expected badge number comes from the server's unread count for jdoe before that
            // user signs in.
            var unread = Feeds("jdoe").Count(f => !(bool)f["isRead"]);
            // The static unread list is cleared so the new session does not start from a list kept
            // by the admin's session.
            NotificationFeedsDataModel.UnReadFeedsNotificationsList = null;
            var screen = app.SignIn();
            Assert.Contains($"<notifications_icon> \"{unread}\"", screen);
            screen = app.Run("tap 2");
            // The screen lists each row as a bracketed number followed by its row index. The
            // number in front of "row 0.0" is tapped, which opens the first feed.
            screen = app.Run("tap " + Regex.Match(screen, @"\[(\d+)\]\s+row 0\.0").Groups[1].Value);
            Assert.Contains("lbl_Title \"Gate 3 closed\"", screen);
            Assert.Contains("txt_Description \"Use the north gate today.\"", screen);
            Assert.True((bool)Feeds("jdoe")[0]["isRead"]);
            // Reading one feed drops the bell count by one once the user backs out to the
            // dashboard.
            Assert.Contains($"<notifications_icon> \"{unread - 1}\"", app.Run("back", "back"));
            (await app.Http.PostAsync(app.BaseUrl + "/api/feeds", new StringContent("{\"title\":\"Drill\",\"description\":\"At noon\"}", Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();
            Assert.Contains($"<notifications_icon> \"{unread}\"", app.Run("tap CorporateSecurityTeamView", "back"));
            // The console's `notify` hands the notification to the center's delegate, and the app
            // must show it as an alert.
            Assert.Contains("UIAlertView \"Drill\" \"Leave now\"", app.Run("notify \"Drill\" \"Leave now\""));
        }

        [Fact]
        public void AFeedWithoutATitleIsNotSent()
        {
            OpenSendFeeds();
            var sent = Feeds("asmith").Count;
            // Only a message is typed, so submitting must raise the title alert.
            Assert.Contains("\"Title is required.\"", app.Run("type txt_message Use the north gate.", "tap btn_submit"));
            Assert.Contains("AdminFeedsViewController", app.Run("tap OK"));
            // An unchanged count shows nothing reached the server.
            Assert.Equal(sent, Feeds("asmith").Count);
        }
    }
}
