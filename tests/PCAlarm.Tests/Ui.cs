using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCAlarm.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: a working folder like the build's output, the forms' own
    /// controls found by name, the modal boxes and file dialogs that a job shows answered, and the tray's gestures.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// The forms keep their controls in non-public instance fields.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;
        static readonly string Output = Path.GetDirectoryName(typeof(Ui).Assembly.Location);

        /// <summary>The settings file as the build ships it, with the given "KEY=value" lines put in place of its own</summary>
        public static string Settings(params string[] lines)
        {
            List<string> settings = File.ReadAllText(Path.Combine(Output, "files", "settings.txt")).Split('\n').ToList();
            foreach (string line in lines)
            {
                // The key keeps its '=' so that a key which is a prefix of another does not match
                // it. FindIndex gives -1, and the indexer throws, for a key the file lacks.
                string key = line.Substring(0, line.IndexOf('=') + 1);
                settings[settings.FindIndex(l => l.StartsWith(key))] = line;
            }
            return string.Join("\n", settings);
        }

        /// <summary>The weekday lines of a settings file that choose only the given day</summary>
        public static string[] OnlyOn(DayOfWeek chosen)
        {
            // DayOfWeek names upper-cased give the file's keys. For example, Monday gives MONDAY=1
            // and the six other days =0.
            return Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().Select(day => day.ToString().ToUpper() + "=" + (day == chosen ? 1 : 0)).ToArray();
        }

        /// <summary>
        /// Makes a new working folder holding files/ as the build ships it, settings.txt replaced by the given
        /// text (none when null), and makes it the current folder; the Task Scheduler stand-in keeps its tasks there too.
        /// </summary>
        public static string Folder(string settings)
        {
            // A fresh folder for each call, so no test sees another's files or tasks.
            string folder = Path.Combine(Path.GetTempPath(), "pcalarm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "files"));
            File.Copy(Path.Combine(Output, "files", "coffee-no-hirusagari.mp3"), Path.Combine(folder, "files", "coffee-no-hirusagari.mp3"));
            if (settings != null)
            {
                File.WriteAllText(Path.Combine(folder, "files", "settings.txt"), settings);
            }
            Directory.SetCurrentDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            return folder;
        }

        /// <summary>Shows the main window in the current folder, as Program.Main does</summary>
        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static Form1 Start(string settings)
        {
            Folder(settings);
            return Start();
        }

        /// <summary>
        /// Closes the main window unless the program closed it, and disposes its tray icon: Mono's NotifyIcon does not
        /// join the form's container, so the form leaves it to a finalizer that finds the display gone
        /// </summary>
        public static void Close(Form1 form)
        {
            form.Close();
            // The field still holds the icon after Close, even when the form is disposed.
            Get<NotifyIcon>(form, "notifyIcon1").Dispose();
        }

        /// <summary>A control, menu item or component of a form, by the name the form gives it</summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Hidden).GetValue(form);
        }

        public static void Pump(int milliseconds, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Events and timers keep running until the time is up or done returns true.
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs an action, closing each message box that it shows and answering a file dialog with the given
        /// file; returns the boxes' texts
        /// </summary>
        public static List<string> Modal(Action action, string file = null)
        {
            List<string> texts = new List<string>();
            // A Forms timer ticks on the UI thread, including inside a box's own modal loop, so it
            // can close the box that holds action() up.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        // A form with a msgbox_text field is a message box; its text is collected
                        // before it closes.
                        FieldInfo text = open.GetType().GetField("msgbox_text", Hidden);
                        if (text != null)
                        {
                            texts.Add((string)text.GetValue(open));
                            open.Close();
                        }
                        else if (open.GetType().Name == "DialogForm")
                        {
                            // In the file dialog, the active control takes the file name and the
                            // accept button confirms it.
                            open.ActiveControl.Text = file;
                            open.AcceptButton.PerformClick();
                        }
                    }
                };
                timer.Start();
                action();
                // Boxes that come up just after action returns are still answered.
                Pump(100);
            }
            return texts;
        }

        /// <summary>Runs an action and returns what the player stand-in wrote meanwhile</summary>
        public static string Player(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter player = new StringWriter();
            Console.SetOut(player);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return player.ToString();
        }

        /// <summary>Sets the alarm a second ahead, arms it and waits for it to ring; returns what the player wrote</summary>
        public static string Ring(Form1 form)
        {
            Button main = Get<Button>(form, "mainButton");
            return Player(delegate
            {
                Get<DateTimePicker>(form, "TimePicker").Value = DateTime.Now.AddSeconds(1);
                main.PerformClick();
                // The alarm is one second ahead; up to 5 s are allowed for the button to turn to
                // stop.
                Pump(5000, () => main.Text == PCAlarm.Properties.Resources.StopAlarm);
            });
        }

        /// <summary>The tray balloon shown last, or null</summary>
        public static Form Balloon()
        {
            // The last visible balloon, since earlier ones may still be open.
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "BalloonWindow" && f.Visible);
        }

        public static string Title(Form balloon)
        {
            return (string)balloon.GetType().GetProperty("Title").GetValue(balloon);
        }

        /// <summary>A click on the balloon, as the tray hands it on</summary>
        public static void Click(Form balloon)
        {
            balloon.GetType().GetMethod("HandleMouseDown", Hidden).Invoke(balloon, new object[] { balloon, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            Pump(100);
        }

        /// <summary>A double click on the tray icon, as the tray hands it on</summary>
        public static void DoubleClick(NotifyIcon icon)
        {
            typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", Hidden).Invoke(icon, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
        }
    }
}
