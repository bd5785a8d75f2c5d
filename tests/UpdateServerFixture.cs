using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Tests
{
    /// <summary>
    /// Runs the update server stand-in as its own process on a free loopback port, serving a
    /// temporary copy of the sample content that tests may change.
    /// </summary>
    public sealed class UpdateServerFixture : IDisposable
    {
        public readonly string Content = Path.Combine(Path.GetTempPath(), "content-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        private readonly Process process;

        public UpdateServerFixture()
        {
            UpdateHelper.CopyDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "content"), Content);
            int port = FreePort();
            Url = $"http://127.0.0.1:{port}/";
            process = Process.Start(new ProcessStartInfo("mono", $"UpdateServer.exe {port} \"{Content}\"")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            for (int i = 0; i < 100 && ZipHelper.DownloadFile(Url) == ""; i++)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>A loopback port that no one listens on.</summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Writes a file of the served content, such as upgrade/IRProline/ver.txt.</summary>
        public void Write(string path, string text)
        {
            File.WriteAllText(Path.Combine(Content, path), text);
        }

        public void Dispose()
        {
            process.Kill();
            Directory.Delete(Content, true);
        }
    }
}
