//Stand-in for the engine library's utilities: file properties read from the file's own bytes,
//script types from the extension, and process facts from the framework or /proc.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace Reason.rsEngine.Utilities
{
    public static class FileTypeUtils
    {
        public enum FileType
        {
            Unknown,
            PE,
            ELF,
            ZIP,
            PDF,
            OLECF
        }

        public static FileType GetFileType(byte[] content)
        {
            if (StartsWith(content, 0x4D, 0x5A)) return FileType.PE;
            if (StartsWith(content, 0x7F, 0x45, 0x4C, 0x46)) return FileType.ELF;
            if (StartsWith(content, 0x50, 0x4B, 0x03, 0x04)) return FileType.ZIP;
            if (StartsWith(content, 0x25, 0x50, 0x44, 0x46)) return FileType.PDF;
            if (StartsWith(content, 0xD0, 0xCF, 0x11, 0xE0)) return FileType.OLECF;
            return FileType.Unknown;
        }

        static bool StartsWith(byte[] content, params byte[] magic)
        {
            return content.Length >= magic.Length && content.Take(magic.Length).SequenceEqual(magic);
        }
    }

    public static class ScriptUtils
    {
        public enum ScriptTypes
        {
            Undefined,
            JavaScript,
            VBScript,
            PowerShell,
            Batch
        }

        public static ScriptTypes GetScriptType(string filePath, string fileName)
        {
            switch (Path.GetExtension(filePath).ToLower())
            {
                case ".js":
                case ".jse":
                    return ScriptTypes.JavaScript;
                case ".vbs":
                case ".vbe":
                    return ScriptTypes.VBScript;
                case ".ps1":
                    return ScriptTypes.PowerShell;
                case ".bat":
                case ".cmd":
                    return ScriptTypes.Batch;
                default:
                    return ScriptTypes.Undefined;
            }
        }
    }

    public class FileObject
    {
        public enum PETypes
        {
            undefined,
            EXE,
            DLL
        }
        public enum PEInstallerTypes
        {
            undefined,
            NSIS,
            InnoSetup
        }
        public enum PECompilerTypes
        {
            undefined,
            DotNet
        }

        public string FilePath { get; set; } = "";
        public string SHA1 { get; set; } = "";
        public FileTypeUtils.FileType FileType { get; set; }
        public PETypes FilePEType { get; set; }
        public PEInstallerTypes FilePEInstallerType { get; set; }
        public PECompilerTypes FilePECompilerType { get; set; }
        //the bytes read at Load, null when the file is missing or can't be read
        internal byte[] Content;

        public static FileObject Load(string filePath, bool calculateHash)
        {
            byte[] content;
            try
            {
                content = File.ReadAllBytes(filePath);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return new FileObject { FilePath = filePath };
            }
            return FromContent(filePath, content, calculateHash);
        }

        //a file object for content that was read elsewhere, such as an archive's entry
        internal static FileObject FromContent(string filePath, byte[] content, bool calculateHash)
        {
            FileObject fileObject = new FileObject { FilePath = filePath, Content = content };
            if (calculateHash)
            {
                using (System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create())
                {
                    fileObject.SHA1 = BitConverter.ToString(sha1.ComputeHash(fileObject.Content)).Replace("-", "").ToLower();
                }
            }
            fileObject.FileType = FileTypeUtils.GetFileType(fileObject.Content);
            if (fileObject.FileType == FileTypeUtils.FileType.PE) fileObject.ReadPE();
            return fileObject;
        }

        void ReadPE()
        {
            byte[] b = Content;
            int pe = b.Length >= 0x40 ? BitConverter.ToInt32(b, 0x3C) : -1;
            if (pe < 0 || pe + 24 > b.Length || BitConverter.ToUInt32(b, pe) != 0x00004550) return;
            //IMAGE_FILE_DLL in the COFF characteristics
            FilePEType = (BitConverter.ToUInt16(b, pe + 22) & 0x2000) != 0 ? PETypes.DLL : PETypes.EXE;
            //the CLR runtime header is data directory 14 of the optional header (PE32 or PE32+)
            int optional = pe + 24;
            int directories = optional + (optional + 2 <= b.Length && BitConverter.ToUInt16(b, optional) == 0x20b ? 112 : 96);
            int clr = directories + 14 * 8;
            if (clr + 8 <= b.Length && BitConverter.ToUInt32(b, directories - 4) > 14 && BitConverter.ToUInt32(b, clr) != 0) FilePECompilerType = PECompilerTypes.DotNet;
            string text = Encoding.GetEncoding(28591).GetString(b);
            if (text.Contains("Nullsoft.NSIS")) FilePEInstallerType = PEInstallerTypes.NSIS;
            else if (text.Contains("Inno Setup")) FilePEInstallerType = PEInstallerTypes.InnoSetup;
        }
    }

    public static class ProcessUtils
    {
        //the image file of a running process, "" when there is none or it can't be read
        //(for a kernel thread or an ended process Mono gives only the process's name)
        public static string GetFilePathFromPID(int pid, bool useCache)
        {
            try
            {
                using (Process process = Process.GetProcessById(pid))
                {
                    string fileName = process.MainModule.FileName;
                    return Path.IsPathRooted(fileName) ? fileName : "";
                }
            }
            catch
            {
                return "";
            }
        }

        //the parent's PID from /proc/<pid>/stat (the field after the state that follows the command name), 0 when unknown
        public static int GetProcessParentPID(int pid)
        {
            try
            {
                string stat = File.ReadAllText("/proc/" + pid + "/stat");
                return int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
            }
            catch
            {
                return 0;
            }
        }

        //the command line's arguments of a process from /proc/<pid>/cmdline, none when it can't be read
        internal static string[] GetArguments(int pid)
        {
            try
            {
                return File.ReadAllText("/proc/" + pid + "/cmdline").TrimEnd('\0').Split('\0');
            }
            catch
            {
                return new string[0];
            }
        }
    }
}
