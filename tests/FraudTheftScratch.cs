using System.IO;
using UIKit;
using Xunit;

namespace BraveRel.Tests
{
    [Collection("app")]
    public class FraudTheftScratchTests
    {
        private readonly AppFixture app;
        public FraudTheftScratchTests(AppFixture app) { this.app = app; }

        [Fact]
        public void Walk()
        {
            var log = new StringWriter();
            log.WriteLine(app.SignIn());
            foreach (var c in File.ReadAllLines("/tmp/ft-cmds.txt"))
            {
                log.WriteLine("> " + c);
                log.WriteLine(DeviceConsole.Execute(c));
            }
            File.WriteAllText("/tmp/ft-out.txt", log.ToString());
        }
    }
}
