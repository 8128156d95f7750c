/*
 * Walks the service tab through install check, start, connect, disconnect, reconnect, on-access
 * start and stop, echo and service stop. After each step it checks exactly which service buttons
 * are enabled. Replies and on-access events arrive as messages from the service, so their list
 * lines are polled. The button states that depend on them are also waited for rather than read at
 * once.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static rsEngine.Tester.Tests.FormDriver;

namespace rsEngine.Tester.Tests
{
    public class ServiceTests
    {
        /// <summary>
        /// A list-named version of the on-access poll, with the 30 s default.
        /// </summary>
        static bool Listed(frmMain form, string list, string text)
        {
            return WaitFor(() => Get<ListView>(form, list).Items.Cast<ListViewItem>().Any(i => i.Text.Contains(text)));
        }

        /// <summary>
        /// Returns the enabled buttons in this fixed order, so assertions compare exact sequences.
        /// </summary>
        static string[] Enabled(frmMain form)
        {
            return new[] { "cmdServiceStart", "cmdServiceStop", "cmdServiceConnect", "cmdServiceDisconnect", "cmdServiceEcho", "cmdServiceOnAccessStart", "cmdServiceOnAccessStop", "cmdServiceOnAccessStatus" }.Where(b => Get<Button>(form, b).Enabled).ToArray();
        }

        [Fact]
        public void ServiceRunsOnAccessAndSendsItsEventsToTheTab()
        {
            //created before on-access starts, so its watcher covers it
            string folder = NewFolder(Path.GetTempPath());
            using (frmMain form = NewForm())
            {
                try
                {
                    Click(form, "cmdServiceRefresh_Click");
                    Assert.Contains("(Installed)", Text(form, "panelService"));
                    // Installed but stopped: only Start is enabled.
                    Assert.Equal(new[] { "cmdServiceStart" }, Enabled(form));

                    Click(form, "cmdServiceStart_Click");
                    Assert.Equal(new[] { "cmdServiceStop", "cmdServiceConnect" }, Enabled(form));
                    Click(form, "cmdServiceConnect_Click");
                    Assert.True(Listed(form, "listViewServiceMessages", "ServiceStarted"));
                    // OnAccessStart is enabled only after the connection's first messages arrive,
                    // so it is polled.
                    Assert.True(WaitFor(() => Get<Button>(form, "cmdServiceOnAccessStart").Enabled));
                    Assert.Equal(new[] { "cmdServiceStop", "cmdServiceDisconnect", "cmdServiceEcho", "cmdServiceOnAccessStart", "cmdServiceOnAccessStatus" }, Enabled(form));

                    Click(form, "cmdServiceDisconnect_Click");
                    // Disconnecting returns to the started-but-unconnected state; the reconnect
                    // below is needed for the rest.
                    Assert.Equal(new[] { "cmdServiceStop", "cmdServiceConnect" }, Enabled(form));
                    Click(form, "cmdServiceConnect_Click");

                    Click(form, "cmdServiceOnAccessStart_Click");
                    Assert.True(Listed(form, "listViewServiceMessages", "OnAccessStarted"));
                    Assert.True(WaitFor(() => Get<Button>(form, "cmdServiceOnAccessStop").Enabled));
                    string file = Path.Combine(folder, "eicar.txt");
                    File.WriteAllText(file, Eicar);
                    // Detections from the service's on-access go to their own list, not the
                    // messages list.
                    Assert.True(Listed(form, "listViewServiceOnAccess", "DetectedFileQuarantineEvent: " + file + " (Detected, EICAR-Test-File)"));

                    Click(form, "cmdServiceEcho_Click");
                    // A message payload is the JSON of its values array, hence the outer brackets.
                    Assert.True(Listed(form, "listViewServiceMessages", "Echo [[\"rsEngine.Tester\"]]"));

                    Click(form, "cmdServiceOnAccessStop_Click");
                    Assert.True(Listed(form, "listViewServiceMessages", "OnAccessStopped"));
                    Assert.True(WaitFor(() => Get<Button>(form, "cmdServiceOnAccessStart").Enabled));

                    Click(form, "cmdServiceStop_Click");
                    Assert.Equal(new[] { "cmdServiceStart" }, Enabled(form));
                    Assert.True(Listed(form, "listViewServiceMessages", "ServiceStopped"));
                }
                finally
                {
                    // Stops the service through the installer directly, so a failure midway
                    // doesn't leave it running.
                    Reason.rsEngineSvcI.Client.Manager.Installer.StopService(false);
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
