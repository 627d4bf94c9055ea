/*
 * Drives visitor pre-registration: step 1 sets the type, location, escort, times and a host found
 * by search, then comes the visitor list, then optional additional visit dates before submission.
 * ToVisitors performs the shared first step for all three tests. The assertions check the recorded
 * visit body, removal from the list, and that picked times keep the same text under a Korean
 * culture.
 */
using System.Linq;
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class VisitorTests
    {
        private readonly AppFixture app;

        public VisitorTests(AppFixture app)
        {
            this.app = app;
        }

        // Signs in and fills step 1 (host Maria Lopez), then goes on to the visitor list.
        private string ToVisitors()
        {
            app.SignIn();
            app.Run("tap PreRegisterVisitorView",
                "type txt_visit_description Quarterly review", "pick txt_visit_type Interview", "pick txt_location Westfield Data Center", "tap escortrequired_yes");
            app.Run(AppFixture.When("txt_arrival_time", "2030-03-07", "09:00").Concat(AppFixture.When("txt_end_time", "2030-03-07", "11:30")).ToArray());
            // After the host is chosen, the screen still shows the arrival time in month/day/year
            // 12-hour form, which checks that the step 1 times were kept.
            Assert.Contains("\"03/07/2030 09:00 AM\"", app.Run("tap txt_host", "type txt_searchtext lopez", "tap \"Maria Lopez\""));
            return app.Run("tap btnNextVisitors");
        }

        [Fact]
        public void VisitWithHostTwoVisitorsAndAnAdditionalVisitReachesTheServer()
        {
            Assert.Contains("PreRegisterVisitorViewController", ToVisitors());
            // The first Add New tap reveals a second control, btn_add_new, which opens the form
            // for a new visitor; searching adds an existing person instead.
            Assert.Contains("btn_add_new \"Add New\"", app.Run("tap btn_Add_New"));
            app.Run("type txt_searchtext patel", "tap \"Priya Patel\"", "tap btn_Add_New", "tap btn_add_new", "type txt_FirstName Jane",
                "type txt_LastName Roe", "type txt_Phone 5550100999", "type txt_Company Acme", "tap Vehicle_Yes", "tap btn_Invite");
            app.Run(new[] { "tap btn_next" }.Concat(AppFixture.When("txt_Start_Time", "2030-03-14", "09:00")).Concat(AppFixture.When("txt_End_Time", "2030-03-14", "11:30")).ToArray());
            Assert.Contains("\"03/14/2030 11:30 AM\"", app.Run("tap btn_additional_Date"));
            Assert.Contains("The visit is registered.", app.Run("tap btn_submit_additionalView"));
            var visit = app.Received("visitors").Last();
            Assert.Equal("Quarterly review", (string)visit["visitDescription"]);
            Assert.Equal("Interview", (string)visit["visitType"]);
            Assert.Equal("Westfield Data Center", (string)visit["location"]);
            Assert.Equal("03/07/2030 11:30 AM", (string)visit["endTime"]);
            Assert.Equal("mlopez", (string)visit["host"]["userName"]);
            // Visitors are sent in the order they were added, with the searched person first and
            // the invited one second. Only the invited one chose vehicle charging.
            Assert.Equal(new[] { "Priya Patel", "Jane Roe" }, visit["visitors"].Select(v => (string)v["FullName"]));
            Assert.Equal("Yes", (string)visit["visitors"][1]["electricVehicleCharging"]);
            Assert.Equal("03/14/2030 09:00 AM", (string)visit["additionalVisits"][0]["StartDateTime"]);
            Assert.Contains("DashboardViewController", app.Run("tap OK"));
        }

        [Fact]
        public void RemovedVisitorLeavesTheList()
        {
            ToVisitors();
            Assert.Contains("Priya Patel", app.Run("tap btn_Add_New", "type txt_searchtext patel", "tap \"Priya Patel\""));
            Assert.DoesNotContain("Priya Patel", app.Run("tap btn_remove"));
        }

        [Fact]
        public void VisitTimesArePickedOnAKoreanDevice()
        {
            AppFixture.InCulture("ko-KR", () =>
            {
                ToVisitors();
                app.Run(new[] { "tap btn_next" }.Concat(AppFixture.When("txt_Start_Time", "2030-03-14", "09:00")).Concat(AppFixture.When("txt_End_Time", "2030-03-14", "11:30")).ToArray());
                // With ko-KR as the culture, the additional date is still expected in the same
                // month/day/year AM/PM text as in the default run.
                Assert.Contains("\"03/14/2030 11:30 AM\"", app.Run("tap btn_additional_Date"));
            });
        }
    }
}
