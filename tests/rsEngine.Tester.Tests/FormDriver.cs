using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace rsEngine.Tester.Tests
{
    //drives frmMain the way a user does: sets its controls, calls a click handler, reads what it shows
    internal static class FormDriver
    {
        internal const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

        static readonly string work = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "work");

        static FormDriver()
        {
            if (Directory.Exists(work)) Directory.Delete(work, true);
            //as Program.Main does, with a data folder of the tests' own
            Reason.rsEngine.Manager.Initialize(Reason.StringCrypt.cm(Reason.rsEngine.Manager.SID), "{\"Product\": \"RS\",\"ProductName\": \"rsEngine.Tester.Tests\"}");
        }

        //a form whose window handle exists, so that its handlers can post to it
        internal static frmMain NewForm()
        {
            frmMain form = new frmMain();
            IntPtr handle = form.Handle;
            return form;
        }

        internal static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        internal static void Click(Form form, string handler)
        {
            typeof(frmMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        internal static string Text(Form form, string name)
        {
            return Get<Control>(form, name).Text;
        }

        //pumps the form's messages until the condition holds; false when the time runs out
        internal static bool WaitFor(Func<bool> condition, int timeoutMs = 30000)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                if (stopwatch.ElapsedMilliseconds > timeoutMs) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        //a new empty folder under the given one, or under the tests' own folder, which no on-access watcher covers
        internal static string NewFolder(string parent = null)
        {
            string folder = Path.Combine(parent ?? work, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
