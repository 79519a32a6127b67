namespace WindowsFormsApplication1

{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.chooseFileButton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.chooseAudioLabel = new System.Windows.Forms.Label();
            this.TimePicker = new System.Windows.Forms.DateTimePicker();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.VerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AppPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.詳細設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使用方法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MessageTB = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.loopcheckbox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AlarmTimer = new System.Windows.Forms.Timer(this.components);
            this.mainButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.nextalarmtime = new System.Windows.Forms.Label();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.maxPrivilegeCheckBox = new System.Windows.Forms.CheckBox();
            this.wakeUpCheckBox = new System.Windows.Forms.CheckBox();
            this.wakeUpTimeLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.sleepResetButton = new System.Windows.Forms.Button();
            notifyIconMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chooseFileButton
            // 
            resources.ApplyResources(this.chooseFileButton, "chooseFileButton");
            this.chooseFileButton.Name = "chooseFileButton";
            this.chooseFileButton.UseVisualStyleBackColor = true;
            this.chooseFileButton.Click += new System.EventHandler(this.chooseFileButton_Click);
            // 
            // cancelbutton
            // 
            resources.ApplyResources(this.cancelbutton, "cancelbutton");
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.notifyIconMenu;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // notifyIconMenu
            // 
            this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了ToolStripMenuItem});
            this.notifyIconMenu.Name = "notifyIconMenu";
            resources.ApplyResources(this.notifyIconMenu, "notifyIconMenu");
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            resources.ApplyResources(this.終了ToolStripMenuItem, "終了ToolStripMenuItem");
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // chooseAudioLabel
            // 
            resources.ApplyResources(this.chooseAudioLabel, "chooseAudioLabel");
            this.chooseAudioLabel.Name = "chooseAudioLabel";
            // 
            // TimePicker
            // 
            this.TimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.TimePicker, "TimePicker");
            this.TimePicker.Name = "TimePicker";
            this.TimePicker.ShowUpDown = true;
            this.TimePicker.ValueChanged += new System.EventHandler(this.TimePicker_ValueChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.詳細設定ToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VerInfoToolStripMenuItem,
            this.SiteToolStripMenuItem,
            this.AppPathToolStripMenuItem,
            this.CloseToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // VerInfoToolStripMenuItem
            // 
            this.VerInfoToolStripMenuItem.Name = "VerInfoToolStripMenuItem";
            resources.ApplyResources(this.VerInfoToolStripMenuItem, "VerInfoToolStripMenuItem");
            this.VerInfoToolStripMenuItem.Click += new System.EventHandler(this.VerInfoToolStripMenuItem_Click);
            // 
            // SiteToolStripMenuItem
            // 
            this.SiteToolStripMenuItem.Name = "SiteToolStripMenuItem";
            resources.ApplyResources(this.SiteToolStripMenuItem, "SiteToolStripMenuItem");
            this.SiteToolStripMenuItem.Click += new System.EventHandler(this.SiteToolStripMenuItem_Click);
            // 
            // AppPathToolStripMenuItem
            // 
            this.AppPathToolStripMenuItem.Name = "AppPathToolStripMenuItem";
            resources.ApplyResources(this.AppPathToolStripMenuItem, "AppPathToolStripMenuItem");
            this.AppPathToolStripMenuItem.Click += new System.EventHandler(this.AppPathToolStripMenuItem_Click);
            // 
            // CloseToolStripMenuItem
            // 
            this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
            resources.ApplyResources(this.CloseToolStripMenuItem, "CloseToolStripMenuItem");
            this.CloseToolStripMenuItem.Click += new System.EventHandler(this.CloseToolStripMenuItem_Click);
            // 
            // 詳細設定ToolStripMenuItem
            // 
            this.詳細設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SettingsToolStripMenuItem1});
            this.詳細設定ToolStripMenuItem.Name = "詳細設定ToolStripMenuItem";
            resources.ApplyResources(this.詳細設定ToolStripMenuItem, "詳細設定ToolStripMenuItem");
            // 
            // SettingsToolStripMenuItem1
            // 
            this.SettingsToolStripMenuItem1.Name = "SettingsToolStripMenuItem1";
            resources.ApplyResources(this.SettingsToolStripMenuItem1, "SettingsToolStripMenuItem1");
            this.SettingsToolStripMenuItem1.Click += new System.EventHandler(this.SettingsToolStripMenuItem1_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使用方法ToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            resources.ApplyResources(this.ヘルプToolStripMenuItem, "ヘルプToolStripMenuItem");
            // 
            // 使用方法ToolStripMenuItem
            // 
            this.使用方法ToolStripMenuItem.Name = "使用方法ToolStripMenuItem";
            resources.ApplyResources(this.使用方法ToolStripMenuItem, "使用方法ToolStripMenuItem");
            this.使用方法ToolStripMenuItem.Click += new System.EventHandler(this.HowToUseToolStripMenuItem_Click);
            // 
            // MessageTB
            // 
            resources.ApplyResources(this.MessageTB, "MessageTB");
            this.MessageTB.Name = "MessageTB";
            this.MessageTB.TextChanged += new System.EventHandler(this.MessageTB_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.loopcheckbox);
            this.groupBox1.Controls.Add(this.chooseAudioLabel);
            this.groupBox1.Controls.Add(this.chooseFileButton);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // loopcheckbox
            // 
            resources.ApplyResources(this.loopcheckbox, "loopcheckbox");
            this.loopcheckbox.Name = "loopcheckbox";
            this.loopcheckbox.UseVisualStyleBackColor = true;
            this.loopcheckbox.CheckedChanged += new System.EventHandler(this.loopcheckbox_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // AlarmTimer
            // 
            this.AlarmTimer.Tick += new System.EventHandler(this.AlarmTimer_Tick);
            // 
            // mainButton
            // 
            this.mainButton.BackColor = System.Drawing.Color.LightBlue;
            resources.ApplyResources(this.mainButton, "mainButton");
            this.mainButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mainButton.Name = "mainButton";
            this.mainButton.UseVisualStyleBackColor = false;
            this.mainButton.Click += new System.EventHandler(this.mainButton_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // nextalarmtime
            // 
            resources.ApplyResources(this.nextalarmtime, "nextalarmtime");
            this.nextalarmtime.Name = "nextalarmtime";
            // 
            // TimeLabel
            // 
            this.TimeLabel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.TimeLabel, "TimeLabel");
            this.TimeLabel.ForeColor = System.Drawing.Color.Red;
            this.TimeLabel.Name = "TimeLabel";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.maxPrivilegeCheckBox);
            this.groupBox2.Controls.Add(this.wakeUpCheckBox);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // maxPrivilegeCheckBox
            // 
            resources.ApplyResources(this.maxPrivilegeCheckBox, "maxPrivilegeCheckBox");
            this.maxPrivilegeCheckBox.Name = "maxPrivilegeCheckBox";
            this.maxPrivilegeCheckBox.UseVisualStyleBackColor = true;
            // 
            // wakeUpCheckBox
            // 
            resources.ApplyResources(this.wakeUpCheckBox, "wakeUpCheckBox");
            this.wakeUpCheckBox.Name = "wakeUpCheckBox";
            this.wakeUpCheckBox.UseVisualStyleBackColor = true;
            this.wakeUpCheckBox.CheckedChanged += new System.EventHandler(this.wakeUpCheckBox_CheckedChanged);
            // 
            // wakeUpTimeLabel
            // 
            resources.ApplyResources(this.wakeUpTimeLabel, "wakeUpTimeLabel");
            this.wakeUpTimeLabel.Name = "wakeUpTimeLabel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // sleepResetButton
            // 
            this.sleepResetButton.BackColor = System.Drawing.SystemColors.Control;
            this.sleepResetButton.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.sleepResetButton, "sleepResetButton");
            this.sleepResetButton.Name = "sleepResetButton";
            this.sleepResetButton.UseVisualStyleBackColor = false;
            this.sleepResetButton.Click += new System.EventHandler(this.sleepResetButton_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sleepResetButton);
            this.Controls.Add(this.wakeUpTimeLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.TimeLabel);
            this.Controls.Add(this.nextalarmtime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mainButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MessageTB);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.TimePicker);
            this.Controls.Add(this.cancelbutton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            notifyIconMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button chooseFileButton;
        private System.Windows.Forms.Button cancelbutton;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label chooseAudioLabel;
        private System.Windows.Forms.DateTimePicker TimePicker;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem VerInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CloseToolStripMenuItem;
        private System.Windows.Forms.TextBox MessageTB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer AlarmTimer;
        private System.Windows.Forms.CheckBox loopcheckbox;
        private System.Windows.Forms.Button mainButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label nextalarmtime;
        private System.Windows.Forms.ToolStripMenuItem SiteToolStripMenuItem;
        private System.Windows.Forms.Label TimeLabel;
        private System.Windows.Forms.ToolStripMenuItem AppPathToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 詳細設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox wakeUpCheckBox;
        private System.Windows.Forms.Label wakeUpTimeLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button sleepResetButton;
        private System.Windows.Forms.CheckBox maxPrivilegeCheckBox;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 使用方法ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip notifyIconMenu;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
    }
}
