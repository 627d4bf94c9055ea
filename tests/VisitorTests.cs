using System.Linq;
using Newtonsoft.Json.Linq;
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

        private string Run(params string[] commands)
        {
            string screen = null;
            foreach (var command in commands)
            {
                screen = app.Run(command);
                Assert.DoesNotContain("error:", screen);
                Assert.DoesNotContain("exception:", screen);
            }
            return screen;
        }

        private static string[] When(string field, string date, string time) =>
            new[] { "tap " + field, "date datePicker " + date, "tap btn_done", "date datePicker " + time, "tap btn_done" };

        // Signs in and fills step 1 (host Maria Lopez), then goes on to the visitor list.
        private string ToVisitors()
        {
            app.Start();
            Run("type userNameInput jdoe", "type passwordInput Passw0rd!", "tap submitButton", "tap PreRegisterVisitorView",
                "type txt_visit_description Quarterly review", "pick txt_visit_type Interview", "pick txt_location Westfield Data Center", "tap escortrequired_yes");
            Run(When("txt_arrival_time", "2030-03-07", "09:00").Concat(When("txt_end_time", "2030-03-07", "11:30")).ToArray());
            Assert.Contains("\"03/07/2030 09:00 AM\"", Run("tap txt_host", "type txt_searchtext lopez", "tap \"Maria Lopez\""));
            return Run("tap btnNextVisitors");
        }

        [Fact]
        public void VisitWithHostTwoVisitorsAndAnAdditionalVisitReachesTheServer()
        {
            Assert.Contains("PreRegisterVisitorViewController", ToVisitors());
            Assert.Contains("btn_add_new \"Add New\"", Run("tap btn_Add_New"));
            Run("type txt_searchtext patel", "tap \"Priya Patel\"", "tap btn_Add_New", "tap btn_add_new", "type txt_FirstName Jane",
                "type txt_LastName Roe", "type txt_Phone 5550100999", "type txt_Company Acme", "tap Vehicle_Yes", "tap btn_Invite");
            Run(new[] { "tap btn_next" }.Concat(When("txt_Start_Time", "2030-03-14", "09:00")).Concat(When("txt_End_Time", "2030-03-14", "11:30")).ToArray());
            Assert.Contains("\"03/14/2030 11:30 AM\"", Run("tap btn_additional_Date"));
            Assert.Contains("The visit is registered.", Run("tap btn_submit_additionalView"));
            var visit = JArray.Parse(app.Http.GetStringAsync(app.BaseUrl + "/api/reports/visitors").Result).Last();
            Assert.Equal("Quarterly review", (string)visit["visitDescription"]);
            Assert.Equal("Interview", (string)visit["visitType"]);
            Assert.Equal("Westfield Data Center", (string)visit["location"]);
            Assert.Equal("03/07/2030 11:30 AM", (string)visit["endTime"]);
            Assert.Equal("mlopez", (string)visit["host"]["userName"]);
            Assert.Equal(new[] { "Priya Patel", "Jane Roe" }, visit["visitors"].Select(v => (string)v["FullName"]));
            Assert.Equal("Yes", (string)visit["visitors"][1]["electricVehicleCharging"]);
            Assert.Equal("03/14/2030 09:00 AM", (string)visit["additionalVisits"][0]["StartDateTime"]);
            Assert.Contains("DashboardViewController", Run("tap OK"));
        }

        [Fact]
        public void StepOneWithAMissingMandatoryFieldSaysSoAndStays()
        {
            app.Start();
            Run("type userNameInput jdoe", "type passwordInput Passw0rd!", "tap submitButton", "tap PreRegisterVisitorView", "type txt_visit_description Tour");
            Assert.Contains("Visit Type is required.", Run("tap btnNextVisitors"));
            Assert.Contains("PreRegisterVisitorDetailViewController", Run("tap OK"));
        }

        [Fact]
        public void RemovedVisitorLeavesTheList()
        {
            ToVisitors();
            Assert.Contains("Priya Patel", Run("tap btn_Add_New", "type txt_searchtext patel", "tap \"Priya Patel\""));
            Assert.DoesNotContain("Priya Patel", Run("tap btn_remove"));
            Assert.Contains("Add at least one visitor.", Run("tap btn_next"));
        }
    }
}
