//Stand-in for the engine library's Manager and StringCrypt: the settings the tester passes in
//and the data folder the other stand-ins keep their records in. It checks no key.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Reason
{
    public static class StringCrypt
    {
        //the stand-in hides nothing: the value comes back as it was given
        public static string cm(string value)
        {
            return value;
        }
    }
}

namespace Reason.rsEngine
{
    public static class Manager
    {
        //opaque placeholder, no real identifier
        public static readonly string SID = "rsEngine.SID";

        public static bool DebugMode = false;
        public static bool DeepDebugMode = false;
        public static bool Virtualized = false;

        static string productName = "rsEngine";

        public static void Initialize(string key, string settings)
        {
            JObject json = JObject.Parse(settings);
            if (json["ProductName"] != null) productName = (string)json["ProductName"];
        }

        //the engine's data folder under the user's local application data
        public static string DataFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), productName);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }
}
