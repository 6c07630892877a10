using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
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
        /// <summary>
        /// Computed once per run from the build output folder.
        /// </summary>
        protected static readonly string RepoRoot = FindRepoRoot();

        /// <summary>
        /// The test's own IE document for the HTML views (WebBrowser has no document under Mono): its body is itself.
        /// </summary>
        protected class HtmlDoc : mshtml.IHTMLDocument2, mshtml.IHTMLElement
        {
            /// <summary>
            /// Starts empty so Contains on a view never meets null.
            /// </summary>
            public string innerHTML { get; set; } = "";
            public mshtml.IHTMLElement body => this;
            public mshtml.IHTMLSelectionObject selection => null;
            public string designMode { get; set; }
        }
        /// <summary>
        /// A unique file per test instance, so the copied store never outlives its test.
        /// </summary>
        protected readonly string StoreFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
        protected readonly List<string> Messages = new List<string>();
        private System.Windows.Forms.Timer _messageTimer;

        protected ProgramTest()
        {
            File.Copy(Path.Combine(RepoRoot, "stubs", "ODDWinService", "ODDStore.xml"), StoreFile);
            // Points the service at this test's copy of the seed store.
            ODDWin.StorePath = StoreFile;
            Directory.CreateDirectory(Path.Combine(Globals.AppPath, "XmlFiles"));
            // The shipped files are overwritten each time, so edits from an earlier test do not
            // carry over.
            foreach (string file in Directory.GetFiles(Path.Combine(RepoRoot, "ODD", "XmlFiles")))
                File.Copy(file, Path.Combine(Globals.AppPath, "XmlFiles", Path.GetFileName(file)), true);
            string records = Path.Combine(Globals.AppPath, "XmlFiles", "ChatRecords");
            // Records left by earlier tests would satisfy the file-exists waits, so the folder is
            // removed.
            if (Directory.Exists(records))
                Directory.Delete(records, true);
            // ConfigInfo is static and shared by every test, so the login and visitor state are
            // reset here.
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
            Assert.Null(LogInMessage(userName, password));
        }

        /// <summary>
        /// Logs in as the program does and returns Login.UserLogin's message (null when logged in).
        /// </summary>
        protected static string LogInMessage(string userName, string password)
        {
            ConfigInfo.UserName = userName;
            ConfigInfo.Password = password;
            return new Login().UserLogin(false);
        }

        /// <summary>
        /// Runs the message loop until the condition holds (or the time is up) and returns the condition.
        /// </summary>
        protected static bool PumpUntil(Func<bool> done, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before each pump, and once more on return, so a condition
            // met at the deadline still counts.
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// From now on answers each message box the program shows with the button so named (a box without it
        /// with its first button), keeping its text in Messages.
        /// </summary>
        protected void AnswerMessages(string button)
        {
            _messageTimer = new System.Windows.Forms.Timer { Interval = 100 };
            _messageTimer.Tick += (s, e) =>
            {
                // ToArray, because clicking a button closes the box and changes OpenForms during
                // the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Message boxes are recognised by their private msgbox_text field, and other
                    // forms are skipped.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null)
                        continue;
                    Messages.Add((string)text.GetValue(form));
                    Button[] buttons = form.Controls.OfType<Button>().ToArray();
                    (buttons.FirstOrDefault(b => b.Text == button) ?? buttons[0]).PerformClick();
                }
            };
            _messageTimer.Start();
        }

        protected DataSet ReadStore()
        {
            return UseStore(ds => { });
        }

        /// <summary>
        /// Changes the store as the other side of the service would (a visitor's page or message),
        /// holding the store's lock as the service does.
        /// </summary>
        protected DataSet UseStore(Action<DataSet> edit)
        {
            for (int tries = 0; ; tries++)
            {
                try
                {
                    // ReadWrite sharing lets the service open the file too, while the lock below
                    // orders the two sides.
                    using (var file = new FileStream(StoreFile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        // Locking 0 to int.MaxValue covers the whole file whatever its length.
                        file.Lock(0, int.MaxValue);
                        var ds = new DataSet();
                        ds.ReadXml(file, XmlReadMode.ReadSchema);
                        // AcceptChanges marks the loaded rows unchanged, so only edit's changes
                        // count and a read leaves the file untouched.
                        ds.AcceptChanges();
                        edit(ds);
                        if (ds.HasChanges())
                        {
                            // Truncates first, so a shorter document leaves no tail of the old
                            // one.
                            file.SetLength(0);
                            ds.WriteXml(file, XmlWriteMode.WriteSchema);
                        }
                        file.Unlock(0, int.MaxValue);
                        return ds;
                    }
                }
                catch (IOException) when (tries < 100)
                {
                    Thread.Sleep(50);
                }
            }
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls, and [0] throws when no control has the name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Raises LinkClicked as a mouse click on the link does.
        /// </summary>
        protected static void Click(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        public virtual void Dispose()
        {
            if (_messageTimer != null)
                _messageTimer.Dispose();
            // Backwards, because disposing a form removes it from OpenForms.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                Application.OpenForms[i].Dispose();
            File.Delete(StoreFile);
        }

        private static string FindRepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the build output until a folder has an ODD child. Past the root
            // GetDirectoryName returns null, and Path.Combine then throws.
            while (!Directory.Exists(Path.Combine(dir, "ODD")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
