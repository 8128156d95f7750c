/*
 * Starts the tester as its own mono process with a CSV path and "RescanQueue" on its command line.
 * It passes when the CSV appears and the process is still running 2 s later; the finally block
 * kills it.
 */
using System.Diagnostics;
using System.IO;
using Xunit;
using static rsEngine.Tester.Tests.FormDriver;

namespace rsEngine.Tester.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartRunsTheBenchmarkThenKeepsTheWindowOpen()
        {
            string folder = NewFolder();
            string csv = Path.Combine(folder, "results.csv");
            // CodeBase is a file URI, so it is turned into a local path before being quoted.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + new System.Uri(typeof(frmMain).Assembly.CodeBase).LocalPath + "\" \"" + csv + "\" RescanQueue") { UseShellExecute = false, WorkingDirectory = folder };
            using (Process tester = Process.Start(info))
            {
                try
                {
                    Assert.True(WaitFor(() => File.Exists(csv)));
                    // WaitForExit returning false means the window is still open after the
                    // benchmark wrote its file.
                    Assert.False(tester.WaitForExit(2000));
                }
                finally
                {
                    if (!tester.HasExited) tester.Kill();
                }
            }
        }
    }
}
