/*
 * Runs a single daily alarm. The time picker sets alarmTime, and RolloverTime moves it to the next
 * occurrence that has not passed, then to the next allowed weekday when weekday filtering is on.
 * While the alarm is armed, the WinForms timer compares the clock against alarmTime on each tick,
 * shows a tray balloon and plays the audio through Windows Media Player. On load, readsettings
 * fills the fields from a text file through FileReadWrite, and Form1_Load uses them to seed the
 * time, weekdays, audio path, loop flag and message. The main button arms or disarms the alarm;
 * when arming with the wake-up box checked, it also registers a Task Scheduler task named
 * "PC-Alarm" one minute before the alarm so the machine can wake.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32.TaskScheduler;
using WMPLib;
using System.Security.Principal;
using System.Globalization;
using PCAlarmVer1;
namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        #region SET GLOBAL VARIABLES

        /// <summary>
        /// Time at which the alarm goes off
        /// </summary>
        private DateTime alarmTime;

        /// <summary>
        /// To activate the alarm at specifined time and enable the stop button
        /// </summary>
        private Boolean alarmEnabled;

        /// <summary>
        /// When true the audio given by the "audiopath" variable is looped
        /// </summary>
        private Boolean loopaudio;

        /// <summary>
        /// A message shown when the alarm rings
        /// </summary>
        private string alarmMessage;

        /// <summary>
        /// This will allow you to choose which days you want the alarm to operate on
        /// if true
        /// </summary>
        private bool time_settings_enabled;

        /// <summary>
        /// Default alarm hour read from the settings file
        /// </summary>
        private Int16 hours;

        /// <summary>
        /// Default alarm minute read from the settings file
        /// </summary>
        private Int16 minutes;

        /// <summary>
        /// If true: when the alarm goes off it will play preset default AUDIO_PATH
        /// </summary>
        private Boolean setaudio;

        /// <summary>
        /// If true: default message in settings file will be shown 
        /// </summary>
        private Boolean setmessage;

        /// <summary>
        /// If true: fetch default settings for wake up at sleep time
        /// </summary>
        private Boolean setwakeup;

        /// <summary>
        /// Path that audio file lives in will be stored here if special path is selected
        /// </summary>
        private string audiopath = "";

        /// <summary>
        /// Stardard set path
        /// </summary>
        private string settingspath = "./files/settings.txt";

        /// <summary>
        /// Windows Media Player used to play the alarm audio
        /// </summary>
        private WMPLib.WindowsMediaPlayer wplayer = new WMPLib.WindowsMediaPlayerClass();

        /// <summary>
        /// User can set in what days the ALARM repeats [0]~[6,] [7] day is set in the range,
        /// the user doesnt select
        /// </summary>
        private bool[] days = new bool[8];

        #endregion SET GLOBAL VARIABLES

        #region INITIALIZATION
        /// <summary>
        /// Only builds the controls. All alarm state is set up later in Form1_Load, which also
        /// calls readsettings.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads settings from textfile for initialization and sets alarm time and message based on the settings
        /// </summary>
        private void readsettings()
        {
            FileReadWrite file = new FileReadWrite();
            // A missing file only shows a warning, and parsing below goes on with whatever the
            // reader holds. Any other exception shows the error and calls Close, but execution
            // still continues into the parsing below within this call.
            try
            {
                file.ReadSettings(settingspath);
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(PCAlarm.Properties.Resources.ErrorSettingFileMissing, " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            catch (Exception e)
            {
                MessageBox.Show(PCAlarm.Properties.Resources.Error + e.ToString(), " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.Close();
            }

            // Get dictionary and list of values from settings.txt
            string[] filedict = file.fetchDict();
            // The two arrays are read in step through i: the key at position i takes its number
            // from fileval[i]. For example, if filedict[3] is "MONDAY" and fileval[3] is 1,
            // days[0] becomes true.
            Int16[] fileval = file.fetchValues();
            Int16 i = 0;

            // THIS IS THE PART THAT INTERPETS SETTINGS FILE
            foreach (string ditem in filedict)
            {
                // For flag keys, only the value 1 counts as on and any other number counts as off.
                // Unknown keys fall to default but still advance i, so the pairing with fileval is
                // kept.
                switch (ditem)
                {
                    case "SET_DEFAULT_TIME":
                        if (fileval[i] == 1)
                        {
                            Console.WriteLine("DEFAULT TIME IS SET");
                            time_settings_enabled = true;  // this is in effect in RolloverTime()
                        }
                        else
                        {
                            time_settings_enabled = false;
                        }
                        break;
                    // days uses 0 for Monday through 6 for Sunday, unlike DayOfWeek, where Sunday
                    // is 0. setWeekday matches the two by name, so both orders must stay
                    // consistent.
                    case "MONDAY":
                        if (fileval[i] == 1)
                        {
                            days[0] = true;
                        }
                        else days[0] = false;
                        break;
                    case "TUESDAY":
                        if (fileval[i] == 1)
                        {
                            days[1] = true;
                        }
                        else
                            days[1] = false;
                        break;
                    case "WEDNESDAY":
                        if (fileval[i] == 1)
                        {
                            days[2] = true;
                        }
                        else days[2] = false;
                        break;
                    case "THURSDAY":
                        if (fileval[i] == 1)
                        {
                            days[3] = true;
                        }
                        else
                            days[3] = false;
                        break;
                    case "FRIDAY":
                        if (fileval[i] == 1)
                        {
                            days[4] = true;
                        }
                        else
                            days[4] = false;
                        break;
                    case "SATURDAY":
                        if (fileval[i] == 1)
                        {
                            days[5] = true;
                        }
                        else
                            days[5] = false;
                        break;
                    case "SUNDAY":
                        if (fileval[i] == 1)
                        {
                            days[6] = true;
                        }
                        else
                            days[6] = false;
                        break;
                    // Hours and minutes are stored as read and only used by getAlarmTime when
                    // SET_DEFAULT_TIME was 1. A value outside 0–23 or 0–59 makes the DateTime
                    // constructor there throw ArgumentOutOfRangeException.
                    case "TIME_HOURS":
                        hours = fileval[i];
                        break;

                    case "TIME_MINUTES":
                        minutes = fileval[i];
                        break;
                    case "SET_DEFAULT_AUDIO":
                        if (fileval[i] == 1)
                            setaudio = true;
                        else
                            setaudio = false;
                        break;
                    // The path string comes from fetchAudioPath, not from fileval, and is applied
                    // whenever the key is present. Form1_Load later replaces it with the bundled
                    // file if setaudio ended up false.
                    case "AUDIO_PATH":
                        setDefaultAudioPath(file.fetchAudioPath());
                        break;
                    case "LOOP_AUDIO":
                        if (fileval[i] == 1)
                        {
                            loopaudio = true;
                            // The checkbox is kept equal to the field. If setting Checked raises
                            // CheckedChanged, loopcheckbox_CheckedChanged copies the same value
                            // back.
                            loopcheckbox.Checked = loopaudio;
                        }
                        else
                        {
                            loopaudio = false;
                            loopcheckbox.Checked = loopaudio;
                        }
                        break;
                    case "WAKE_UP":
                        if (fileval[i] == 1)
                            setwakeup = true;
                        else
                            setwakeup = false;
                        break;
                    case "SET_DEFAULT_MESSAGE":
                        if (fileval[i] == 1)
                            setmessage = true;
                        else
                            setmessage = false;
                        break;
                    // setmessage is checked at the moment this key is read, so the message is only
                    // applied if SET_DEFAULT_MESSAGE came earlier in the file. Writing
                    // MessageTB.Text fires MessageTB_TextChanged, which updates alarmMessage.
                    case "DEFAULT_MESSAGE":
                        if (setmessage == true)
                        {
                            MessageTB.Text = file.fetchDefaultMessage();
                        }
                        break;
                    default:
                        break;
                }
                // Advances once per key, including skipped ones, keeping the index aligned with
                // fileval.
                i++;
            }
        }

        /// <summary>
        /// Set default path to audio file based on string here 
        /// </summary>
        private void setDefaultAudioPath(string dp)
        {
            // The full path is kept for playback, while the label shows only the file name. Names
            // longer than 70 characters are cut to the first 70 plus "...", so an 80-character
            // name shows as 73 characters.
            audiopath = dp;
            Console.WriteLine(audiopath);
            string str = Path.GetFileName(dp);
            if(str.Length > 70)
            {
                str = str.Substring(0, 70) + "...";
            }
            chooseAudioLabel.Text = str;
        }
        #endregion INITIALIZATION

        #region SETUP AND SHUTDOWN

        /// <summary>
        /// Initialization function called on launch
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The checkbox that asks for the highest run level on the wake task is turned off
            // unless the process is in the Administrators role.
            if (!IsAdministrator())
            {
                maxPrivilegeCheckBox.Enabled = false;
            }
            alarmEnabled = false;
            notifyIcon1.Visible = true;
            sleepResetButton.Visible = false;
            loopaudio = false;
            alarmMessage = MessageTB.Text;
            // The custom format joins resource strings between the 12-hour "h", minute "mm" and
            // AM/PM "tt" specifiers.
            openFileDialog1.InitialDirectory = "C:\\";
            TimePicker.CustomFormat = "h" + PCAlarm.Properties.Resources.Hour + "mm" + PCAlarm.Properties.Resources.Minute + " tt";
            TimePicker.Format = DateTimePickerFormat.Custom;
        
            // 初期化時ファイルから情報を読み込んで、そこに記述されている時間・メッセージなどに設定する
            readsettings();
            // days[7] is the "matching weekday found" flag used by setWeekday. It is cleared after
            // reading so the first rollover searches from scratch.
            days[7] = false;
            // 時間・メッセージをシステムにセット

            if (!setaudio)
            {
                // When no default audio is configured, the bundled file, relative to the current
                // directory, replaces any AUDIO_PATH value.
                setDefaultAudioPath("./files/coffee-no-hirusagari.mp3");
            }

            // With the default time on, the alarm starts today at the configured hours:minutes.
            // Otherwise it starts at the current time with seconds cut to zero.
            if (time_settings_enabled)
            {
                alarmTime = getAlarmTime();
            }
            else
            {
                alarmTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);
            }
            // Setting Checked raises wakeUpCheckBox_CheckedChanged, which does nothing here
            // because alarmEnabled is still false.
            if(setwakeup)
            {
                wakeUpCheckBox.Checked = true;
            }
            // RolloverTime already assigns TimePicker.Value. A changed value raises
            // TimePicker_ValueChanged, which copies the picker back into alarmTime, rolls over
            // again and refreshes the labels.
            RolloverTime();
            TimePicker.Value = alarmTime;
            // Shows a "PC-Alarm" task that was registered in an earlier session, if the scheduler
            // still has one.
            getWakeUpTime();
        }
        /// <summary>
        /// Get the time that the OS will wake up
        /// </summary>
        private void getWakeUpTime()
        {
            // The task is fetched once for the null check and again for NextRunTime. A NextRunTime
            // of DateTime.MinValue means no run is scheduled, and the label and reset button are
            // then left unchanged. Only access-denied errors are caught.
            using (TaskService ts = new TaskService())
            {
                if(ts.GetTask("PC-Alarm") != null)
                {
                    try
                    {
                        DateTime wakeUpTime = ts.GetTask("PC-Alarm").NextRunTime;
                        if (wakeUpTime != DateTime.MinValue)
                        {
                            wakeUpTimeLabel.Text = wakeUpTime.ToString("M/d(ddd) H:mm");
                            this.sleepResetButton.Visible = true;
                        }
                    }catch(UnauthorizedAccessException)
                    {
                        MessageBox.Show(PCAlarm.Properties.Resources.NextAlarmTimeGetFail, " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }
        /// <summary>
        /// Delete wakeup task from system
        /// </summary>
        private void deleteWakeUpTask()
        {
            // Deletes the task from the scheduler's root folder, then resets the label to the
            // "none" resource and hides the reset button. On access denial, only a message is
            // shown and the UI is left as it was.
            using (TaskService ts = new TaskService())
            {
                if (ts.GetTask("PC-Alarm") != null)
                {
                    try
                    {
                        ts.RootFolder.DeleteTask("PC-Alarm",true);
                        wakeUpTimeLabel.Text = PCAlarm.Properties.Resources.Mukou;
                        this.sleepResetButton.Visible = false;
                    }catch(UnauthorizedAccessException)
                    {
                        MessageBox.Show(PCAlarm.Properties.Resources.DeleteTaskFail, " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// Get time that the alarm is set for on setup
        /// </summary>
        /// <returns>DateTime object containing alarm time</returns>
        private DateTime getAlarmTime()
        {
            // Builds today's date at the configured time, which may already be past. RolloverTime
            // moves it forward afterwards.
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hours, minutes, 0);
        }

        /// <summary>
        /// The next-alarm label uses the current culture with the weekday, while TimeLabel always
        /// uses en-US 12-hour format, for example "7:05AM". Red marks an armed alarm and azure a
        /// disarmed one.
        /// </summary>
        private void update_nextalarmtime()
        {
            if (alarmEnabled)
            {
                nextalarmtime.Text=alarmTime.ToString("M/d(ddd) H:mm");
                TimeLabel.Text = alarmTime.ToString("h:mmtt", CultureInfo.CreateSpecificCulture("en-US"));
                TimeLabel.ForeColor = Color.Red;
            }
            else
            {
                nextalarmtime.Text=PCAlarm.Properties.Resources.Mukou;
                TimeLabel.Text = alarmTime.ToString("h:mmtt", CultureInfo.CreateSpecificCulture("en-US"));
                TimeLabel.ForeColor = Color.Azure;
            }
        }
        #endregion SETUP AND SHUTDOWN

        #region TIME CONTROLS

        /// <summary>
        /// If the current time is equal to or greater than the alarm time set the new alarm time a day in the future (The Alarm Rollover)
        /// </summary>
        private void RolloverTime()
        {
            // Three cases, chosen by the alarm's date. If the date is later than today, the alarm
            // becomes today, or tomorrow if today's clock is past its time of day. If it is today,
            // it moves to tomorrow only when the clock is strictly past it. If it is earlier than
            // today, it becomes today at the same time of day. Example: now 10:00 and alarm today
            // at 09:30 gives tomorrow at 09:30. An alarm set for 23:00 four days ahead becomes
            // today at 23:00.
            DateTime tomorrow = DateTime.Now.AddDays(1);
            if (DateTime.Now.Date.CompareTo(alarmTime.Date) < 0)
            {
                if (DateTime.Now.TimeOfDay.CompareTo(alarmTime.TimeOfDay) > 0)
                {
                    alarmTime = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, alarmTime.Hour, alarmTime.Minute, alarmTime.Second);
                }
                else
                {
                    alarmTime = new DateTime(System.DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, alarmTime.Hour, alarmTime.Minute, alarmTime.Second);
                }
            }
            else
            {
                if (DateTime.Now.Date.CompareTo(alarmTime.Date) == 0)
                {
                    if (DateTime.Now.TimeOfDay.CompareTo(alarmTime.TimeOfDay) > 0)
                    {
                        alarmTime = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, alarmTime.Hour, alarmTime.Minute, alarmTime.Second);
                    }
                }
                else
                {
                    alarmTime = new DateTime(System.DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, alarmTime.Hour, alarmTime.Minute, alarmTime.Second);
                }

            }
            // 曜日設定を有効にするチェック
            if (time_settings_enabled == true)
            {
                // Cleared on every rollover so setWeekday searches again from the new alarmTime,
                // not from a match found earlier.
                days[7] = false;
                setWeekday();
            }
            // now set the UI's time
            TimePicker.Value = alarmTime;
        }
        // 曜日を指定時間に設定済なら、変更しない
        // 指定設定済でないなら、今日の曜日に上から設定する
        private void setWeekday()
        {
            // days[7] is true only after a match. When it is already true, or no weekday is
            // selected, control falls through to the message box below.
            if (days[7] != true)
            {
                // Moves alarmTime forward one day at a time until its weekday is enabled. Because
                // at least one of days[0]–days[6] is true, the loop ends within seven passes.
                // Example: Saturday 07:00 with only Monday enabled adds two days, giving Monday
                // 07:00.
                if (days[0] || days[1] || days[2] || days[3] || days[4] || days[5] || days[6])
                {
                    do
                    {
                        if (alarmTime.DayOfWeek == DayOfWeek.Monday && days[0])
                        {

                            days[7] = true;
                        }
                        else if (alarmTime.DayOfWeek == DayOfWeek.Tuesday && days[1])
                        {

                            days[7] = true;
                        }
                        else if (alarmTime.DayOfWeek == DayOfWeek.Wednesday && days[2])
                        {

                            days[7] = true;
                        }
                        else if (alarmTime.DayOfWeek == DayOfWeek.Thursday && days[3])
                        {

                            days[7] = true;
                        }
                        else if (alarmTime.DayOfWeek == DayOfWeek.Friday && days[4])
                        {

                            days[7] = true;
                        }
                        else if (alarmTime.DayOfWeek == DayOfWeek.Saturday && days[5])
                        {

                            days[7] = true;
                        }
                        else if (alarmTime.DayOfWeek == DayOfWeek.Sunday && days[6])
                        {

                            days[7] = true;
                        }
                        else
                        {
                            alarmTime = alarmTime.AddDays(1.0);
                        }
                    }
                    while (days[7] == false);
                    return;
                }
            }
            // Reached when no weekday is enabled. alarmTime stays where RolloverTime put it.
            MessageBox.Show(PCAlarm.Properties.Resources.WeekdayNotset, " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }
        #endregion TIME CONTROLS

        #region EVENT HANDLERS
        /// <summary>
        /// Allow us to change audio file when button pressed and setup UI and player accordingly
        /// </summary>
        private void chooseFileButton_Click(object sender, EventArgs e)
        {
            // A new dialog is built on each click, with the filter and title taken from resource
            // strings.
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = PCAlarm.Properties.Resources.AudioFormat;
            theDialog.Title = PCAlarm.Properties.Resources.AudioTitle;
            theDialog.FilterIndex = 1;
            theDialog.RestoreDirectory = true;

            //Only show if we have a return value 

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Opening the file checks that it is readable. Any failure lands in the catch,
                    // and audiopath keeps its previous value.
                    if ((theDialog.OpenFile()) != null)
                    {
                        audiopath = theDialog.FileName;
                        Console.WriteLine(audiopath);
                        // SafeFileName is the name without its folder. It uses the same
                        // 70-character cut as setDefaultAudioPath.
                        string str = theDialog.SafeFileName;
                        // label length check
                        if(str.Length > 70)
                        {
                            str = str.Substring(0, 70) + "...";
                        }
                        chooseAudioLabel.Text = str;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message, " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
        /// <summary>
        /// Show developer and version info
        /// </summary>
        private void VerInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show( PCAlarm.Properties.Resources.VersionInfo +"\n" + PCAlarm.Properties.Resources.Copyright, " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Hide the UI to the system tray
        /// </summary>
        private void cancelbutton_Click(object sender, EventArgs e)
        {
            // Hiding keeps the process and the alarm timer running. The tray icon made visible in
            // Form1_Load stays, and a double-click on it shows the form again.
            base.Hide();
        }

        /// <summary>
        /// Show main UI on double-clicking icon in system tray
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            base.Show();
        }

        /// <summary>
        /// Capturing when the alarm balloon is clicked on and disable the alarm as well as show the main UI
        /// </summary>
        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            // Stops playback and disarms the alarm. RolloverTime makes sure the picker shows the
            // next occurrence before the form appears.
            wplayer.controls.stop();
            disableAlarm();
            RolloverTime();
            base.Show();
        }

        /// <summary>
        /// Callback for timer tick.
        /// If alarm time is passed, rollover alarm and show alert dependent on setup.
        /// </summary>
        private void AlarmTimer_Tick(object sender, EventArgs e)
        {
            // Runs only while the alarm is armed, because AlarmTimer.Enabled follows alarmEnabled.
            if (DateTime.Now.CompareTo(alarmTime) >= 0)
            {
                //Rollover Alarm
                RolloverTime();
                //Display Balloon Tooltip
                if (alarmMessage.Length > 0)
                {
                    // The balloon stays for up to 30000 ms, with the alarm message as its title
                    // and the resource text as its body. Clicking it runs
                    // notifyIcon1_BalloonTipClicked.
                    notifyIcon1.ShowBalloonTip(30000, alarmMessage, PCAlarm.Properties.Resources.AlarmActivated, ToolTipIcon.Info);
                }
                else
                {
                    notifyIcon1.ShowBalloonTip(30000, " ", PCAlarm.Properties.Resources.AlarmActivated, ToolTipIcon.Info);
                }
                //Play Audio
                if (audiopath.Length > 0)
                {
                    // The button text is also used as state: mainButton_Click and
                    // wakeUpCheckBox_CheckedChanged stop the player only when the text equals this
                    // resource.
                    mainButton.Text = PCAlarm.Properties.Resources.StopAlarm;
                    mainButton.BackColor = Color.Red;
                    if (loopaudio)
                    {

                        wplayer.settings.setMode("loop", true);
                    }
                    // Setting URL loads the file into the shared player, and play starts it.
                    // Playback continues until a handler calls stop.
                    wplayer.URL = audiopath;
                    wplayer.controls.play();
                }
            }
        }

        /// <summary>
        /// Called when previously active alarm gets deactivated by the Main UI button
        /// </summary>
        private void disableAlarm()
        {
            // Resets the button, stops the timer and refreshes the labels. It neither stops audio
            // nor deletes the wake task, so callers stop the player first when needed.
            mainButton.Text = PCAlarm.Properties.Resources.SetAlarm;
            alarmEnabled = false;
            mainButton.BackColor = Color.LightBlue;
            AlarmTimer.Enabled = alarmEnabled;
            update_nextalarmtime();
        }

        /// <summary>
        /// Control alarm operation
        /// </summary>
        private void mainButton_Click(object sender, EventArgs e)
        {
            if (alarmEnabled)
            {
                // The text equals StopAlarm only after a tick has started playback, so a player
                // that is idle is not told to stop.
                if (mainButton.Text.Equals(PCAlarm.Properties.Resources.StopAlarm))
                {
                    wplayer.controls.stop();
                }
                disableAlarm();
            }
            else
            {
                // Arming starts the timer, which checks the clock against alarmTime on each tick.
                mainButton.Text = PCAlarm.Properties.Resources.MukouAlarm;
                alarmEnabled = true;
                mainButton.BackColor = Color.Salmon;
                AlarmTimer.Enabled = alarmEnabled;

                if (wakeUpCheckBox.Checked)
                {
                    using (TaskService ts = new TaskService())
                    {
                        TaskDefinition td = ts.NewTask();
                        td.RegistrationInfo.Description = PCAlarm.Properties.Resources.TaskDescription + Directory.GetCurrentDirectory();
                        TimeTrigger trigger = new TimeTrigger();
                        // The trigger fires one minute before the alarm, with seconds dropped: an
                        // alarm at 07:00:00 gives a trigger at 06:59:00.
                        DateTime timeofdayTrigger = alarmTime.Subtract(TimeSpan.FromMinutes(1));
                        trigger.StartBoundary = new DateTime(timeofdayTrigger.Year, timeofdayTrigger.Month, timeofdayTrigger.Day, timeofdayTrigger.Hour, timeofdayTrigger.Minute, 0);
                        td.Triggers.Add(trigger);
                        // When the task runs, it shows the current alarm message with the program
                        // name as its caption.
                        td.Actions.Add(new ShowMessageAction(alarmMessage, PCAlarm.Properties.Resources.ProgramName));
                        td.RegistrationInfo.Author = WindowsIdentity.GetCurrent().Name;
                        // WakeToRun lets the scheduler wake the computer for the trigger. Allowing
                        // battery start and late start keeps the run from being skipped.
                        td.Settings.WakeToRun = true;
                        td.Settings.DisallowStartIfOnBatteries = false;
                        td.Settings.StartWhenAvailable = true;
                        td.Settings.Enabled = true;
                        if (maxPrivilegeCheckBox.Checked)
                        {
                            // Only possible when the checkbox is on, and Form1_Load turns the
                            // checkbox off for non-administrators.
                            td.Principal.RunLevel = TaskRunLevel.Highest;
                        }

                        try
                        {
                            ts.RootFolder.RegisterTaskDefinition(@"PC-Alarm", td);
                            this.getWakeUpTime();
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // Unchecking the box raises wakeUpCheckBox_CheckedChanged. Since
                            // alarmEnabled was just set true, that handler calls disableAlarm, so
                            // a failed registration leaves the alarm disarmed.
                            MessageBox.Show(PCAlarm.Properties.Resources.ErrorNotAdmin, " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            this.wakeUpCheckBox.Checked = false;
                        }
                    }
                }
                else
                {
                    // Arming without wake-up removes any task left from an earlier arming.
                    deleteWakeUpTask();
                }
            }
            // Runs after both branches, so the labels always match alarmEnabled.
            update_nextalarmtime();
        }

        /// <summary>
        /// Set variable on whether the audio will loop when alarm is activated
        /// </summary>
        private void loopcheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Read only when a tick starts playback, so changing it during playback does not
            // affect the current sound.
            loopaudio = loopcheckbox.Checked;

        }

        /// <summary>
        /// Set message to be shown when alarm activated
        /// </summary>
        private void MessageTB_TextChanged(object sender, EventArgs e)
        {
            // The balloon and the wake task both use this text, as it is at tick time and at
            // arming time.
            alarmMessage = MessageTB.Text;
        }

        /// <summary>
        /// Used to set the current alarm time
        /// </summary>
        private void TimePicker_ValueChanged(object sender, EventArgs e)
        {
            // The picker's value, including its date part, replaces alarmTime. RolloverTime then
            // moves it to the next occurrence. Writing the picker inside RolloverTime can re-enter
            // this handler, which settles once the value stops changing.
            alarmTime = TimePicker.Value;
            RolloverTime();
            update_nextalarmtime();
        }

        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Launch advanced settings UI
        /// </summary>
        private void SettingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //Form2からオブジェクトを呼び出してShowで表示
            PCAlarmVer1.Form2 f = new PCAlarmVer1.Form2(settingspath);
            // Opened modeless with the same settings path. This form reads settings only in
            // Form1_Load, so edits take effect on the next launch.
            f.Show();
        }

        private void SiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the address with the shell's default handler.
            Process.Start("http://www.alarm-maker.example");
        }

        private void AppPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the working directory, which resolves the relative paths used for settings,
            // the bundled audio and README.pdf.
            MessageBox.Show(System.IO.Directory.GetCurrentDirectory());
        }

        private void wakeUpCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the wake-up choice while armed disarms the alarm, so the task is only
            // created or deleted again on the next arming.
            if(this.alarmEnabled)
            {
                if (this.mainButton.Text.Equals(PCAlarm.Properties.Resources.StopAlarm))
                {
                    wplayer.controls.stop();
                }
                disableAlarm();
            }
        }

        private void sleepResetButton_Click(object sender, EventArgs e)
        {
            // Removes the scheduled wake task and hides this button when deletion succeeds.
            deleteWakeUpTask();
        }

        private void HowToUseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The relative name resolves against the working directory and opens in the app
            // registered for PDF files.
            System.Diagnostics.Process.Start("README.pdf");
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tray menu exit closes the form, which ends the application.
            this.Close();
        }
        #endregion

        /// <summary>
        /// Boolian check of administrator
        /// </summary>
        /// <returns>true if administrator, false if not.</returns>
        public bool IsAdministrator()
        {
            // Checks the token of the current process, so an unelevated session of an
            // administrator account normally returns false under UAC.
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
