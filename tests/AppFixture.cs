using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using UIKit;
using Xunit;

namespace BraveRel.Tests
{
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// Starts the back-end stand-in on a free loopback port, points the app's settings at it, and drives the app
    /// through the device console in process.
    /// </summary>
    public class AppFixture : IDisposable
    {
        private readonly Process server;
        public readonly string BaseUrl;
        public readonly HttpClient Http = new HttpClient();

        public AppFixture()
        {
            BaseUrl = "http://127.0.0.1:" + FreePort();
            server = Process.Start(new ProcessStartInfo("dotnet", $"Server.dll --urls {BaseUrl}")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardOutput = true,
            });
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    Http.GetAsync(BaseUrl + "/api/lookups").Result.EnsureSuccessStatusCode();
                    break;
                }
                catch (Exception) when (i < 99)
                {
                    Thread.Sleep(200);
                }
            }
            Environment.SetEnvironmentVariable("BRAVEREL_API_URL", BaseUrl + "/api/");
            Environment.SetEnvironmentVariable("IOS_HOSTS", $"auth.example={BaseUrl},portal.example={BaseUrl}");
            Environment.SetEnvironmentVariable("IOS_LOCATION", "40.7128,-74.0060");
            DeviceConsole.Driven = true;
        }

        /// <summary>Starts the app afresh and returns its first screen.</summary>
        public string Start()
        {
            var output = new StringWriter();
            DeviceConsole.Output = output;
            // Loads the app's assembly, so that the device finds the class registered as "AppDelegate".
            GC.KeepAlive(typeof(BraveRel.iOS.AppDelegate));
            UIApplication.Main(new string[0], null, "AppDelegate");
            return output.ToString();
        }

        /// <summary>Runs console commands, checking that none is refused; returns the last screen.</summary>
        public string Run(params string[] commands)
        {
            string screen = null;
            foreach (var command in commands)
            {
                screen = DeviceConsole.Execute(command);
                Assert.DoesNotContain("error:", screen);
                Assert.DoesNotContain("exception:", screen);
            }
            return screen;
        }

        /// <summary>Starts the app afresh and signs in through the sign-in page; returns the dashboard's screen.</summary>
        public string SignIn(string user = "jdoe", string password = "Passw0rd!")
        {
            Start();
            return Run("type userNameInput " + user, "type passwordInput " + password, "tap submitButton");
        }

        /// <summary>Signs in and opens one report of the corporate security forms menu.</summary>
        public string OpenForm(string form)
        {
            SignIn();
            return Run("tap CorporateSecurityFormsView", "tap \"" + form + "\"");
        }

        /// <summary>The commands that set a date-then-time dialog field.</summary>
        public static string[] When(string field, string date, string time) =>
            new[] { "tap " + field, "date datePicker " + date, "tap btn_done", "date datePicker " + time, "tap btn_done" };

        /// <summary>Runs the action while the app's back-end URL points at a port where nothing listens.</summary>
        public void WithBackEndDown(Action action)
        {
            var url = Environment.GetEnvironmentVariable("BRAVEREL_API_URL");
            Environment.SetEnvironmentVariable("BRAVEREL_API_URL", $"http://127.0.0.1:{FreePort()}/api/");
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("BRAVEREL_API_URL", url);
            }
        }

        /// <summary>Runs the action on a device set to the given culture (its own AM/PM marks and separators).</summary>
        public static void InCulture(string name, Action action)
        {
            var culture = CultureInfo.CurrentCulture;
            var uiCulture = CultureInfo.CurrentUICulture;
            var threadCulture = CultureInfo.DefaultThreadCurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(name);
                action();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                CultureInfo.CurrentUICulture = uiCulture;
                CultureInfo.DefaultThreadCurrentCulture = threadCulture;
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>What the back end received of one kind of report.</summary>
        public JArray Received(string kind)
        {
            return JArray.Parse(Http.GetStringAsync(BaseUrl + "/api/reports/" + kind).Result);
        }

        public void Dispose()
        {
            server.Kill(true);
            server.Dispose();
        }
    }
}
