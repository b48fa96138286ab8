/*
 * Runs contour3D.exe as a separate mono process on a scan log and judges it only from the outside.
 * A good log must keep it running, and a log with one number spoiled must make it exit with an
 * error. Standard error is redirected so its text can go into the assertion messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Runs bin/contour3D.exe under Mono on a scan log, as its start command does (the display
    /// comes from test.sh's xvfb-run).
    /// </summary>
    public class Contour3DTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string GoodLog = Path.Combine(Bin, "data", "contour3D.log");

        static Process Start(string log)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "contour3D.exe") + "\" \"" + log + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            return Process.Start(info);
        }

        [Fact]
        public void GoodLogReachesTheGlutLoop()
        {
            using (Process p = Start(GoodLog))
            {
                // Still running after 4 seconds counts as success. The process is then killed and
                // waited on so that none is left behind.
                bool ended = p.WaitForExit(4000);
                if (!ended) p.Kill();
                p.WaitForExit();
                Assert.False(ended, "contour3D.exe ended: " + p.StandardError.ReadToEnd());
            }
        }

        [Fact]
        public void MalformedNumberEndsWithItsError()
        {
            string bad = Path.Combine(Path.GetTempPath(), "contour3D-bad.log");
            // Every "11:5300;" field gets the letter o in place of a digit, which makes the number
            // unparsable.
            File.WriteAllText(bad, File.ReadAllText(GoodLog).Replace("11:5300;", "11:53o0;"));
            using (Process p = Start(bad))
            {
                // Standard error is read to its end before waiting, so the child cannot block on a
                // full pipe.
                string err = p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(20000));
                Assert.NotEqual(0, p.ExitCode);
                Assert.Contains("FormatException", err);
            }
            File.Delete(bad);
        }
    }
}
