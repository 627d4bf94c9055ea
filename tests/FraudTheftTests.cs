/*
 * These tests drive the fraud and theft reports, each three pages long, from the corporate
 * security forms menu to the back end. They check the values the forms prefill from the signed-in
 * user, the validation on the customer account number, and the fields of the last submitted report
 * of each kind. One test runs under a Japanese culture to check that the date-time field still
 * shows an English AM/PM mark. Every test opens its form afresh through the fixture's `OpenForm`.
 */
using System;
using System.Linq;
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class FraudTheftTests
    {
        private readonly AppFixture app;

        public FraudTheftTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void FraudReportGoesThroughItsThreeStepsToTheServer()
        {
            // The first page comes up with the signed-in user's name already filled.
            Assert.Contains("txt_First_Last_Name \"John Doe\"", app.OpenForm("Fraud Report"));
            // The representative is found by searching "lopez" and tapping "Maria Lopez". The
            // report then carries that person's ID, "mlopez", not the display name.
            app.Run("type txt_customer_account_number 4455", "tap btn_Next", "tap txt_DateTimeRecieved", "date datePicker 2026-03-14", "tap btn_done",
                "date datePicker 14:05", "tap btn_done", "pick txt_TypeOfFraudulentContact E-mail", "type txt_SuspectProductName Acme Rewards",
                "type txt_SuspectFirstLastName Sam Spade", "type txt_SuspectPhoneNumber 5550199", "type txt_SummaryOfFraudCall Asked for a card",
                "tap txt_repID", "type txt_searchtext lopez", "tap \"Maria Lopez\"", "tap btn_Next");
            // Answering YES to law enforcement must bring up the law details view, which holds the
            // agency name field.
            Assert.Contains("law_DetailsView", app.Run("pick txt_personal_info_drop NO", "pick txt_bill_amount YES", "type txt_recalled_bill_amount 125.50", "pick txt_verify_amount NO",
                "pick txt_law_enforce YES"));
            Assert.Contains("submitted", app.Run("type txt_LawEnforcementAgencyName City Police", "tap btn_submit"));
            var report = app.Received("fraud").Last();
            Assert.Equal("4455", (string)report["CustomerAccountNumber"]);
            // The date 2026-03-14 and time 14:05 picked in two dialog rounds combine into one
            // DateTime on the server.
            Assert.Equal(new DateTime(2026, 3, 14, 14, 5, 0), (DateTime)report["DateTimeRecievedDateTime"]);
            Assert.Equal("E-mail", (string)report["TypeOfFraudulentContact"]);
            Assert.Equal("mlopez", (string)report["RepID"]);
            // The amount reaches the server as the string typed, "125.50", with its trailing zero
            // kept.
            Assert.Equal("125.50", (string)report["RecalledBillAmount"]);
            Assert.Equal("City Police", (string)report["LawEnforcementAgencyName"]);
            Assert.Contains("DashboardViewController", app.Run("tap OK"));
        }

        [Fact]
        public void TheftReportGoesThroughItsThreeStepsToTheServer()
        {
            // The site code is prefilled, as the user's name is.
            Assert.Contains("txt_SiteCode \"RVS-01\"", app.OpenForm("Theft Report"));
            // Tapping TypeOfLoss_No is expected to send TypeOfLoss as "THEFT", as asserted below.
            app.Run("tap btn_Next", "tap TypeOfLoss_No", "tap txt_DateDiscovered", "date datePicker 2026-03-12", "tap btn_done",
                "tap txt_DatePropertyLastSeen", "date datePicker 2026-03-10", "tap btn_done", "pick txt_PropertyOwnership \"Personal Property\"",
                "type txt_IncidentLocation Lot B", "type txt_IncidentAddress 100 Riverside Dr", "type txt_IncidentCity Springfield",
                "type txt_IncidentState IL", "pick txt_IncidentDistrict \"East District\"", "type txt_IncidentZipCode 62701",
                "pick txt_camera_at_sight NO", "tap radio_NPI_no", "type txt_DescriptionOfProperty Laptop", "type txt_MakeOfProperty Dell",
                "type txt_DollarValue 1200", "type txt_DescribeCircumstances Taken from a car", "tap btn_Next");
            // Going back to the second page and forward again must not lose its entries. The
            // ownership and district asserted below come from that page.
            Assert.Contains("TheftThreatDetailsViewController", app.Run("tap btn_Previous"));
            app.Run("tap btn_Next", "tap radio_law_no", "tap radio_Area_yes");
            Assert.Contains("submitted", app.Run("tap btn_Submit"));
            var report = app.Received("theft").Last();
            Assert.Equal("John Doe", (string)report["YourName"]);
            Assert.Equal("THEFT", (string)report["TypeOfLoss"]);
            Assert.Equal("Personal Property", (string)report["PropertyOwnership"]);
            Assert.Equal("East District", (string)report["IncidentDistrict"]);
            // radio_law_no and radio_Area_yes reach the server as IsLawEnforced "NO" and
            // IsSecurityManagerNotified "YES".
            Assert.Equal("NO", (string)report["IsLawEnforced"]);
            Assert.Equal("YES", (string)report["IsSecurityManagerNotified"]);
        }

        [Fact]
        public void MissingAccountNumberGivesAMessageUnlessTheCustomerHasNoAccount()
        {
            app.OpenForm("Fraud Report");
            // Going on with an empty account number must raise the account alert and keep the user
            // on the customer page.
            Assert.Contains("Customer bill account number is required.", app.Run("tap btn_Next"));
            Assert.Contains("FraudCustomerDetailsViewController", app.Run("tap OK"));
            // Declaring that the customer has no account empties and disables the field. Next is
            // then allowed.
            Assert.Contains("txt_customer_account_number \"\" disabled", app.Run("tap btn_no_account"));
            Assert.Contains("FraudThreatDetailsViewController", app.Run("tap btn_Next"));
        }

        [Fact]
        public void FraudContactTimeIsTakenOnADeviceWithOtherAmPmDesignators()
        {
            // The culture is changed for the whole run of the form, including the app's formatting
            // of the picked time.
            AppFixture.InCulture("ja-JP", () =>
            {
                app.OpenForm("Fraud Report");
                // `When` adds the five commands that pick 2026-03-14 and then 14:05. The field
                // must show "03/14/2026 02:05 PM" with the English PM even though the device
                // culture uses its own marks.
                Assert.Contains("txt_DateTimeRecieved \"03/14/2026 02:05 PM\"", app.Run(new[] { "type txt_customer_account_number 4455", "tap btn_Next" }
                    .Concat(AppFixture.When("txt_DateTimeRecieved", "2026-03-14", "14:05")).ToArray()));
            });
        }
    }
}
