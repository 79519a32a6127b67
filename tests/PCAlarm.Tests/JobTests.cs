using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

namespace PCAlarm.Tests
{
    public class JobTests
    {
        [Fact]
        public void StartAppliesTheShippedSettings()
        {
            Ui.Folder(Ui.Shipped);
            Form1 form = new Form1();
            form.Show();
            Assert.Equal("おはようございます", Ui.Get<TextBox>(form, "MessageTB").Text);
            Assert.True(Ui.Get<CheckBox>(form, "loopcheckbox").Checked);
            form.Close();
        }

        [Fact]
        public void StartWithoutSettingsFileWarnsAndOpens()
        {
            Ui.Folder(null);
            Form1 form = new Form1();
            List<string> boxes = Ui.Boxes(form.Show);
            Assert.Equal(new[] { PCAlarm.Properties.Resources.ErrorSettingFileMissing }, boxes);
            Assert.True(form.Visible);
            form.Close();
        }
    }
}
