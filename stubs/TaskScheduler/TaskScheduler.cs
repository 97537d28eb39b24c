// Stand-in for the TaskScheduler package (Windows Task Scheduler): each task is a key=value file in the user's application data folder.
namespace Microsoft.Win32.TaskScheduler
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public enum TaskInstancesPolicy
    {
        IgnoreNew
    }

    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder { get; } = new TaskFolder();

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public Task GetTask(string taskPath)
        {
            return Task.Find(taskPath);
        }

        /// <summary>
        /// searchAllFolders is ignored and the name is only found as a task directly under the
        /// root, whereas the library searches subfolders by task name when asked.
        /// </summary>
        public Task FindTask(string name, bool searchAllFolders)
        {
            return this.GetTask(name);
        }

        public void Dispose()
        {
        }
    }

    public class TaskFolder
    {
        public TaskCollection Tasks { get; } = new TaskCollection();

        public void RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            var lines = new List<string> { "Description=" + definition.RegistrationInfo.Description, "MultipleInstances=" + definition.Settings.MultipleInstances, "Start=" + DateTime.Now.ToString("o") };
            lines.AddRange(definition.Triggers.Select(t => "Interval=" + t.Repetition.Interval));
            lines.AddRange(definition.Actions.Select(a => "Action=" + a.Path + "|" + a.WorkingDirectory + "|" + a.Arguments));
            Directory.CreateDirectory(Path.GetDirectoryName(Task.FileOf(path)));
            File.WriteAllLines(Task.FileOf(path), lines);
        }

        public void DeleteTask(string name, bool exceptionOnNotExists)
        {
            if (exceptionOnNotExists)
            {
                _ = this.Tasks[name]; // throws when the task does not exist
            }

            File.Delete(Task.FileOf(name));
        }
    }

    public class TaskCollection
    {
        public Task this[string name]
        {
            get { return Task.Find(name) ?? throw new FileNotFoundException("The task " + name + " does not exist."); }
        }
    }

    public class Task
    {
        private readonly string file;

        internal Task(string name)
        {
            this.file = FileOf(name);
        }

        public DateTime LastRunTime
        {
            get { return this.Values("LastRun").Select(Date).DefaultIfEmpty(DateTime.MinValue).First(); }
        }

        public DateTime NextRunTime
        {
            get
            {
                DateTime start = Date(this.Values("Start")[0]), now = DateTime.Now;
                // Computed here from the registration time stepped by each trigger's repetition
                // interval, giving DateTime.MinValue when no step lies ahead, whereas the library
                // reads the time the Task Scheduler service reports.
                return this.Values("Interval").Select(v => TimeSpan.Parse(v, CultureInfo.InvariantCulture).Ticks)
                    .Select(i => i == 0 ? start : start.AddTicks(((now - start).Ticks / i + 1) * i))
                    .Where(t => t > now).DefaultIfEmpty(DateTime.MinValue).Min();
            }
        }

        public void Run(params string[] parameters)
        {
            // Runs the actions at once from this process and stamps LastRun itself, rather than
            // asking the Task Scheduler service to start the task; actions whose program file is
            // missing are skipped without error.
            File.WriteAllLines(this.file, File.ReadAllLines(this.file).Where(l => !l.StartsWith("LastRun=")).Concat(new[] { "LastRun=" + DateTime.Now.ToString("o") }));
            foreach (string[] action in this.Values("Action").Select(v => v.Split(new[] { '|' }, 3)).Where(a => File.Exists(a[0])))
            {
                // Mono splits Arguments like a shell, so backslashes are doubled to reach the program as Windows passes them.
                Process.Start(new ProcessStartInfo(action[0], action[2].Replace("\\", "\\\\")) { WorkingDirectory = action[1], UseShellExecute = false });
            }
        }

        internal static Task Find(string name)
        {
            return File.Exists(FileOf(name)) ? new Task(name) : null;
        }

        internal static string FileOf(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TaskScheduler", name + ".task");
        }

        private static DateTime Date(string value)
        {
            return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        private string[] Values(string key)
        {
            return File.ReadLines(this.file).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).ToArray();
        }
    }

    public class TaskDefinition
    {
        public TaskRegistrationInfo RegistrationInfo { get; } = new TaskRegistrationInfo();

        public TaskSettings Settings { get; } = new TaskSettings();

        public List<TimeTrigger> Triggers { get; } = new List<TimeTrigger>();

        public List<ExecAction> Actions { get; } = new List<ExecAction>();
    }

    public class TaskRegistrationInfo
    {
        public string Description { get; set; }
    }

    public class TaskSettings
    {
        public TaskInstancesPolicy MultipleInstances { get; set; }
    }

    public class TimeTrigger
    {
        public RepetitionPattern Repetition { get; } = new RepetitionPattern();
    }

    public class RepetitionPattern
    {
        public TimeSpan Interval { get; set; }
    }

    public class ExecAction
    {
        public ExecAction(string path, string arguments, string workingDirectory)
        {
            this.Path = path;
            this.Arguments = arguments;
            this.WorkingDirectory = workingDirectory;
        }

        public string Path { get; }

        public string Arguments { get; }

        public string WorkingDirectory { get; }
    }
}
