/*
 * Covers sign-in and what follows it: a rejected password, a domain-qualified user name, profile
 * details that three different gestures hide again, an unreachable back end, logout and the duress
 * call. Each test starts the app or signs in itself, so none depends on screen state left by
 * another.
 */
using BraveRel.Core.Classes;
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class SignInTests
    {
        private readonly AppFixture app;

        public SignInTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void GoodUserReachesTheDashboardWithTheirDetailsAndAWrongPasswordStays()
        {
            app.Start();
            var screen = app.Run("type userNameInput jdoe", "type passwordInput wrong", "tap submitButton");
            Assert.Contains("LoginViewController", screen);
            Assert.Contains("Incorrect user ID or password", screen);

            // The user name has a domain prefix before a single backslash, since the C# string
            // holds one, and sign-in is still expected to succeed for the same account.
            screen = app.Run("type userNameInput companynt\\jdoe", "type passwordInput Passw0rd!", "tap submitButton");
            Assert.Contains("DashboardViewController", screen);
            // Tapping 1 opens the user's profile details, and each of the next three gestures is
            // expected to close them again.
            screen = app.Run("tap 1");
            Assert.Contains("John Doe", screen);
            Assert.Contains("Security Analyst", screen);
            Assert.Contains("Corporate Security Operations", screen);
            Assert.DoesNotContain("John Doe", app.Run("swipe left"));
            Assert.DoesNotContain("John Doe", app.Run("tap HamBurger", "tap dashboard_View"));
            Assert.DoesNotContain("John Doe", app.Run("tap HamBurger", "tap HamMenuBackgrondView"));
            Assert.Contains("\"Corporate Security Team\"", app.Run("tap CorporateSecurityTeamView"));
        }

        [Fact]
        public void UnreachableBackEndGivesAMessageAndAFreshSignInScreen()
        {
            app.Start();
            app.WithBackEndDown(() =>
            {
                var screen = app.Run("type userNameInput jdoe", "type passwordInput Passw0rd!", "tap submitButton");
                Assert.Contains("The request failed", screen);
                Assert.Contains("userNameInput", app.Run("tap OK"));
            });
        }

        [Fact]
        public void LogoutReturnsToAFreshSignInScreenAndForgetsTheUser()
        {
            app.SignIn("asmith", "Adm1n!");
            var screen = app.Run("swipe right", "tap logout_view");
            Assert.Contains("LoginViewController", screen);
            Assert.Contains("userNameInput", screen);
            // Logout must clear the static user details as well as the screen. The login screen
            // must also be the root, so a back command has nothing to return to.
            Assert.Null(UserDetails.fullName);
            Assert.Contains("no back button", UIKit.DeviceConsole.Execute("back"));
        }

        [Fact]
        public void DuressTileCallsCorporateSecurity()
        {
            app.SignIn();
            var screen = app.Run("tap MobileDuressView");
            Assert.Contains("Call", screen);
            Assert.Contains("open tel:5550100123", app.Run("tap Call"));
        }
    }
}
