/*
 * Drives the security officer request flow through text commands given to the shared app fixture,
 * then checks the returned screens and the request body the server side records. Each command is a
 * verb and a control name, with typed text after it, and Run returns screen text for the
 * assertions to search. The first test fills every step and reads the last recorded
 * securityofficer request; the second only opens the disclaimer and cancels it.
 */
using System.Linq;
using Xunit;

namespace BraveRel.Tests
{
    /// <summary>
    /// Every test class is in the same xUnit collection, so the classes share one AppFixture and
    /// run one at a time against the same app.
    /// </summary>
    [Collection("app")]
    public class OfficerRequestTests
    {
        private readonly AppFixture app;

        public OfficerRequestTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void RequestWithLocationDaysDatesAndContactReachesTheServer()
        {
            app.SignIn();
            app.Run("tap SecurityOfficerReqView", "tap btn_agree", "type txt_site_name Westfield Data Center", "type txt_site_address 1 Main St",
                "type txt_city Westfield", "type txt_state NJ", "type txt_zipcode 07090", "type txt_local_police_dept Westfield PD",
                "type txt_local_police_dept_phone 5550100200", "type txt_Directions Gate 2", "tap btn_regulated_yes", "tap btnNext",
                "tap btn_monday", "tap btn_friday", "tap btnPrevious", "tap btnNext", "tap btn_monday", "type txt_post_duties Lobby desk", "tap Radio_yes", "tap restroom_no");
            app.Run(AppFixture.When("txt_start_date", "2030-03-07", "08:00").Concat(AppFixture.When("txt_enddate", "2030-03-21", "17:30")).ToArray());
            app.Run("tap btnNext", "tap btnPrevious", "tap btnNext", "type txt_contactName Pat Kim", "type txt_email pkim@example.com",
                "type txt_phone 5550100300", "type txt_iopo PO-42");
            Assert.Contains("Your security officer request has been submitted.", app.Run("tap btnSubmit"));
            Assert.Contains("DashboardViewController", app.Run("tap OK"));
            var request = app.Received("securityofficer").Last();
            Assert.Equal("Westfield Data Center", (string)request["SiteName"]);
            Assert.True((bool)request["IsRegulatedSite"]);
            // Only Monday is expected. The Monday and Friday taps made before btnPrevious do not
            // survive leaving the step, so only the later Monday tap counts. A day that is missing
            // or null in the body is read as false.
            Assert.Equal(new[] { false, true, false, false, false, false, false },
                new[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" }.Select(d => (bool?)request[d] ?? false));
            // The date and the 24-hour time are entered separately and come back as one
            // month/day/year string on a 12-hour clock, so 17:30 on the end date is expected as
            // 05:30 PM.
            Assert.Equal("03/07/2030 08:00 AM", (string)request["StartTime"]);
            Assert.Equal("03/21/2030 05:30 PM", (string)request["EndTime"]);
            Assert.Equal("Yes", (string)request["Radio"]);
            Assert.Equal("No", (string)request["RestroomAvailable"]);
            Assert.Equal("Pat Kim", (string)request["BELVONIAContactName"]);
            Assert.Equal("PO-42", (string)request["IOPO"]);
        }

        [Fact]
        public void CancelClosesTheDisclaimer()
        {
            app.SignIn();
            Assert.Contains("DashboardViewController", app.Run("tap SecurityOfficerReqView", "tap btn_cancel"));
        }
    }
}
