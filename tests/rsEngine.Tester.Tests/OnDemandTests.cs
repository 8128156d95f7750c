/*
 * Runs custom scans over folders the tests fill themselves and checks what the scan tab shows. The
 * scan runs in the background, and cmdScan stays disabled until it ends. So every check waits for
 * the button to be enabled, then reads the results group title and list. The benchmark call reuses
 * the detections the scans recorded, and the pause, resume and cancel handlers are driven against
 * a long scan.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static rsEngine.Tester.Tests.FormDriver;

namespace rsEngine.Tester.Tests
{
    public class OnDemandTests
    {
        /// <summary>
        /// Only starts the scan; callers wait on cmdScan to learn when it has finished.
        /// </summary>
        static void StartCustomScan(frmMain form, string folder)
        {
            Get<RadioButton>(form, "rdoScanTypeCustom").Checked = true;
            Get<TextBox>(form, "txtScanTypeCustom").Text = folder;
            Click(form, "cmdScan_Click");
        }

        [Fact]
        public void CustomScanListsFileAndArchiveDetectionsAndTheBenchmarkWritesThem()
        {
            // Made under the work folder, which no on-access watcher covers, so the detected file
            // stays for the scan.
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "eicar.com"), Eicar);
            File.WriteAllText(Path.Combine(folder, "clean.txt"), "nothing to see");
            // The archive holds one detected entry in a subfolder and one clean entry.
            using (ZipArchive zip = ZipFile.Open(Path.Combine(folder, "archive.zip"), ZipArchiveMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry("inner/eicar.txt").Open())) writer.Write(Eicar);
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry("readme.txt").Open())) writer.Write("clean");
            }
            using (frmMain form = NewForm())
            {
                Get<CheckBox>(form, "ckScanScanArchive").Checked = true;
                StartCustomScan(form, folder);
                Assert.True(WaitFor(() => Get<Button>(form, "cmdScan").Enabled));
                // Two results: the archive entry and eicar.com. clean.txt and readme.txt are not
                // listed.
                Assert.Equal("Results: 2", Text(form, "groupScanResults"));
                ListView results = Get<ListView>(form, "listViewScanResults");
                // The columns are detection name, category, object type and path. An entry is
                // listed under the archive's own path, and it comes first.
                Assert.Equal(new[] { "EICAR-Test-File", "Malware", "ArchiveEntry", Path.Combine(folder, "archive.zip") }, results.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal(new[] { "EICAR-Test-File", "Malware", "File", Path.Combine(folder, "eicar.com") }, results.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                //the benchmark rescans what the scans recorded and appends a line for each detection
                string csv = Path.Combine(folder, "results.csv");
                // The CSV line gives an entry as archive path + "::" + entry name, then category,
                // type and name.
                form.BanchmatkRun(csv, "ScanDetections");
                string[] lines = File.ReadAllLines(csv);
                Assert.Contains(Path.Combine(folder, "archive.zip") + "::inner/eicar.txt,Malware,ArchiveEntry,EICAR-Test-File", lines);
                Assert.Contains(Path.Combine(folder, "eicar.com") + ",Malware,File,EICAR-Test-File", lines);

                //without ScanArchive the entries are not scanned
                Get<CheckBox>(form, "ckScanScanArchive").Checked = false;
                StartCustomScan(form, folder);
                Assert.True(WaitFor(() => Get<Button>(form, "cmdScan").Enabled));
                // With archives off, only eicar.com is found.
                Assert.Equal("Results: 1", Text(form, "groupScanResults"));
            }
        }

        [Fact]
        public void PauseHoldsAScanResumeFinishesItAndCancelEndsItEarly()
        {
            string folder = NewFolder();
            // 300 detected files keep the scan running long enough to pause it mid-way.
            for (int i = 0; i < 300; i++) File.WriteAllText(Path.Combine(folder, i + ".com"), Eicar);
            using (frmMain form = NewForm())
            {
                ListBox progress = Get<ListBox>(form, "listScan");
                StartCustomScan(form, folder);
                Click(form, "cmdScanPauseResume_Click");
                // The button text flips to Resume as soon as the handler returns.
                Assert.Equal("Resume", Text(form, "cmdScanPauseResume"));
                // The first 500 ms lets progress lines already posted arrive. An unchanged count
                // over the second 500 ms shows the paused scan adds none.
                WaitFor(() => false, 500);
                int seen = progress.Items.Count;
                WaitFor(() => false, 500);
                Assert.Equal(seen, progress.Items.Count);
                Click(form, "cmdScanPauseResume_Click");
                Assert.True(WaitFor(() => Get<Button>(form, "cmdScan").Enabled));
                // After resume, all 300 files are detected.
                Assert.Equal("Results: 300", Text(form, "groupScanResults"));

                StartCustomScan(form, folder);
                Click(form, "cmdScanPauseResume_Click");
                // Cancel is clicked while paused. The scan must still end, with fewer than all 300
                // results.
                Click(form, "cmdScanCancel_Click");
                Assert.True(WaitFor(() => Get<Button>(form, "cmdScan").Enabled));
                Assert.NotEqual("Results: 300", Text(form, "groupScanResults"));
            }
        }
    }
}
