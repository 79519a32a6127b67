/*
 * Checks the settings dialog Form2, opened from the main window's menu or built directly on the
 * settings path. A saved dialog rewrites settings.txt in the shipped key order, and a fresh Form1
 * in the same folder then applies it. Cancel leaves the file as it was, and a missing settings or
 * audio file is reported by a box on show.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCAlarmVer1;
using WindowsFormsApplication1;
using Xunit;
using Resources = PCAlarm.Properties.Resources;

namespace PCAlarm.Tests
{
    /// <summary>
    /// The settings dialog, opened from the main window's menu 詳細設定
    /// </summary>
    public class SettingsDialogTests
    {
        /// <summary>
        /// Opening through the menu must leave exactly one visible Form2; Single throws otherwise.
        /// </summary>
        static Form2 Open(Form1 main)
        {
            Ui.Get<ToolStripMenuItem>(main, "SettingsToolStripMenuItem1").PerformClick();
            return Application.OpenForms.OfType<Form2>().Single(form => form.Visible);
        }

        [Fact]
        public void DialogShowsEnablesAndSavesWhatTheNextStartApplies()
        {
            Form1 main = Ui.Start(Ui.Settings());
            Form2 dialog = Open(main);
            CheckBox defaultTime = Ui.Get<CheckBox>(dialog, "defaultTimeCheck");
            Assert.False(defaultTime.Checked);
            Assert.True(Ui.Get<CheckBox>(dialog, "monday").Checked);
            // Weekday boxes stay disabled while the default time is off. Checking it enables them
            // and the time picker.
            Assert.False(Ui.Get<CheckBox>(dialog, "monday").Enabled);
            Assert.True(Ui.Get<CheckBox>(dialog, "defaultLoopCheck").Checked);
            Assert.Equal("coffee-no-hirusagari.mp3", Ui.Get<Label>(dialog, "audiolabel").Text);
            Assert.Equal("おはようございます", Ui.Get<TextBox>(dialog, "defaultMessageBox").Text);

            defaultTime.Checked = true;
            Assert.True(Ui.Get<CheckBox>(dialog, "sunday").Enabled);
            Assert.True(Ui.Get<DateTimePicker>(dialog, "defaultTimePicker").Enabled);
            Ui.Get<CheckBox>(dialog, "defaultAudioCheck").Checked = true;
            Button audio = Ui.Get<Button>(dialog, "audioButton");
            Assert.True(audio.Enabled);
            string file = Path.GetFullPath("own.mp3");
            File.WriteAllText(file, "");
            // Modal answers the audio dialog with the file. The label then shows only its name.
            Ui.Modal(audio.PerformClick, file);
            Assert.Equal("own.mp3", Ui.Get<Label>(dialog, "audiolabel").Text);
            Ui.Get<CheckBox>(dialog, "sunday").Checked = true;
            // 6.75 hours is 6:45, saved as TIME_HOURS=6 and TIME_MINUTES=45.
            Ui.Get<DateTimePicker>(dialog, "defaultTimePicker").Value = DateTime.Today.AddHours(6.75);
            Ui.Get<CheckBox>(dialog, "wakeUpCheck").Checked = true;
            // A message that itself holds "=" is saved and read back whole.
            Ui.Get<TextBox>(dialog, "defaultMessageBox").Text = "テスト=1";
            Ui.Get<Button>(dialog, "saveButton").PerformClick();

            Assert.True(dialog.IsDisposed);
            // The saved file equals the shipped one with just these lines replaced, so saving
            // keeps every key's place.
            Assert.Equal(Ui.Settings("SET_DEFAULT_TIME=1", "SUNDAY=1", "TIME_HOURS=6", "TIME_MINUTES=45", "SET_DEFAULT_AUDIO=1",
                "AUDIO_PATH=" + file, "WAKE_UP=1", "DEFAULT_MESSAGE=テスト=1"), File.ReadAllText("files/settings.txt"));
            // Without settings, Ui.Start reuses the current folder and so reads the file just
            // saved.
            Form1 next = Ui.Start();
            Assert.Equal(new TimeSpan(6, 45, 0), Ui.Get<DateTimePicker>(next, "TimePicker").Value.TimeOfDay);
            Assert.Equal("own.mp3", Ui.Get<Label>(next, "chooseAudioLabel").Text);
            Assert.True(Ui.Get<CheckBox>(next, "wakeUpCheckBox").Checked);
            Assert.Equal("テスト=1", Ui.Get<TextBox>(next, "MessageTB").Text);
            Ui.Close(next);
            Ui.Close(main);
        }

        [Fact]
        public void CancelLeavesTheFile()
        {
            Form1 main = Ui.Start(Ui.Settings());
            Form2 dialog = Open(main);
            Ui.Get<CheckBox>(dialog, "wakeUpCheck").Checked = true;
            Ui.Get<Button>(dialog, "cancelButton").PerformClick();
            Assert.True(dialog.IsDisposed);
            Assert.Equal(Ui.Settings(), File.ReadAllText("files/settings.txt"));
            Ui.Close(main);
        }

        [Fact]
        public void MissingSettingsOrAudioFileIsShown()
        {
            // An AUDIO_PATH to a file that does not exist gives the DefaultAudioNotFound box
            // alone.
            Ui.Folder(Ui.Settings("AUDIO_PATH=./files/gone.mp3"));
            Form2 dialog = new Form2("./files/settings.txt");
            Assert.Equal(new[] { Resources.DefaultAudioNotFound }, Ui.Modal(dialog.Show));
            dialog.Close();
            // Once settings.txt is deleted, a new dialog reports it missing, possibly among other
            // boxes.
            File.Delete("files/settings.txt");
            dialog = new Form2("./files/settings.txt");
            Assert.Contains(Resources.ErrorSettingFileMissing, Ui.Modal(dialog.Show));
            dialog.Close();
        }
    }
}
