/*
 * Checks the rules that the jobs rest on, using the shipped files in a fresh folder per test. It
 * covers how the settings file is read, which lines are skipped, and how a default weekday alarm
 * rolls over. FileReadWrite is driven directly, while Form1 is shown through Ui.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCAlarmVer1;
using WindowsFormsApplication1;
using Xunit;

namespace PCAlarm.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: reading the settings file and rolling the alarm over
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void SettingThatIsNotANumberReadsAsZero()
        {
            // A value that is not a number is read as 0. Keys keep file order, and AUDIO_PATH also
            // gets 0 in the number list while its text is kept whole.
            Ui.Folder("TIME_HOURS=seven\nTIME_MINUTES=15\nAUDIO_PATH=/music/own.mp3");
            FileReadWrite file = new FileReadWrite();
            file.ReadSettings("./files/settings.txt");
            Assert.Equal(new[] { "TIME_HOURS", "TIME_MINUTES", "AUDIO_PATH" }, file.fetchDict().Take(3));
            Assert.Equal(new short[] { 0, 15, 0 }, file.fetchValues().Take(3));
            Assert.Equal("/music/own.mp3", file.fetchAudioPath());
        }

        [Fact]
        public void BlankLineAndLineWithoutEqualsSignAreSkipped()
        {
            // The key without "=" and the blank line are skipped without any box, and the later
            // lines still apply.
            Ui.Folder("SET_DEFAULT_TIME\n\nLOOP_AUDIO=1\nSET_DEFAULT_MESSAGE=1\nDEFAULT_MESSAGE=起きて");
            Form1 form = new Form1();
            Assert.Empty(Ui.Modal(form.Show));
            Assert.True(form.Visible);
            Assert.True(Ui.Get<CheckBox>(form, "loopcheckbox").Checked);
            Assert.Equal("起きて", Ui.Get<TextBox>(form, "MessageTB").Text);
            Ui.Close(form);
        }

        [Fact]
        public void TodaysWeekdayWhoseTimeHasPassedRingsAWeekLater()
        {
            // Only today is chosen, at midnight, which has always passed. The alarm therefore goes
            // to the same weekday next week.
            Form1 form = Ui.Start(Ui.Settings(Ui.OnlyOn(DateTime.Today.DayOfWeek).Concat(new[] { "SET_DEFAULT_TIME=1", "TIME_HOURS=0", "TIME_MINUTES=0" }).ToArray()));
            Assert.Equal(DateTime.Today.AddDays(7), Ui.Get<DateTimePicker>(form, "TimePicker").Value);
            Ui.Close(form);
        }
    }
}
