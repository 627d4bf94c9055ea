/*
 * These tests walk the multi-step bomb threat and suspicious call reports from the corporate
 * security forms menu to submission. Each test fills every page with console commands and checks
 * the fields of the last report of that kind on the back end. The first test also returns to the
 * menu and checks that the submitted report is listed under its reporter's name.
 */
using System.Linq;
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class CorporateFormsTests
    {
        private readonly AppFixture app;

        public CorporateFormsTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void BombThreatReportGoesThroughItsThreeStepsToTheServerAndShowsInTheList()
        {
            app.OpenForm("Bomb Threat Report");
            // Both call times are set through the date picker with a time only, each closed by
            // btn_done.
            app.Run("tap Add", "tap txt_CallRecievedTime", "date datePicker 09:30", "tap btn_done", "tap txt_CallEndedTime", "date datePicker 09:34", "tap btn_done");
            // The caller's voice is a multi-choice dialog. Calm and Accent are both tapped before
            // Done, and the server receives them joined as "Calm, Accent".
            app.Run("tap txt_CallerVoice", "tap Calm", "tap Accent", "tap Done", "type txt_excatwording_of_threat It goes off at noon", "tap btnNext");
            // Tapping bombplace_no reaches the server as BombPlaced "No".
            app.Run("type txt_name Jane Roe", "type txt_address 1 Main St", "tap bombplace_no", "tap gender_male", "tap btnNavigateNext");
            app.Run("tap txt_date", "date datePicker 2026-03-14", "tap btn_done", "type txt_remarks Caller hung up");
            Assert.Contains("submitted", app.Run("tap btnSubmit"));
            var report = app.Received("bombthreat").Last();
            Assert.Equal("Calm, Accent", (string)report["CallerVoice"]);
            Assert.Equal("It goes off at noon", (string)report["ExactWordingOfThreat"]);
            Assert.Equal("Jane Roe", (string)report["YourName"]);
            Assert.Equal("No", (string)report["BombPlaced"]);
            Assert.Equal("Caller hung up", (string)report["Remarks"]);
            app.Run("tap OK", "tap CorporateSecurityFormsView");
            // Reopening the form shows its list, which must now hold an entry named "Jane Roe".
            Assert.Contains("\"Jane Roe\"", app.Run("tap \"Bomb Threat Report\""));
        }

        [Fact]
        public void SuspiciousCallReportGoesThroughItsThreeStepsToTheServer()
        {
            app.OpenForm("Suspicious Call Report");
            // `pick` chooses a value in a picker field, here the caller's race.
            app.Run("type txt_age 40", "type txt_LocationOrPhone Ext 4411", "tap radio_male", "pick txt_caller_race Hispanic");
            app.Run("tap txt_call_language", "tap Foul", "tap Done", "tap txt_caller_voice", "tap Calm", "tap Done");
            app.Run("tap txt_background_sound", "tap Music", "tap Done", "tap btn_Next");
            // Each date-time field takes two dialog rounds, a date and then a time, as
            // `AppFixture.When` builds.
            app.Run("tap txt_datetime_Received", "date datePicker 2026-03-14", "tap btn_done", "date datePicker 09:30", "tap btn_done");
            app.Run("tap txt_dateTime_Ended", "date datePicker 2026-03-14", "tap btn_done", "date datePicker 09:40", "tap btn_done");
            app.Run("type txt_ExcatWord Someone will get hurt", "tap btn_Next", "type txt_FullName John Doe", "type txt_Title Analyst", "type txt_Remarks Reported");
            Assert.Contains("submitted", app.Run("tap btn_Submit"));
            var report = app.Received("suspiciouscall").Last();
            Assert.Equal("Calm", (string)report["CallerVoice"]);
            Assert.Equal("Hispanic", (string)report["RaceOfCaller"]);
            // The 2026-03-14 date and 09:40 time entered above reach the server as "03/14/2026
            // 09:40 AM".
            Assert.Equal("03/14/2026 09:40 AM", (string)report["EndTime"]);
            Assert.Equal("Someone will get hurt", (string)report["ExactWordingOfCall"]);
        }
    }
}
