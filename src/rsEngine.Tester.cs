/*
 * Starts a Windows Forms test harness: it initializes the engine manager with a decrypted
 * identifier and a JSON configuration holding this executable's path, takes a target file and scan
 * type from the command line, turns on debug output, runs a benchmark through the main form, then
 * shows that form.
 */
using System;
using System.Windows.Forms;
using Reason;


namespace rsEngine.Tester
{
    internal static class Program
    {
        /// <summary>
        /// Точка входа для приложения.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {

            // Backslashes in the assembly path are doubled so the path stays a valid string inside
            // the JSON text.
            Reason.rsEngine.Manager.Initialize(StringCrypt.cm(Reason.rsEngine.Manager.SID), "{\"Product\": \"RS\",\"ProductName\": \"ReasonSecurity\",\"Registry\": \"SOFTWARE\\\\Reason\\\\Security\",\"ClientPath\": \"" + System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("\\", "\\\\") + "\",\"Whitelist\": true,\"UncheckyPath\": \"Protection\\\\rscp\",\"UncheckyService\": \"rscp\",\"UncheckyRegistry\": \"Protection\\\\RSCP\"}");
            // This default target is used unless a first argument replaces it.
            string fileName = @"C:\Users\Public\TestFolder\WriteText.txt";
            if (args.Length > 0)
            {
                fileName = args[0];
            }
            // The scan type stays empty when a second argument is absent.
            string scanTypeStr = "";
            if (args.Length > 1)
            {
                scanTypeStr = args[1];
            }
            // Both debug flags are set before the form is created, so the benchmark runs with them
            // on.
            Reason.rsEngine.Manager.DebugMode = true;
            Reason.rsEngine.Manager.DeepDebugMode = true;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);            
            frmMain f = new frmMain();
            // The benchmark is called before Application.Run starts the message loop.
            f.BanchmatkRun(fileName, scanTypeStr);
            Application.Run(f);

        }


    }




}
