/*
 * Walks two three-step incident forms from opening to submission and checks the fields the server
 * side received. Pickers are driven by item index or by item text, and person fields by a search
 * box whose quoted result is tapped. Date fields use a date picker confirmed with btn_done. Some
 * expected values, such as the person entering the form, come from the signed-in user rather than
 * from any typed command.
 */
using System.Linq;
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class ThreatAndIncidentTests
    {
        private readonly AppFixture app;

        public ThreatAndIncidentTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void CustomerThreatReportGoesThroughItsThreeStepsToTheServer()
        {
            app.OpenForm("Customer Threat Report");
            app.Run("type txt_person_making_threat Frank", "type txt_last_name Castle", "type txt_address 12 Elm St", "type txt_city_of_person Springfield",
                "type txt_state_person IL", "type txt_zip_code_person 62701", "tap btn_next");
            // Item 1 of the threat classification picker is expected below as its text, while the
            // classification of the threatening person is picked by its text instead.
            app.Run("tap txt_date_occured", "date datePicker 2026-03-14", "tap btn_done", "pick txt_calarification_of_threat 1",
                "pick txt_classification_of_person_making_threat Customer", "type txt_account_number 778899", "type txt_teephonenumber 5550123");
            // The quoted name in the returned screen shows the search result was chosen and
            // written into the field.
            Assert.Contains("\"Maria Lopez\"", app.Run("tap txt_personthreat", "type txt_searchtext lopez", "tap \"Maria Lopez\""));
            app.Run("type txt_incident_address 1 Main St", "type txt_city Springfield", "type txt_state IL", "type txt_zip_code 62701",
                "pick txt_district 2", "type txt_threat_summary Threatened staff", "tap btn_next");
            app.Run("pick txt_account_noted YES", "pick txt_call_recorded NO", "pick txt_enforcement_notified YES", "pick txt_scheduled_to_return NO",
                "pick txt_escort NO", "tap txt_supervisior", "type txt_searchtext chen", "tap \"Robert Chen\"", "type txt_agency_name Springfield PD");
            Assert.Contains("submitted", app.Run("tap btn_submit"));
            var report = app.Received("customerthreat").Last();
            // This number is typed nowhere in the test, so it does not come from
            // txt_teephonenumber.
            Assert.Equal("5550100201", (string)report["CallBackNumber"]);
            Assert.Equal("Written Threat", (string)report["ClassificationOfThreat"]);
            Assert.Equal("Maria Lopez", (string)report["PersonThreated"]);
            Assert.Equal("East District", (string)report["IncidentDistrict"]);
            Assert.Equal("John Doe", (string)report["PersonEnteringForm"]);
            Assert.Equal("Robert Chen", (string)report["ShiftLeadSupervisior"]);
            Assert.Equal("YES", (string)report["LawEnforcementNotified"]);
            Assert.Contains("DashboardViewController", app.Run("tap OK"));
        }

        [Fact]
        public void GeneralSecurityIncidentReportGoesThroughItsThreeStepsToTheServer()
        {
            app.OpenForm("General Security Incident Report");
            // The same date picker is used twice: first for the date, then, after btn_done, for
            // the 24-hour time. So 2026-03-14 and 21:05 combine into 03/14/2026 09:05 PM.
            app.Run("tap txt_lead_supervisor_name", "type txt_searchtext patel", "tap \"Priya Patel\"", "tap txt_date_time", "date datePicker 2026-03-14",
                "tap btn_done", "date datePicker 21:05", "tap btn_done", "pick txt_reporting_incident Employee", "tap btn_next");
            app.Run("type txt_firstname_report Jane", "type txt_lastname_report Roe", "type txt_report_Telephone_num 5550111", "tap btn_next");
            // District index 0 is expected as North District, while index 2 in the customer threat
            // test gave East District.
            app.Run("type txt_involved_firstname Sam", "pick txt_inc_district 0", "type txt_incident_summary Broken lobby window", "pick txt_law_enforcement NO");
            Assert.Contains("submitted", app.Run("tap btn_submit"));
            var report = app.Received("generalsecurityincident").Last();
            Assert.Equal("John Doe", (string)report["PersonEntering"]);
            Assert.Equal("Priya Patel", (string)report["ShiftLeadOrSupervisor"]);
            Assert.Equal("03/14/2026 09:05 PM", (string)report["DateOfIncident"]);
            Assert.Equal("Employee", (string)report["ClassificationOfPersonReportingIncident"]);
            Assert.Equal("Roe", (string)report["LastNameOfCaller"]);
            Assert.Equal("North District", (string)report["IncidentDistrict"]);
            Assert.Equal("NO", (string)report["LawEnforcementNotified"]);
        }
    }
}
