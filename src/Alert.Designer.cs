using System.Drawing;

namespace Clock
{
    partial class Alert
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Alert));
            this.RejectBox = new System.Windows.Forms.Button();
            this.TimeRefresh = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.NoteBox = new System.Windows.Forms.Label();
            this.ShowTime = new System.Windows.Forms.Label();
            this.Power = new System.Windows.Forms.Timer(this.components);
            this.ActionBox = new System.Windows.Forms.Label();
            this.AddressBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // RejectBox
            // 
            this.RejectBox.BackColor = System.Drawing.Color.Black;
            this.RejectBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RejectBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RejectBox.ForeColor = System.Drawing.Color.White;
            this.RejectBox.Location = new System.Drawing.Point(487, 141);
            this.RejectBox.Name = "RejectBox";
            this.RejectBox.Size = new System.Drawing.Size(75, 23);
            this.RejectBox.TabIndex = 17;
            this.RejectBox.Text = "OK";
            this.RejectBox.UseVisualStyleBackColor = false;
            this.RejectBox.Click += new System.EventHandler(this.CloseAlert);
            // 
            // TimeRefresh
            // 
            this.TimeRefresh.Interval = 200;
            this.TimeRefresh.Tick += new System.EventHandler(this.Refresh_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(29, 35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // NoteBox
            // 
            this.NoteBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NoteBox.ForeColor = System.Drawing.Color.Yellow;
            this.NoteBox.Location = new System.Drawing.Point(151, 43);
            this.NoteBox.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.NoteBox.Name = "NoteBox";
            this.NoteBox.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.NoteBox.Size = new System.Drawing.Size(323, 80);
            this.NoteBox.TabIndex = 22;
            this.NoteBox.Text = "Note:";
            // 
            // ShowTime
            // 
            this.ShowTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ShowTime.ForeColor = System.Drawing.Color.White;
            this.ShowTime.Location = new System.Drawing.Point(149, 9);
            this.ShowTime.Name = "ShowTime";
            this.ShowTime.Size = new System.Drawing.Size(325, 25);
            this.ShowTime.TabIndex = 21;
            this.ShowTime.Text = "time";
            this.ShowTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Power
            // 
            this.Power.Interval = 10000;
            this.Power.Tick += new System.EventHandler(this.PowerControlStart);
            // 
            // ActionBox
            // 
            this.ActionBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ActionBox.ForeColor = System.Drawing.Color.White;
            this.ActionBox.Location = new System.Drawing.Point(151, 126);
            this.ActionBox.Name = "ActionBox";
            this.ActionBox.Size = new System.Drawing.Size(323, 17);
            this.ActionBox.TabIndex = 23;
            this.ActionBox.Text = "Action:";
            // 
            // AddressBox
            // 
            this.AddressBox.BackColor = System.Drawing.Color.Black;
            this.AddressBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AddressBox.ForeColor = System.Drawing.Color.White;
            this.AddressBox.Location = new System.Drawing.Point(154, 146);
            this.AddressBox.MaxLength = 45;
            this.AddressBox.Name = "AddressBox";
            this.AddressBox.ReadOnly = true;
            this.AddressBox.ShortcutsEnabled = false;
            this.AddressBox.Size = new System.Drawing.Size(320, 13);
            this.AddressBox.TabIndex = 25;
            this.AddressBox.Text = "Adress";
            this.AddressBox.WordWrap = false;
            // 
            // Alert
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Alert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(574, 176);
            this.ControlBox = false;
            this.Controls.Add(this.AddressBox);
            this.Controls.Add(this.ActionBox);
            this.Controls.Add(this.NoteBox);
            this.Controls.Add(this.ShowTime);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.RejectBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Alert";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "   Alert! Appointment has been reached!";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Alert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button RejectBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer TimeRefresh;
        private System.Windows.Forms.Label NoteBox;
        private System.Windows.Forms.Label ShowTime;
        private System.Windows.Forms.Timer Power;
        private System.Windows.Forms.Label ActionBox;
        private System.Windows.Forms.TextBox AddressBox;
    }
}
