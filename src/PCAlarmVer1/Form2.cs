/*
 * Settings dialog that loads default alarm options from a KEY=value settings file into checkboxes,
 * a time picker, a message box and an audio path, and writes them back on save. Form2_Load calls
 * FRW.ReadSettings on the path given to the constructor. It then walks the returned key array and
 * value array together by a shared index, mapping each known key onto a control. Checkbox handlers
 * enable or disable dependent controls, so disabling them first and then checking boxes from the
 * file decides what is editable. saveButton_Click rebuilds the whole file from the controls and
 * closes the form, while cancelling closes without writing.
 */
namespace PCAlarmVer1
{
    using PCAlarm.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class Form2 : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Reads the settings file on load and writes it on save; the same instance also supplies
        /// the key and value arrays, the audio path and the message text.
        /// </summary>
        private FileReadWrite FRW = new FileReadWrite();

        private Button saveButton;
        private Button cancelButton;
        private DateTimePicker defaultTimePicker;
        private CheckBox defaultTimeCheck;
        private CheckBox defaultAudioCheck;
        private Button audioButton;
        private CheckBox defaultLoopCheck;
        private OpenFileDialog openFileDialog1;
        private Label label1;
        private Label audiolabel;
        private CheckBox monday;
        private CheckBox tuesday;
        private CheckBox wednesday;
        private CheckBox thursday;
        private CheckBox friday;
        private CheckBox saturday;
        private CheckBox sunday;
        private CheckBox MessageCheck;
        private TextBox defaultMessageBox;
        private GroupBox DateTimeGroup;
        private GroupBox AlarmBox;
        private CheckBox wakeUpCheck;
        private Label label2;
        /// <summary>
        /// Full path of the chosen audio file, set from the settings file or the file dialog and
        /// written unchanged under AUDIO_PATH; it stays null until one of those sets it.
        /// </summary>
        private string audiopath;
        /// <summary>
        /// Settings file path from the caller; read in Form2_Load and overwritten in
        /// saveButton_Click.
        /// </summary>
        private string settingspath;

        public Form2(string spath)
        {
            this.InitializeComponent();
            // Only stored here; the file is not read until the Load event fires when the form is
            // shown.
            this.settingspath = spath;
        }

        private void audioButton_Click(object sender, EventArgs e)
        {
            // Filter and title come from localized resources; FilterIndex 1 selects the first
            // filter pair.
            this.openFileDialog1.Filter = Resources.AudioFormat;
            this.openFileDialog1.Title = Resources.AudioTitle;
            this.openFileDialog1.FilterIndex = 1;
            this.openFileDialog1.RestoreDirectory = true;
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Opening the stream acts as a readability check: a file that cannot be opened
                    // throws into the catch below and leaves audiopath and the label unchanged.
                    if (this.openFileDialog1.OpenFile() != null)
                    {
                        // The full path is kept for saving, while the label shows only the file
                        // name.
                        this.audiopath = this.openFileDialog1.FileName;
                        string safeFileName = this.openFileDialog1.SafeFileName;
                        // Long names are cut for display only: a 60-character name shows as its
                        // first 50 characters plus "...", 53 in all, while audiopath keeps the
                        // full path.
                        if (safeFileName.Length > 50)
                        {
                            safeFileName = safeFileName.Substring(0, 50) + "...";
                            this.audiolabel.Text = safeFileName;
                        }
                        else
                        {
                            this.audiolabel.Text = safeFileName;
                        }
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + exception.Message, " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes without writing, so any edits made in the dialog are discarded.
            this.Close();
        }

        private void defaultTimePicker_ValueChanged(object sender, EventArgs e)
        {
        }

        private void defaultAudioCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The browse button is usable only while default audio is enabled; Form2_Load relies
            // on this handler to re-enable it when the saved setting is on.
            if (this.defaultAudioCheck.Checked)
            {
                this.audioButton.Enabled = true;
            }
            else
            {
                this.audioButton.Enabled = false;
            }
        }

        private void defaultTimeCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The time picker and all seven weekday boxes follow the default-time checkbox
            // together; their checked states are kept while disabled and are still saved.
            if (this.defaultTimeCheck.Checked)
            {
                this.defaultTimePicker.Enabled = true;
                this.monday.Enabled = true;
                this.tuesday.Enabled = true;
                this.wednesday.Enabled = true;
                this.thursday.Enabled = true;
                this.friday.Enabled = true;
                this.saturday.Enabled = true;
                this.sunday.Enabled = true;
            }
            else
            {
                this.defaultTimePicker.Enabled = false;
                this.monday.Enabled = false;
                this.tuesday.Enabled = false;
                this.wednesday.Enabled = false;
                this.thursday.Enabled = false;
                this.friday.Enabled = false;
                this.saturday.Enabled = false;
                this.sunday.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // Shows the hour without a leading zero, the localized hour label, two-digit minutes,
            // the localized minute label and the AM/PM designator, replacing the Time format set
            // in InitializeComponent.
            this.defaultTimePicker.CustomFormat = "h" + Resources.Hour + "mm" + Resources.Minute + " tt";
            this.defaultTimePicker.Format = DateTimePickerFormat.Custom;
            // Dependent controls start disabled. Setting a checkbox to true from the file raises
            // CheckedChanged, which re-enables them. A box that stays unchecked raises no event,
            // so its controls remain disabled.
            this.defaultTimePicker.Enabled = false;
            this.audioButton.Enabled = false;
            this.monday.Enabled = false;
            this.tuesday.Enabled = false;
            this.wednesday.Enabled = false;
            this.thursday.Enabled = false;
            this.friday.Enabled = false;
            this.saturday.Enabled = false;
            this.sunday.Enabled = false;
            try
            {
                this.FRW.ReadSettings(this.settingspath);
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(Resources.ErrorSettingFileMissing, " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                base.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(Resources.Error + exception.ToString(), " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                base.Close();
            }
            // Keys and values are parallel arrays, with the value for keys[i] at values[i].
            // Because of this, index must advance once per key, including keys that match no case.
            string[] keys = this.FRW.fetchDict();
            short[] values = this.FRW.fetchValues();
            // hours and minutes start at 0, so a file without TIME_HOURS or TIME_MINUTES yields
            // midnight.
            short index = 0;
            short hours = 0;
            short minutes = 0;
            foreach (string key in keys)
            {
                switch (key)
                {
                    case "SET_DEFAULT_TIME":
                        // Only the value 1 checks a box; 0 or any other number leaves it
                        // unchecked, and the same rule applies to every flag below.
                        if (values[index] == 1)
                        {
                            this.defaultTimeCheck.Checked = true;
                        }
                        else
                        {
                            this.defaultTimeCheck.Checked = false;
                        }
                        break;

                    case "MONDAY":
                        if (values[index] == 1)
                        {
                            this.monday.Checked = true;
                        }
                        else
                        {
                            this.monday.Checked = false;
                        }
                        break;

                    case "TUESDAY":
                        if (values[index] == 1)
                        {
                            this.tuesday.Checked = true;
                        }
                        else
                        {
                            this.tuesday.Checked = false;
                        }
                        break;

                    case "WEDNESDAY":
                        if (values[index] == 1)
                        {
                            this.wednesday.Checked = true;
                        }
                        else
                        {
                            this.wednesday.Checked = false;
                        }
                        break;

                    case "THURSDAY":
                        if (values[index] == 1)
                        {
                            this.thursday.Checked = true;
                        }
                        else
                        {
                            this.thursday.Checked = false;
                        }
                        break;

                    case "FRIDAY":
                        if (values[index] == 1)
                        {
                            this.friday.Checked = true;
                        }
                        else
                        {
                            this.friday.Checked = false;
                        }
                        break;

                    case "SATURDAY":
                        if (values[index] == 1)
                        {
                            this.saturday.Checked = true;
                        }
                        else
                        {
                            this.saturday.Checked = false;
                        }
                        break;

                    case "SUNDAY":
                        if (values[index] == 1)
                        {
                            this.sunday.Checked = true;
                        }
                        else
                        {
                            this.sunday.Checked = false;
                        }
                        break;

                    case "TIME_HOURS":
                        // The number is read as written by saveButton_Click, which uses the
                        // 24-hour DateTime.Hour, so a stored 19 means 7 PM.
                        hours = values[index];
                        break;

                    case "TIME_MINUTES":
                        minutes = values[index];
                        break;

                    case "SET_DEFAULT_AUDIO":
                        if (values[index] == 1)
                        {
                            this.defaultAudioCheck.Checked = true;
                        }
                        else
                        {
                            this.defaultAudioCheck.Checked = false;
                        }
                        break;

                    case "AUDIO_PATH":
                        // The path and the message are text, which the short values array cannot
                        // hold, so FRW supplies them through separate calls.
                        this.audiopath = this.FRW.fetchAudioPath();
                        break;

                    case "LOOP_AUDIO":
                        if (values[index] == 1)
                        {
                            this.defaultLoopCheck.Checked = true;
                        }
                        else
                        {
                            this.defaultLoopCheck.Checked = false;
                        }
                        break;

                    case "WAKE_UP":
                        if (values[index] == 1)
                        {
                            this.wakeUpCheck.Checked = true;
                        }
                        else
                        {
                            this.wakeUpCheck.Checked = false;
                        }
                        break;

                    case "SET_DEFAULT_MESSAGE":
                        if (values[index] == 1)
                        {
                            this.MessageCheck.Checked = true;
                        }
                        else
                        {
                            this.MessageCheck.Checked = false;
                        }
                        break;

                    case "DEFAULT_MESSAGE":
                        this.defaultMessageBox.Text = this.FRW.fetchDefaultMessage();
                        break;
                }
                // Advances for every key so that the next key reads its own value.
                index++;
                this.defaultTimePicker.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hours, minutes, 0);
            }
            // File.Exists returns false for a null or missing path, so a file without AUDIO_PATH
            // also shows the not-found warning.
            if (File.Exists(this.audiopath))
            {
                this.audiolabel.Text = Path.GetFileName(this.audiopath);
                // Points the browse dialog at the folder that holds the current audio file.
                this.openFileDialog1.InitialDirectory = Directory.GetParent(this.audiopath).ToString();
            }
            else
            {
                MessageBox.Show(Resources.DefaultAudioNotFound, " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // Uses today's date with the final hour and minute; only the time part matters to the
            // picker display and to saving.
            this.defaultTimePicker.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hours, minutes, 0);
        }

        /// <summary>
        /// Designer-built layout that creates every control, applies localized positions and text
        /// from the form's resource file, and wires the click, checked-changed and Load handlers.
        /// Layout is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Form2));
            this.saveButton = new Button();
            this.cancelButton = new Button();
            this.defaultTimePicker = new DateTimePicker();
            this.defaultTimeCheck = new CheckBox();
            this.defaultAudioCheck = new CheckBox();
            this.audioButton = new Button();
            this.defaultLoopCheck = new CheckBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.label1 = new Label();
            this.audiolabel = new Label();
            this.monday = new CheckBox();
            this.tuesday = new CheckBox();
            this.wednesday = new CheckBox();
            this.thursday = new CheckBox();
            this.friday = new CheckBox();
            this.saturday = new CheckBox();
            this.sunday = new CheckBox();
            this.MessageCheck = new CheckBox();
            this.defaultMessageBox = new TextBox();
            this.DateTimeGroup = new GroupBox();
            this.AlarmBox = new GroupBox();
            this.wakeUpCheck = new CheckBox();
            this.label2 = new Label();
            this.DateTimeGroup.SuspendLayout();
            this.AlarmBox.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            manager.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            manager.ApplyResources(this.defaultTimePicker, "defaultTimePicker");
            this.defaultTimePicker.Format = DateTimePickerFormat.Time;
            this.defaultTimePicker.Name = "defaultTimePicker";
            this.defaultTimePicker.ShowUpDown = true;
            this.defaultTimePicker.ValueChanged += new EventHandler(this.defaultTimePicker_ValueChanged);
            manager.ApplyResources(this.defaultTimeCheck, "defaultTimeCheck");
            this.defaultTimeCheck.Name = "defaultTimeCheck";
            this.defaultTimeCheck.UseVisualStyleBackColor = true;
            this.defaultTimeCheck.CheckedChanged += new EventHandler(this.defaultTimeCheck_CheckedChanged);
            manager.ApplyResources(this.defaultAudioCheck, "defaultAudioCheck");
            this.defaultAudioCheck.Name = "defaultAudioCheck";
            this.defaultAudioCheck.UseVisualStyleBackColor = true;
            this.defaultAudioCheck.CheckedChanged += new EventHandler(this.defaultAudioCheck_CheckedChanged);
            manager.ApplyResources(this.audioButton, "audioButton");
            this.audioButton.Name = "audioButton";
            this.audioButton.UseVisualStyleBackColor = true;
            this.audioButton.Click += new EventHandler(this.audioButton_Click);
            manager.ApplyResources(this.defaultLoopCheck, "defaultLoopCheck");
            this.defaultLoopCheck.Name = "defaultLoopCheck";
            this.defaultLoopCheck.UseVisualStyleBackColor = true;
            this.openFileDialog1.FileName = "openFileDialog1";
            manager.ApplyResources(this.openFileDialog1, "openFileDialog1");
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.audiolabel, "audiolabel");
            this.audiolabel.Name = "audiolabel";
            manager.ApplyResources(this.monday, "monday");
            this.monday.Name = "monday";
            this.monday.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.tuesday, "tuesday");
            this.tuesday.Name = "tuesday";
            this.tuesday.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.wednesday, "wednesday");
            this.wednesday.Name = "wednesday";
            this.wednesday.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.thursday, "thursday");
            this.thursday.Name = "thursday";
            this.thursday.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.friday, "friday");
            this.friday.Name = "friday";
            this.friday.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.saturday, "saturday");
            this.saturday.Name = "saturday";
            this.saturday.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.sunday, "sunday");
            this.sunday.Name = "sunday";
            this.sunday.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.MessageCheck, "MessageCheck");
            this.MessageCheck.Name = "MessageCheck";
            this.MessageCheck.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.defaultMessageBox, "defaultMessageBox");
            this.defaultMessageBox.Name = "defaultMessageBox";
            manager.ApplyResources(this.DateTimeGroup, "DateTimeGroup");
            this.DateTimeGroup.Controls.Add(this.defaultTimePicker);
            this.DateTimeGroup.Name = "DateTimeGroup";
            this.DateTimeGroup.TabStop = false;
            manager.ApplyResources(this.AlarmBox, "AlarmBox");
            this.AlarmBox.Controls.Add(this.audioButton);
            this.AlarmBox.Name = "AlarmBox";
            this.AlarmBox.TabStop = false;
            manager.ApplyResources(this.wakeUpCheck, "wakeUpCheck");
            this.wakeUpCheck.Name = "wakeUpCheck";
            this.wakeUpCheck.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label2);
            base.Controls.Add(this.wakeUpCheck);
            base.Controls.Add(this.defaultMessageBox);
            base.Controls.Add(this.MessageCheck);
            base.Controls.Add(this.sunday);
            base.Controls.Add(this.saturday);
            base.Controls.Add(this.friday);
            base.Controls.Add(this.thursday);
            base.Controls.Add(this.wednesday);
            base.Controls.Add(this.tuesday);
            base.Controls.Add(this.monday);
            base.Controls.Add(this.audiolabel);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.defaultLoopCheck);
            base.Controls.Add(this.defaultAudioCheck);
            base.Controls.Add(this.defaultTimeCheck);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.saveButton);
            base.Controls.Add(this.AlarmBox);
            base.Controls.Add(this.DateTimeGroup);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form2";
            base.Load += new EventHandler(this.Form2_Load);
            this.DateTimeGroup.ResumeLayout(false);
            this.AlarmBox.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The picker's date part is ignored; only Hour and Minute are written.
            DateTime time = this.defaultTimePicker.Value;
            // Builds the file as KEY=value lines ending in \n, with each checkbox written as 1 or
            // 0, using the same keys Form2_Load recognises.
            string settings = "";
            settings = settings + "SET_DEFAULT_TIME=";
            if (this.defaultTimeCheck.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "MONDAY=";
            if (this.monday.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "TUESDAY=";
            if (this.tuesday.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "WEDNESDAY=";
            if (this.wednesday.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "THURSDAY=";
            if (this.thursday.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "FRIDAY=";
            if (this.friday.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "SATURDAY=";
            if (this.saturday.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "SUNDAY=";
            if (this.sunday.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "TIME_HOURS=";
            // Hour is 24-hour and neither number is zero-padded: a picker showing 7:05 PM writes
            // TIME_HOURS=19 and TIME_MINUTES=5.
            settings = settings + time.Hour.ToString() + "\n";
            settings = settings + "TIME_MINUTES=";
            settings = settings + time.Minute.ToString() + "\n";
            settings = settings + "SET_DEFAULT_AUDIO=";
            if (this.defaultAudioCheck.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "AUDIO_PATH=";
            // A null audiopath concatenates as an empty string, giving AUDIO_PATH= with nothing
            // after it.
            settings = settings + this.audiopath + "\n";
            settings = settings + "LOOP_AUDIO=";
            if (this.defaultLoopCheck.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "WAKE_UP=";
            if (this.wakeUpCheck.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "SET_DEFAULT_MESSAGE=";
            if (this.MessageCheck.Checked)
            {
                settings = settings + "1\n";
            }
            else
            {
                settings = settings + "0\n";
            }
            settings = settings + "DEFAULT_MESSAGE=";
            // The message is written last with no trailing newline, so the text in the box ends
            // the file.
            settings = settings + this.defaultMessageBox.Text;
            // The file's contents are replaced by this single string before the dialog closes.
            this.FRW.WriteFileSingleLine(this.settingspath, settings);
            this.Close();
        }
    }
}
