using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Android;

namespace MobileDriver.Tests.Jobs
{
    /// <summary>
    /// The Mobile API stand-in (stubs/MobileApi) in a process of its own on a free loopback port,
    /// with the state of its seed, as the README starts it.
    /// </summary>
    public sealed class ApiServer : IDisposable
    {
        private Process _process;
        public int Port { get; } = FreePort();
        public string Url => $"http://127.0.0.1:{Port}";

        public ApiServer() => Start();

        public void Start()
        {
            var dll = Path.Combine(AppContext.BaseDirectory.Replace(Path.Combine("tests", "MobileDriver.Tests"), Path.Combine("stubs", "MobileApi")), "MobileApi.dll");
            _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls {Url}") { RedirectStandardOutput = true });
            _process.OutputDataReceived += (_, e) => { if (e.Data != null) lock (Log) Log.Add(e.Data); };
            _process.BeginOutputReadLine();
            for (var tries = 0; ; tries++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) when (tries < 100) { Thread.Sleep(100); }
            }
        }

        /// <summary>The lines the server printed for each change of its state.</summary>
        public List<string> Log { get; } = new List<string>();

        public void Stop()
        {
            _process.Kill();
            _process.WaitForExit();
        }

        public void Dispose() => Stop();

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// The phone (stubs/Phone) on a new data folder, pointed at the API stand-in, with location
    /// granted: each command gives the screen once it has settled, as the phone prints it.
    /// </summary>
    public static class JobPhone
    {
        public static async Task<IList<string>> StartAsync(ApiServer api, string gps = "40.7210,-74.1400")
        {
            PointAt(api.Url);
            Handset.DataFolder = Directory.CreateTempSubdirectory().FullName;
            Handset.Gps = Handset.ParseGps(gps);
            await Phone.Program.StartAsync();
            return await Phone.Program.RunAsync("yes");
        }

        public static Task<IList<string>> RunAsync(string command) => Phone.Program.RunAsync(command);

        /// <summary>Points the app's API clients at another address from the next request on.</summary>
        public static void PointAt(string url) => Environment.SetEnvironmentVariable("MOBILEDRIVER_API_URL", url);

        public static async Task<IList<string>> LoginAsync(string user = "driver1", string password = "Drive2024!")
        {
            await RunAsync("type 1 " + user);
            await RunAsync("type 2 " + password);
            return await RunAsync("tap 3");
        }

        /// <summary>The number the screen gives the first line that contains the text.</summary>
        public static int Number(IList<string> screen, string text) =>
            int.Parse(screen.First(l => l.Contains(text)).Substring(0, 3).Trim());

        public static Task StopAsync() => Phone.Program.StopAsync();
    }
}
