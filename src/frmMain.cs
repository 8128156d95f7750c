/*
 * A WinForms test harness drives a scanning engine from five tabs: one-off scans of a typed
 * string, a file or a running process; threaded on-demand scans with live progress; an in-process
 * on-access monitor; quarantine of a file or of a folder's files; and control of a background
 * service through a client Manager. One-off scans run on the UI thread and print a ScanResult, a
 * timed trace and file details into txtScannerResults. The on-demand path keeps the current
 * ScanSesssion in a field, so the Cancel and Pause buttons can reach it while a thread-pool worker
 * runs the scan. Engine and service events are marshalled back to controls with BeginInvoke or
 * Invoke. The service buttons work only after Refresh has built EngineSvcClient and ServiceRefresh
 * has enabled panelService, which the designer starts disabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Linq;

using Reason.rsEngine;
using Reason.rsEngine.Utilities;
using Reason.rsEngine.Scanner.ScanDetections;
using Reason.rsEngine.Scanner;
using Reason.rsEngine.Scan.OnDemand;

using Reason.rsEngineSvcI.Client;
using Reason.rsEngineSvcI.Messanger;

using Scanner = Reason.rsEngine.Scanner;
using Script = Reason.rsEngine.Scanner.FileScanner.Script;
using HTML = Reason.rsEngine.Scanner.FileScanner.HTML;
using ProcessOnAccess = Reason.rsEngine.Scan.OnAccess.ProcessOnAccess;
using Manager = Reason.rsEngineSvcI.Client.Manager;



namespace rsEngine.Tester
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Counts progress events over the whole life of the form and is not reset between scans.
        /// ScanSesssion_ScanProgressEvent clears listScan whenever this is a multiple of 1000, so
        /// the list holds at most 1000 lines. The first event clears the empty list at count 0.
        /// Events 1 to 1000 fill it, and event 1001 clears it again at count 1000.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Compared with each incoming percent before the progress bar is set. Nothing in this form
        /// assigns it, so it keeps 0. Only a percent of 0, or one above 100, skips the assignment.
        /// </summary>
        int lastpercent = 0;
        /// <summary>
        /// Session of the most recent on-demand scan, replaced by cmdScan_Click and by
        /// BanchmatkRun. Cancel, Pause/Resume and the worker's final UI update all read it from
        /// this field rather than from a captured local. It is null until the first scan. The
        /// Cancel and Pause buttons are made visible only by the same click handler that assigns
        /// it, so they never see null.
        /// </summary>
        ScanSesssion ScanSesssion;

        /// <summary>
        /// Client for the background service, null until the Refresh button runs
        /// InitializeServiceClient. The connect, echo and on-access buttons dereference it without
        /// a null check. That is only reachable because panelService starts disabled and only
        /// ServiceRefresh enables it, after the client exists.
        /// </summary>
        Reason.rsEngineSvcI.Client.Manager EngineSvcClient = null;

        public frmMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Scans the text in txtScannerString as the kind its radio button picks, with
        /// txtScannerStringFilePath as the associated path. All these radio buttons sit in one
        /// group box, so at most one is checked at a time. None is checked at start; if none is
        /// checked, every branch is skipped and the blank ScanResult is printed.
        /// </summary>
        private void cmdScannerString_Click(object sender, EventArgs e)
        {
            txtScannerResults.Clear();
            // DoEvents lets the cleared results box repaint before the scan blocks the UI thread
            // for its whole duration.
            Application.DoEvents();

            // The argument and URL branches replace this object with their return value, which
            // ShowScannerResult reports as an error if it is null. The script and HTML branches
            // fill it through ref, so they need an existing instance. The HTML, URL and browser
            // options form a single else-if chain separate from the argument and script chains.
            // Lowercased copies of the text and path are passed alongside the originals where a
            // method takes both.
            ScanResult sResult = new ScanResult();

            //trace
            ScannerTrace scannerTrace = new ScannerTrace();
            // These options, tagged with the ScanControl source, are shared by every branch except
            // Script (Extension), which builds its own instance with the same source.
            Reason.rsEngine.Scanner.ScannerOptions sOptions = new Reason.rsEngine.Scanner.ScannerOptions(Scanner.Source.ScanControl);
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // The stopwatch is already running, so this 1 ms sleep is counted in the reported time
            // along with the scan call.
            Thread.Sleep(1); //allow some ms for exit of previous threads

            //argumentInspector
            if (rdoScannerArgumentUndefined.Checked)
                sResult = ArgumentScanner.Scan(txtScannerString.Text, txtScannerStringFilePath.Text.ToLower(), ArgumentScanner.ArgumnetHostTypes.Undefined, true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace);
            else if (rdoScannerArgumentProcess.Checked) 
                sResult = ArgumentScanner.Scan(txtScannerString.Text, txtScannerStringFilePath.Text.ToLower(), ArgumentScanner.ArgumnetHostTypes.Process, true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace);
            else if (rdoScannerArgumentASEP.Checked) 
                sResult = ArgumentScanner.Scan(txtScannerString.Text, txtScannerStringFilePath.Text.ToLower(), ArgumentScanner.ArgumnetHostTypes.ASEP, true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace);
            else if (rdoScannerArgumentLNK.Checked) 
                sResult = ArgumentScanner.Scan(txtScannerString.Text, txtScannerStringFilePath.Text.ToLower(), ArgumentScanner.ArgumnetHostTypes.ASEP_LNK, true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace);

            //Script
            if (rdoScannerScript.Checked)
                Script.Scan(txtScannerString.Text, txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), false, Script.ScriptHostTypes.Undefined, false, true, ref sResult, "", true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace); 
            else if (rdoScannerScriptFromContainer.Checked)
                Script.Scan(txtScannerString.Text, txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), true, Script.ScriptHostTypes.Undefined, false, true, ref sResult, "", true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace);
            else if (rdoScannerScriptMacro.Checked) 
                Script.Scan(txtScannerString.Text, txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), false, Script.ScriptHostTypes.Macro, true, true, ref sResult, "", true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace); 
            else if (rdoScannerScriptASEP.Checked) 
                Script.Scan(txtScannerString.Text, txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), false, Script.ScriptHostTypes.ASEP, false, true, ref sResult, "", true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace);  
            else if (rdoScannerScriptLNK.Checked) 
                Script.Scan(txtScannerString.Text, txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), false, Script.ScriptHostTypes.ASEP_LNK, false, true, ref sResult, "", true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace);  
            else if (rdoScannerScriptExtension.Checked) 
                Script.ScanExtension(txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), false, ref sResult, "", new Reason.rsEngine.Scanner.ScannerOptions(Scanner.Source.ScanControl), Scanner.Source.ScanControl, ref scannerTrace); 

            //Html
            if (rdoScannerHTMLCHM.Checked) 
                HTML.Scan(txtScannerString.Text, txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), true, HTML.HTMLTypes.HTM_HTML, HTML.HTMLHostTypes.HTML_CHM, false, ref sResult, "", true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace); 
            else if (rdoScannerHTMLHTA.Checked) 
                HTML.Scan(txtScannerString.Text, txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), true, HTML.HTMLTypes.HTA, HTML.HTMLHostTypes.HTML_CHM, false, ref sResult, "", true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace); 

            //Url
            else if (ckScannerURL.Checked) 
                sResult = URLScanner.Scan(txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), true, true, true, sOptions, Scanner.Source.ScanControl, "", ref scannerTrace);

            //Browser HTML/Script
            else if (ckScannerBrowserHTML.Checked)
                HTML.Scan(txtScannerString.Text, txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), true, HTML.HTMLTypes.HTM_HTML, HTML.HTMLHostTypes.HTML_BROWER, false, ref sResult, "", true, true, true, sOptions, 0, Scanner.Source.ScanControl, "", ref scannerTrace);
            else if (ckScannerBrowserScript.Checked)
                HTML.ScanScript(txtScannerString.Text, txtScannerString.Text.ToLower(), txtScannerStringFilePath.Text.ToLower(), ScriptUtils.GetScriptType(txtScannerStringFilePath.Text.ToLower(), txtScannerStringFilePath.Text.ToLower()), HTML.HTMLTypes.HTM_HTML, true, ref sResult, "", true, true, true, sOptions, 0, Scanner.Source.ScanControl, "123", ref scannerTrace);


            // The stopwatch stops before any formatting, so the reported milliseconds cover only
            // the scan call and the preceding sleep.
            sw.Stop();

            txtScannerResults.AppendText("--FileScanner.Scan ScanResult--" + Environment.NewLine);
            // Appends the result block first; the trace section below is then appended after it in
            // the same box.
            ShowScannerResult(sResult, sw.ElapsedMilliseconds);

            StringBuilder sb = new StringBuilder("");
            // Traces are printed in enumeration order. Each line after the first gets the gap to
            // the previous key, read as ticks of 100 ns. For example, keys 5,000,000 and 5,120,000
            // differ by 120,000 ticks, which is 12 ms and prints as " - 12ms". The first line, and
            // any line after a key of 0, carries no gap because lastTime is 0 there.
            if (scannerTrace != null && scannerTrace.Traces != null)
            {
                sb.AppendLine();
                sb.AppendLine("--ScannerTrace--");
                long lastTime = 0;
                foreach (KeyValuePair<long, string> item in scannerTrace.Traces)
                {
                    // N0 rounds to whole milliseconds and adds group separators in the current
                    // culture. A gap of 15,400,000 ticks prints as "1,540ms" under an en-US
                    // culture.
                    sb.AppendLine(item.Value + (lastTime == 0 ? "" : " - " + new TimeSpan(item.Key - lastTime).TotalMilliseconds.ToString("N0") + "ms"));
                    lastTime = item.Key;
                }
            }
            txtScannerResults.AppendText(sb.ToString());
        }

        /// <summary>
        /// Fills txtScannerFileFilePath from the shared open-file dialog, single selection only.
        /// Cancelling the dialog leaves the box's earlier text unchanged. The quarantine picker
        /// reuses the same dialog instance, so its last FileName carries over between the two tabs.
        /// </summary>
        private void cmdScannerFilePath_Click(object sender, EventArgs e)
        {
            openFileDialogFileScanner.Multiselect = false;
            openFileDialogFileScanner.Title = "Select a File";
            DialogResult dr = openFileDialogFileScanner.ShowDialog(this);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                txtScannerFileFilePath.Text = openFileDialogFileScanner.FileName;
            }
        }
        /// <summary>
        /// Validates the chosen path and loads it as a FileObject. If the fudged box is filled, the
        /// object's FilePath is overwritten so the engine judges this file under another path. The
        /// object is then passed to FileScanner.Scan with the Internal/External checkbox choices.
        /// The result, the timed trace and the file's detected type properties are printed.
        /// </summary>
        private void cmdScannerFile_Click(object sender, EventArgs e)
        {
            // An empty path and a path that does not exist get distinct messages. Both return
            // before the results box is touched.
            if (txtScannerFileFilePath.Text.Length == 0)
            {
                MessageBox.Show(this, "Invalid FilePath!");
                return;
            }
            else if (!File.Exists(txtScannerFileFilePath.Text))
            {
                MessageBox.Show(this, "Missing FilePath!");
                return;
            }

            txtScannerResults.Clear();
            // Repaints the cleared results box before the blocking load and scan run on the UI
            // thread.
            Application.DoEvents();

            ScanResult sResult = new ScanResult();

            // The file is loaded before the stopwatch starts, so load time is not part of the
            // reported milliseconds.
            FileObject fileObject = FileObject.Load(txtScannerFileFilePath.Text, true);
            // The fudged path is used only when it is longer than two characters: "C:" is ignored,
            // while "C:\a.js" replaces FilePath. The object was loaded from the real path, and
            // only its FilePath property is overwritten before the scan.
            if (txtScannerFileFilePathFudged.Text.Length > 2) fileObject.FilePath = txtScannerFileFilePathFudged.Text;

            //stopwatch
            Stopwatch sw = new Stopwatch();
            sw.Start();
            Thread.Sleep(1); //allow some ms for exit of previous threads

            //trace
            ScannerTrace scannerTrace = new ScannerTrace();

            // fileObject is passed by ref, so the scan may update or replace it. The FileObject
            // section below reads it only after this call. The Internal and External checkboxes go
            // straight through as the two flags that follow the empty string argument.
            sResult = FileScanner.Scan(ref fileObject, "", ckScannerFileInternal.Checked, ckScannerFileExternal.Checked, true, true, new Reason.rsEngine.Scanner.ScannerOptions(Scanner.Source.ScanControl), 0, Scanner.Source.ScanControl, "rsEngine.Tester", ref scannerTrace);
            sw.Stop();

            txtScannerResults.AppendText("--FileScanner.Scan ScanResult--" + Environment.NewLine);
            ShowScannerResult(sResult, sw.ElapsedMilliseconds);

            StringBuilder sb = new StringBuilder("");
            if (scannerTrace != null && scannerTrace.Traces != null)
            {
                sb.AppendLine();
                sb.AppendLine("--ScannerTrace--");
                long lastTime = 0;
                foreach (KeyValuePair<long, string> item in scannerTrace.Traces)
                {
                    sb.AppendLine(item.Value + (lastTime == 0 ? "" : " - " + new TimeSpan(item.Key - lastTime).TotalMilliseconds.ToString("N0") + "ms"));
                    lastTime = item.Key;
                }
            }

            // SHA1 and FileType are always listed. The PE type is listed only for PE files, and
            // the installer and compiler types only when they are not undefined.
            sb.AppendLine();
            sb.AppendLine("--FileObject--");
            sb.AppendLine("SHA1: " + fileObject.SHA1);
            sb.AppendLine("FileType: " + fileObject.FileType);
            if (fileObject.FileType == FileTypeUtils.FileType.PE) sb.AppendLine("FilePEType: " + fileObject.FilePEType);
            if (fileObject.FilePEInstallerType != FileObject.PEInstallerTypes.undefined) sb.AppendLine("FilePEInstallerType: " + fileObject.FilePEInstallerType);
            if (fileObject.FilePECompilerType != FileObject.PECompilerTypes.undefined) sb.AppendLine("FilePECompilerType: " + fileObject.FilePECompilerType);
            txtScannerResults.AppendText(sb.ToString());
        }
        /// <summary>
        /// Scans a running process by PID through the same ProcessOnAccess.Scan used for on-access
        /// monitoring. The executable path is resolved from the PID first, and the parent PID is
        /// looked up as well. The result, trace and any FileObject the scan returns are printed.
        /// </summary>
        private void cmdScannerProcess_Click(object sender, EventArgs e)
        {
            if (txtScannerProcess.Text.Length == 0)
            {
                MessageBox.Show(this, "Invalid Process!");
                return;
            }
            //pid
            int pid = 0;
            // If TryParse fails, pid stays 0. Input such as "abc" is therefore rejected by the
            // check below, just like an explicit small number.
            int.TryParse(txtScannerProcess.Text, out pid);
            // PIDs 0 to 4 and negative values are rejected; "1234" passes on to path lookup.
            if (pid <= 4)
            {
                MessageBox.Show(this, "Invalid Process!");
                return;
            }
            // A PID whose executable path cannot be resolved stops here, because File.Exists
            // returns false for a missing, empty or null path.
            string filePath = ProcessUtils.GetFilePathFromPID(pid, false);
            if (!File.Exists(filePath))
            {
                MessageBox.Show(this, "Invalid Process, no FilePath!");
                return;
            }

            txtScannerResults.Clear();
            Application.DoEvents();

            //stopwatch
            Stopwatch sw = new Stopwatch();
            sw.Start();
            Thread.Sleep(1); //allow some ms for exit of previous threads

            //trace
            ScannerTrace scannerTrace = new ScannerTrace();

            // These locals exist only to receive the ref outputs of ProcessOnAccess.Scan, which C#
            // requires to be assigned first. The three flags are not printed. fileObject may come
            // back null, which the output section checks.
            bool isProcessOrphaned = false;
            bool isProcessAllowedToRun = false;
            bool isProcessBlocked = false;
            FileObject fileObject = null;
            // Options are tagged ScanControl while the source argument is Source.RestorePoint. The
            // parent PID is looked up separately, at the moment of the call.
            ScanResult sResult = ProcessOnAccess.Scan(pid, ProcessUtils.GetProcessParentPID(pid), filePath, true, true, true, true, new Reason.rsEngine.Scanner.ScannerOptions(Scanner.Source.ScanControl), Reason.rsEngine.Scanner.Source.RestorePoint, "rsEngine.Tester", true, ref isProcessOrphaned, ref isProcessAllowedToRun, ref isProcessBlocked, ref fileObject, ref scannerTrace);

            sw.Stop();

            txtScannerResults.AppendText("--ProcessOnAccess.Scan ScanResult--" + Environment.NewLine);
            ShowScannerResult(sResult, sw.ElapsedMilliseconds);

            StringBuilder sb = new StringBuilder("");
            // This extra blank line is added unconditionally, so the process output has one more
            // gap than the string and file scans.
            sb.AppendLine();
            if (scannerTrace != null && scannerTrace.Traces != null)
            {
                sb.AppendLine();
                sb.AppendLine("--ScannerTrace--");
                long lastTime = 0;
                foreach (KeyValuePair<long, string> item in scannerTrace.Traces)
                {
                    sb.AppendLine(item.Value + (lastTime == 0 ? "" : " - " + new TimeSpan(item.Key - lastTime).TotalMilliseconds.ToString("N0") + "ms"));
                    lastTime = item.Key;
                }
            }
            // Unlike the file scan, this path can end with no FileObject at all. The section is
            // skipped in that case, and no compiler type is printed here.
            if (fileObject != null)
            {
                sb.AppendLine();
                sb.AppendLine("--FileObject--");
                sb.AppendLine("SHA1: " + fileObject.SHA1);
                sb.AppendLine("FileType: " + fileObject.FileType);
                if (fileObject.FileType == FileTypeUtils.FileType.PE) sb.AppendLine("FilePEType: " + fileObject.FilePEType);
                if (fileObject.FilePEInstallerType != FileObject.PEInstallerTypes.undefined) sb.AppendLine("FilePEInstallerType: " + fileObject.FilePEInstallerType);
            }
            txtScannerResults.AppendText(sb.ToString());
        }
        /// <summary>
        /// Appends a ScanResult summary to txtScannerResults, with fields chosen by result kind.
        /// For Clean and Error_FileNotFound, only Result and time appear. For Whitelisted, risk and
        /// type are hidden, but name, source and details still print. For example, a Whitelisted
        /// result named "X" prints Result, DetectionName "X", ResultSource, ResultDetails and the
        /// time.
        /// </summary>
        private void ShowScannerResult(ScanResult scanResult, long elapsedMilliseconds)
        {
            StringBuilder sb = new StringBuilder("");
            if (scanResult == null)
            {
                // A null result prints only this line. The time line is skipped as well, because
                // it sits in the else branch.
                sb.AppendLine("Error ScanResult is null!");
            }
            else
            {
                sb.AppendLine("Result: " + scanResult.Result);

                if (scanResult.Result != ScanResult.Results.Clean && scanResult.Result != ScanResult.Results.Error_FileNotFound && scanResult.Result != ScanResult.Results.Whitelisted) sb.AppendLine("DetectionRisk: " + scanResult.DetectionRisk);
                if (scanResult.Result != ScanResult.Results.Clean && scanResult.Result != ScanResult.Results.Error_FileNotFound && scanResult.Result != ScanResult.Results.Whitelisted) sb.AppendLine("DetectionType: " + scanResult.DetectionType);
                // DetectionName also needs a non-empty name. A detection with an empty name lists
                // risk and type but no name line.
                if (scanResult.Result != ScanResult.Results.Clean && scanResult.Result != ScanResult.Results.Error_FileNotFound && scanResult.DetectionName.Length > 0) sb.AppendLine("DetectionName: " + scanResult.DetectionName);
                if (scanResult.Result != ScanResult.Results.Clean && scanResult.Result != ScanResult.Results.Error_FileNotFound) sb.AppendLine("ResultSource: " + scanResult.ResultSource);
                if (scanResult.Result != ScanResult.Results.Clean && scanResult.Result != ScanResult.Results.Error_FileNotFound) sb.AppendLine("ResultDetails: " + scanResult.ResultDetails);

                sb.AppendLine();
                sb.AppendLine("Time (ms): " + elapsedMilliseconds.ToString("N0"));
            }

            txtScannerResults.AppendText(sb.ToString());
        }
        /// <summary>
        /// Starts an on-demand scan on a thread-pool worker. The UI is switched to scanning state
        /// and a new session is wired to this form's handlers. The scan type comes from the radio
        /// buttons and the options from the checkboxes. When Scan returns, the worker detaches the
        /// handlers and rebuilds the results list on the UI thread.
        /// </summary>
        private void cmdScan_Click(object sender, EventArgs e)
        {
            // Disabling Scan while a scan runs keeps a second click from replacing the
            // ScanSesssion field that the worker and the Cancel/Pause buttons use.
            cmdScan.Enabled = false;
            cmdScanPauseResume.Text = "Pause";
            cmdScanPauseResume.Visible = true;
            cmdScanCancel.Visible = true;
            progressScan.Visible = true;
            // A range of 0 to 100 matches the progress handler, which only applies percents up to
            // 100.
            progressScan.Minimum = 0;
            progressScan.Maximum = 100;
            progressScan.Value = 0;
            listScan.Items.Clear();
            // Both lists are cleared here, before the new session exists, so rows from an earlier
            // scan never mix with this one.
            listViewScanResults.Items.Clear();

            //threaded
            ScanSesssion = new ScanSesssion();

            //register events
            ScanSesssion.ScanCancelEvent += new ScanSesssion.ScanCancelEventHandler(ScanSesssion_ScanCancelEvent);
            // Handlers are attached before Scan runs, so progress and detection events from the
            // start of the scan reach the form.
            ScanSesssion.ScanCompletedEvent += new ScanSesssion.ScanCompletedEventHandler(ScanSesssion_ScanCompletedEvent);
            ScanSesssion.ScanDetectionEvent += new ScanSesssion.ScanDetectionEventHandler(ScanSesssion_ScanDetectionEvent);
            ScanSesssion.ScanErrorEvent += new ScanSesssion.ScanErrorEventHandler(ScanSesssion_ScanErrorEvent);
            ScanSesssion.ScanProgressEvent += new ScanSesssion.ScanProgressEventHandler(ScanSesssion_ScanProgressEvent);
            ScanSesssion.ScanResumeEvent += new ScanSesssion.ScanResumeEventHandler(ScanSesssion_ScanResumeEvent);

            //path
            if (rdoScanTypeQuick.Checked) ScanSesssion.ScanType = ScanTypes.Quick;
            else if (rdoScanTypeFull.Checked) ScanSesssion.ScanType = ScanTypes.Full;
            else if (rdoScanTypeActive.Checked) ScanSesssion.ScanType = ScanTypes.Active;
            else if (rdoScanTypeComplete.Checked) ScanSesssion.ScanType = ScanTypes.Complete;
            
            else if (rdoScanTypeCustom.Checked)
            {
                // A custom scan needs an existing folder. Without one, the UI is put back in idle
                // state and nothing is queued. Quick is checked in the designer, so in normal use
                // one of these branches always sets a type.
                if (!Directory.Exists(txtScanTypeCustom.Text))
                {
                    MessageBox.Show("Missing folder path");
                    cmdScan.Enabled = true;
                    cmdScanPauseResume.Visible = false;
                    cmdScanCancel.Visible = false;
                    progressScan.Visible = false;
                    return;
                }
                // Paths is set only for a custom scan; the other types pass no folder list from
                // here.
                ScanSesssion.Paths = new List<string>();
                ScanSesssion.Paths.Add(txtScanTypeCustom.Text);
                ScanSesssion.ScanType = ScanTypes.Custom;
            }

            //options
            Reason.rsEngine.Scanner.ScannerOptions ScannerOptions = new Reason.rsEngine.Scanner.ScannerOptions(Scanner.Source.ScanDemand);

            // Each file-format checkbox maps one-to-one onto the ScannerOptions property of the
            // same name. The options are tagged with the ScanDemand source.
            ScannerOptions.ScanArchive = ckScanScanArchive.Checked;
            ScannerOptions.ScanMSI = ckScanScanMSI.Checked;
            ScannerOptions.ScanOLECF = ckScanScanOLECF.Checked;
            ScannerOptions.ScanOOXML = ckScanScanOOXML.Checked;
            ScannerOptions.ScanPDF = ckScanScanPDF.Checked;
            ScannerOptions.ScanArchive = ckScanScanArchive.Checked;
            ScannerOptions.ScanCHM = ckScanScanCHM.Checked;
            ScannerOptions.ScanInstallers = ckScanScanInstallers.Checked;

            // The suspicious setting goes on the session itself, not on the per-file
            // ScannerOptions.
            ScanSesssion.ScanOptionSuspiciousEnabled = ckScanSuspiciousEnabled.Checked;

            // Virtualized is a static engine setting, so it holds for everything in the process
            // until the worker resets it after the UI update.
            Reason.rsEngine.Manager.Virtualized = ckScanVirtualized.Checked;
            // Checkbox values are read into locals on the UI thread. The worker lambda then uses
            // these captured values instead of touching controls from another thread.
            bool CheckSignatures = ckScanCheckSignatures.Checked;
            // The click handler returns as soon as the work is queued, so the form stays
            // responsive. Cancel and Pause act while Scan runs on the pool thread.
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                //scannning..
                ScanSesssion.Scan(ScannerOptions, CheckSignatures);

                // Removing a newly built delegate works because delegates with the same target and
                // method compare equal. After these lines, this session can no longer post rows or
                // progress to the form.
                ScanSesssion.ScanCancelEvent -= new ScanSesssion.ScanCancelEventHandler(ScanSesssion_ScanCancelEvent);
                ScanSesssion.ScanCompletedEvent -= new ScanSesssion.ScanCompletedEventHandler(ScanSesssion_ScanCompletedEvent);
                ScanSesssion.ScanDetectionEvent -= new ScanSesssion.ScanDetectionEventHandler(ScanSesssion_ScanDetectionEvent);
                ScanSesssion.ScanErrorEvent -= new ScanSesssion.ScanErrorEventHandler(ScanSesssion_ScanErrorEvent);
                ScanSesssion.ScanProgressEvent -= new ScanSesssion.ScanProgressEventHandler(ScanSesssion_ScanProgressEvent);
                ScanSesssion.ScanResumeEvent -= new ScanSesssion.ScanResumeEventHandler(ScanSesssion_ScanResumeEvent);

                //ui update
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    cmdScan.Enabled = true;
                    cmdScanPauseResume.Visible = false;
                    cmdScanCancel.Visible = false;
                    progressScan.Visible = false;

                    // Rows added live by the detection handler are discarded. The list is rebuilt
                    // from the session's full result set, ordered by
                    // DetectionObjectPath_WithIdentifier. The Path column shows the path without
                    // the identifier, so the sort key is not the text on screen.
                    listViewScanResults.Items.Clear();
                    if (ScanSesssion.onDemandScanResults.CountScanDetectionObjects > 0)
                    {
                        foreach (ScanDetectionObject DetectionObject in ScanSesssion.onDemandScanResults.ScanDetectionObjects.OrderBy(r => r.DetectionObjectPath_WithIdentifier))
                        {
                            ListViewItem lvItem = new ListViewItem();
                            lvItem.Text = DetectionObject.DetectionName;
                            lvItem.SubItems.Add(DetectionObject.DetectionRisk.ToString());
                            lvItem.SubItems.Add(DetectionObject.ObjectType.ToString());
                            lvItem.SubItems.Add(DetectionObject.DetectionObjectPath_WithoutIdentifier);
                            listViewScanResults.Items.Add(lvItem);
                        }
                    }
                    // The count is written even when it is zero, giving "Results: 0" after a clean
                    // scan.
                    groupScanResults.Text = "Results: " + ScanSesssion.onDemandScanResults.CountScanDetectionObjects.ToString();
                }));

                // Runs on the worker after the UI update, returning the static setting to false
                // for later engine use.
                Reason.rsEngine.Manager.Virtualized = false;
            });

            
        }
        /// <summary>
        /// Runs an on-demand scan synchronously on the calling thread and appends a header line and
        /// one comma-separated line per detection to fileName. The scan options are read from the
        /// checkboxes on the form.
        /// </summary>
        public void BanchmatkRun(string fileName, string scanTypeStr)
        {
            // Assigning the shared field lets the Cancel and Pause buttons, and the live handlers,
            // act on this session as well.
            ScanSesssion = new Reason.rsEngine.Scan.OnDemand.ScanSesssion();


            //register events
            ScanSesssion.ScanCancelEvent += new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanCancelEventHandler(ScanSesssion_ScanCancelEvent);
            ScanSesssion.ScanCompletedEvent += new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanCompletedEventHandler(ScanSesssion_ScanCompletedEvent);
            ScanSesssion.ScanDetectionEvent += new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanDetectionEventHandler(ScanSesssion_ScanDetectionEvent);
            ScanSesssion.ScanErrorEvent += new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanErrorEventHandler(ScanSesssion_ScanErrorEvent);
            ScanSesssion.ScanProgressEvent += new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanProgressEventHandler(ScanSesssion_ScanProgressEvent);
            ScanSesssion.ScanResumeEvent += new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanResumeEventHandler(ScanSesssion_ScanResumeEvent);

            //path
            switch (scanTypeStr)
            {
                // Scan types are matched by exact, case-sensitive name. "Complete" maps to
                // ScanTypes.All, not ScanTypes.Complete as on the form.
                case "Quick": ScanSesssion.ScanType = Reason.rsEngine.Scan.OnDemand.ScanTypes.Quick; break;
                case "Full": ScanSesssion.ScanType = Reason.rsEngine.Scan.OnDemand.ScanTypes.Full; break;
                case "Custom": ScanSesssion.ScanType = Reason.rsEngine.Scan.OnDemand.ScanTypes.Custom; break;
                case "RescanQueue": ScanSesssion.ScanType = Reason.rsEngine.Scan.OnDemand.ScanTypes.RescanQueue; break;
                case "ScanDetections": ScanSesssion.ScanType = Reason.rsEngine.Scan.OnDemand.ScanTypes.ScanDetections; break;
                case "Active": ScanSesssion.ScanType = Reason.rsEngine.Scan.OnDemand.ScanTypes.Active; break;
                case "Complete": ScanSesssion.ScanType = Reason.rsEngine.Scan.OnDemand.ScanTypes.All; break;
                // Any other string, including "quick" in lower case or null, falls back to
                // RescanQueue.
                default: ScanSesssion.ScanType = Reason.rsEngine.Scan.OnDemand.ScanTypes.RescanQueue; break;
            }

            //options
            Reason.rsEngine.Scanner.ScannerOptions ScannerOptions = new Reason.rsEngine.Scanner.ScannerOptions(Scanner.Source.ScanDemand);

            // Options are read from the same checkboxes as the Scan button. This method touches
            // controls directly, so it must run on the UI thread.
            ScannerOptions.ScanArchive = ckScanScanArchive.Checked;
            ScannerOptions.ScanMSI = ckScanScanMSI.Checked;
            ScannerOptions.ScanOLECF = ckScanScanOLECF.Checked;
            ScannerOptions.ScanOOXML = ckScanScanOOXML.Checked;
            ScannerOptions.ScanPDF = ckScanScanPDF.Checked;
            ScannerOptions.ScanArchive = ckScanScanArchive.Checked;
            ScannerOptions.ScanCHM = ckScanScanCHM.Checked;
            ScannerOptions.ScanInstallers = ckScanScanInstallers.Checked;

            ScanSesssion.ScanOptionSuspiciousEnabled = ckScanSuspiciousEnabled.Checked;

            Reason.rsEngine.Manager.Virtualized = ckScanVirtualized.Checked;
            bool CheckSignatures = ckScanCheckSignatures.Checked;


            //scannning..
            ScanSesssion.Scan(ScannerOptions, CheckSignatures);

            // Scan has already returned here, because it ran synchronously on this thread.
            // Detaching now stops later events from this session reaching the form.
            ScanSesssion.ScanCancelEvent -= new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanCancelEventHandler(ScanSesssion_ScanCancelEvent);
            ScanSesssion.ScanCompletedEvent -= new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanCompletedEventHandler(ScanSesssion_ScanCompletedEvent);
            ScanSesssion.ScanDetectionEvent -= new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanDetectionEventHandler(ScanSesssion_ScanDetectionEvent);
            ScanSesssion.ScanErrorEvent -= new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanErrorEventHandler(ScanSesssion_ScanErrorEvent);
            ScanSesssion.ScanProgressEvent -= new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanProgressEventHandler(ScanSesssion_ScanProgressEvent);
            ScanSesssion.ScanResumeEvent -= new Reason.rsEngine.Scan.OnDemand.ScanSesssion.ScanResumeEventHandler(ScanSesssion_ScanResumeEvent);

            // Puts the scan controls back in idle state, matching what the worker does after a
            // threaded scan.
            cmdScan.Enabled = true;
            cmdScanPauseResume.Visible = false;
            cmdScanCancel.Visible = false;
            progressScan.Visible = false;

            // The list is cleared before rows are re-added from the session's results in the block
            // below. With no detections, it stays empty.
            listViewScanResults.Items.Clear();

            //write results
            TextWriter tw = new StreamWriter(fileName, true);


            // The writer opens in append mode, so repeated runs accumulate in one file. The header
            // is written only when there are detections. With none, the file is created if missing
            // but nothing is appended.
            if (ScanSesssion.onDemandScanResults.CountScanDetectionObjects > 0)
            {
               string outputString ="DetectionObjectPath_WithIdentifier, DetectionRisk, ObjectType, DetectionName";
               tw.WriteLine(outputString);
                foreach (ScanDetectionObject DetectionObject in ScanSesssion.onDemandScanResults.ScanDetectionObjects.OrderBy(r => r.DetectionObjectPath_WithIdentifier))
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = DetectionObject.DetectionName;
                    lvItem.SubItems.Add(DetectionObject.DetectionRisk.ToString());
                    lvItem.SubItems.Add(DetectionObject.ObjectType.ToString());
                    lvItem.SubItems.Add(DetectionObject.DetectionObjectPath_WithoutIdentifier);
                    listViewScanResults.Items.Add(lvItem);
                    // Each line holds the path with identifier, risk, type and name, in the order
                    // of the header. The list view row shows the path without the identifier
                    // instead.
                    outputString = DetectionObject.DetectionObjectPath_WithIdentifier + "," + 
                                   DetectionObject.DetectionRisk.ToString() + "," + 
                                   DetectionObject.ObjectType.ToString() + "," + 
                                   DetectionObject.DetectionName;
                    tw.WriteLine(outputString);
                }
               
                // The group title is updated only inside this branch. With no detections, it keeps
                // whatever text it had before.
                groupScanResults.Text = "Results: " + ScanSesssion.onDemandScanResults.CountScanDetectionObjects.ToString();
            }
            // Closing flushes the buffered lines and releases the file, so the next run can append
            // to it.
            tw.Close();

            Reason.rsEngine.Manager.Virtualized = false;
        }
        /// <summary>
        /// Only raises the session's CancelScan flag. The buttons are restored by the worker after
        /// Scan returns, not here.
        /// </summary>
        private void cmdScanCancel_Click(object sender, EventArgs e)
        {
            ScanSesssion.CancelScan = true;
        }
        /// <summary>
        /// Flips the session's PauseScan flag. The caption always names the action the next click
        /// will take: "Resume" while paused, "Pause" while running.
        /// </summary>
        private void cmdScanPauseResume_Click(object sender, EventArgs e)
        {
            if (ScanSesssion.PauseScan)
            {
                ScanSesssion.PauseScan = false;
                cmdScanPauseResume.Text = "Pause";
            }
            else
            {
                ScanSesssion.PauseScan = true;
                cmdScanPauseResume.Text = "Resume";
            }
        }

        /// <summary>
        /// Progress arrives from the scanning side. BeginInvoke posts the update to the UI thread
        /// without making the scan wait for it. The empty catch drops any failure to post, such as
        /// when the form's handle no longer exists.
        /// </summary>
        private void ScanSesssion_ScanProgressEvent(int percent, string details, int scanned)
        {
            try
            {
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    // count is read before it is incremented, so the list is cleared on events 1,
                    // 1001, 2001 and so on.
                    if (count % 1000 == 0) listScan.Items.Clear();

                    // Inserting at index 0 keeps the newest progress detail at the top.
                    listScan.Items.Insert(0, details);

                    count = count + 1;
                    // Percents above 100 are skipped because progressScan.Maximum is 100, and a
                    // larger Value would throw inside the posted delegate.
                    if (lastpercent != percent && percent <= 100) progressScan.Value = percent;
                }));
            }
            catch
            {
            }
        }
        /// <summary>
        /// The row is built on the raising thread, and only the Add call is posted to the list
        /// view's thread. A null detection is ignored. The threaded scan's completion later
        /// replaces these live rows with a sorted rebuild.
        /// </summary>
        private void ScanSesssion_ScanDetectionEvent(ScanDetectionObject scanDetectionObject)
        {
            try
            {
                if (scanDetectionObject != null)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = scanDetectionObject.DetectionName;
                    lvItem.SubItems.Add(scanDetectionObject.DetectionRisk.ToString());
                    lvItem.SubItems.Add(scanDetectionObject.ObjectType.ToString());
                    lvItem.SubItems.Add(scanDetectionObject.DetectionObjectPath_WithoutIdentifier);
                    listViewScanResults.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
                    {
                        listViewScanResults.Items.Add(lvItem);
                    }));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Attached in both scan paths but empty. Completion is handled where Scan returns, not
        /// through this event.
        /// </summary>
        private void ScanSesssion_ScanCompletedEvent()
        {
        }
        /// <summary>
        /// Errors reported by the session, including critical ones, are not shown anywhere in this
        /// form.
        /// </summary>
        private void ScanSesssion_ScanErrorEvent(ScanSesssion.ScanErrors ScanError, bool critical)
        {
        }
        private void ScanSesssion_ScanCancelEvent()
        {
        }
        private void ScanSesssion_ScanResumeEvent()
        {
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so the folder box hides again when
        /// another scan type is picked.
        /// </summary>
        private void rdoScanTypeCustom_CheckedChanged(object sender, EventArgs e)
        {
            txtScanTypeCustom.Visible = rdoScanTypeCustom.Checked;
        }

        /// <summary>
        /// Toggles the in-process on-access monitor. Every click first writes all checkbox settings
        /// to the static OnAccess class, then stops or starts it based on IsRunning. The same event
        /// handlers are detached on stop and attached on start, and the settings checkboxes are
        /// locked while it runs.
        /// </summary>
        private void cmdOnAccessStartStop_Click(object sender, EventArgs e)
        {
            Reason.rsEngine.Scan.OnAccess.EnabledProcessInjectionProtection = ckOnAccessEnabledInjectionProtection.Checked;
            Reason.rsEngine.Scan.OnAccess.EnabledProcessPatchingProtection = ckOnAccessEnabledPatchingProtection.Checked;
            Reason.rsEngine.Scan.OnAccess.EnabledNetworkProtection = ckOnAccessNetworkProtection.Checked;
            Reason.rsEngine.Scan.OnAccess.EnabledExtensionProtection = ckOnAccessEnabledExtensions.Checked;
            Reason.rsEngine.Scan.OnAccess.EnabledBrowserAssetProtection = ckOnAccessEnabledBrowserAssets.Checked;
            Reason.rsEngine.Scan.OnAccess.EnabledOfficeProtection = ckOnAccessEnabledOffice.Checked;
            Reason.rsEngine.Scan.OnAccess.EnableOnAccessProcesses = ckOnAccessProcessOnAccess.Checked;
            Reason.rsEngine.Scan.OnAccess.EnableOnAccessFiles = ckOnAccessFileOnAccess.Checked;
            // One Suspicious checkbox drives both the file and the process suspicious flags.
            Reason.rsEngine.Scan.OnAccess.EnableOnAccessFilesSuspicious = ckOnAccessEnabledSuspicious.Checked;
            Reason.rsEngine.Scan.OnAccess.EnableOnAccessProcessesSuspicious = ckOnAccessEnabledSuspicious.Checked;
            // MonitorOnly and EventLogging are never disabled below. Changes made while the
            // monitor runs are written to OnAccess on the next click, including the click that
            // stops it.
            Reason.rsEngine.Scan.OnAccess.MonitorOnly = ckOnAccessEMonitorOnly.Checked;
            Reason.rsEngine.Scan.OnAccess.EventLoggingEnabled = ckOnAccessEventLoggingEnabled.Checked;

            if (Reason.rsEngine.Scan.OnAccess.IsRunning)
            {
                // The in-process stop passes true and 0, while the service path uses
                // OnAccessStop(false, 0).
                Reason.rsEngine.Scan.OnAccess.Stop(true, 0);
                cmdOnAccessStartStop.Text = "Start";

                // The ransomware module is stopped only if its checkbox is ticked. The box is
                // locked while running, so it still holds the value used at start.
                if (ckOnAccessRansomware.Checked) Reason.rsEngine.Modules.Ransomware.OnAccess.Stop();

                // Detaching stops any further events from the stopped monitor from reaching the
                // diagnostics list. Detaching handlers that were never attached is harmless.
                Reason.rsEngine.Scan.OnAccess.DiagnosticEvent -= new Reason.rsEngine.Scan.OnAccess.DiagnosticEventHandler(OnAccess_DiagnosticEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedFileEvent -= new Reason.rsEngine.Scan.OnAccess.DetectedFileEventHandler(OnAccess_DetectedFileEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedFileQuarantineEvent -= new Reason.rsEngine.Scan.OnAccess.DetectedFileQuarantineEventHandler(OnAccess_DetectedFileQuarantineEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedFileQuarantiningEvent -= new Reason.rsEngine.Scan.OnAccess.DetectedFileQuarantiningEventHandler(OnAccess_DetectedFileQuarantiningEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedProcessGenericProcessorEvent -= new Reason.rsEngine.Scan.OnAccess.DetectedProcessGenericProcessorEventHandler(OnAccess_DetectedProcessGenericProcessorEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedProcessScriptEvent -= new Reason.rsEngine.Scan.OnAccess.DetectedProcessScriptEventHandler(OnAccess_DetectedProcessScriptEvent);
                Reason.rsEngine.Scan.OnAccess.OnAccessResumedEvent -= new Reason.rsEngine.Scan.OnAccess.OnAccessResumedEventHandler(OnAccess_OnAccessResumedEvent);

                Reason.rsEngine.Scan.OnAccess.DetectedProcessEvent -= new Reason.rsEngine.Scan.OnAccess.DetectedProcessEventHandler(OnAccess_DetectedProcessEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedProcessBlockEvent -= new Reason.rsEngine.Scan.OnAccess.DetectedProcessBlockEventHandler(OnAccess_DetectedProcessBlockEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedChromeExtensionEvent -= new Reason.rsEngine.Scan.OnAccess.DetectedChromeExtensionEventHandler(OnAccess_DetectedChromeExtensionEvent);
                


                // Unlocks the settings that were frozen at start, so they can be changed before
                // the next start.
                ckOnAccessEnabledInjectionProtection.Enabled = true;
                ckOnAccessEnabledPatchingProtection.Enabled = true;
                ckOnAccessNetworkProtection.Enabled = true;
                ckOnAccessEnabledExtensions.Enabled = true;
                ckOnAccessEnabledBrowserAssets.Enabled = true;
                ckOnAccessEnabledOffice.Enabled = true;
                ckOnAccessProcessOnAccess.Enabled = true;
                ckOnAccessFileOnAccess.Enabled = true;
                ckOnAccessEnabledSuspicious.Enabled = true;
                ckOnAccessRansomware.Enabled = true;
            }
            else
            {
                // Handlers are attached before Start, so events raised while the monitor starts up
                // are not missed.
                Reason.rsEngine.Scan.OnAccess.DiagnosticEvent += new Reason.rsEngine.Scan.OnAccess.DiagnosticEventHandler(OnAccess_DiagnosticEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedFileEvent += new Reason.rsEngine.Scan.OnAccess.DetectedFileEventHandler(OnAccess_DetectedFileEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedFileQuarantineEvent += new Reason.rsEngine.Scan.OnAccess.DetectedFileQuarantineEventHandler(OnAccess_DetectedFileQuarantineEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedFileQuarantiningEvent += new Reason.rsEngine.Scan.OnAccess.DetectedFileQuarantiningEventHandler(OnAccess_DetectedFileQuarantiningEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedProcessGenericProcessorEvent += new Reason.rsEngine.Scan.OnAccess.DetectedProcessGenericProcessorEventHandler(OnAccess_DetectedProcessGenericProcessorEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedProcessScriptEvent += new Reason.rsEngine.Scan.OnAccess.DetectedProcessScriptEventHandler(OnAccess_DetectedProcessScriptEvent);
                Reason.rsEngine.Scan.OnAccess.OnAccessResumedEvent += new Reason.rsEngine.Scan.OnAccess.OnAccessResumedEventHandler(OnAccess_OnAccessResumedEvent);

                Reason.rsEngine.Scan.OnAccess.DetectedProcessEvent += new Reason.rsEngine.Scan.OnAccess.DetectedProcessEventHandler(OnAccess_DetectedProcessEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedProcessBlockEvent += new Reason.rsEngine.Scan.OnAccess.DetectedProcessBlockEventHandler(OnAccess_DetectedProcessBlockEvent);
                Reason.rsEngine.Scan.OnAccess.DetectedChromeExtensionEvent += new Reason.rsEngine.Scan.OnAccess.DetectedChromeExtensionEventHandler(OnAccess_DetectedChromeExtensionEvent);
                

                // Diagnostics are switched on at every start and are never switched off in this
                // form.
                Reason.rsEngine.Scan.OnAccess.DiagnosticsEnabled = true;
                Reason.rsEngine.Scan.OnAccess.Start();
                cmdOnAccessStartStop.Text = "Stop";

                if (ckOnAccessRansomware.Checked) Reason.rsEngine.Modules.Ransomware.OnAccess.Start();

                // Locks these settings while the monitor runs, since their values were read only
                // at start.
                ckOnAccessEnabledInjectionProtection.Enabled = false;
                ckOnAccessEnabledPatchingProtection.Enabled = false;
                ckOnAccessNetworkProtection.Enabled = false;
                ckOnAccessEnabledExtensions.Enabled = false;
                ckOnAccessEnabledBrowserAssets.Enabled = false;
                ckOnAccessEnabledOffice.Enabled = false;
                ckOnAccessProcessOnAccess.Enabled = false;
                ckOnAccessFileOnAccess.Enabled = false;
                ckOnAccessEnabledSuspicious.Enabled = false;
                ckOnAccessRansomware.Enabled = false;
            }

        }
        /// <summary>
        /// Shows only the extension ID. The paths, blocked flag, source and scan result are not
        /// displayed.
        /// </summary>
        private void OnAccess_DetectedChromeExtensionEvent(string extensionID, List<string> paths, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listOnAccessDiagnostics.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " OnAccess_DetectedChromeExtensionEvent: ID " + extensionID;
                lvItem.ForeColor = Color.Red;
                listOnAccessDiagnostics.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// Block events carry a reason and free-text details instead of a ScanResult. Each is
        /// timestamped as HHmmss, so 14:05:09 shows as "140509".
        /// </summary>
        private void OnAccess_DetectedProcessBlockEvent(int pid, string filePath, bool blocked, Scanner.Source source, ProcessOnAccess.ProcessBlockedReasons blockReason, string blockDetails)
        {
            listOnAccessDiagnostics.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedProcessBlockEvent: #" + pid.ToString() + " " + filePath + " (" + blockReason.ToString() + ", " + blockDetails + ")";
                lvItem.ForeColor = Color.Red;
                listOnAccessDiagnostics.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// Detection rows are red and inserted at the top, so the newest event is always first.
        /// scanResult is dereferenced inside the posted delegate.
        /// </summary>
        private void OnAccess_DetectedProcessEvent(int pid, string filePath, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listOnAccessDiagnostics.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedProcessEvent: #" + pid.ToString() + " " + filePath + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listOnAccessDiagnostics.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// Script detections use the same "DetectedProcessEvent" prefix as process detections. They
        /// are told apart by the "host -&gt; script" pair in the text.
        /// </summary>
        private void OnAccess_DetectedProcessScriptEvent(int pid, string filePathScript, string filePathHost, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listOnAccessDiagnostics.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedProcessEvent: #" + pid.ToString() + " " + filePathHost + " -> " + filePathScript + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listOnAccessDiagnostics.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// The command line is shown after the host path, in place of a script path.
        /// </summary>
        private void OnAccess_DetectedProcessGenericProcessorEvent(int pid, string filePathHost, string commandline, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listOnAccessDiagnostics.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedProcessGenericProcessorEvent: #" + pid.ToString() + " " + filePathHost + " -> " + commandline + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listOnAccessDiagnostics.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// Quarantining and Quarantine events differ only in their label prefix; both show the
        /// path, result and detection name.
        /// </summary>
        private void OnAccess_DetectedFileQuarantiningEvent(string filePath, Scanner.Source source, ScanResult scanResult)
        { 
            listOnAccessDiagnostics.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedFileQuarantiningEvent: " + filePath + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listOnAccessDiagnostics.Items.Insert(0, lvItem);
            }));
        }
        private void OnAccess_DetectedFileQuarantineEvent(string filePath, Scanner.Source source, ScanResult scanResult)
        {
            listOnAccessDiagnostics.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedFileQuarantineEvent: " + filePath + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";                
                lvItem.ForeColor = Color.Red;
                listOnAccessDiagnostics.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// Shows the path, result and detection name. The blocked flag and source are not
        /// displayed.
        /// </summary>
        private void OnAccess_DetectedFileEvent(string filePath, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listOnAccessDiagnostics.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedFileEvent: " + filePath + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listOnAccessDiagnostics.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// Empty messages are skipped. Diagnostics are inserted as plain strings, so they keep the
        /// default colour, unlike the red detection rows.
        /// </summary>
        private void OnAccess_DiagnosticEvent(string message)
        {
            if (message.Length > 0)
            {
                listOnAccessDiagnostics.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    listOnAccessDiagnostics.Items.Insert(0, DateTime.Now.ToString("HHmmss") + " " + message);
                }));
            }
        }
        /// <summary>
        /// Resume notifications from the in-process monitor are attached but not shown.
        /// </summary>
        private void OnAccess_OnAccessResumedEvent()
        {
        }

        /// <summary>
        /// A left double-click copies the selected row's text, lowercased, to the clipboard.
        /// Nothing is copied unless exactly one row is selected.
        /// </summary>
        private void listOnAccessDiagnostics_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //Clipboard
                if (listOnAccessDiagnostics.SelectedItems != null && listOnAccessDiagnostics.SelectedItems.Count == 1)
                {
                    Clipboard.SetText(listOnAccessDiagnostics.SelectedItems[0].Text.ToLower());
                }

            }
        }

        /// <summary>
        /// Reuses the scanner tab's open-file dialog, so its previous selection appears here too.
        /// The path is copied only when the dialog returns OK.
        /// </summary>
        private void cmdQuarantineFileSelect_Click(object sender, EventArgs e)
        {
            openFileDialogFileScanner.Multiselect = false;
            openFileDialogFileScanner.Title = "Select a File";
            DialogResult dr = openFileDialogFileScanner.ShowDialog(this);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                txtQuarantineFile.Text = openFileDialogFileScanner.FileName;
            }
        }
        /// <summary>
        /// Quarantines the chosen file directly, without scanning it. A File detection object with
        /// Malware risk is built and handed to the engine's single-object quarantine call. The
        /// counts, the reboot and safe-mode flags, and the result log are then shown.
        /// </summary>
        private void cmdQuarantineFile_Click(object sender, EventArgs e)
        {
            if (txtQuarantineFile.Text.Length == 0)
            {
                MessageBox.Show(this, "Invalid FilePath!");
                return;
            }
            else if (!System.IO.File.Exists(txtQuarantineFile.Text))
            {
                MessageBox.Show(this, "Missing FilePath!");
                return;
            }

            // The button stays disabled through the blocking quarantine call. DoEvents repaints
            // the disabled button and the cleared results box first.
            cmdQuarantineFile.Enabled = false;
            txtQuarantineResults.Text = "";
            Application.DoEvents();

            // Fixed detection name and Malware risk: the file is treated as a detection whatever
            // its content.
            ScanDetectionObject scanDetectionObject = new ScanDetectionObject(ScanDetectionObject.ObjectTypes.File, txtQuarantineFile.Text, "Test.Quarangtine", ScanResult.Risks.Malware);
            Reason.rsEngine.Quarantine.QuarantineResults qResults = Reason.rsEngine.Quarantine.QuarantineScanDetectionObject(scanDetectionObject, false, 3 * 60 * 1000);

            StringBuilder sb = new StringBuilder("");
            sb.AppendLine("--QuarantineFile--");
            // Both counts come from lists in the results object, so they read 0 rather than
            // failing when nothing succeeded or failed.
            sb.AppendLine("SuccessScanDetectionObjects: " + qResults.SuccessScanDetectionObjects.Count.ToString());
            sb.AppendLine("FailedScanDetectionObjects: " + qResults.FailedScanDetectionObjects.Count.ToString());
            sb.AppendLine("RebootRequired: " + qResults.RebootRequired.ToString());
            sb.AppendLine("SafeModeRequired: " + qResults.SafeModeRequired.ToString());
            sb.AppendLine();
            sb.AppendLine("--Log--");
            // The log section is the results object's own XML text, produced with the argument
            // false.
            sb.AppendLine(qResults.ToSimpleXML(false));

            txtQuarantineResults.Text = sb.ToString();
            cmdQuarantineFile.Enabled = true;
        }
        /// <summary>
        /// The folder is copied into the text box only when the browser dialog returns OK.
        /// </summary>
        private void cmdQuarantineFolderSelect_Click(object sender, EventArgs e)
        {
            DialogResult dr = folderBrowserDialog1.ShowDialog(this);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                txtQuarantineFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        /// <summary>
        /// Treats every file in the folder as a Malware detection and quarantines them all in one
        /// call. The Force Internal checkbox is passed through, and the count of returned GUIDs,
        /// the reboot and safe-mode flags, and any error text are reported.
        /// </summary>
        private void cmdQuarantineFolder_Click(object sender, EventArgs e)
        {
            if (txtQuarantineFolder.Text.Length == 0)
            {
                MessageBox.Show(this, "Invalid FolderPath!");
                return;
            }
            else if (!Directory.Exists(txtQuarantineFolder.Text))
            {
                MessageBox.Show(this, "Missing FolderPath!");
                return;
            }
            //scandetections
            List<ScanDetectionObject> scanDetectionObjects = new List<ScanDetectionObject>();
            // GetFiles without a search option lists only the folder's top level; files in
            // subfolders are not included.
            foreach (string file in Directory.GetFiles(txtQuarantineFolder.Text))
            {
                ScanDetectionObject scanDetectionObject = new ScanDetectionObject(ScanDetectionObject.ObjectTypes.File, file, "Tester.Quarantine", ScanResult.Risks.Malware);
                scanDetectionObjects.Add(scanDetectionObject);
            }
            // A folder with no files at its top level ends with a message, and nothing is sent for
            // quarantine.
            if (scanDetectionObjects.Count > 0)
            {
                cmdQuarantineFolder.Enabled = false;
                txtQuarantineResults.Text = "";
                Application.DoEvents();

                string errorMessage = "";
                // errorMessage starts empty and is filled through ref. Whatever it holds
                // afterwards is printed as the log.
                Reason.rsEngine.Quarantine.QuarantineResults qResults = Reason.rsEngine.Quarantine.QuarantineScanDetectionObjects(scanDetectionObjects, ckQuarantineFolderForceInternal.Checked, ref errorMessage);

                StringBuilder sb = new StringBuilder("");
                sb.AppendLine("--QuarantineScanDetectionObjects--");
                // This path reports the number of GUIDs returned, where the single-file path
                // reports success and failure counts.
                sb.AppendLine("GUIDs: " + qResults.GUIDs.Count.ToString());
                sb.AppendLine("RebootRequired: " + qResults.RebootRequired.ToString());
                sb.AppendLine("SafeModeRequired: " + qResults.SafeModeRequired.ToString());
                sb.AppendLine();
                sb.AppendLine("--Log--");
                sb.AppendLine(errorMessage);

                txtQuarantineResults.Text = sb.ToString();
                cmdQuarantineFolder.Enabled = true;   
            }
            else
            {
                MessageBox.Show(this, "Missing Files!");
                return;
            }
            
        }
        
        /// <summary>
        /// Creates a service client and attaches every handler. Each call stops the previous client,
        /// then builds a new Manager and assigns it to the field.
        /// </summary>
        private void InitializeServiceClient()
        {
            // The old client, if any, is stopped before the field is replaced. A new Manager is
            // built even when one already exists.
            if (EngineSvcClient != null) EngineSvcClient.Stop();
            EngineSvcClient = new Manager();
            // All handlers are attached here, before Connect can call Start on the new client.
            EngineSvcClient.ServiceStartedEvent += new Manager.ServiceStartedEventHandler(Client_ServiceStartedEvent);
            EngineSvcClient.ServiceStoppedEvent += new Manager.ServiceStoppedEventHandler(Client_ServiceStoppedEvent);
            EngineSvcClient.ReceiveMessageFromServiceEvent += new Manager.ReceiveMessageFromServiceEventHandler(Client_ReceiveMessageFromServiceEvent);

            // These on-access events come from the service and are shown on the service tab,
            // separate from the in-process monitor's list.
            EngineSvcClient.OnAccessResumedEvent += new Manager.OnAccessResumedEventHandler(EngineSvcClient_OnAccessResumedEvent);
            EngineSvcClient.OnAccessStoppedEvent += new Manager.OnAccessStoppedEventHandler(EngineSvcClient_OnAccessStoppedEvent);
            EngineSvcClient.OnAccessStartedEvent += new Manager.OnAccessStartedEventHandler(EngineSvcClient_OnAccessStartedEvent);
            EngineSvcClient.OnAccessPausedEvent += new Manager.OnAccessPausedEventHandler(EngineSvcClient_OnAccessPausedEvent);
            EngineSvcClient.OnAccessDiagnosticEvent += new Manager.OnAccessDiagnosticEventHandler(EngineSvcClient_OnAccessDiagnosticEvent);
            EngineSvcClient.OnAccessRebootRequiredEvent += new Manager.OnAccessRebootRequiredEventHandler(EngineSvcClient_OnAccessRebootRequiredEvent);

            EngineSvcClient.OnAccessDetectedChromeExtensionEvent += new Manager.OnAccessDetectedChromeExtensionEventHandler(EngineSvcClient_OnAccessDetectedChromeExtensionEvent);
            EngineSvcClient.OnAccessDetectedFileEvent += new Manager.OnAccessDetectedFileEventHandler(EngineSvcClient_OnAccessDetectedFileEvent);
            EngineSvcClient.OnAccessDetectedFileQuarantineEvent += new Manager.OnAccessDetectedFileQuarantineEventHandler(EngineSvcClient_OnAccessDetectedFileQuarantineEvent);
            EngineSvcClient.OnAccessDetectedFileQuarantiningEvent += new Manager.OnAccessDetectedFileQuarantiningEventHandler(EngineSvcClient_OnAccessDetectedFileQuarantiningEvent);
            EngineSvcClient.OnAccessDetectedProcessBlockEvent += new Manager.OnAccessDetectedProcessBlockEventHandler(EngineSvcClient_OnAccessDetectedProcessBlockEvent);
            EngineSvcClient.OnAccessDetectedProcessEvent += new Manager.OnAccessDetectedProcessEventHandler(EngineSvcClient_OnAccessDetectedProcessEvent);
            EngineSvcClient.OnAccessDetectedProcessGenericProcessorEvent += new Manager.OnAccessDetectedProcessGenericProcessorEventHandler(EngineSvcClient_OnAccessDetectedProcessGenericProcessorEvent);
            EngineSvcClient.OnAccessDetectedProcessScriptEvent += new Manager.OnAccessDetectedProcessScriptEventHandler(EngineSvcClient_OnAccessDetectedProcessScriptEvent);
        }
        /// <summary>
        /// Lists each service message as its name with the payload in brackets. Invoke makes the
        /// client's thread wait until the row has been added on the UI thread.
        /// </summary>
        private void Client_ReceiveMessageFromServiceEvent(MessageObject messageObject)
        {
            // Messages named OnAccess.DiagnosticEvent, in any letter case, are left out of
            // Messages Received.
            if (messageObject.Name.Equals("OnAccess.DiagnosticEvent", StringComparison.OrdinalIgnoreCase)) return;

            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " " + messageObject.Name + " [" + messageObject.Payload + "]";
                listViewServiceMessages.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// Service lifecycle handlers use Invoke, so the raising thread waits for the row. The
        /// on-access handlers below use BeginInvoke and do not wait.
        /// </summary>
        private void Client_ServiceStoppedEvent()
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " ServiceStopped";
                listViewServiceMessages.Items.Insert(0, lvItem);
            }));
        }
        private void Client_ServiceStartedEvent()
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " ServiceStarted";
                listViewServiceMessages.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessStartedEvent()
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " OnAccessStarted";
                listViewServiceMessages.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessStoppedEvent()
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " OnAccessStopped";
                listViewServiceMessages.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessPausedEvent()
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " OnAccessPausedEvent";
                listViewServiceMessages.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessResumedEvent()
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " OnAccessResumed";
                listViewServiceMessages.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// The text is inserted directly as a string item.
        /// </summary>
        private void EngineSvcClient_OnAccessDiagnosticEvent(string message)
        {
            // BeginInvoke queues the insert on the list's UI thread without waiting. Diagnostics
            // therefore never hold up the client's thread.
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                listViewServiceOnAccess.Items.Insert(0, DateTime.Now.ToString("HHmmss") + " " + message);
            }));
        }       
        /// <summary>
        /// The service-side detection handlers mirror the in-process handlers above, with the same
        /// text formats. They write to listViewServiceOnAccess instead of listOnAccessDiagnostics.
        /// </summary>
        private void EngineSvcClient_OnAccessDetectedProcessScriptEvent(int pid, string filePathScript, string filePathHost, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedProcessEvent: #" + pid.ToString() + " " + filePathHost + " -> " + filePathScript + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listViewServiceOnAccess.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessDetectedProcessGenericProcessorEvent(int pid, string filePathHost, string commandline, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedProcessGenericProcessorEvent: #" + pid.ToString() + " " + filePathHost + " -> " + commandline + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listViewServiceOnAccess.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessDetectedProcessEvent(int pid, string filePath, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedProcessEvent: #" + pid.ToString() + " " + filePath + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";                
                lvItem.ForeColor = Color.Red;
                listViewServiceOnAccess.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessDetectedProcessBlockEvent(int pid, string filePath, bool blocked, Scanner.Source source, ProcessOnAccess.ProcessBlockedReasons blockReason, string blockDetails)
        {
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedProcessBlockEvent: #" + pid.ToString() + " " + filePath + " (" + blockReason.ToString() + ", " + blockDetails + ")";
                lvItem.ForeColor = Color.Red;
                listViewServiceOnAccess.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessDetectedFileQuarantiningEvent(string filePath, Scanner.Source source, ScanResult scanResult)
        {
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedFileQuarantiningEvent: " + filePath + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listViewServiceOnAccess.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessDetectedFileQuarantineEvent(string filePath, Scanner.Source source, ScanResult scanResult)
        {
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedFileQuarantineEvent: " + filePath + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listViewServiceOnAccess.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessDetectedFileEvent(string filePath, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " DetectedFileEvent: " + filePath + " (" + scanResult.Result.ToString() + ", " + scanResult.DetectionName + ")";
                lvItem.ForeColor = Color.Red;
                listViewServiceOnAccess.Items.Insert(0, lvItem);
            }));
        }
        private void EngineSvcClient_OnAccessDetectedChromeExtensionEvent(string extensionID, List<string> paths, bool blocked, Scanner.Source source, ScanResult scanResult)
        {
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " OnAccess_DetectedChromeExtensionEvent: ID " + extensionID;
                lvItem.ForeColor = Color.Red;
                listViewServiceOnAccess.Items.Insert(0, lvItem);
            }));
        }
        /// <summary>
        /// The safe-mode flag prints as True or False after the label.
        /// </summary>
        private void EngineSvcClient_OnAccessRebootRequiredEvent(bool safemode)
        {
            listViewServiceOnAccess.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = DateTime.Now.ToString("HHmmss") + " RebootRequired: safemode " + safemode.ToString();
                lvItem.ForeColor = Color.Red;
                listViewServiceOnAccess.Items.Insert(0, lvItem);
            }));
        }

        /// <summary>
        /// Each click stops any existing client and builds a new, unstarted one, then reads the
        /// service state. A connection made before the click is therefore dropped and must be made
        /// again with Connect.
        /// </summary>
        private void cmdServiceRefresh_Click(object sender, EventArgs e)
        {
            InitializeServiceClient();
            ServiceRefresh();            
        }
        /// <summary>
        /// Rebuilds the service tab's button states from the installer and connection state. If the
        /// service is not installed, every button stays disabled. Installed but stopped enables
        /// only Start. Running and not connected enables Stop and Connect. Running and connected
        /// enables Stop, Disconnect, Echo and OnAccessState, and asks the service for its on-access
        /// state.
        /// </summary>
        private void ServiceRefresh()
        {            
            // Every button is disabled first, so only the state checks below enable anything.
            // Enabling the panel here is what makes the tab usable after the first Refresh.
            panelService.Enabled = true;
            cmdServiceStart.Enabled = false;
            cmdServiceStop.Enabled = false;
            cmdServiceConnect.Enabled = false;
            cmdServiceDisconnect.Enabled = false;
            cmdServiceEcho.Enabled = false;
            cmdServiceOnAccessStart.Enabled = false;
            cmdServiceOnAccessStop.Enabled = false;
            cmdServiceOnAccessStatus.Enabled = false;

            // The leading spaces match the designer's title, keeping the text clear of the Refresh
            // button, which sits over the group box's top edge. An uninstalled service returns
            // with every button disabled.
            if (Manager.Installer.IsServiceInstalled()) panelService.Text = "                        Service Controller (Installed)";
            else { panelService.Text = "                        Service Controller (NOT INSTALLED!)"; return; }

            if (Manager.Installer.IsServiceRunning(false)) 
            { 
                cmdServiceStop.Enabled = true; 
                // IsConnected is read from the Manager type, not from the EngineSvcClient
                // instance.
                if (Manager.IsConnected) 
                {
                    cmdServiceDisconnect.Enabled = true; 

                    cmdServiceEcho.Enabled = true;
                    cmdServiceOnAccessStatus.Enabled = true;
                    // The on-access start and stop buttons are left disabled here.
                    // ServiceOnAccessRefresh enables one of them later, once the service answers.
                    ServiceOnAccessRefresh();
                }
                else cmdServiceConnect.Enabled = true; 
            } 
            else cmdServiceStart.Enabled = true;
        }
        /// <summary>
        /// Asks the service for its on-access state on a pool thread, so a slow reply does not
        /// freeze the form. If the reply reports an error or the call throws, nothing changes, and
        /// both buttons stay disabled from ServiceRefresh.
        /// </summary>
        private void ServiceOnAccessRefresh()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    Manager.OnAccessState onAccessResults = EngineSvcClient.GetOnAccessState();
                    if (!onAccessResults.Error)
                    { 
                        if (onAccessResults.IsRunning)
                        {
                            // Exactly one of the start and stop buttons is enabled to match
                            // IsRunning. The change is posted back to the UI thread.
                            this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
                            {
                                cmdServiceOnAccessStart.Enabled = false;
                                cmdServiceOnAccessStop.Enabled = true;

                            }));
                        }
                        else
                        {
                            this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
                            {
                                cmdServiceOnAccessStart.Enabled = true;
                                cmdServiceOnAccessStop.Enabled = false;

                            }));
                        }
                    }

                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// The button states are re-read right after the start request returns.
        /// </summary>
        private void cmdServiceStart_Click(object sender, EventArgs e)
        {
            Manager.Installer.StartService(false, false);
            ServiceRefresh();       
        }
        private void cmdServiceStop_Click(object sender, EventArgs e)
        {
            Manager.Installer.StopService(false);
            ServiceRefresh();       
        }
        /// <summary>
        /// Starts the client built by the last Refresh. ServiceRefresh then enables the
        /// connected-state buttons if Manager.IsConnected reports true.
        /// </summary>
        private void cmdServiceConnect_Click(object sender, EventArgs e)
        {
            EngineSvcClient.Start();
            ServiceRefresh();
        }
        /// <summary>
        /// Stops the client but keeps the instance, so Connect can start it again without a new
        /// Refresh.
        /// </summary>
        private void cmdServiceDisconnect_Click(object sender, EventArgs e)
        {
            EngineSvcClient.Stop();
            ServiceRefresh();
        }
        private void cmdServiceEcho_Click(object sender, EventArgs e)
        {
            //the service sends the message back, so it shows under Messages Received
            EngineSvcClient.SendMessageToService(new MessageObject("Echo", "rsEngine.Tester"));
        }
        /// <summary>
        /// After asking the service to start on-access, the full refresh re-queries the on-access
        /// state to set its buttons.
        /// </summary>
        private void cmdServiceOnAccessStart_Click(object sender, EventArgs e)
        {
            EngineSvcClient.OnAccessStart();
            ServiceRefresh();
        }
        /// <summary>
        /// The service stop passes false and 0, unlike the in-process stop, which passes true and
        /// 0.
        /// </summary>
        private void cmdServiceOnAccessStop_Click(object sender, EventArgs e)
        {
            EngineSvcClient.OnAccessStop(false, 0);
            ServiceRefresh();
        }
        /// <summary>
        /// Re-queries only the on-access state. The other service buttons keep their current
        /// enabled states.
        /// </summary>
        private void cmdServiceOnAccessStatus_Click(object sender, EventArgs e)
        {
            ServiceOnAccessRefresh();
        }

        
    }
}
