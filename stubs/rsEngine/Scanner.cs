//Stand-in for the engine library's scanners: each one matches the text or file it is given
//against the small signature set shipped beside it (signatures.txt) and says in the trace
//what it scanned and what it found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Reason.rsEngine.Utilities;

namespace Reason.rsEngine.Scanner
{
    public enum Source
    {
        ScanControl,
        ScanDemand,
        ScanAccess,
        RestorePoint
    }

    public class ScannerOptions
    {
        public Source Source { get; set; }
        public bool ScanArchive { get; set; }
        public bool ScanMSI { get; set; }
        public bool ScanOLECF { get; set; }
        public bool ScanOOXML { get; set; }
        public bool ScanPDF { get; set; }
        public bool ScanCHM { get; set; }
        public bool ScanInstallers { get; set; }

        public ScannerOptions(Source source)
        {
            Source = source;
        }
    }

    public class ScanResult
    {
        public enum Results
        {
            Clean,
            Whitelisted,
            Error_FileNotFound,
            Detected
        }
        public enum Risks
        {
            None,
            Malware
        }

        public Results Result { get; set; }
        public Risks DetectionRisk { get; set; }
        public string DetectionType { get; set; } = "";
        public string DetectionName { get; set; } = "";
        public string ResultSource { get; set; } = "";
        public string ResultDetails { get; set; } = "";
    }

    public class ScannerTrace
    {
        //time in TimeSpan ticks and the line, in the order they were added
        public List<KeyValuePair<long, string>> Traces { get; } = new List<KeyValuePair<long, string>>();

        internal void Add(string line)
        {
            Traces.Add(new KeyValuePair<long, string>(DateTime.Now.Ticks, line));
        }
    }

    internal class Signature
    {
        static readonly Regex urlHost = new Regex(@"[a-z][a-z0-9+.-]*://([^/\\\s:?#""'<>]+)", RegexOptions.IgnoreCase);

        public string Kind;
        public ScanResult.Risks Risk;
        public string Name;
        public string Pattern;

        public static readonly List<Signature> All = Load();

        static List<Signature> Load()
        {
            List<Signature> signatures = new List<Signature>();
            using (StreamReader reader = new StreamReader(typeof(Signature).Assembly.GetManifestResourceStream("signatures.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    string[] fields = line.Split('\t');
                    signatures.Add(new Signature { Kind = fields[0], Risk = (ScanResult.Risks)Enum.Parse(typeof(ScanResult.Risks), fields[1]), Name = fields[2], Pattern = fields[3] });
                }
            }
            return signatures;
        }

        //what of this signature stands in the text, null when nothing does
        string Find(string text)
        {
            if (Kind == "Text")
            {
                int index = text.IndexOf(Pattern, StringComparison.OrdinalIgnoreCase);
                if (index >= 0) return "text at " + index + ": " + Pattern;
            }
            else if (Kind == "Host")
            {
                foreach (Match match in urlHost.Matches(text))
                {
                    string host = match.Groups[1].Value.ToLower();
                    if (host == Pattern || host.EndsWith("." + Pattern)) return "URL host " + host;
                }
            }
            return null;
        }

        ScanResult Detection(string scanner, string details)
        {
            return new ScanResult { Result = ScanResult.Results.Detected, DetectionRisk = Risk, DetectionType = Kind, DetectionName = Name, ResultSource = scanner, ResultDetails = details };
        }

        //scans the text with every signature; a detection replaces scanResult, a clean text leaves it as it was
        public static bool Scan(string text, string scanner, ref ScanResult scanResult, ScannerTrace scannerTrace)
        {
            scannerTrace.Add(scanner + ": scanning " + text.Length + " characters");
            foreach (Signature signature in All)
            {
                string details = signature.Find(text);
                if (details != null)
                {
                    scanResult = signature.Detection(scanner, details);
                    scannerTrace.Add(scanner + ": " + signature.Name + " (" + details + ")");
                    return true;
                }
            }
            scannerTrace.Add(scanner + ": no signature matched");
            return false;
        }

        public static bool ScanHash(string sha1, string scanner, ref ScanResult scanResult, ScannerTrace scannerTrace)
        {
            scannerTrace.Add(scanner + ": looking up SHA1 " + sha1);
            Signature signature = All.FirstOrDefault(s => s.Kind == "SHA1" && s.Pattern.Equals(sha1, StringComparison.OrdinalIgnoreCase));
            if (signature == null)
            {
                scannerTrace.Add(scanner + ": hash not known");
                return false;
            }
            scanResult = signature.Detection(scanner, "SHA1 " + sha1);
            scannerTrace.Add(scanner + ": " + signature.Name);
            return true;
        }
    }

    public static class ArgumentScanner
    {
        public enum ArgumnetHostTypes
        {
            Undefined,
            Process,
            ASEP,
            ASEP_LNK
        }

        public static ScanResult Scan(string arguments, string filePath, ArgumnetHostTypes hostType, bool checkWhitelist, bool checkSignatures, bool checkHeuristics, ScannerOptions scannerOptions, int depth, Source source, string caller, ref ScannerTrace scannerTrace)
        {
            ScanResult scanResult = new ScanResult();
            Signature.Scan(arguments, "ArgumentScanner(" + hostType + ")", ref scanResult, scannerTrace);
            return scanResult;
        }
    }

    public static class URLScanner
    {
        public static ScanResult Scan(string url, string filePath, bool checkWhitelist, bool checkSignatures, bool checkHeuristics, ScannerOptions scannerOptions, Source source, string caller, ref ScannerTrace scannerTrace)
        {
            ScanResult scanResult = new ScanResult();
            //a bare host or host/path is read as an http URL
            Signature.Scan(url.Contains("://") ? url : "http://" + url, "URLScanner", ref scanResult, scannerTrace);
            return scanResult;
        }
    }

    public static class FileScanner
    {
        public static ScanResult Scan(ref FileObject fileObject, string containerPath, bool internalScanners, bool externalScanners, bool checkWhitelist, bool checkHeuristics, ScannerOptions scannerOptions, int depth, Source source, string caller, ref ScannerTrace scannerTrace)
        {
            ScanResult scanResult = new ScanResult();
            scannerTrace.Add("FileScanner.Scan: " + fileObject.FilePath);
            if (fileObject.Content == null)
            {
                scanResult.Result = ScanResult.Results.Error_FileNotFound;
                scannerTrace.Add("FileScanner.Scan: no content could be read");
                return scanResult;
            }
            if (internalScanners && Signature.Scan(Encoding.GetEncoding(28591).GetString(fileObject.Content), "FileScanner.Internal", ref scanResult, scannerTrace)) return scanResult;
            if (externalScanners) Signature.ScanHash(fileObject.SHA1, "FileScanner.External", ref scanResult, scannerTrace);
            return scanResult;
        }

        public static class Script
        {
            public enum ScriptHostTypes
            {
                Undefined,
                Macro,
                ASEP,
                ASEP_LNK
            }

            public static bool Scan(string script, string scriptLower, string filePath, bool fromContainer, ScriptHostTypes hostType, bool isMacro, bool checkWhitelist, ref ScanResult scanResult, string containerPath, bool checkSignatures, bool checkHeuristics, bool checkURLs, ScannerOptions scannerOptions, int depth, Source source, string caller, ref ScannerTrace scannerTrace)
            {
                return Signature.Scan(script, "Script(" + hostType + (fromContainer ? ", container" : "") + ")", ref scanResult, scannerTrace);
            }

            public static bool ScanExtension(string scriptLower, string filePath, bool checkWhitelist, ref ScanResult scanResult, string extensionID, ScannerOptions scannerOptions, Source source, ref ScannerTrace scannerTrace)
            {
                return Signature.Scan(scriptLower, "Script.Extension", ref scanResult, scannerTrace);
            }
        }

        public static class HTML
        {
            public enum HTMLTypes
            {
                HTM_HTML,
                HTA
            }
            public enum HTMLHostTypes
            {
                HTML_CHM,
                HTML_BROWER
            }

            public static bool Scan(string html, string htmlLower, string filePath, bool fromContainer, HTMLTypes htmlType, HTMLHostTypes hostType, bool checkWhitelist, ref ScanResult scanResult, string containerPath, bool checkSignatures, bool checkHeuristics, bool checkURLs, ScannerOptions scannerOptions, int depth, Source source, string caller, ref ScannerTrace scannerTrace)
            {
                return Signature.Scan(html, "HTML(" + htmlType + ", " + hostType + ")", ref scanResult, scannerTrace);
            }

            public static bool ScanScript(string script, string scriptLower, string filePath, ScriptUtils.ScriptTypes scriptType, HTMLTypes htmlType, bool checkWhitelist, ref ScanResult scanResult, string containerPath, bool checkSignatures, bool checkHeuristics, bool checkURLs, ScannerOptions scannerOptions, int depth, Source source, string caller, ref ScannerTrace scannerTrace)
            {
                return Signature.Scan(script, "HTML.Script(" + scriptType + ")", ref scanResult, scannerTrace);
            }
        }
    }
}
