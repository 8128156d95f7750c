//Stand-in for the engine library's detection objects: what was detected, where, and how risky.
using Reason.rsEngine.Scanner;

namespace Reason.rsEngine.Scanner.ScanDetections
{
    public class ScanDetectionObject
    {
        public enum ObjectTypes
        {
            File,
            ArchiveEntry
        }

        public ObjectTypes ObjectType { get; set; }
        public string DetectionName { get; set; }
        public ScanResult.Risks DetectionRisk { get; set; }
        public string DetectionObjectPath_WithoutIdentifier { get; set; }
        //what names the object inside its file, such as an archive's entry; "" for the file itself
        public string Identifier { get; set; } = "";

        public string DetectionObjectPath_WithIdentifier
        {
            get { return Identifier.Length == 0 ? DetectionObjectPath_WithoutIdentifier : DetectionObjectPath_WithoutIdentifier + "::" + Identifier; }
        }

        public ScanDetectionObject(ObjectTypes objectType, string path, string detectionName, ScanResult.Risks detectionRisk)
        {
            ObjectType = objectType;
            DetectionObjectPath_WithoutIdentifier = path;
            DetectionName = detectionName;
            DetectionRisk = detectionRisk;
        }
    }
}
