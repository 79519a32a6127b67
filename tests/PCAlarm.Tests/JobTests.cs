/*
 * Exercises each job of the main window as a user would, through the helpers in Ui. Each test
 * builds a fresh working folder from the shipped files/ with an edited settings file, then shows
 * Form1 and reaches its controls by field name. It then clicks, sets values or waits for a ring,
 * and checks texts, visibility, the player's console lines and the scheduled wake-up task. Boxes a
 * job shows are answered by Ui.Modal, which returns their texts. Every test ends with Ui.Close so
 * the tray icon is disposed. The tests share the current folder and the console, so they run one
 * at a time.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using PCAlarmVer1;
using WindowsFormsApplication1;
using Xunit;
using Resources = PCAlarm.Properties.Resources;

namespace PCAlarm.Tests
{
    /// <summary>
    /// One test for each job of the main window, started as Program.Main starts it
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartAppliesTheShippedSettings()
        {
            // With no lines, Ui.Settings returns the shipped file unchanged. The assertions below
            // therefore pin what that file holds: the message, looping on, wake-up off, and an
            // audio label showing only the file name.
            Form1 form = Ui.Start(Ui.Settings());
            Assert.Equal("おはようございます", Ui.Get<TextBox>(form, "MessageTB").Text);
            Assert.True(Ui.Get<CheckBox>(form, "loopcheckbox").Checked);
            Assert.False(Ui.Get<CheckBox>(form, "wakeUpCheckBox").Checked);
            Assert.Equal("coffee-no-hirusagari.mp3", Ui.Get<Label>(form, "chooseAudioLabel").Text);
            Ui.Close(form);
        }

        [Fact]
        public void StartAppliesDefaultTimeAudioAndWakeUp()
        {
            // Two days ahead keeps the chosen weekday clear of today, whose already-passed time
            // would push the alarm a week on, as RuleTests shows.
            DateTime chosen = DateTime.Today.AddDays(2);
            Form1 form = Ui.Start(Ui.Settings(Ui.OnlyOn(chosen.DayOfWeek).Concat(new[] { "SET_DEFAULT_TIME=1", "TIME_HOURS=6", "TIME_MINUTES=30",
                "SET_DEFAULT_AUDIO=1", "AUDIO_PATH=/music/own.mp3", "LOOP_AUDIO=0", "WAKE_UP=1", "SET_DEFAULT_MESSAGE=0" }).ToArray()));
            // The picker lands on the chosen day's midnight plus 6:30. For example, on a Monday it
            // expects Wednesday 06:30.
            Assert.Equal(chosen.AddHours(6.5), Ui.Get<DateTimePicker>(form, "TimePicker").Value);
            // Only the file name of AUDIO_PATH is shown. SET_DEFAULT_MESSAGE=0 leaves the message
            // box empty even though the file still holds a message.
            Assert.Equal("own.mp3", Ui.Get<Label>(form, "chooseAudioLabel").Text);
            Assert.False(Ui.Get<CheckBox>(form, "loopcheckbox").Checked);
            Assert.True(Ui.Get<CheckBox>(form, "wakeUpCheckBox").Checked);
            Assert.Equal("", Ui.Get<TextBox>(form, "MessageTB").Text);
            Ui.Close(form);
        }

        [Fact]
        public void StartWithoutSettingsFileWarnsAndOpens()
        {
            // A null argument makes a folder with no settings.txt. The form is built first and
            // shown only inside Modal, so the warning box is caught and closed.
            Ui.Folder(null);
            Form1 form = new Form1();
            // The missing-file warning is the only box, and the window still ends up visible.
            Assert.Equal(new[] { Resources.ErrorSettingFileMissing }, Ui.Modal(form.Show));
            Assert.True(form.Visible);
            Ui.Close(form);
        }

        /// <summary>The built program started on a leap day, its clock set by libfaketime, is still running after its window loaded</summary>
        [Fact]
        public void StartOnLeapDayOpens()
        {
            // The built program runs in its own process under mono, so Program.Main runs exactly
            // as it would for a user, with a leap-day clock.
            Ui.Folder(Ui.Settings());
            ProcessStartInfo start = new ProcessStartInfo("mono", typeof(Form1).Assembly.Location) { UseShellExecute = false, RedirectStandardError = true };
            // This picks the first multiarch folder under /usr/lib that holds
            // faketime/libfaketime.so.1. First throws if none has it.
            start.EnvironmentVariables["LD_PRELOAD"] = Directory.GetDirectories("/usr/lib", "*-linux-gnu").Select(lib => Path.Combine(lib, "faketime", "libfaketime.so.1")).First(File.Exists);
            start.EnvironmentVariables["FAKETIME"] = "@2028-02-29 08:00:00";
            // The monotonic clock stays real, so the wait below measures real seconds.
            start.EnvironmentVariables["FAKETIME_DONT_FAKE_MONOTONIC"] = "1";
            using (Process program = Process.Start(start))
            {
                // Passing means the program was still alive after 8 seconds. It is then killed. If
                // it ended earlier, its standard error becomes the failure message.
                bool ended = program.WaitForExit(8000);
                if (!ended)
                {
                    program.Kill();
                }
                Assert.False(ended, program.StandardError.ReadToEnd());
            }
        }

        [Fact]
        public void PastTimeRollsOverToTomorrow()
        {
            Form1 form = Ui.Start(Ui.Settings());
            DateTimePicker picker = Ui.Get<DateTimePicker>(form, "TimePicker");
            // This is today at the current time cut to whole seconds, minus one minute. For
            // example, 14:30:45.7 gives 14:29:45, a time already passed.
            DateTime past = DateTime.Today.AddSeconds((int)DateTime.Now.TimeOfDay.TotalSeconds - 60);
            picker.Value = past;
            // Setting a passed time moves the picker to the same time tomorrow.
            Assert.Equal(past.AddDays(1), picker.Value);
            // The label uses the en-US h:mmtt form, such as 2:29PM, whatever the test's culture.
            Assert.Equal(past.ToString("h:mmtt", CultureInfo.CreateSpecificCulture("en-US")), Ui.Get<Label>(form, "TimeLabel").Text);
            Ui.Close(form);
        }

        [Fact]
        public void DefaultTimeWithoutWeekdayWarns()
        {
            // OnlyOn yields all seven weekday lines. Turning its single "=1" into "=0" clears
            // every day while the default time is on.
            Ui.Folder(Ui.Settings(Ui.OnlyOn(DayOfWeek.Monday).Select(day => day.Replace("=1", "=0")).Concat(new[] { "SET_DEFAULT_TIME=1" }).ToArray()));
            Form1 form = new Form1();
            // Contains rather than Equal, since other boxes may appear alongside the weekday
            // warning.
            Assert.Contains(Resources.WeekdayNotset, Ui.Modal(form.Show));
            Ui.Close(form);
        }

        [Fact]
        public void ArmAndDisarm()
        {
            // The alarm is one hour ahead, so it cannot ring during the test.
            Form1 form = Ui.Start(Ui.Settings());
            Button main = Ui.Get<Button>(form, "mainButton");
            Label next = Ui.Get<Label>(form, "nextalarmtime");
            DateTime alarm = DateTime.Now.AddHours(1);
            Ui.Get<DateTimePicker>(form, "TimePicker").Value = alarm;
            // The first click arms and the second disarms. The next-alarm label follows, from the
            // M/d(ddd) H:mm date back to the Mukou text.
            main.PerformClick();
            Assert.Equal(Resources.MukouAlarm, main.Text);
            Assert.Equal(alarm.ToString("M/d(ddd) H:mm"), next.Text);
            main.PerformClick();
            Assert.Equal(Resources.SetAlarm, main.Text);
            Assert.Equal(Resources.Mukou, next.Text);
            Ui.Close(form);
        }

        [Fact]
        public void AlarmRingsAndStopsByButtonOrBalloon()
        {
            Form1 form = Ui.Start(Ui.Settings());
            Button main = Ui.Get<Button>(form, "mainButton");
            // Ui.Ring arms a one-second alarm and pumps until the button turns to StopAlarm. The
            // shipped settings loop the shipped relative audio path.
            Assert.Contains("playing in a loop ./files/coffee-no-hirusagari.mp3", Ui.Ring(form));
            Assert.Equal(Resources.StopAlarm, main.Text);
            Assert.Equal("おはようございます", Ui.Title(Ui.Balloon()));
            Assert.Equal(Resources.AlarmActivated, Ui.Balloon().Text);
            // After ringing, the picker has moved to the next day, more than 23 hours ahead.
            Assert.True(Ui.Get<DateTimePicker>(form, "TimePicker").Value > DateTime.Now.AddHours(23));
            Assert.Contains("stopped", Ui.Player(main.PerformClick));
            Assert.Equal(Resources.SetAlarm, main.Text);

            // With the window hidden, the ring is stopped from the tray balloon instead. That both
            // stops the player and shows the window again.
            form.Hide();
            Ui.Ring(form);
            Assert.Contains("stopped", Ui.Player(() => Ui.Click(Ui.Balloon())));
            Assert.Equal(Resources.SetAlarm, main.Text);
            Assert.True(form.Visible);
            Ui.Close(form);
        }

        [Fact]
        public void ChosenAudioLoopAndMessageServeTheNextRing()
        {
            Form1 form = Ui.Start(Ui.Settings());
            // A 75-character name checks the label's cut to 70 characters plus "...". The empty
            // file only has to exist for the file dialog.
            string file = Path.GetFullPath(new string('a', 75) + ".mp3");
            File.WriteAllText(file, "");
            // Modal answers the open-file dialog with this path.
            Ui.Modal(Ui.Get<Button>(form, "chooseFileButton").PerformClick, file);
            Assert.Equal(new string('a', 70) + "...", Ui.Get<Label>(form, "chooseAudioLabel").Text);
            Ui.Get<CheckBox>(form, "loopcheckbox").Checked = false;
            Ui.Get<TextBox>(form, "MessageTB").Text = "起きて";
            // With loop off, the player line reads "playing" rather than "playing in a loop". The
            // typed message becomes the balloon's title.
            Assert.Contains("playing " + file, Ui.Ring(form));
            Assert.Equal("起きて", Ui.Title(Ui.Balloon()));
            Ui.Close(form);
        }

        [Fact]
        public void TrayHidesShowsAndEnds()
        {
            Form1 form = Ui.Start(Ui.Settings());
            // Cancel hides the window into the tray instead of closing it. A tray double click
            // shows it again, and the 終了 menu item disposes it.
            Ui.Get<Button>(form, "cancelbutton").PerformClick();
            Assert.False(form.Visible);
            Ui.DoubleClick(Ui.Get<NotifyIcon>(form, "notifyIcon1"));
            Assert.True(form.Visible);
            Ui.Get<ToolStripMenuItem>(form, "終了ToolStripMenuItem").PerformClick();
            Assert.True(form.IsDisposed);
            Ui.Close(form);
        }

        [Fact]
        public void WakeUpTaskFollowsTheAlarm()
        {
            Form1 form = Ui.Start(Ui.Settings());
            Button main = Ui.Get<Button>(form, "mainButton");
            Label wakeUp = Ui.Get<Label>(form, "wakeUpTimeLabel");
            Button reset = Ui.Get<Button>(form, "sleepResetButton");
            CheckBox box = Ui.Get<CheckBox>(form, "wakeUpCheckBox");
            // Two hours ahead keeps the wake-up task's run time in the future.
            DateTime alarm = DateTime.Now.AddHours(2);
            Ui.Get<DateTimePicker>(form, "TimePicker").Value = alarm;
            box.Checked = true;
            main.PerformClick();
            // The task runs one minute before the alarm, with seconds dropped. For example, an
            // alarm at 15:42:37 gives 15:41:00, and minute 0 rolls back to the previous hour's
            // :59.
            DateTime run = alarm.Date.AddHours(alarm.Hour).AddMinutes(alarm.Minute - 1);
            using (TaskService service = new TaskService())
            {
                Assert.Equal(run, service.GetTask("PC-Alarm").NextRunTime);
                Assert.Equal(run.ToString("M/d(ddd) H:mm"), wakeUp.Text);
                Assert.True(reset.Visible);
                // A second window started in the same folder reads the existing task and shows its
                // run time.
                Form1 next = Ui.Start();
                Assert.Equal(run.ToString("M/d(ddd) H:mm"), Ui.Get<Label>(next, "wakeUpTimeLabel").Text);
                Ui.Close(next);

                // Reset deletes the task while the alarm stays armed.
                reset.PerformClick();
                Assert.Null(service.GetTask("PC-Alarm"));
                Assert.Equal(Resources.Mukou, wakeUp.Text);
                Assert.False(reset.Visible);

                // The first click disarms and the second re-arms. Since the box is still checked,
                // the task is made again.
                main.PerformClick();
                main.PerformClick();
                Assert.NotNull(service.GetTask("PC-Alarm"));
                // Unchecking the box while armed disarms the alarm. Arming again without it leaves
                // no task.
                box.Checked = false;
                Assert.Equal(Resources.SetAlarm, main.Text);
                main.PerformClick();
                Assert.Null(service.GetTask("PC-Alarm"));
            }
            Ui.Close(form);
        }

        [Fact]
        public void MenusShowVersionAndFolderAndClose()
        {
            Form1 form = Ui.Start(Ui.Settings());
            Assert.Equal(new[] { Resources.VersionInfo + "\n" + Resources.Copyright }, Ui.Modal(Ui.Get<ToolStripMenuItem>(form, "VerInfoToolStripMenuItem").PerformClick));
            Assert.Equal(new[] { Directory.GetCurrentDirectory() }, Ui.Modal(Ui.Get<ToolStripMenuItem>(form, "AppPathToolStripMenuItem").PerformClick));
            Ui.Get<ToolStripMenuItem>(form, "CloseToolStripMenuItem").PerformClick();
            Assert.True(form.IsDisposed);
            Ui.Close(form);
        }

        [Fact]
        public void EnglishCultureShowsEnglishTexts()
        {
            // The UI culture is switched to neutral English so that resources resolve to English.
            // It is restored in finally, because the thread is shared with the other tests.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en", false);
            try
            {
                Form1 form = Ui.Start(Ui.Settings());
                Assert.Equal("Set alarm", Ui.Get<Button>(form, "mainButton").Text);
                Assert.Equal("Advanced settings", Ui.Get<ToolStripMenuItem>(form, "詳細設定ToolStripMenuItem").Text);
                Assert.Equal("h:mm tt", Ui.Get<DateTimePicker>(form, "TimePicker").CustomFormat);
                // Form2 is built directly on the settings path and shown without the main window's
                // menu.
                Form2 dialog = new Form2("./files/settings.txt");
                dialog.Show();
                Assert.Equal("Save", Ui.Get<Button>(dialog, "saveButton").Text);
                dialog.Close();
                Ui.Close(form);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
