/*
 * Quarantines through the quarantine tab and checks the report text and the files on disk. The
 * quarantine store lives under Manager.DataFolder, which FormDriver's static constructor sets up
 * before any test runs.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static rsEngine.Tester.Tests.FormDriver;

namespace rsEngine.Tester.Tests
{
    public class QuarantineTests
    {
        [Fact]
        public void QuarantiningAFileMovesItIntoTheQuarantineFolder()
        {
            string file = Path.Combine(NewFolder(), "eicar.com");
            File.WriteAllText(file, Eicar);
            using (frmMain form = NewForm())
            {
                Get<TextBox>(form, "txtQuarantineFile").Text = file;
                Click(form, "cmdQuarantineFile_Click");
                string results = Text(form, "txtQuarantineResults");
                Assert.Contains("SuccessScanDetectionObjects: 1", results);
                Assert.Contains("FailedScanDetectionObjects: 0", results);
                Assert.Contains("RebootRequired: False", results);
                Assert.False(File.Exists(file));
                // Takes the GUID from the Object element for this path with Result Success. An
                // empty GUID would make the reads below fail.
                string guid = Regex.Match(results, "<Object Path=\"" + Regex.Escape(file) + "\" GUID=\"([^\"]+)\" Result=\"Success\" />").Groups[1].Value;
                // The stored copy is named by the GUID and keeps the original bytes, and a
                // GUID.xml beside it records the original path.
                Assert.Equal(Eicar, File.ReadAllText(Path.Combine(Reason.rsEngine.Manager.DataFolder, "Quarantine", guid)));
                Assert.Contains("OriginalPath=\"" + file + "\"", File.ReadAllText(Path.Combine(Reason.rsEngine.Manager.DataFolder, "Quarantine", guid + ".xml")));
            }
        }

        [Fact]
        public void QuarantiningAFolderEmptiesIt()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "b");
            using (frmMain form = NewForm())
            {
                Get<TextBox>(form, "txtQuarantineFolder").Text = folder;
                Click(form, "cmdQuarantineFolder_Click");
                // One GUID per file, so 2. The files are plain text, so the folder is emptied
                // whether or not anything is detected.
                Assert.Contains("GUIDs: 2", Text(form, "txtQuarantineResults"));
                Assert.Empty(Directory.GetFiles(folder));
            }
        }
    }
}
