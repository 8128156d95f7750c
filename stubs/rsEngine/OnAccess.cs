//Stand-in for the engine library's real-time protection, in this process: watches the folders the
//Quick scan covers for files written there and polls for processes that start, scans each as the
//on-demand scanners do, and quarantines or ends what it detects unless it only monitors.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Reason.rsEngine.Scan.OnDemand;
using Reason.rsEngine.Scanner;
using Reason.rsEngine.Scanner.ScanDetections;
using Reason.rsEngine.Utilities;

namespace Reason.rsEngine.Scan
{
    public static class OnAccess
    {
        public delegate void DiagnosticEventHandler(string message);
        public delegate void DetectedFileEventHandler(string filePath, bool blocked, Source source, ScanResult scanResult);
        public delegate void DetectedFileQuarantineEventHandler(string filePath, Source source, ScanResult scanResult);
        public delegate void DetectedFileQuarantiningEventHandler(string filePath, Source source, ScanResult scanResult);
        public delegate void DetectedProcessGenericProcessorEventHandler(int pid, string filePathHost, string commandline, bool blocked, Source source, ScanResult scanResult);
        public delegate void DetectedProcessScriptEventHandler(int pid, string filePathScript, string filePathHost, bool blocked, Source source, ScanResult scanResult);
        public delegate void OnAccessResumedEventHandler();
        public delegate void DetectedProcessEventHandler(int pid, string filePath, bool blocked, Source source, ScanResult scanResult);
        public delegate void DetectedProcessBlockEventHandler(int pid, string filePath, bool blocked, Source source, ProcessOnAccess.ProcessBlockedReasons blockReason, string blockDetails);
        public delegate void DetectedChromeExtensionEventHandler(string extensionID, List<string> paths, bool blocked, Source source, ScanResult scanResult);

        public static event DiagnosticEventHandler DiagnosticEvent;
        public static event DetectedFileEventHandler DetectedFileEvent;
        public static event DetectedFileQuarantineEventHandler DetectedFileQuarantineEvent;
        public static event DetectedFileQuarantiningEventHandler DetectedFileQuarantiningEvent;
        public static event DetectedProcessGenericProcessorEventHandler DetectedProcessGenericProcessorEvent;
        public static event DetectedProcessScriptEventHandler DetectedProcessScriptEvent;
        public static event OnAccessResumedEventHandler OnAccessResumedEvent;
        public static event DetectedProcessEventHandler DetectedProcessEvent;
        public static event DetectedProcessBlockEventHandler DetectedProcessBlockEvent;
        public static event DetectedChromeExtensionEventHandler DetectedChromeExtensionEvent;

        //kept and listed at start; the stand-in does nothing more with them
        public static bool EnabledProcessInjectionProtection;
        public static bool EnabledProcessPatchingProtection;
        public static bool EnabledNetworkProtection;
        public static bool EnabledBrowserAssetProtection;
        public static bool EnabledOfficeProtection;
        public static bool EnableOnAccessFilesSuspicious;
        public static bool EnableOnAccessProcessesSuspicious;
        public static bool EventLoggingEnabled;

        public static bool EnabledExtensionProtection;
        public static bool EnableOnAccessProcesses;
        public static bool EnableOnAccessFiles;
        public static bool MonitorOnly;
        public static bool DiagnosticsEnabled;

        public static bool IsRunning { get; private set; }

        static readonly Regex extensionFolder = new Regex(@"[\\/]Extensions[\\/]([^\\/]+)[\\/]", RegexOptions.IgnoreCase);
        static List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
        static Thread processThread;

        public static void Start()
        {
            if (IsRunning) return;
            IsRunning = true;
            if (EnableOnAccessFiles) watchers = Watch(OnFileEvent, NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.Size);
            if (EnableOnAccessProcesses)
            {
                Dictionary<int, string> known = Process.GetProcesses().ToDictionary(p => p.Id, p => ProcessUtils.GetFilePathFromPID(p.Id, false));
                processThread = new Thread(() => PollProcesses(known)) { IsBackground = true };
                processThread.Start();
            }
            Diagnostic("OnAccess started: Files " + EnableOnAccessFiles + ", Processes " + EnableOnAccessProcesses + ", MonitorOnly " + MonitorOnly + ", Extensions " + EnabledExtensionProtection + ", Injection " + EnabledProcessInjectionProtection + ", Patching " + EnabledProcessPatchingProtection + ", Network " + EnabledNetworkProtection + ", BrowserAssets " + EnabledBrowserAssetProtection + ", Office " + EnabledOfficeProtection + ", FilesSuspicious " + EnableOnAccessFilesSuspicious + ", ProcessesSuspicious " + EnableOnAccessProcessesSuspicious + ", EventLogging " + EventLoggingEnabled);
        }

        public static void Stop(bool wait, int timeoutMs)
        {
            if (!IsRunning) return;
            IsRunning = false;
            foreach (FileSystemWatcher watcher in watchers) watcher.Dispose();
            watchers.Clear();
            if (processThread != null && wait) processThread.Join(timeoutMs > 0 ? timeoutMs : Timeout.Infinite);
            processThread = null;
            Diagnostic("OnAccess stopped");
        }

        //a watcher on each folder the Quick scan covers, its subfolders included
        internal static List<FileSystemWatcher> Watch(Action<FileSystemEventArgs> handler, NotifyFilters filters)
        {
            List<FileSystemWatcher> list = new List<FileSystemWatcher>();
            foreach (string folder in ScanSesssion.QuickFolders())
            {
                FileSystemWatcher watcher = new FileSystemWatcher(folder) { IncludeSubdirectories = true, NotifyFilter = filters };
                watcher.Created += (sender, e) => handler(e);
                watcher.Changed += (sender, e) => handler(e);
                watcher.Renamed += (sender, e) => handler(e);
                watcher.EnableRaisingEvents = true;
                list.Add(watcher);
            }
            return list;
        }

        internal static void Diagnostic(string message)
        {
            if (DiagnosticsEnabled) DiagnosticEvent?.Invoke(message);
        }

        static void OnFileEvent(FileSystemEventArgs e)
        {
            if (!IsRunning || e.ChangeType == WatcherChangeTypes.Deleted || !File.Exists(e.FullPath)) return;
            FileObject fileObject = FileObject.Load(e.FullPath, true);
            ScannerTrace scannerTrace = new ScannerTrace();
            ScanResult scanResult = FileScanner.Scan(ref fileObject, "", true, true, true, true, new ScannerOptions(Source.ScanAccess), 0, Source.ScanAccess, "OnAccess", ref scannerTrace);
            Diagnostic("Scanned file " + e.FullPath + ": " + scanResult.Result + " " + scanResult.DetectionName);
            if (scanResult.Result != ScanResult.Results.Detected) return;

            DetectedFileEvent?.Invoke(e.FullPath, !MonitorOnly, Source.ScanAccess, scanResult);
            Match extension = extensionFolder.Match(e.FullPath);
            if (EnabledExtensionProtection && extension.Success) DetectedChromeExtensionEvent?.Invoke(extension.Groups[1].Value, new List<string> { e.FullPath }, !MonitorOnly, Source.ScanAccess, scanResult);
            if (MonitorOnly) return;
            DetectedFileQuarantiningEvent?.Invoke(e.FullPath, Source.ScanAccess, scanResult);
            Quarantine.QuarantineResults results = Quarantine.QuarantineScanDetectionObject(new ScanDetectionObject(ScanDetectionObject.ObjectTypes.File, e.FullPath, scanResult.DetectionName, scanResult.DetectionRisk), false, 0);
            if (results.SuccessScanDetectionObjects.Count > 0) DetectedFileQuarantineEvent?.Invoke(e.FullPath, Source.ScanAccess, scanResult);
        }

        //each PID with the image path it was last looked at with: a process seen between fork and exec
        //still has its parent's image (or none yet), so it is looked at again when that path changes
        static void PollProcesses(Dictionary<int, string> known)
        {
            while (IsRunning)
            {
                foreach (Process process in Process.GetProcesses())
                {
                    string filePath = ProcessUtils.GetFilePathFromPID(process.Id, false);
                    if (!known.TryGetValue(process.Id, out string lastFilePath) || lastFilePath != filePath) ScanProcess(process, filePath);
                    known[process.Id] = filePath;
                    process.Dispose();
                }
                Thread.Sleep(250);
            }
        }

        static void ScanProcess(Process process, string filePath)
        {
            int pid = process.Id;
            if (filePath.Length == 0) return;
            bool isProcessOrphaned = false, isProcessAllowedToRun = false, isProcessBlocked = false;
            FileObject fileObject = null;
            ScannerTrace scannerTrace = new ScannerTrace();
            ScanResult scanResult = ProcessOnAccess.Scan(pid, ProcessUtils.GetProcessParentPID(pid), filePath, true, true, true, true, new ScannerOptions(Source.ScanAccess), Source.ScanAccess, "OnAccess", true, ref isProcessOrphaned, ref isProcessAllowedToRun, ref isProcessBlocked, ref fileObject, ref scannerTrace);
            string[] arguments = ProcessUtils.GetArguments(pid);
            string commandLine = string.Join(" ", arguments);
            //an exec during the scan: the arguments may be the new image's, which the next poll looks at
            string imagePath = ProcessUtils.GetFilePathFromPID(pid, false);
            if (imagePath.Length > 0 && imagePath != filePath) return;
            ProcessOnAccess.ProcessBlockedReasons reason = ProcessOnAccess.ProcessBlockedReasons.None;
            if (scanResult.Result == ScanResult.Results.Detected && scanResult.ResultSource.StartsWith("ArgumentScanner"))
            {
                reason = ProcessOnAccess.ProcessBlockedReasons.DetectedCommandLine;
                DetectedProcessGenericProcessorEvent?.Invoke(pid, filePath, commandLine, !MonitorOnly, Source.ScanAccess, scanResult);
            }
            else if (scanResult.Result == ScanResult.Results.Detected)
            {
                reason = ProcessOnAccess.ProcessBlockedReasons.DetectedImage;
                DetectedProcessEvent?.Invoke(pid, filePath, !MonitorOnly, Source.ScanAccess, scanResult);
            }
            //a script file that the command line names
            foreach (string script in arguments.Skip(1).Where(a => ScriptUtils.GetScriptType(a, a) != ScriptUtils.ScriptTypes.Undefined && File.Exists(a)))
            {
                FileObject scriptObject = FileObject.Load(script, true);
                ScanResult scriptResult = FileScanner.Scan(ref scriptObject, "", true, true, true, true, new ScannerOptions(Source.ScanAccess), 0, Source.ScanAccess, "OnAccess", ref scannerTrace);
                if (scriptResult.Result != ScanResult.Results.Detected) continue;
                reason = ProcessOnAccess.ProcessBlockedReasons.DetectedScript;
                scanResult = scriptResult;
                DetectedProcessScriptEvent?.Invoke(pid, script, filePath, !MonitorOnly, Source.ScanAccess, scriptResult);
            }
            Diagnostic("Scanned process #" + pid + " " + filePath + ": " + scanResult.Result + " " + scanResult.DetectionName);
            if (reason == ProcessOnAccess.ProcessBlockedReasons.None || MonitorOnly) return;
            try
            {
                process.Kill();
            }
            catch (Exception e) when (e is InvalidOperationException || e is System.ComponentModel.Win32Exception)
            {
                //it ended by itself
                return;
            }
            DetectedProcessBlockEvent?.Invoke(pid, filePath, true, Source.ScanAccess, reason, scanResult.DetectionName);
        }

        public static class ProcessOnAccess
        {
            public enum ProcessBlockedReasons
            {
                None,
                DetectedImage,
                DetectedCommandLine,
                DetectedScript
            }

            //the image's detection, else the command line's
            public static ScanResult Scan(int pid, int parentPid, string filePath, bool checkWhitelist, bool checkSignatures, bool checkHeuristics, bool checkCommandLine, ScannerOptions scannerOptions, Source source, string caller, bool useCache, ref bool isProcessOrphaned, ref bool isProcessAllowedToRun, ref bool isProcessBlocked, ref FileObject fileObject, ref ScannerTrace scannerTrace)
            {
                scannerTrace.Add("ProcessOnAccess.Scan: #" + pid + " " + filePath + ", parent #" + parentPid);
                fileObject = FileObject.Load(filePath, true);
                ScanResult scanResult = FileScanner.Scan(ref fileObject, "", true, true, checkWhitelist, checkHeuristics, scannerOptions, 0, source, caller, ref scannerTrace);
                if (scanResult.Result != ScanResult.Results.Detected)
                {
                    ScanResult argumentResult = ArgumentScanner.Scan(string.Join(" ", ProcessUtils.GetArguments(pid)), filePath, ArgumentScanner.ArgumnetHostTypes.Process, checkWhitelist, checkSignatures, checkHeuristics, scannerOptions, 0, source, caller, ref scannerTrace);
                    if (argumentResult.Result == ScanResult.Results.Detected) scanResult = argumentResult;
                }
                isProcessOrphaned = !Running(parentPid);
                isProcessAllowedToRun = scanResult.Result == ScanResult.Results.Clean;
                isProcessBlocked = false;
                scannerTrace.Add("ProcessOnAccess.Scan: orphaned " + isProcessOrphaned + ", allowed to run " + isProcessAllowedToRun);
                return scanResult;
            }

            static bool Running(int pid)
            {
                try
                {
                    using (Process process = Process.GetProcessById(pid)) return !process.HasExited;
                }
                catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is System.ComponentModel.Win32Exception)
                {
                    return false;
                }
            }
        }
    }
}

namespace Reason.rsEngine.Modules.Ransomware
{
    //reports a burst of renamed files in the folders Scan.OnAccess watches
    public static class OnAccess
    {
        const int Burst = 10;
        static readonly TimeSpan Window = TimeSpan.FromSeconds(5);
        static List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
        static Queue<DateTime> renames = new Queue<DateTime>();

        public static void Start()
        {
            Stop();
            watchers = Scan.OnAccess.Watch(OnRenamed, NotifyFilters.FileName);
        }

        public static void Stop()
        {
            foreach (FileSystemWatcher watcher in watchers) watcher.Dispose();
            watchers.Clear();
        }

        static void OnRenamed(FileSystemEventArgs e)
        {
            if (e.ChangeType != WatcherChangeTypes.Renamed) return;
            int count;
            lock (renames)
            {
                renames.Enqueue(DateTime.Now);
                while (DateTime.Now - renames.Peek() > Window) renames.Dequeue();
                count = renames.Count;
                if (count >= Burst) renames.Clear();
            }
            if (count >= Burst) Scan.OnAccess.Diagnostic("Ransomware: " + count + " files renamed within " + Window.TotalSeconds + " seconds, the last " + e.FullPath);
        }
    }
}
