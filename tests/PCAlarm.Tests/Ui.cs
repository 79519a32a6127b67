using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCAlarm.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: a working folder like the build's output, the forms' own
    /// controls found by name, and the modal boxes that a job shows read and closed.
    /// </summary>
    static class Ui
    {
        static readonly string Output = Path.GetDirectoryName(typeof(Ui).Assembly.Location);

        /// <summary>
        /// Makes a new working folder holding files/ as the build ships it, settings.txt replaced by the given
        /// text (none when null), and makes it the current folder; the Task Scheduler stand-in keeps its tasks there too.
        /// </summary>
        public static string Folder(string settings)
        {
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

        /// <summary>The settings file as the build ships it</summary>
        public static string Shipped
        {
            get { return File.ReadAllText(Path.Combine(Output, "files", "settings.txt")); }
        }

        /// <summary>A control, menu item or component of a form, by the name the form gives it</summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs an action and closes each message box that it shows; returns their texts
        /// </summary>
        public static List<string> Boxes(Action action)
        {
            List<string> texts = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null && open.Visible)
                        {
                            texts.Add((string)text.GetValue(open));
                            open.Close();
                            break;
                        }
                    }
                };
                timer.Start();
                action();
                Pump(100);
            }
            return texts;
        }
    }
}
