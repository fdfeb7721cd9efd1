/*
 * Starts the dds-device script as a child process on a fixed port path and collects each non-empty
 * line it prints into a locked list. Tests can read or clear that list, and disposing kills the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DDS_WIN_CTRL.Tests
{
    /// <summary>
    /// Runs the DDS device stand-in (stubs/dds-device) on a port of the tests' own and collects the
    /// commands it prints, one a line.
    /// </summary>
    public sealed class Device : IDisposable
    {
        public const string Port = "/dev/ttyACM9";
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public Device()
        {
            // The script path climbs four folders up from the test binaries, so it depends on the
            // build output layout.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/dds-device"));
            process = new Process { StartInfo = new ProcessStartInfo(script, Port) { UseShellExecute = false, RedirectStandardOutput = true } };
            process.OutputDataReceived += (s, e) => { if (!string.IsNullOrEmpty(e.Data)) lock (lines) lines.Add(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            // Waits at most 100 × 50 ms, about five seconds, for the port to appear, and returns
            // either way.
            for (int i = 0; i < 100 && !File.Exists(Port); i++)
                Thread.Sleep(50);
        }

        public string[] Received
        {
            get { lock (lines) return lines.ToArray(); }
        }

        public void Clear()
        {
            lock (lines) lines.Clear();
        }

        public void Dispose()
        {
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            process.WaitForExit(5000);
        }
    }
}
