using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

// The program keeps its state in the working folder and in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OFMapp.Tests
{
    /// <summary>
    /// Each test runs in a new working folder holding OFMdb.sdf made from the schema and an empty
    /// ofmFbkup, as the build leaves them beside the program; the user's scheduled task is removed.
    /// </summary>
    public abstract class HomeFormTest : IDisposable
    {
        protected readonly string Work;
        protected readonly List<string> Shown = new List<string>();
        private readonly List<Form> opened = new List<Form>();
        private readonly Queue<object> answers = new Queue<object>();
        private readonly Dictionary<Thread, System.Windows.Forms.Timer> timers = new Dictionary<Thread, System.Windows.Forms.Timer>();

        protected HomeFormTest()
        {
            this.Work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ofm" + Guid.NewGuid().ToString("N"))).FullName + "/";
            Directory.CreateDirectory(this.Work + "ofmFbkup");
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + this.Work + "OFMdb.sdf"))
            using (SqliteCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OFMdb.sql"));
                command.ExecuteNonQuery();
            }

            Environment.CurrentDirectory = this.Work;
            AppDomain.CurrentDomain.SetData("DataDirectory", this.Work);
            RemoveTask();
        }

        public virtual void Dispose()
        {
            foreach (System.Windows.Forms.Timer timer in this.timers.Values)
            {
                timer.Dispose();
            }
            foreach (Form form in this.opened)
            {
                form.Dispose();
            }

            RemoveTask();

            // Program.Main and the report's thread each add the program's handler: one test's must not answer the next one's error.
            typeof(Application).GetField("ThreadException", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(this.Work, true);
        }

        protected static void RemoveTask()
        {
            new Microsoft.Win32.TaskScheduler.TaskService().RootFolder.DeleteTask("OFMtask" + Environment.UserName, false);
        }

        /// <summary>Builds and shows the main window as the program does, which runs its Load.</summary>
        protected HomeForm Open(string edition = null)
        {
            HomeForm form = edition == null ? new HomeForm() : new HomeForm(edition);
            this.opened.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Calls a private method (a handler), unwrapping what it throws.</summary>
        protected static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Runs a handler of the form with the user's answers to the dialogs it opens.</summary>
        protected void Click(Form form, string handler, params object[] answers)
        {
            this.Answer(answers);
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Answers the next dialogs in turn: a DialogResult for a message box, a folder path for a folder
        /// browser. Each message box's caption and text go to Shown; one with no answer left gets OK.
        /// </summary>
        protected void Answer(params object[] answers)
        {
            lock (this.answers)
            {
                foreach (object answer in answers)
                {
                    this.answers.Enqueue(answer);
                }
            }

            lock (this.timers)
            {
                if (this.timers.ContainsKey(Thread.CurrentThread))
                {
                    return;
                }

                this.timers[Thread.CurrentThread] = new System.Windows.Forms.Timer { Interval = 50 };
            }

            System.Windows.Forms.Timer timer = this.timers[Thread.CurrentThread];
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
                if (dialog == null)
                {
                    return;
                }

                object answer;
                lock (this.answers)
                {
                    answer = this.answers.Count > 0 ? this.answers.Dequeue() : DialogResult.OK;
                }

                if (answer is string)
                {
                    FieldInfo owner = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    ((FolderBrowserDialog)owner.GetValue(dialog)).SelectedPath = (string)answer;
                    answer = DialogResult.OK;
                }
                else
                {
                    this.Shown.Add(dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog));
                }

                dialog.DialogResult = (DialogResult)answer;
            };
            timer.Start();
        }

        /// <summary>
        /// Starts the program as Program.Main does, on this thread, and runs a step on its main window
        /// at each tick of a timer until the step returns true; the step closes the window.
        /// </summary>
        protected void RunMain(Func<HomeForm, bool> step)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            HomeForm home = null;
            timer.Tick += delegate
            {
                home = home ?? Application.OpenForms.OfType<HomeForm>().FirstOrDefault(f => f.Visible);
                if (home != null)
                {
                    // Mono runs a tick while holding its display lock, which another thread's window needs.
                    timer.Stop();
                    home.BeginInvoke(new Action(() =>
                    {
                        if (!step(home))
                        {
                            timer.Start();
                        }
                    }));
                }
            };
            timer.Start();
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Dispose();
        }

        /// <summary>Clicks the menu item with this text, as the user does.</summary>
        protected void Menu(HomeForm form, string text, params object[] answers)
        {
            this.Answer(answers);
            MenuStrip menu = form.Controls.OfType<MenuStrip>().First();
            menu.Items.Cast<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>().Concat(new[] { i })).First(i => i.Text == text).PerformClick();
        }

        /// <summary>Picks a file in the open file dialog and accepts it.</summary>
        protected static void Pick(HomeForm form, string path)
        {
            Get<OpenFileDialog>(form, "openFileDialog1").FileName = path;
            Call(form, "openFileDialog1_FileOk", form, new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>Picks a file and saves it for monitoring, not scheduling a task.</summary>
        protected void Monitor(HomeForm form, string path)
        {
            Pick(form, path);
            this.Click(form, "monFileSavebutton_Click", DialogResult.No);
        }

        /// <summary>Opens the recall panel and picks a monitored file and its first backup.</summary>
        protected void PickBackup(HomeForm form, int file)
        {
            this.Menu(form, "Recall A File / View Backups");
            Get<ComboBox>(form, "recallcomboBox").SelectedIndex = file;
            Get<ListBox>(form, "recalllistBox").SelectedIndex = 0;
        }

        /// <summary>Waits for a form of another thread: not pumping, since Mono's drawing is not safe on two threads at once.</summary>
        protected static T WaitFor<T>(Func<T> value) where T : class
        {
            for (int i = 0; i < 200; i++)
            {
                T result = value();
                if (result != null)
                {
                    return result;
                }

                Thread.Sleep(50);
            }

            throw new TimeoutException();
        }

        protected static string NewFile(string path, int size)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            File.WriteAllBytes(path, data);
            return path;
        }
    }
}
