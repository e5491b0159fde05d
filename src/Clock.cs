/*
 * Draws an analog clock with animated rings and runs a one-shot daily alarm in a WinForms window.
 * A 40 ms Ticker redraws the face into a new bitmap on every tick through Start. A separate 500 ms
 * Alarmer, started by set, packs the current time into an HHMMSS integer and compares it with the
 * armed value, opening an Alert once per arming. Two side panels, one for alarm input and one for
 * settings, are toggled by image clicks. Their values are saved to application settings on close
 * and restored on load, which re-arms the alarm if it was running.
 */
namespace Clock
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using global::Clock.Properties;
    using System.ComponentModel;

    public class Clock : Form
    {
        private IContainer components = null;
        private Timer Ticker;
        private PictureBox pictureBox1;
        private PictureBox ImageBox;
        private Label label4;
        private Label label3;
        private NumericUpDown SecondsBox;
        private NumericUpDown MinutesBox;
        private NumericUpDown HoursBox;
        private Button RejectBox;
        private Button SetBox;
        private Label label2;
        private Panel SetPanel;
        private Timer Alarmer;
        private Label label1;
        private TextBox NoteBox;
        private PictureBox pictureBox2;
        private Panel SetingsPanel;
        private CheckBox AlwaysOnTopBox;
        private CheckBox HideIconInTaskBar;
        private Label label5;
        private Label label6;
        private Button button1;
        private Label label7;
        private Label label8;
        private Label label9;
        private ComboBox PowerControlBox;
        private Font TextFont = new Font("Arial", 8f);
        private ComboBox AlarmSoundBox;
        private string Address = "";
        private string AudioAddress = "";
        /// <summary>
        /// Rotation in degrees of the two spinning half-circles, advanced by 4 per tick and reset
        /// to 0 at 360.
        /// </summary>
        private int uhol;
        private int Angle1;
        private int Angle2;
        private string Time1 = "";
        /// <summary>
        /// Rotation of the hover ring, advanced by 1 per tick and reset to 0 at 360.
        /// </summary>
        private int uhol2;
        private string Hours = "";
        private string Minutes = "";
        private string Seconds = "";
        private string alarm = "";
        /// <summary>
        /// Alarm time packed as hours*10000 + minutes*100 + seconds, so 07:05:09 is 70509;
        /// CheckAlert compares it with numerictime by plain equality.
        /// </summary>
        private int numericalarm;
        private int numerictime;
        private string alarmcaption = "";
        public string note = "";
        /// <summary>
        /// Tracks whether the settings panel is visible; it starts true because the panel starts
        /// visible.
        /// </summary>
        private bool setings = true;
        /// <summary>
        /// Graphics for the current frame, created and disposed inside each Start call.
        /// </summary>
        private Graphics picture;
        private bool onover;
        private bool alarmHidden;
        /// <summary>
        /// Set when an Alert opens and cleared by set, so several polls that land in the matching
        /// second produce a single Alert.
        /// </summary>
        private bool showonce;
        /// <summary>
        /// Mirrors TopMost; the checkbox handler flips this flag instead of reading Checked.
        /// </summary>
        private bool alwaistop;

        public Clock()
        {
            this.InitializeComponent();
            // Setting Text on a DropDownList combo selects the matching item and raises
            // SelectedIndexChanged, so SelectFileName and SelectAlarmSound run here, but neither
            // opens a dialog for these values.
            this.PowerControlBox.Text = "None";
            this.AlarmSoundBox.Text = "Alarm";
        }

        /// <summary>
        /// Toggles the settings panel and keeps setings in step with its visibility; called on load
        /// and by pictureBox2.
        /// </summary>
        public void Setings()
        {
            if (!this.setings)
            {
                this.SetingsPanel.Show();
                this.setings = true;
            }
            else
            {
                this.SetingsPanel.Hide();
                this.setings = false;
            }
        }

        /// <summary>
        /// Click handler of pictureBox1. It toggles the alarm panel, then builds Time1 as a
        /// zero-padded HH:MM:SS string from the spinners, so 7, 5 and 30 become 07:05:30. It does
        /// not arm the alarm; set does that.
        /// </summary>
        public void SetAlarm(object sender, EventArgs e)
        {
            this.ShowAlarm();
            this.Hours = Convert.ToString(this.HoursBox.Value);
            this.Minutes = Convert.ToString(this.MinutesBox.Value);
            this.Seconds = Convert.ToString(this.SecondsBox.Value);
            if (Convert.ToDecimal(this.Hours) < 10M)
            {
                this.Hours = "0" + this.Hours;
            }
            if (Convert.ToDecimal(this.Seconds) < 10M)
            {
                this.Seconds = "0" + this.Seconds;
            }
            if (Convert.ToDecimal(this.Minutes) < 10M)
            {
                this.Minutes = "0" + this.Minutes;
            }
            this.Time1 = this.Hours + ":" + this.Minutes + ":" + this.Seconds;
        }

        private void CheckAlert()
        {
            // Fires only when the polled time equals the armed time exactly and no Alert has
            // opened since the last set.
            if ((this.numerictime == this.numericalarm) && !this.showonce)
            {
                this.showonce = true;
                // Alert receives the note, the formatted alarm string, the sound and event names,
                // and both chosen file paths as they stand at this moment.
                Alert alert = new Alert(this.NoteBox.Text, this.alarm, this.AlarmSoundBox.Text, this.PowerControlBox.Text, this.Address, this.AudioAddress);
                alert.Show();
                alert.Activate();
            }
        }

        /// <summary>
        /// Disposing components also disposes both timers, because they were created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events, which is the only way the
        /// handlers in this class are reached. Ticker is enabled here with a 40 ms interval, while
        /// Alarmer gets 500 ms but stays off until set starts it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();

            var resources = new ComponentResourceManager(typeof(Clock));
            this.Ticker = new Timer(this.components);
            this.pictureBox1 = new PictureBox();
            this.ImageBox = new PictureBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.SecondsBox = new NumericUpDown();
            this.MinutesBox = new NumericUpDown();
            this.HoursBox = new NumericUpDown();
            this.RejectBox = new Button();
            this.SetBox = new Button();
            this.label2 = new Label();
            this.SetPanel = new Panel();
            this.label5 = new Label();
            this.label1 = new Label();
            this.NoteBox = new TextBox();
            this.Alarmer = new Timer(this.components);
            this.pictureBox2 = new PictureBox();
            this.SetingsPanel = new Panel();
            this.AlarmSoundBox = new ComboBox();
            this.PowerControlBox = new ComboBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.button1 = new Button();
            this.label6 = new Label();
            this.HideIconInTaskBar = new CheckBox();
            this.AlwaysOnTopBox = new CheckBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.ImageBox)).BeginInit();
            ((ISupportInitialize)(this.SecondsBox)).BeginInit();
            ((ISupportInitialize)(this.MinutesBox)).BeginInit();
            ((ISupportInitialize)(this.HoursBox)).BeginInit();
            this.SetPanel.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SetingsPanel.SuspendLayout();
            base.SuspendLayout();

            // 
            // Ticker
            // 
            this.Ticker.Enabled = true;
            this.Ticker.Interval = 40;
            this.Ticker.Tick += new EventHandler(this.Ticker_Tick);

            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = ((Bitmap)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(0x9a, 0xad);
            this.pictureBox1.Margin = new Padding(2, 2, 2, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x11, 0x11);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.SetAlarm);
           
            // 
            // ImageBox
            // 
            this.ImageBox.BackColor = Color.Transparent;
            this.ImageBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.ImageBox.Dock = DockStyle.Left;
            this.ImageBox.Location = new Point(0, 0);
            this.ImageBox.Margin = new Padding(6, 6, 6, 6);
            this.ImageBox.Name = "ImageBox";
            this.ImageBox.Size = new Size(200, 201);
            this.ImageBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.ImageBox.TabIndex = 2;
            this.ImageBox.TabStop = false;
            this.ImageBox.MouseLeave += new EventHandler(this.OnMouseOut);
            this.ImageBox.MouseHover += new EventHandler(this.OnMouseOver);
            
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = Cursors.Hand;
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0x77, 0x25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x31, 13);
            this.label4.TabIndex = 0x16;
            this.label4.Text = "Seconds";
            this.label4.Click += new EventHandler(this.SecondsNow);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Cursor = Cursors.Hand;
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(0x3f, 0x25);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x2c, 13);
            this.label3.TabIndex = 0x15;
            this.label3.Text = "Minutes";
            this.label3.Click += new EventHandler(this.MinutesNow);
            // 
            // SecondsBox
            // 
            this.SecondsBox.Cursor = Cursors.Hand;
            this.SecondsBox.ForeColor = Color.Black;
            this.SecondsBox.Location = new Point(0x7a, 0x35);
            int[] bits = new int[] { 0x3b, 0, 0, 0 };
            this.SecondsBox.Maximum = new decimal(bits);
            this.SecondsBox.Name = "SecondsBox";
            this.SecondsBox.Size = new Size(50, 20);
            this.SecondsBox.TabIndex = 20;
            this.SecondsBox.TextAlign = HorizontalAlignment.Center;
            // 
            // MinutesBox
            // 
            this.MinutesBox.Cursor = Cursors.Hand;
            this.MinutesBox.ForeColor = Color.Black;
            this.MinutesBox.Location = new Point(0x42, 0x35);
            int[] numArray2 = new int[] { 0x3b, 0, 0, 0 };
            this.MinutesBox.Maximum = new decimal(numArray2);
            this.MinutesBox.Name = "MinutesBox";
            this.MinutesBox.Size = new Size(50, 20);
            this.MinutesBox.TabIndex = 0x13;
            this.MinutesBox.TextAlign = HorizontalAlignment.Center;
            // 
            // HoursBox
            // 
            this.HoursBox.Cursor = Cursors.Hand;
            this.HoursBox.ForeColor = Color.Black;
            this.HoursBox.Location = new Point(10, 0x35);
            int[] numArray3 = new int[] { 0x17, 0, 0, 0 };
            this.HoursBox.Maximum = new decimal(numArray3);
            this.HoursBox.Name = "HoursBox";
            this.HoursBox.Size = new Size(50, 20);
            this.HoursBox.TabIndex = 0x12;
            this.HoursBox.TextAlign = HorizontalAlignment.Center;
            int[] numArray4 = new int[] { 12, 0, 0, 0 };
            this.HoursBox.Value = new decimal(numArray4);
            // 
            // RejectBox
            // 
            this.RejectBox.BackColor = Color.Black;
            this.RejectBox.Cursor = Cursors.Hand;
            this.RejectBox.FlatStyle = FlatStyle.Flat;
            this.RejectBox.ForeColor = Color.White;
            this.RejectBox.Location = new Point(10, 0xa7);
            this.RejectBox.Name = "RejectBox";
            this.RejectBox.Size = new Size(0x4b, 0x17);
            this.RejectBox.TabIndex = 0x10;
            this.RejectBox.Text = "Destroy";
            this.RejectBox.UseVisualStyleBackColor = false;
            this.RejectBox.Click += new EventHandler(this.RejectBox_Click);
            // 
            // SetBox
            // 
            this.SetBox.BackColor = Color.Black;
            this.SetBox.Cursor = Cursors.Hand;
            this.SetBox.FlatStyle = FlatStyle.Flat;
            this.SetBox.ForeColor = Color.White;
            this.SetBox.Location = new Point(0x61, 0xa7);
            this.SetBox.Name = "SetBox";
            this.SetBox.Size = new Size(0x4b, 0x17);
            this.SetBox.TabIndex = 15;
            this.SetBox.Text = "Alarm!";
            this.SetBox.UseVisualStyleBackColor = false;
            this.SetBox.Click += new EventHandler(this.SetBox_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = Cursors.Hand;
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(7, 0x25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x23, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Hours";
            this.label2.Click += new EventHandler(this.HoursNow);
            // 
            // SetPanel
            // 
            this.SetPanel.BackColor = Color.Transparent;
            this.SetPanel.Controls.Add(this.label5);
            this.SetPanel.Controls.Add(this.label1);
            this.SetPanel.Controls.Add(this.NoteBox);
            this.SetPanel.Controls.Add(this.label2);
            this.SetPanel.Controls.Add(this.label4);
            this.SetPanel.Controls.Add(this.label3);
            this.SetPanel.Controls.Add(this.SecondsBox);
            this.SetPanel.Controls.Add(this.SetBox);
            this.SetPanel.Controls.Add(this.MinutesBox);
            this.SetPanel.Controls.Add(this.RejectBox);
            this.SetPanel.Controls.Add(this.HoursBox);
            this.SetPanel.Dock = DockStyle.Left;
            this.SetPanel.Location = new Point(200, 0);
            this.SetPanel.Margin = new Padding(2, 2, 2, 2);
            this.SetPanel.Name = "SetPanel";
            this.SetPanel.Size = new Size(180, 201);
            this.SetPanel.TabIndex = 0x17;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(7, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 0x13);
            this.label5.TabIndex = 0x1a;
            this.label5.Text = "Alarm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(7, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x21, 13);
            this.label1.TabIndex = 0x19;
            this.label1.Text = "Note:";
            // 
            // NoteBox
            // 
            this.NoteBox.BackColor = Color.Black;
            this.NoteBox.BorderStyle = BorderStyle.FixedSingle;
            this.NoteBox.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.NoteBox.ForeColor = Color.White;
            this.NoteBox.Location = new Point(10, 0x60);
            this.NoteBox.MaxLength = 100;
            this.NoteBox.Multiline = true;
            this.NoteBox.Name = "NoteBox";
            this.NoteBox.Size = new Size(0xa2, 0x3f);
            this.NoteBox.TabIndex = 0x18;
            // 
            // Alarmer
            // 
            this.Alarmer.Interval = 500;
            this.Alarmer.Tick += new EventHandler(this.AlarmTicker);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox2.Cursor = Cursors.Hand;
            this.pictureBox2.Image = ((Bitmap)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(0xb1, 0xad);
            this.pictureBox2.Margin = new Padding(2, 2, 2, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x11, 0x11);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0x18;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // SetingsPanel
            // 
            this.SetingsPanel.BackColor = Color.Transparent;
            this.SetingsPanel.Controls.Add(this.AlarmSoundBox);
            this.SetingsPanel.Controls.Add(this.PowerControlBox);
            this.SetingsPanel.Controls.Add(this.label9);
            this.SetingsPanel.Controls.Add(this.label8);
            this.SetingsPanel.Controls.Add(this.label7);
            this.SetingsPanel.Controls.Add(this.button1);
            this.SetingsPanel.Controls.Add(this.label6);
            this.SetingsPanel.Controls.Add(this.HideIconInTaskBar);
            this.SetingsPanel.Controls.Add(this.AlwaysOnTopBox);
            this.SetingsPanel.Dock = DockStyle.Left;
            this.SetingsPanel.Location = new Point(380, 0);
            this.SetingsPanel.Margin = new Padding(2);
            this.SetingsPanel.Name = "SetingsPanel";
            this.SetingsPanel.Size = new Size(0xd2, 0xc9);
            this.SetingsPanel.TabIndex = 0x1a;

            this.AlwaysOnTopBox.AutoSize = true;
            this.AlwaysOnTopBox.Cursor = Cursors.Hand;
            this.AlwaysOnTopBox.ForeColor = Color.White;
            this.AlwaysOnTopBox.Location = new Point(12, 0x72);
            this.AlwaysOnTopBox.Name = "AlwaysOnTopBox";
            this.AlwaysOnTopBox.Size = new Size(0x5c, 0x11);
            this.AlwaysOnTopBox.TabIndex = 0x11;
            this.AlwaysOnTopBox.Text = "Always on top";
            this.AlwaysOnTopBox.UseVisualStyleBackColor = true;
            this.AlwaysOnTopBox.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // HideIconInTaskBar
            // 
            this.HideIconInTaskBar.AutoSize = true;
            this.HideIconInTaskBar.Cursor = Cursors.Hand;
            this.HideIconInTaskBar.ForeColor = Color.White;
            this.HideIconInTaskBar.Location = new Point(12, 0x89);
            this.HideIconInTaskBar.Name = "HideIconInTaskBar";
            this.HideIconInTaskBar.Size = new Size(0x7b, 0x11);
            this.HideIconInTaskBar.TabIndex = 0x12;
            this.HideIconInTaskBar.Text = "Hide icon in task bar";
            this.HideIconInTaskBar.UseVisualStyleBackColor = true;
            this.HideIconInTaskBar.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = Color.Black;
            this.button1.Cursor = Cursors.Hand;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(0x45, 0xa7);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 0x17);
            this.button1.TabIndex = 0x1b;
            this.button1.Text = "About";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(7, 0x25);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x44, 13);
            this.label7.TabIndex = 0x1b;
            this.label7.Text = "Alarm sound:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(9, 0x60);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x48, 13);
            this.label8.TabIndex = 0x21;
            this.label8.Text = "Clock Setings";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(0x6b, 0x25);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x26, 13);
            this.label9.TabIndex = 0x24;
            this.label9.Text = "Event:";
            // 
            // PowerControlBox
            // 
            this.PowerControlBox.AccessibleRole = AccessibleRole.MenuBar;
            this.PowerControlBox.AllowDrop = true;
            this.PowerControlBox.BackColor = Color.White;
            this.PowerControlBox.Cursor = Cursors.Hand;
            this.PowerControlBox.DisplayMember = "None";
            this.PowerControlBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PowerControlBox.FlatStyle = FlatStyle.System;
            this.PowerControlBox.FormattingEnabled = true;
            this.PowerControlBox.Items.AddRange(new object[] { "None", "Sleep", "Hibernate", "Shut Down", "Run program" });
            this.PowerControlBox.Location = new Point(110, 0x35);
            this.PowerControlBox.MaxDropDownItems = 5;
            this.PowerControlBox.Name = "PowerControlBox";
            this.PowerControlBox.Size = new Size(90, 0x15);
            this.PowerControlBox.TabIndex = 0x26;
            this.PowerControlBox.SelectedIndexChanged += new EventHandler(this.SelectFileName);
            // 
            // AlarmSoundBox
            // 
            this.AlarmSoundBox.AccessibleRole = AccessibleRole.Sound;
            this.AlarmSoundBox.AllowDrop = true;
            this.AlarmSoundBox.BackColor = Color.White;
            this.AlarmSoundBox.Cursor = Cursors.Hand;
            this.AlarmSoundBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AlarmSoundBox.FormattingEnabled = true;
            this.AlarmSoundBox.Items.AddRange(new object[] { "Alarm", "Beep", "Echo", "Fire", "None", "Select file" });
            this.AlarmSoundBox.Location = new Point(10, 0x35);
            this.AlarmSoundBox.MaxDropDownItems = 5;
            this.AlarmSoundBox.Name = "AlarmSoundBox";
            this.AlarmSoundBox.Size = new Size(90, 0x15);
            this.AlarmSoundBox.TabIndex = 0x27;
            this.AlarmSoundBox.Tag = "";
            this.AlarmSoundBox.SelectedIndexChanged += new EventHandler(this.SelectAlarmSound);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(4, 9);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x43, 0x13);
            this.label6.TabIndex = 0x1b;
            this.label6.Text = "Setings";
            // 
            // Clock
            // 
            this.AccessibleRole = AccessibleRole.Application;
            this.AllowDrop = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Black;
            this.BackgroundImage = ((Bitmap)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(0x24f, 0xc9);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.SetingsPanel);
            base.Controls.Add(this.SetPanel);
            base.Controls.Add(this.ImageBox);
            base.Cursor = Cursors.Default;
            this.ForeColor = Color.Black;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            base.Name = "Clock";
            this.Text = "  Time:";
            FormClosing += new FormClosingEventHandler(this.savesettings);
            base.Load += new EventHandler(this.StartClock);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.ImageBox)).EndInit();
            ((ISupportInitialize)(this.SecondsBox)).EndInit();
            ((ISupportInitialize)(this.MinutesBox)).EndInit();
            ((ISupportInitialize)(this.HoursBox)).EndInit();
            this.SetPanel.ResumeLayout(false);
            this.SetPanel.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.SetingsPanel.ResumeLayout(false);
            this.SetingsPanel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Toggles the alarm panel, keeping alarmHidden in step with its visibility.
        /// </summary>
        private void ShowAlarm()
        {
            if (!this.alarmHidden)
            {
                this.SetPanel.Hide();
                this.alarmHidden = true;
            }
            else
            {
                this.SetPanel.Show();
                this.alarmHidden = false;
            }
        }

        private void Start()
        {
            // At 40 ms per tick, uhol completes a turn in 90 ticks and uhol2 in 360 ticks.
            this.uhol += 4;
            this.uhol2++;
            if (this.uhol >= 360)
            {
                this.uhol = 0;
            }
            if (this.uhol2 >= 360)
            {
                this.uhol2 = 0;
            }
            int imageHeight = this.ImageBox.Height;
            int imageWidth = this.ImageBox.Width;
            // The drawing area is at least 200 by 200, so the fixed offsets subtracted below leave
            // positive radii.
            if (imageHeight < 200)
            {
                imageHeight = 200;
            }
            if (imageWidth < 200)
            {
                imageWidth = 200;
            }
            Point center = new Point(imageWidth / 2, imageHeight / 2);
            // A fresh bitmap each tick, so nothing from the previous frame is left on the face; the
            // previous one is released.
            Image oldImage = this.ImageBox.Image;
            this.ImageBox.Image = new Bitmap(imageWidth, imageHeight);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            // faceTime, with spaced separators, is drawn on the face; titleTime goes into the
            // caption, followed by any alarm caption.
            string faceTime = DateTime.Now.ToString("HH : mm : ss");
            string titleTime = DateTime.Now.ToString("HH:mm:ss");
            this.Text = " Time: " + titleTime + "  " + this.alarmcaption;
            double sSec = DateTime.Now.Second;
            double mMin = DateTime.Now.Minute;
            // Minutes and hours carry the fraction of the smaller unit so the hands move smoothly:
            // at 3:30:00, mMin is 30 and hHour is 3.5.
            mMin = ((mMin * 60.0) + sSec) / 60.0;
            double hHour = DateTime.Now.Hour;
            hHour = ((hHour * 60.0) + mMin) / 60.0;
            // These lines convert to radians measured clockwise from 12 o'clock, with a full turn
            // being 60 seconds, 60 minutes or 12 hours. For example, 3.5 hours becomes 3.5*2π/12,
            // which is 105 degrees.
            sSec = ((sSec * 2.0) * Math.PI) / 60.0;
            mMin = ((mMin * 2.0) * Math.PI) / 60.0;
            hHour = ((hHour * 2.0) * Math.PI) / 12.0;
            // Each tip is the centre plus (sin, −cos) times the radius, because screen y grows
            // downward; at 15 seconds the tip lies right of the centre. The radii use integer
            // division, so on a 200 px face the second, minute and hour hands are 70, 60 and 50 px
            // long.
            double X1s = Math.Sin(sSec) * ((imageWidth - 60) / 2);
            double Y1s = Math.Cos(sSec) * ((imageHeight - 60) / 2);
            X1s = imageWidth / 2 + X1s;
            Y1s = imageHeight / 2 - Y1s;
            double X2m = Math.Sin(mMin) * ((imageWidth - 80) / 2);
            double Y2m = Math.Cos(mMin) * ((imageHeight - 80) / 2);
            X2m = imageWidth / 2 + X2m;
            Y2m = imageHeight / 2 - Y2m;
            double X3h = Math.Sin(hHour) * ((imageWidth - 100) / 2);
            double Y3h = Math.Cos(hHour) * ((imageHeight - 100) / 2);
            X3h = imageWidth / 2 + X3h;
            Y3h = imageHeight / 2 - Y3h;
            Color colorn = Color.FromArgb(50, 50, 50);
            Color colorw = Color.White;
            Color colorr = Color.FromArgb(0xff, 50, 0);
            Color colory = Color.Yellow;
            Color colorg = Color.FromArgb(0, 0xff, 20);
            Pen peny = new Pen(colory, 2f);
            Pen penn = new Pen(colorn, 4.0f);
            Pen peng = new Pen(colorg, 2f);
            Pen pennn = new Pen(colorn, 1f);
            Pen penr = new Pen(colorr, 3f);
            Pen penys = new Pen(colory, 3f);
            Pen penw = new Pen(colorw, 2f);
            int j = 0x9e;
            int k = 70;
            this.picture = Graphics.FromImage(this.ImageBox.Image);
            this.picture.CompositingQuality = CompositingQuality.HighQuality;
            this.picture.SmoothingMode = SmoothingMode.AntiAlias;
            // Both text lines sit at fixed offsets from the centre: one 30 px above, and the
            // digital time 24 px below, inside a 70 by 18 outline.
            this.picture.DrawString("Ixnolin", this.TextFont, Brushes.Lime, new PointF(imageWidth / 2 - 28, imageHeight / 2 - 30));
            this.picture.DrawString(faceTime, this.TextFont, Brushes.Lime, new PointF(imageWidth / 2 - 28, imageHeight / 2 + 0x18));
            this.picture.DrawRectangle(pennn, imageHeight / 2 - k / 2, imageWidth / 2 + 0x16, k, 18);
            double gamacika = Math.PI / 6;
            int lch = 0x4b;
            int lhh = 0x11;
            // Each pass draws a radial tick between radii (width−75)/2 and (width−58)/2, which are
            // 62.5 and 71 on a 200 px face. The angle is gamm*π/6, a multiple of 30 degrees from
            // 12 o'clock.
            for (int gamm = 0; gamm < 60; gamm++)
            {
                double sx = Math.Sin(gamacika * gamm) * ((imageWidth - lch) / 2.0);
                double hx = Math.Sin(gamacika * gamm) * ((imageWidth - lch + lhh) / 2.0);
                double csy = Math.Cos(gamacika * gamm) * ((imageHeight - lch) / 2.0);
                double hsy = Math.Cos(gamacika * gamm) * ((imageHeight - lch + lhh) / 2.0);
                sx = imageWidth / 2 + sx;
                hx = imageWidth / 2 + hx;
                csy = imageHeight / 2 - csy;
                hsy = imageHeight / 2 - hsy;
                this.picture.DrawLine(penw, new Point(Convert.ToInt32(sx), Convert.ToInt32(csy)), new Point(Convert.ToInt32(hx), Convert.ToInt32(hsy)));
            }
            this.Angle1 = -90;
            // GDI+ arcs are measured clockwise from 3 o'clock, so a start of −90 is the top of the
            // face. The sweep is 6 degrees per second plus Millisecond/180, an integer from 0 to
            // 5, so at 30.9 s it is 180 + 5 = 185 degrees.
            this.Angle2 = Convert.ToInt32((DateTime.Now.Second * 6.0) + (DateTime.Now.Millisecond / 180));
            int startAngle = 0;
            int sweepAngle = 0;
            if (this.Angle2 > 360)
            {
                startAngle = this.Angle2;
                sweepAngle = this.Angle1;
                this.Angle2 = -90;
            }
            if (this.Angle2 < 360)
            {
                startAngle = this.Angle1;
                sweepAngle = this.Angle2;
                this.Angle1 = -90;
            }
            // The dark full ring and the green seconds arc share one rectangle, inset by an eighth
            // of the size on each side; on a 200 px face that is 25, 25, 150, 150.
            this.picture.DrawArc(penn, new System.Drawing.Rectangle(imageHeight / 8, imageWidth / 8, imageWidth - (imageWidth / 4), imageHeight - (imageHeight / 4)), 0f, 360f);
            this.picture.DrawArc(peng, new System.Drawing.Rectangle(imageHeight / 8, imageWidth / 8, imageWidth - (imageWidth / 4), imageHeight - (imageHeight / 4)), startAngle, sweepAngle);
            // With j = 158, the offsets of 20 and 24 cancel the shrink of 40 and 48, so both
            // rectangles are centred on the face at 118 and 110 px across. Each draws a half
            // circle, one turning with +uhol and the other with −uhol, so they spin in opposite
            // directions.
            this.picture.DrawArc(pennn, new System.Drawing.Rectangle((center.X + 20) - (j / 2), (center.Y + 20) - (j / 2), j - 40, j - 40), 90f + this.uhol, 180f);
            this.picture.DrawArc(pennn, new System.Drawing.Rectangle((center.X + 0x18) - (j / 2), (center.Y + 0x18) - (j / 2), j - 0x30, j - 0x30), -this.uhol, 180f);
            // While the pointer hovers, two 170-degree yellow arcs placed 180 degrees apart turn
            // with uhol2, leaving two 10-degree gaps in a 162 px ring.
            if (onover)
            {
                int uholw = 162;
                int uholw2 = 170;
                this.picture.DrawArc(peny, new System.Drawing.Rectangle(center.X - (uholw / 2), center.Y - (uholw / 2), uholw, uholw), this.uhol2, uholw2);
                this.picture.DrawArc(peny, new System.Drawing.Rectangle(center.X - (uholw / 2), center.Y - (uholw / 2), uholw, uholw), this.uhol2 + 180, uholw2);
            }

            // Hands are drawn after the rings so they lie on top: the hour hand first, the seconds
            // hand last, then a 4 px dot at the centre.
            this.picture.DrawLine(penys, new Point(Convert.ToInt32(X3h), Convert.ToInt32(Y3h)), center);
            this.picture.DrawLine(penr, new Point(Convert.ToInt32(X2m), Convert.ToInt32(Y2m)), center);
            this.picture.DrawLine(peng, new Point(Convert.ToInt32(X1s), Convert.ToInt32(Y1s)), center);
            this.picture.DrawArc(peng, new System.Drawing.Rectangle((imageWidth - (imageWidth / 2)) - 2, (imageHeight - (imageHeight / 2)) - 2, 4, 4), 0f, 360f);
            this.picture.Dispose();
            foreach (Pen pen in new Pen[] { peny, penn, peng, pennn, penr, penys, penw })
            {
                pen.Dispose();
            }
        }

        /// <summary>
        /// Arms the alarm from the three spinners. It stores the zero-padded HH:MM:SS text used in
        /// the caption and passed to Alert, and packs the same time into numericalarm (12:00:05
        /// gives 120005). It then clears showonce and starts the 500 ms poll.
        /// </summary>
        private void set()
        {
            int HoursNumeric;
            int MinutesNumeric;
            int SecondsNumeric=0;
            string HoursBoxx = this.HoursBox.Value.ToString();
            string MinutesBoxx = this.MinutesBox.Value.ToString();
            string SecondsBoxx = this.SecondsBox.Value.ToString();
            if (this.HoursBox.Value < 10M)
            {
                HoursBoxx = "0" + this.HoursBox.Value;
            }
            if (this.MinutesBox.Value < 10M)
            {
                MinutesBoxx = "0" + this.MinutesBox.Value;
            }
            if (this.SecondsBox.Value < 10M)
            {
                SecondsBoxx = "0" + this.SecondsBox.Value;
            }
            this.alarm = HoursBoxx + ":" + MinutesBoxx + ":" + SecondsBoxx;
            HoursNumeric = Convert.ToInt32(this.HoursBox.Value * 10000M);
            MinutesNumeric = Convert.ToInt32(this.MinutesBox.Value * 100M);
            SecondsNumeric = Convert.ToInt32(this.SecondsBox.Value);
            this.numericalarm = (HoursNumeric + MinutesNumeric) + SecondsNumeric;
            this.alarmcaption = "Alarm: " + this.alarm;
            this.showonce = false;
            this.Alarmer.Start();
        }

        /// <summary>
        /// setings starts true and alarmHidden starts false, so these toggles hide both the settings
        /// panel and the alarm panel on start.
        /// </summary>
        private void StartClock(object sender, EventArgs e)
        {
            // Settings are restored before the panels are toggled and before drawing starts;
            // loadsettings may already arm the alarm.
            this.loadsettings();
            this.ShowAlarm();
            this.Setings();
            this.Ticker.Start();
        }

        private void Ticker_Tick(object sender, EventArgs e)
        {
            this.Start();
        }

        private void SetBox_Click(object sender, EventArgs e)
        {
            this.set();
        }

        /// <summary>
        /// Packs the current time the same way set does, so 23:59:58 becomes 235958, and then
        /// checks it against the alarm.
        /// </summary>
        private void AlarmTicker(object sender, EventArgs e)
        {
            int Hours;
            int Minutes;
            int Seconds = 0;
            Hours = DateTime.Now.Hour * 10000;
            Minutes = DateTime.Now.Minute * 100;
            Seconds = DateTime.Now.Second;
            this.numerictime = (Hours + Minutes) + Seconds;
            this.CheckAlert();
        }

        /// <summary>
        /// Stops polling and clears the caption suffix; the spinners keep their values, so pressing
        /// Alarm! re-arms the same time. Alarmer.Enabled is saved on close, so a rejected alarm is
        /// not restored.
        /// </summary>
        private void RejectBox_Click(object sender, EventArgs e)
        {
            this.Alarmer.Stop();
            this.alarmcaption = "";
        }

        /// <summary>
        /// Flips TopMost on each CheckedChanged, using alwaistop rather than Checked. Both start
        /// false, so they stay in step while every change goes through here, including the one
        /// raised when loadsettings restores the box.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.alwaistop)
            {
                this.TopMost = true;
                this.alwaistop = true;
            }
            else
            {
                if (this.alwaistop)
                {
                    this.TopMost = false;
                    this.alwaistop = false;
                }
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.Setings();
        }

        /// <summary>
        /// Flips ShowInTaskbar on each change of the box; the form starts shown in the taskbar and
        /// the box starts unchecked, so the two stay in step.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ShowInTaskbar)
            {
                this.ShowInTaskbar = false;
            }
            else
            {
                if (!this.ShowInTaskbar)
                {
                    this.ShowInTaskbar = true;
                }
            }
        }

        /// <summary>
        /// MouseHover is raised once the pointer rests on ImageBox and MouseLeave clears the flag;
        /// Start reads it every frame.
        /// </summary>
        private void OnMouseOver(object sender, EventArgs e)
        {
            this.onover = true;
        }

        private void OnMouseOut(object sender, EventArgs e)
        {
            this.onover = false;
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("Alarm Clock version 2.0\nStudio Ixnolin 2010\n\nwww.ixnolin.example", "Alarm Clock - About                    ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Label clicks copy the current hour, minute or second into the matching spinner.
        /// </summary>
        private void HoursNow(object sender, EventArgs e)
        {
            this.HoursBox.Value = DateTime.Now.Hour;
        }

        private void MinutesNow(object sender, EventArgs e)
        {
            this.MinutesBox.Value = DateTime.Now.Minute;
        }

        private void SecondsNow(object sender, EventArgs e)
        {
            this.SecondsBox.Value = DateTime.Now.Second;
        }

        /// <summary>
        /// Runs on every selection change, but only Run program opens a file dialog; cancelling
        /// keeps the previous Address. The path is not among the values savesettings stores, so
        /// restoring Run program on load raises this dialog again.
        /// </summary>
        private void SelectFileName(object sender, EventArgs e)
        {
            if (this.PowerControlBox.Text == "Run program")
            {
                OpenFileDialog AddressDialog = new OpenFileDialog
                {
                    Title = "Choose program to launch by alarm"
                };
                if (AddressDialog.ShowDialog() == DialogResult.OK)
                {
                    this.Address = AddressDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Choosing Select file asks for a .wav path and stores it in AudioAddress; other entries
        /// leave AudioAddress unchanged.
        /// </summary>
        private void SelectAlarmSound(object sender, EventArgs e)
        {
            if (this.AlarmSoundBox.Text == "Select file")
            {
                OpenFileDialog Adresar = new OpenFileDialog
                {
                    Title = "Choose alarm sound file",
                    Filter = "Audio files (*.wav)|*.wav"
                };
                if (Adresar.ShowDialog() == DialogResult.OK)
                {
                    this.AudioAddress = Adresar.FileName;
                }
            }
        }

        /// <summary>
        /// Writes the event choice, whether the alarm is armed, the alarm time, the two window
        /// options and the note on every close.
        /// </summary>
        private void savesettings(object sender, FormClosingEventArgs e)
        {
            Settings.Default.alarmevent = this.PowerControlBox.Text;
            Settings.Default.alarmset = this.Alarmer.Enabled;
            Settings.Default.hours = Convert.ToInt32(this.HoursBox.Value);
            Settings.Default.minutes = Convert.ToInt32(this.MinutesBox.Value);
            Settings.Default.seconds = Convert.ToInt32(this.SecondsBox.Value);
            Settings.Default.alwaysontop = this.AlwaysOnTopBox.Checked;
            Settings.Default.hideicon = this.HideIconInTaskBar.Checked;
            Settings.Default.notetext = this.NoteBox.Text;
            Settings.Default.Save();
        }

        private void loadsettings()
        {
            // Assigning these controls raises their change handlers: the combo may open the
            // program dialog, and the checkboxes flip TopMost and ShowInTaskbar. NumericUpDown
            // throws if a stored value lies outside 0 to 23 or 0 to 59.
            this.PowerControlBox.Text = Settings.Default.alarmevent;
            this.Alarmer.Enabled = Settings.Default.alarmset;
            this.HoursBox.Value = Settings.Default.hours;
            this.MinutesBox.Value = Settings.Default.minutes;
            this.SecondsBox.Value = Settings.Default.seconds;
            this.AlwaysOnTopBox.Checked = Settings.Default.alwaysontop;
            this.HideIconInTaskBar.Checked = Settings.Default.hideicon;
            this.NoteBox.Text = this.note = Settings.Default.notetext;
            // If the alarm was armed at close, set re-arms it from the spinners, so this step must
            // follow the three Value assignments above.
            if (this.Alarmer.Enabled)
            {
                this.set();
            }
        }
    }
}
