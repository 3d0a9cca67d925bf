/*
 * Runs the script stubs/server.sh with bash on a free loopback port. It waits until the script
 * answers and then points Config.Instance.DownloadBase at it. Through the "server" collection,
 * xUnit shares one instance among those test classes and disposes it after them, which stops the
 * script.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using HistoryUtils;
using Xunit;

namespace HistoryExplorer.Tests
{
    /// <summary>Starts the stand-in download server of stubs/ for the tests of a collection and stops it after them.</summary>
    public class StubServer : IDisposable
    {
        private readonly Process process;

        public StubServer()
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once so the
            // port is released for the script.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder, one parent at a time, until a folder holding
            // stubs/server.sh is found.
            while (!File.Exists(Path.Combine(dir, "stubs", "server.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            process = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(dir, "stubs", "server.sh") + "\" " + port) { UseShellExecute = false });
            Url = "http://127.0.0.1:" + port;
            // Polls the version file up to 100 times at 100 ms intervals, which is about ten
            // seconds. The first successful download ends the wait.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new WebClient().DownloadString(Url + "/download/software/version.txt");
                    break;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
            Config.Instance.DownloadBase = Url;
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the process is gone before the fixture counts as
            // disposed.
            process.Kill();
            process.WaitForExit();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<StubServer> { }
}
