// Stand-in for the Windows Task Scheduler (the TaskScheduler package, namespace Microsoft.Win32.TaskScheduler),
// which only works on Windows. It holds only the members that Form1 calls. A registered task is kept, as the
// service keeps it, after the program exits: one XML file per task in a folder of the user's
// (LocalApplicationData/PC-Alarm-TaskScheduler). It wakes no computer and runs no action.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskRunLevel
    {
        LUA,
        Highest
    }

    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder { get; } = new TaskFolder();

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        /// <summary>
        /// The registered task of this name, or null when there is none
        /// </summary>
        public Task GetTask(string taskPath)
        {
            string file = TaskFolder.FileOf(taskPath);
            if (!File.Exists(file))
            {
                return null;
            }
            using (StreamReader reader = new StreamReader(file))
            {
                return new Task((TaskDefinition)TaskFolder.Serializer.Deserialize(reader));
            }
        }

        /// <summary>
        /// The stub opens no connection, so Dispose does nothing; the library's TaskService
        /// releases its connection to the Task Scheduler service here.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class TaskFolder
    {
        internal static readonly XmlSerializer Serializer = new XmlSerializer(typeof(TaskDefinition));

        internal static string FileOf(string taskPath)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PC-Alarm-TaskScheduler");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, taskPath + ".xml");
        }

        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            using (StreamWriter writer = new StreamWriter(FileOf(path)))
            {
                Serializer.Serialize(writer, definition);
            }
            return new Task(definition);
        }

        public void DeleteTask(string taskName, bool exceptionOnNotExists)
        {
            string file = FileOf(taskName);
            if (exceptionOnNotExists && !File.Exists(file))
            {
                throw new FileNotFoundException("The task does not exist.", taskName);
            }
            File.Delete(file);
        }
    }

    public class Task
    {
        private readonly TaskDefinition definition;

        internal Task(TaskDefinition definition)
        {
            this.definition = definition;
        }

        /// <summary>
        /// The earliest time trigger still ahead, else DateTime.MinValue
        /// </summary>
        public DateTime NextRunTime
        {
            get
            {
                // The stub works this out from the stored triggers' start boundaries against the
                // local clock, while the library reads the next run time that the Task Scheduler
                // service has scheduled.
                DateTime next = DateTime.MinValue;
                foreach (Trigger trigger in definition.Triggers)
                {
                    if (trigger.StartBoundary > DateTime.Now && (next == DateTime.MinValue || trigger.StartBoundary < next))
                    {
                        next = trigger.StartBoundary;
                    }
                }
                return next;
            }
        }
    }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; set; } = new RegistrationInfo();
        public List<Trigger> Triggers { get; } = new List<Trigger>();
        public List<Action> Actions { get; } = new List<Action>();
        public TaskSettings Settings { get; set; } = new TaskSettings();
        public TaskPrincipal Principal { get; set; } = new TaskPrincipal();
    }

    public class RegistrationInfo
    {
        public string Description { get; set; }
        public string Author { get; set; }
    }

    [XmlInclude(typeof(TimeTrigger))]
    public abstract class Trigger
    {
        public DateTime StartBoundary { get; set; }
    }

    public class TimeTrigger : Trigger
    {
    }

    [XmlInclude(typeof(ShowMessageAction))]
    public abstract class Action
    {
    }

    public class ShowMessageAction : Action
    {
        public ShowMessageAction()
        {
        }

        public ShowMessageAction(string messageBody, string title)
        {
            MessageBody = messageBody;
            Title = title;
        }

        public string MessageBody { get; set; }
        public string Title { get; set; }
    }

    public class TaskSettings
    {
        public bool WakeToRun { get; set; }
        public bool DisallowStartIfOnBatteries { get; set; }
        public bool StartWhenAvailable { get; set; }
        public bool Enabled { get; set; }
    }

    public class TaskPrincipal
    {
        public TaskRunLevel RunLevel { get; set; }
    }
}
