/*
 * Sends two kinds of report through the signed-in app and reads back what the server side
 * received. The person and vehicle report crosses three steps and takes the reporter name from the
 * signed-in user, not from any typed field. The equipment report takes its location from the
 * device and its photo from a temporary file that the device console hands over as the chosen
 * image.
 */
using System.IO;
using System.Linq;
using UIKit;
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class SuspiciousActivityTests
    {
        private readonly AppFixture app;

        public SuspiciousActivityTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void SuspiciousPersonAndVehicleReportGoesThroughItsThreeStepsToTheServer()
        {
            app.SignIn();
            app.Run("tap ReportSuspiciousPersonVehicleView", "type txt_facility HQ Tower B", "type txt_suspicious_activity Loitering by door 4", "tap btn_next");
            // These picks are by index: item 1 of the sex list and item 2 of the hair color list
            // are expected back below as their display texts.
            app.Run("pick txt_personGender1 1", "pick txt_haircolor 2", "type txt_eyecolor Blue", "type txt_cloth_shoe Red jacket", "tap btn_next");
            Assert.Contains("submitted", app.Run("type txt_make Ford", "type txt_tagnumber 7XYZ123", "type tag_state IL", "tap btn_submit"));
            var report = app.Received("suspiciousactivity").Last();
            Assert.Equal("HQ Tower B", (string)report["Facility"]);
            Assert.Equal("John Doe", (string)report["Name"]);
            Assert.Equal("Female", (string)report["PersonSex"]);
            Assert.Equal("Blond", (string)report["PersonHairColor"]);
            Assert.Equal("Ford", (string)report["VehicleBrand"]);
            Assert.Equal("7XYZ123", (string)report["VehicleTagNumber"]);
            Assert.Contains("DashboardViewController", app.Run("tap OK"));
        }

        [Fact]
        public void EquipmentIssueWithTheDeviceLocationAndALibraryPhotoReachesTheServer()
        {
            var photo = Path.GetTempFileName();
            var bytes = new byte[300];
            // The photo file is 300 bytes, a fixed run of leading bytes followed by zeros, so the
            // length check below can expect exactly 300.
            new byte[] { 0x89, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 64, 0, 0, 0, 48 }.CopyTo(bytes, 0);
            File.WriteAllBytes(photo, bytes);
            app.SignIn();
            app.Run("tap ReportSecEqipIssueView", "tap btn_agree", "tap btn_Location", "type txt_roomno 4-112", "type txt_description Card reader is broken");
            DeviceConsole.ImageAnswer = () => "";
            app.Run("tap btn_back_photo", "tap second_euipement_View");
            // The file path is given only when the second photo slot asks for an image, which is
            // why photo1 is expected to be null.
            DeviceConsole.ImageAnswer = () => photo;
            Assert.Contains("photo library", app.Run("tap choose_fromgallery_view"));
            Assert.Contains("reported", app.Run("tap btnSubmit"));
            var report = app.Received("securityequipmentissue").Last();
            Assert.Equal("40.7128, -74.006", (string)report["location"]);
            Assert.Equal("4-112", (string)report["roomNo"]);
            Assert.Equal(300, (int)report["photo2Length"]);
            Assert.Null(report["photo1"]);
        }
    }
}
