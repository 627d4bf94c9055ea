/*
 * Checks that a fresh start shows the sign-in screen with its user name and password inputs, using
 * the screen text that Start returns.
 */
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void AppStartsOnTheSignInScreenWithTheFormsInputs()
        {
            var screen = app.Start();
            Assert.Contains("LoginViewController", screen);
            Assert.Contains("userNameInput", screen);
            Assert.Contains("passwordInput", screen);
        }
    }
}
