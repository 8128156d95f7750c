/*
 * Drives the on-access tab of frmMain the way a user would. Each test clears the checkboxes of the
 * modules it doesn't exercise and toggles monitoring with the one start/stop handler. It then
 * writes a file, starts a process or renames a burst of files, and polls the diagnostics list for
 * the line the monitor posts. Since that list fills from the monitor's events, positive checks are
 * WaitFor polls that pump messages. A negative check is a poll with a short timeout that must come
 * back false. The finally blocks stop monitoring, so a failed assertion doesn't leave it running
 * into the next test.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static rsEngine.Tester.Tests.FormDriver;

namespace rsEngine.Tester.Tests
{
    public class OnAccessTests
    {
        /// <summary>
        /// Matches on substring, so a short text also matches longer lines. With the default 30 s a
        /// miss is a failure; callers pass a short timeout when a miss is the expected result.
        /// </summary>
        static bool Listed(frmMain form, string text, int timeoutMs = 30000)
        {
            return WaitFor(() => Get<ListView>(form, "listOnAccessDiagnostics").Items.Cast<ListViewItem>().Any(i => i.Text.Contains(text)), timeoutMs);
        }

        /// <summary>
        /// The same handler starts and stops, and the button text shows the state ("Stop" while
        /// running, "Start" when stopped). Each call flips the state, so calls must be paired.
        /// </summary>
        static void StartStop(frmMain form)
        {
            Click(form, "cmdOnAccessStartStop_Click");
        }

        [Fact]
        public void FileWrittenIntoAWatchedFolderIsQuarantinedOrOnlyReported()
        {
            //a folder under the temp folder, which the Quick scan and so the watchers cover
            string folder = NewFolder(Path.GetTempPath());
            using (frmMain form = NewForm())
            {
                // Only file monitoring stays on, so the started line below must read Files True,
                // Processes False.
                Get<CheckBox>(form, "ckOnAccessProcessOnAccess").Checked = false;
                Get<CheckBox>(form, "ckOnAccessRansomware").Checked = false;
                try
                {
                    StartStop(form);
                    // The handler sets the button text before returning, so this is checked
                    // without waiting.
                    Assert.Equal("Stop", Text(form, "cmdOnAccessStartStop"));
                    Assert.True(Listed(form, "OnAccess started: Files True, Processes False, MonitorOnly False"));
                    string quarantined = Path.Combine(folder, "eicar.txt");
                    File.WriteAllText(quarantined, Eicar);
                    // The event line carries the path, the result and the detection name. The file
                    // is checked as gone only after the event is listed.
                    Assert.True(Listed(form, "DetectedFileQuarantineEvent: " + quarantined + " (Detected, EICAR-Test-File)"));
                    Assert.False(File.Exists(quarantined));
                    StartStop(form);
                    Assert.True(Listed(form, "OnAccess stopped"));

                    // The same write with MonitorOnly on must be reported but left on disk.
                    Get<CheckBox>(form, "ckOnAccessEMonitorOnly").Checked = true;
                    StartStop(form);
                    string reported = Path.Combine(folder, "eicar2.txt");
                    File.WriteAllText(reported, Eicar);
                    Assert.True(Listed(form, "DetectedFileEvent: " + reported));
                    // A negative check that waits only 1 s for a quarantining line for this path;
                    // false is the pass.
                    Assert.False(Listed(form, "DetectedFileQuarantiningEvent: " + reported, 1000));
                    Assert.True(File.Exists(reported));
                    StartStop(form);
                    Assert.Equal("Start", Text(form, "cmdOnAccessStartStop"));

                    string later = Path.Combine(folder, "eicar3.txt");
                    File.WriteAllText(later, Eicar);
                    // Monitoring is off now, so for 2 s no line may name this path in any form.
                    Assert.False(Listed(form, later, 2000));
                }
                finally
                {
                    // Stops the engine's on-access directly, not through the button, so cleanup
                    // doesn't depend on how many toggles ran before a failure.
                    Reason.rsEngine.Scan.OnAccess.Stop(true, 0);
                    // The folder sits under the temp folder, not the tests' work folder, so it is
                    // removed here.
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void ProcessStartedWithADetectedCommandLineIsEnded()
        {
            using (frmMain form = NewForm())
            {
                // Only process monitoring stays on.
                Get<CheckBox>(form, "ckOnAccessFileOnAccess").Checked = false;
                Get<CheckBox>(form, "ckOnAccessRansomware").Checked = false;
                StartStop(form);
                try
                {
                    // StartShell returns once this text shows in the process's /proc command line,
                    // so the monitor's lines can name this pid.
                    using (Process infected = ScannerTests.StartShell(Eicar))
                    {
                        Assert.True(Listed(form, "DetectedProcessGenericProcessorEvent: #" + infected.Id));
                        // The block line names the image the monitor saw, /usr/bin/dash, and the
                        // reason DetectedCommandLine.
                        Assert.True(Listed(form, "DetectedProcessBlockEvent: #" + infected.Id + " /usr/bin/dash (DetectedCommandLine, EICAR-Test-File)"));
                        // The shell would sleep 60 s, so exiting within 5 s shows that blocking
                        // ended it.
                        Assert.True(infected.WaitForExit(5000));
                    }

                    //first seen clean, then its exec of another image, which waits on its input with the string put together on its command line
                    string arguments = "-c \"sleep 2; exec cat - \\\"$1$2\\\"\" sh \"" + Eicar.Substring(0, 10) + "\" \"" + Eicar.Substring(10) + "\"";
                    // sh gets the script with $0 = "sh", $1 = the first 10 characters and $2 = the
                    // rest. Its own command line holds the string only in two pieces. After 2 s it
                    // execs cat with "$1$2", so the same pid's command line then holds the whole
                    // string. Redirected input keeps cat blocked on stdin until it is ended.
                    using (Process execed = Process.Start(new ProcessStartInfo("/bin/sh", arguments) { UseShellExecute = false, RedirectStandardInput = true }))
                    {
                        // The first scan sees the split pieces and finds the shell clean.
                        Assert.True(Listed(form, "Scanned process #" + execed.Id + " /usr/bin/dash: Clean"));
                        // After the exec the same pid shows the image /usr/bin/cat, and its joined
                        // argument is detected.
                        Assert.True(Listed(form, "DetectedProcessBlockEvent: #" + execed.Id + " /usr/bin/cat (DetectedCommandLine, EICAR-Test-File)"));
                        Assert.True(execed.WaitForExit(5000));
                    }

                    //a child that ends and that its parent does not reap keeps only its name, no image file
                    using (Process parent = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"sleep 1 & exec sleep 3\"") { UseShellExecute = false }))
                    {
                        // The shell execs sleep 3, which never reaps the background sleep 1. That
                        // leaves an ended child for about 2 s before the parent exits.
                        Assert.True(parent.WaitForExit(5000));
                        // A negative check: for 1 s no "Scanned process" line may lack " /", the
                        // start of an image path.
                        Assert.False(WaitFor(() => Get<ListView>(form, "listOnAccessDiagnostics").Items.Cast<ListViewItem>().Any(i => i.Text.Contains("Scanned process") && !i.Text.Contains(" /")), 1000));
                    }
                }
                finally
                {
                    StartStop(form);
                }
            }
        }

        [Fact]
        public void RansomwareModuleReportsABurstOfRenamesAndTheLineCanBeCopied()
        {
            // A folder under the temp folder, so the watchers cover it; it is created before
            // monitoring starts.
            string folder = NewFolder(Path.GetTempPath());
            using (frmMain form = NewForm())
            {
                // Only the ransomware module stays on.
                Get<CheckBox>(form, "ckOnAccessFileOnAccess").Checked = false;
                Get<CheckBox>(form, "ckOnAccessProcessOnAccess").Checked = false;
                StartStop(form);
                try
                {
                    // Ten files are created first; only the renames after this are what the module
                    // counts.
                    for (int i = 0; i < 10; i++) File.WriteAllText(Path.Combine(folder, i + ".doc"), "document");
                    //renamed by mv, since Mono's File.Move links and unlinks
                    Process.Start(new ProcessStartInfo("/bin/sh", "-c \"for f in *.doc; do mv $f $f.locked; done\"") { WorkingDirectory = folder, UseShellExecute = false }).WaitForExit();
                    // The ten mv calls fall well inside the 5 s window the line reports.
                    Assert.True(Listed(form, "Ransomware: 10 files renamed within 5 seconds"));
                }
                finally
                {
                    StartStop(form);
                    Directory.Delete(folder, true);
                }

                //a double-click copies the selected line, in lower case
                form.Show();
                // The form is shown and the on-access tab selected so the list is on screen before
                // an item is selected.
                Get<TabControl>(form, "tabControlMain").SelectedTab = Get<TabPage>(form, "tabPageScanOnAccess");
                // The condition is never true, so this only pumps messages for 300 ms to let the
                // tab change and painting settle.
                WaitFor(() => false, 300);
                ListView list = Get<ListView>(form, "listOnAccessDiagnostics");
                // First throws if the ransomware line is gone, which fails the test.
                ListViewItem line = list.Items.Cast<ListViewItem>().First(i => i.Text.Contains("Ransomware:"));
                line.Selected = true;
                Assert.Single(list.SelectedItems);
                // The handler is invoked directly with a left-button, two-click event from the
                // list.
                typeof(frmMain).GetMethod("listOnAccessDiagnostics_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                Assert.True(WaitFor(() => Clipboard.GetText().Length > 0, 5000));
                // The clipboard must equal the selected line lower-cased, e.g. "Ransomware: 10
                // files…" copied as "ransomware: 10 files…".
                Assert.Equal(line.Text.ToLower(), Clipboard.GetText());
            }
        }
    }
}
