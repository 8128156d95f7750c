//Stand-in for the engine library's quarantine: moves each detected file into a quarantine folder
//in the engine's data folder under a new GUID, beside a record of where it was and what it was.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Reason.rsEngine.Scanner.ScanDetections;

namespace Reason.rsEngine
{
    public static class Quarantine
    {
        public class QuarantineResults
        {
            public List<ScanDetectionObject> SuccessScanDetectionObjects { get; } = new List<ScanDetectionObject>();
            public List<ScanDetectionObject> FailedScanDetectionObjects { get; } = new List<ScanDetectionObject>();
            public List<string> GUIDs { get; } = new List<string>();
            //a move never has to wait for a restart here
            public bool RebootRequired { get; set; }
            public bool SafeModeRequired { get; set; }

            internal XElement Log = new XElement("Quarantine");

            public string ToSimpleXML(bool indent)
            {
                return Log.ToString(indent ? SaveOptions.None : SaveOptions.DisableFormatting);
            }
        }

        public static QuarantineResults QuarantineScanDetectionObject(ScanDetectionObject scanDetectionObject, bool forceInternal, int timeoutMs)
        {
            string errorMessage = "";
            return QuarantineScanDetectionObjects(new List<ScanDetectionObject> { scanDetectionObject }, forceInternal, ref errorMessage);
        }

        public static QuarantineResults QuarantineScanDetectionObjects(List<ScanDetectionObject> scanDetectionObjects, bool forceInternal, ref string errorMessage)
        {
            QuarantineResults results = new QuarantineResults();
            string folder = Path.Combine(Manager.DataFolder, "Quarantine");
            Directory.CreateDirectory(folder);
            foreach (ScanDetectionObject scanDetectionObject in scanDetectionObjects)
            {
                string path = scanDetectionObject.DetectionObjectPath_WithoutIdentifier;
                string guid = Guid.NewGuid().ToString();
                XElement entry = new XElement("Object", new XAttribute("Path", path), new XAttribute("GUID", guid));
                try
                {
                    File.Move(path, Path.Combine(folder, guid));
                    new XElement("QuarantineObject", new XAttribute("OriginalPath", path), new XAttribute("DetectionName", scanDetectionObject.DetectionName), new XAttribute("DetectionRisk", scanDetectionObject.DetectionRisk), new XAttribute("ObjectType", scanDetectionObject.ObjectType)).Save(Path.Combine(folder, guid + ".xml"));
                    results.SuccessScanDetectionObjects.Add(scanDetectionObject);
                    results.GUIDs.Add(guid);
                    entry.Add(new XAttribute("Result", "Success"));
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
                {
                    results.FailedScanDetectionObjects.Add(scanDetectionObject);
                    errorMessage += path + ": " + e.Message + Environment.NewLine;
                    entry.Add(new XAttribute("Result", "Failed"), new XAttribute("Reason", e.Message));
                }
                results.Log.Add(entry);
            }
            return results;
        }
    }
}
