//Stand-in for the engine library's on-demand scan: gathers the files of a scan type and scans
//each as FileScanner does, on the caller's thread, keeping its records in the engine's data folder.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Reason.rsEngine.Scanner;
using Reason.rsEngine.Scanner.ScanDetections;
using Reason.rsEngine.Utilities;

namespace Reason.rsEngine.Scan.OnDemand
{
    public enum ScanTypes
    {
        Quick,
        Full,
        Custom,
        Active,
        Complete,
        All,
        ScanDetections,
        RescanQueue
    }

    public class OnDemandScanResults
    {
        public List<ScanDetectionObject> ScanDetectionObjects { get; } = new List<ScanDetectionObject>();

        public int CountScanDetectionObjects
        {
            get { return ScanDetectionObjects.Count; }
        }
    }

    public class ScanSesssion
    {
        public enum ScanErrors
        {
            NoPaths,
            PathUnreadable
        }

        public delegate void ScanCancelEventHandler();
        public delegate void ScanCompletedEventHandler();
        public delegate void ScanDetectionEventHandler(ScanDetectionObject scanDetectionObject);
        public delegate void ScanErrorEventHandler(ScanErrors scanError, bool critical);
        public delegate void ScanProgressEventHandler(int percent, string details, int scanned);
        public delegate void ScanResumeEventHandler();

        public event ScanCancelEventHandler ScanCancelEvent;
        public event ScanCompletedEventHandler ScanCompletedEvent;
        public event ScanDetectionEventHandler ScanDetectionEvent;
        public event ScanErrorEventHandler ScanErrorEvent;
        public event ScanProgressEventHandler ScanProgressEvent;
        public event ScanResumeEventHandler ScanResumeEvent;

        public ScanTypes ScanType { get; set; }
        public List<string> Paths { get; set; } = new List<string>();
        public bool ScanOptionSuspiciousEnabled { get; set; }
        public bool CancelScan { get; set; }
        public bool PauseScan { get; set; }
        public OnDemandScanResults onDemandScanResults { get; } = new OnDemandScanResults();

        const string DetectionsRecord = "ScanDetections.txt";
        const string RescanQueueRecord = "RescanQueue.txt";

        List<string> unreadable = new List<string>();

        //the user's Desktop, Downloads and temp folders, those that exist
        internal static List<string> QuickFolders()
        {
            string profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            return new[] { Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Path.Combine(profile, "Downloads"), Path.GetTempPath() }.Where(f => f.Length > 0 && Directory.Exists(f)).Distinct().ToList();
        }

        public void Scan(ScannerOptions scannerOptions, bool checkSignatures)
        {
            List<string> roots = Roots();
            if (roots.Count == 0)
            {
                ScanErrorEvent?.Invoke(ScanErrors.NoPaths, true);
                ScanCompletedEvent?.Invoke();
                return;
            }
            List<string> files = new List<string>();
            foreach (string root in roots)
            {
                if (File.Exists(root)) files.Add(root);
                else Gather(root, files);
            }

            int scanned = 0;
            foreach (string file in files.Distinct())
            {
                if (PauseScan)
                {
                    while (PauseScan && !CancelScan) Thread.Sleep(50);
                    if (!CancelScan) ScanResumeEvent?.Invoke();
                }
                if (CancelScan)
                {
                    SaveRecords();
                    ScanCancelEvent?.Invoke();
                    return;
                }
                ScanFile(file, scannerOptions);
                scanned++;
                ScanProgressEvent?.Invoke(scanned * 100 / files.Count, file, scanned);
            }
            SaveRecords();
            ScanCompletedEvent?.Invoke();
        }

        List<string> Roots()
        {
            List<string> roots = new List<string>();
            if (ScanType == ScanTypes.Quick) roots.AddRange(QuickFolders());
            if (ScanType == ScanTypes.Full || ScanType == ScanTypes.Complete || ScanType == ScanTypes.All) roots.AddRange(DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady).Select(d => d.RootDirectory.FullName));
            if (ScanType == ScanTypes.Active || ScanType == ScanTypes.Complete || ScanType == ScanTypes.All)
            {
                foreach (Process process in Process.GetProcesses())
                {
                    string filePath = ProcessUtils.GetFilePathFromPID(process.Id, false);
                    if (File.Exists(filePath)) roots.Add(filePath);
                    process.Dispose();
                }
            }
            if (ScanType == ScanTypes.Custom && Paths != null) roots.AddRange(Paths);
            if (ScanType == ScanTypes.ScanDetections) roots.AddRange(ReadRecord(DetectionsRecord));
            if (ScanType == ScanTypes.RescanQueue) roots.AddRange(ReadRecord(RescanQueueRecord));
            return roots.Where(r => File.Exists(r) || Directory.Exists(r)).Distinct().ToList();
        }

        void Gather(string folder, List<string> files)
        {
            Stack<string> folders = new Stack<string>();
            folders.Push(folder);
            while (folders.Count > 0)
            {
                string current = folders.Pop();
                try
                {
                    files.AddRange(Directory.GetFiles(current));
                    //linked folders are not followed, so a loop of links ends
                    foreach (string sub in Directory.GetDirectories(current).Where(d => (File.GetAttributes(d) & FileAttributes.ReparsePoint) == 0)) folders.Push(sub);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    ScanErrorEvent?.Invoke(ScanErrors.PathUnreadable, false);
                }
            }
        }

        void ScanFile(string file, ScannerOptions scannerOptions)
        {
            FileObject fileObject = FileObject.Load(file, true);
            if (fileObject.Content == null)
            {
                //gone since it was listed: nothing to scan
                if (!File.Exists(file)) return;
                unreadable.Add(file);
                ScanErrorEvent?.Invoke(ScanErrors.PathUnreadable, false);
                return;
            }
            Detect(fileObject, scannerOptions, file, "", ScanDetectionObject.ObjectTypes.File);
            if (scannerOptions.ScanArchive && fileObject.FileType == FileTypeUtils.FileType.ZIP)
            {
                try
                {
                    using (ZipArchive archive = new ZipArchive(new MemoryStream(fileObject.Content), ZipArchiveMode.Read))
                    {
                        foreach (ZipArchiveEntry entry in archive.Entries.Where(en => en.Name.Length > 0))
                        {
                            MemoryStream content = new MemoryStream();
                            using (Stream stream = entry.Open()) stream.CopyTo(content);
                            Detect(FileObject.FromContent(entry.FullName, content.ToArray(), true), scannerOptions, file, entry.FullName, ScanDetectionObject.ObjectTypes.ArchiveEntry);
                        }
                    }
                }
                catch (InvalidDataException)
                {
                    ScanErrorEvent?.Invoke(ScanErrors.PathUnreadable, false);
                }
            }
        }

        void Detect(FileObject fileObject, ScannerOptions scannerOptions, string path, string identifier, ScanDetectionObject.ObjectTypes objectType)
        {
            ScannerTrace scannerTrace = new ScannerTrace();
            ScanResult scanResult = FileScanner.Scan(ref fileObject, path, true, true, true, true, scannerOptions, 0, scannerOptions.Source, "ScanSesssion", ref scannerTrace);
            if (scanResult.Result != ScanResult.Results.Detected) return;
            ScanDetectionObject scanDetectionObject = new ScanDetectionObject(objectType, path, scanResult.DetectionName, scanResult.DetectionRisk) { Identifier = identifier };
            onDemandScanResults.ScanDetectionObjects.Add(scanDetectionObject);
            ScanDetectionEvent?.Invoke(scanDetectionObject);
        }

        static List<string> ReadRecord(string name)
        {
            string path = Path.Combine(Manager.DataFolder, name);
            return File.Exists(path) ? File.ReadAllLines(path).Where(l => l.Length > 0).ToList() : new List<string>();
        }

        //a rescan of a record replaces it with what this scan found; any other scan adds to it
        void SaveRecords()
        {
            List<string> detections = onDemandScanResults.ScanDetectionObjects.Select(d => d.DetectionObjectPath_WithoutIdentifier).ToList();
            if (ScanType != ScanTypes.ScanDetections) detections.AddRange(ReadRecord(DetectionsRecord));
            File.WriteAllLines(Path.Combine(Manager.DataFolder, DetectionsRecord), detections.Distinct());
            if (ScanType != ScanTypes.RescanQueue) unreadable.AddRange(ReadRecord(RescanQueueRecord));
            File.WriteAllLines(Path.Combine(Manager.DataFolder, RescanQueueRecord), unreadable.Distinct());
        }
    }
}
