using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DalnoVo.Utils;
using ODD.ODDWinService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ODD.Tests
{
    /// <summary>
    /// Each program test gets its own copy of the seed store, the shipped local XML files and nobody logged in.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected static readonly string RepoRoot = FindRepoRoot();
        protected readonly string StoreFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");

        protected ProgramTest()
        {
            File.Copy(Path.Combine(RepoRoot, "stubs", "ODDWinService", "ODDStore.xml"), StoreFile);
            ODDWin.StorePath = StoreFile;
            Directory.CreateDirectory(Path.Combine(Globals.AppPath, "XmlFiles"));
            foreach (string file in Directory.GetFiles(Path.Combine(RepoRoot, "002_ODD", "XmlFiles")))
                File.Copy(file, Path.Combine(Globals.AppPath, "XmlFiles", Path.GetFileName(file)), true);
            string records = Path.Combine(Globals.AppPath, "XmlFiles", "ChatRecords");
            if (Directory.Exists(records))
                Directory.Delete(records, true);
            ConfigInfo.UserId = 0;
            ConfigInfo.Ticket = "";
            ConfigInfo.AutoOpen = false;
            ConfigInfo.VisitorIdList.Clear();
            ConfigInfo.CurrentState = 1;
        }

        /// <summary>
        /// Logs in as the program does (Login.UserLogin) and fails the test on a refusal.
        /// </summary>
        protected static void LogIn(string userName, string password)
        {
            ConfigInfo.UserName = userName;
            ConfigInfo.Password = password;
            Assert.Null(new Login().UserLogin(false));
        }

        /// <summary>
        /// Runs the message loop until the condition holds (or the time is up) and returns the condition.
        /// </summary>
        protected static bool PumpUntil(Func<bool> done, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public virtual void Dispose()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                Application.OpenForms[i].Dispose();
            File.Delete(StoreFile);
        }

        private static string FindRepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "002_ODD")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
