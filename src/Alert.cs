/*
 * Shows a due appointment, plays a sound and may then carry out a power action. The constructor
 * keeps each non-empty argument over its default and calls Alarm, which plays the sound and,
 * unless the power option is "None", starts the 10-second Power timer. Alert_Load fills the labels
 * and starts TimeRefresh, which shows the current time every 200 ms. When Power ticks,
 * PowerControlStart runs the chosen action and closes the form.
 */
using System;
using System.Media;
using System.Diagnostics;
using System.Windows.Forms;

namespace Clock
{
    public partial class Alert : Form
    {
        /// <summary>
        /// These defaults stay in place when the matching constructor argument is an empty string;
        /// the appointment time is always taken as given.
        /// </summary>
        string poweroption = "None"; string text = "Unspecified Appointment"; string SoundFile = "Alarm"; string appointment = "";
		string Address = "";	string AudioAddress = ""; string AddressText = "";

		public Alert(string note, string time, string sound, string power, string address, string audioaddress) 
		{
			InitializeComponent();
			if (sound != "") { SoundFile = sound;}
			if (note != "") {text = note;}
			if (power != "") {poweroption = power;}
		    if (address != "") { Address = address; }
			if (audioaddress != "") {AudioAddress = audioaddress; }
			appointment = time; 
			Alarm();
		}
		
		void CloseAlert(object sender, EventArgs e)
        {
            ActiveForm.Close();
        }

        void Alert_Load(object sender, EventArgs e)
        {
			TimeRefresh.Start();
			NoteBox.Text = "Alarm time: " + appointment + "\n" + text;
			ActionBox.Text = "Action: " + poweroption;
			AddressText = Address;
			if (AddressText.Length > AddressBox.MaxLength)
			{
			 // With MaxLength 45 this keeps the first 21 characters, adds "... ..." and the last
			 // 30, so a 60-character path is shown as 58 characters.
			 AddressText = Address.Substring(0,AddressBox.MaxLength - 24) + "... ..." + Address.Substring(Address.Length - 30,30);
			} else {AddressText = Address;}
			AddressBox.Text = AddressText;
		}

		void Refresh_Tick(object sender, EventArgs e) {
		ShowTime.Text = DateTime.Now.ToString("HH : mm : ss");
		}

		void Alarm()
		{
		    // Any option other than "None" arms the countdown, shows the shutdown image and
		    // relabels the button as Cancel.
		    if (poweroption != "None") {Power.Start();
		        pictureBox1.Image = Resource1.shutdown; RejectBox.Text = "Cancel";}
            if (SoundFile == "Alarm")
            {
                System.Media.SoundPlayer myPlayer = new System.Media.SoundPlayer(Resource1.alarm);
                myPlayer.Load();
                myPlayer.Play();
            } if (SoundFile == "Beep") { System.Media.SoundPlayer myPlayer = new System.Media.SoundPlayer(Resource1.beep);
                myPlayer.Load();
                myPlayer.Play();
            }
            if (SoundFile == "Echo") { System.Media.SoundPlayer myPlayer = new System.Media.SoundPlayer(Resource1.echo);
                myPlayer.Load();
                myPlayer.Play();
            }
            if (SoundFile == "Fire")
            {
                System.Media.SoundPlayer myPlayer = new System.Media.SoundPlayer(Resource1.fire);
                myPlayer.Load();
                myPlayer.Play();
            }
			if (SoundFile == "Select file")
            {
                // If the chosen file cannot be loaded or played, the built-in alarm sound plays
                // instead.
                try 
				{
				System.Media.SoundPlayer myPlayer = new System.Media.SoundPlayer(AudioAddress);
                myPlayer.Load();
                myPlayer.Play(); 
				}
				catch {
				System.Media.SoundPlayer myPlayer = new System.Media.SoundPlayer(Resource1.alarm);
                myPlayer.Load();
                myPlayer.Play();
				}
            }
		}

		/// <summary>
		/// The timer is stopped first so the action runs only once. For "Run program" with no
		/// address, the method returns without closing the form.
		/// </summary>
		void PowerControlStart(object sender, EventArgs e) {Power.Stop();
		if(poweroption=="Shut Down"){Process.Start("Shutdown", "-s -t 0");Close();}
            if (poweroption == "Hibernate"){Application.SetSuspendState(PowerState.Hibernate, false, false);Close();}
			if (poweroption == "Sleep") { Application.SetSuspendState(PowerState.Suspend, false, false); Close(); }
			if (poweroption == "Run program") {if(Address=="") {return;}
				try{Process.Start(Address);}
				catch {MessageBox.Show("Wrong address or the file was removed!", "Alarm Clock - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);}
                 Close(); }
		}
    }
}
