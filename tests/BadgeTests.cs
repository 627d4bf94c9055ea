/*
 * These tests drive the badge screens (new badge photo, lost, stolen and new badge requests)
 * through the device console against the back end started by the shared app fixture. Each test
 * signs in afresh, runs console commands and checks both the screen text and what the back end
 * recorded through `Received`. The server keeps every report across the whole collection, so
 * checks read the last entry or compare counts taken before and after. One test also checks that a
 * closed request screen can be garbage-collected.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using UIKit;
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class BadgeTests
    {
        private readonly AppFixture app;

        public BadgeTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void BadgePhotoFromTheCameraReachesTheServerWithItsSlidAndBytes()
        {
            // The buffer is 600 bytes with only its first 24 set. Its length is what the server is
            // expected to report back as photoLength.
            var photo = new byte[600];
            new byte[] { 0x89, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 240, 0, 0, 1, 64 }.CopyTo(photo, 0);
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, photo);
            // The console's image answer returns this temp file, so the photo the app takes in has
            // exactly these 600 bytes.
            DeviceConsole.ImageAnswer = () => path;
            app.SignIn();
            app.Run("tap SubmitNewBadgePhotoView", "tap btn_agree");
            Assert.Contains("SubmitBadgePhotoViewController", app.Run("tap take_Photo_UIView"));
            // Submitting before an SLID is typed must raise the validation alert. Its OK is tapped
            // on the next line before the SLID is entered.
            Assert.Contains("SLID is required.", app.Run("tap btnSubmit"));
            app.Run("tap OK", "type SLID JD4821");
            Assert.Contains("Your new badge photo was submitted.", app.Run("tap btnSubmit"));
            // The back end keeps every badge photo sent during the run, so only the last one
            // belongs to this test.
            var received = (JObject)app.Received("badgephoto").Last();
            Assert.Equal("JD4821", (string)received["slid"]);
            Assert.Equal(600, (int)received["photoLength"]);
            Assert.Contains("DashboardViewController", app.Run("tap OK"));
        }

        [Fact]
        public void LostBadgeRequestReachesTheServer()
        {
            app.SignIn();
            app.Run("tap ManageBadgeView", "tap \"Badge Lost\"", "type txt_MailCode MC-204", "type SLID JD4821");
            // The reference is taken while the Badge Lost screen is on top, before submitting
            // closes it.
            var screen = TopScreen();
            Assert.Contains("Your lost badge request was submitted.", app.Run("tap btnSubmit"));
            var received = (JObject)app.Received("badgerequest").Last();
            Assert.Equal("Lost", (string)received["request"]);
            Assert.Equal("MC-204", (string)received["mailCode"]);
            Assert.Equal("JD4821", (string)received["slid"]);

            // The closed screen is let go, keyboard observers and all.
            Assert.Contains("DashboardViewController", app.Run("tap OK"));
            // The first collection queues finalizers. Waiting runs them, and the second collection
            // frees anything they released. Only then can a live weak reference mean the screen is
            // still held.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Assert.False(screen.TryGetTarget(out _));
        }

        /// <summary>
        /// With no inlining, the strong reference to the controller exists only in this method's
        /// frame. It cannot linger in a local of the test and keep the screen alive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference<UIViewController> TopScreen() =>
            new WeakReference<UIViewController>(((UINavigationController)UIApplication.SharedApplication.KeyWindow.RootViewController).TopViewController);

        [Fact]
        public void RequestTheBackEndCannotTakeIsToldAndStaysOnItsScreen()
        {
            app.SignIn();
            // The fields are filled while the back end is still reachable; only the submit runs
            // against the dead URL.
            app.Run("tap ManageBadgeView", "tap \"Badge Stolen\"", "type txt_Mailcode MC-204", "type SLID JD4821");
            app.WithBackEndDown(() =>
            {
                // Submitting to a port where nothing listens must give the failure alert. Tapping
                // OK must leave the user on the stolen-badge screen, not send them back.
                Assert.Contains("The request failed", app.Run("tap btnSubmit"));
                Assert.Contains("BadgeStolenViewController", app.Run("tap OK"));
            });
        }

        [Fact]
        public void NewBadgeNeedsExactlySixDigits()
        {
            app.SignIn();
            app.Run("tap ManageBadgeView", "tap \"New Badge\"", "type txt_SixDigitNumber 12345");
            // The count is taken first because other tests add badge requests to the same server.
            var before = app.Received("badgerequest").Count;
            // Five digits are refused, and the unchanged count proves nothing was sent.
            Assert.Contains("six-digit code", app.Run("tap btnSubmit"));
            Assert.Equal(before, app.Received("badgerequest").Count);
            // Six digits pass, and that request is then the last one the server holds.
            app.Run("tap OK", "type txt_SixDigitNumber 123456", "tap btnSubmit");
            Assert.Equal("123456", (string)app.Received("badgerequest").Last()["sixDigitCode"]);
        }
    }
}
