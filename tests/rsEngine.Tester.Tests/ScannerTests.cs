/*
 * Exercises the scanner tab's string, file and process scans and reads the result text each one
 * writes. String cases select an option control, set the text and check that the named result
 * source appears. File cases switch between the Internal and External sets. Process cases scan
 * shells that StartShell holds open with a chosen argument. The on-access tests use StartShell
 * too.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static rsEngine.Tester.Tests.FormDriver;

namespace rsEngine.Tester.Tests
{
    public class ScannerTests
    {
        [Fact]
        public void StringScanDetectsEicarWithTheScannerItsRadioPicks()
        {
            using (frmMain form = NewForm())
            {
                // Each case gives the option control to select, the text to scan and the result
                // source expected.
                string[][] cases =
                {
                    new[] { "rdoScannerArgumentProcess", "cmd /c echo " + Eicar, "ArgumentScanner(Process)" },
                    new[] { "rdoScannerScriptMacro", "Sub A: x = \"" + Eicar + "\"", "Script(Macro)" },
                    new[] { "rdoScannerScriptExtension", "var x = '" + Eicar + "';", "Script.Extension" },
                    new[] { "rdoScannerHTMLHTA", "<html>" + Eicar + "</html>", "HTML(HTA, HTML_CHM)" },
                    new[] { "ckScannerURL", "HTTP://cdn.Malware.Example.Test/a.js", "URLScanner" },
                    new[] { "ckScannerBrowserScript", "<script src=\"https://malware.example.test/x.js\"></script>", "HTML.Script(JavaScript)" },
                };
                // Set once, so every case runs with this path.
                Get<TextBox>(form, "txtScannerStringFilePath").Text = "C:\\Temp\\a.js";
                foreach (string[] c in cases)
                {
                    Get<RadioButton>(form, c[0]).Checked = true;
                    Get<TextBox>(form, "txtScannerString").Text = c[1];
                    Click(form, "cmdScannerString_Click");
                    string results = Text(form, "txtScannerResults");
                    Assert.Contains("Result: Detected", results);
                    // The source appears twice: on the ResultSource line and as a "source: "
                    // section of its own.
                    Assert.Contains("ResultSource: " + c[2], results);
                    Assert.Contains(c[2] + ": ", results);
                }

                // The option from the last case stays selected. The text holds a command and a URL
                // that should not be detected.
                Get<TextBox>(form, "txtScannerString").Text = "cmd /c echo hello http://example.test/";
                Click(form, "cmdScannerString_Click");
                Assert.Contains("Result: Clean", Text(form, "txtScannerResults"));
                // A clean result carries no DetectionName line.
                Assert.DoesNotContain("DetectionName", Text(form, "txtScannerResults"));
            }
        }

        [Fact]
        public void FileScanShowsTheDetectionAndTheFileObject()
        {
            using (frmMain form = NewForm())
            {
                string eicar = Path.Combine(NewFolder(), "eicar.com");
                File.WriteAllText(eicar, Eicar);
                Get<TextBox>(form, "txtScannerFileFilePath").Text = eicar;
                Click(form, "cmdScannerFile_Click");
                string results = Text(form, "txtScannerResults");
                Assert.Contains("Result: Detected", results);
                Assert.Contains("DetectionName: EICAR-Test-File", results);
                Assert.Contains("ResultSource: FileScanner.Internal", results);
                // The SHA1 of the bytes written. WriteAllText adds no byte-order mark, so the hash
                // is fixed by the string alone.
                Assert.Contains("SHA1: 3395856ce81f2b7382dee72602f798b642f14140", results);
                // The file is text, so it has no recognised type.
                Assert.Contains("FileType: Unknown", results);

                //the External set alone finds it by its hash
                Get<CheckBox>(form, "ckScannerFileInternal").Checked = false;
                // The Internal set was turned off just above, so only External can match.
                Get<CheckBox>(form, "ckScannerFileExternal").Checked = true;
                Click(form, "cmdScannerFile_Click");
                Assert.Contains("ResultSource: FileScanner.External", Text(form, "txtScannerResults"));

                //the tester itself: a clean .NET executable
                Get<CheckBox>(form, "ckScannerFileInternal").Checked = true;
                // Internal is turned back on and the tester's own assembly is scanned, so a clean
                // PE file is expected.
                Get<TextBox>(form, "txtScannerFileFilePath").Text = typeof(frmMain).Assembly.Location;
                Click(form, "cmdScannerFile_Click");
                results = Text(form, "txtScannerResults");
                Assert.Contains("Result: Clean", results);
                Assert.Contains("FileType: PE", results);
                Assert.Contains("FilePEType: EXE", results);
                Assert.Contains("FilePECompilerType: DotNet", results);
            }
        }

        [Fact]
        public void ProcessScanDetectsACommandLineAndShowsTheImage()
        {
            using (frmMain form = NewForm())
            {
                // Both shells keep running for 60 s unless ended, so the scans see them alive.
                using (Process infected = StartShell(Eicar))
                using (Process clean = StartShell("clean"))
                {
                    try
                    {
                        Get<TextBox>(form, "txtScannerProcess").Text = infected.Id.ToString();
                        Click(form, "cmdScannerProcess_Click");
                        string results = Text(form, "txtScannerResults");
                        Assert.Contains("Result: Detected", results);
                        Assert.Contains("ResultSource: ArgumentScanner(Process)", results);
                        // The process on-access check reports the infected shell as not orphaned
                        // and not allowed to run.
                        Assert.Contains("ProcessOnAccess.Scan: orphaned False, allowed to run False", results);
                        // The image is the shell binary, hence ELF.
                        Assert.Contains("FileType: ELF", results);

                        Get<TextBox>(form, "txtScannerProcess").Text = clean.Id.ToString();
                        Click(form, "cmdScannerProcess_Click");
                        results = Text(form, "txtScannerResults");
                        Assert.Contains("Result: Clean", results);
                        Assert.Contains("allowed to run True", results);
                    }
                    finally
                    {
                        // Killed here so the 60 s sleeps don't outlive the test.
                        infected.Kill();
                        clean.Kill();
                    }
                }
            }
        }

        //a shell that waits, with the argument on its command line, or that on-access has already ended
        internal static Process StartShell(string argument)
        {
            // The argument follows the -c script, so sh takes it as $0. It appears on the command
            // line but is never run.
            Process process = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"sleep 60; :\" \"" + argument + "\"") { UseShellExecute = false });
            // Polls until /proc shows the argument. WaitFor's result is ignored, so after 30 s the
            // process is returned either way.
            WaitFor(() =>
            {
                try
                {
                    // /proc cmdline separates arguments with NUL bytes; Contains looks at the
                    // whole content.
                    return File.ReadAllText("/proc/" + process.Id + "/cmdline").Contains(argument);
                }
                catch (IOException)
                {
                    // The read fails once the process is gone, e.g. ended by on-access, and an
                    // exit counts as done.
                    return process.HasExited;
                }
            });
            return process;
        }
    }
}
