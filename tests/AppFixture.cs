using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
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
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://127.0.0.1:" + port;
            var root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "BraveRel.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            var serverDir = Path.Combine(root, "stubs", "Server", "bin", "Debug", "net10.0");
            server = Process.Start(new ProcessStartInfo("dotnet", $"Server.dll --urls {BaseUrl}")
            {
                WorkingDirectory = serverDir,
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
            RuntimeHelpersLoad();
            UIApplication.Main(new string[0], null, "AppDelegate");
            return output.ToString();
        }

        public string Run(string command)
        {
            return DeviceConsole.Execute(command);
        }

        private static void RuntimeHelpersLoad()
        {
            // Loads the app's assembly, so that the device finds the class registered as "AppDelegate".
            GC.KeepAlive(typeof(BraveRel.iOS.AppDelegate));
        }

        public void Dispose()
        {
            server.Kill(true);
            server.Dispose();
        }
    }
}
