using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MstRecord;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MstRecord.Tests
{
    /// <summary>
    /// Runs test bodies on one STA thread, so the program's singleton forms and their timers keep
    /// one message queue across tests.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            queue.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
                    done.Set();
                }
            });
            done.WaitOne();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs the message loop for a while, or until done returns true.
        /// </summary>
        public static void Pump(int ms, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Starts the main window as Program.Main does, with a fresh instance.
        /// </summary>
        public static FormMain StartMain()
        {
            typeof(FormMain).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            FormMain f = FormMain.GetInstance;
            f.Show();
            Pump(300);
            return f;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mstrecord-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it lives: message boxes get Answer and their text
    /// is kept, folder dialogs get Folder (null cancels), and the Act hook sees every open form.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public DialogResult Answer = DialogResult.Yes;
        public string Folder;
        public Action<Form> Act;
        public readonly List<string> Messages = new List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs()
        {
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.DialogResult = Answer;
                    }
                    else if (f.GetType().Name == "DialogForm" && f.Visible)
                    {
                        object owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        ((FolderBrowserDialog)owner).SelectedPath = Folder ?? "";
                        f.DialogResult = Folder == null ? DialogResult.Cancel : DialogResult.OK;
                    }
                    else if (Act != null)
                    {
                        Act(f);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
