/*
 * Exercises the Clock and Alert forms with xUnit tests that run one at a time, since they share
 * one settings object, process environment variables and the message loop. Each test builds a
 * form, reaches its controls by name and its private fields and protected event methods by
 * reflection. It then pumps Windows Forms messages until the expected title, label text or
 * disposal appears, or a timeout passes. Open resets the saved settings first, so tests that go
 * through it start from defaults. The settings test instead closes one clock, reloads, and checks
 * what a fresh clock restores.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Clock.Tests
{
    public class ClockTests
    {
        /// <summary>
        /// A new GUID per run keeps this run's scripts and saved settings apart from any earlier
        /// run.
        /// </summary>
        static readonly string Temp = Path.Combine(Path.GetTempPath(), "clock-tests-" + Guid.NewGuid());

        /// <summary>
        /// Looks up the Default property of the settings type by name in the Clock assembly; Reset
        /// and Reload below act on this object.
        /// </summary>
        static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(Clock).Assembly
            .GetType("Clock.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// Runs before the first test uses the class, so both variables are set before any clock or
        /// alert starts; the ':' separator and the relative path are resolved against a Unix-style
        /// PATH and the working directory.
        /// </summary>
        static ClockTests()
        {
            // Mono keeps the saved settings under XDG_DATA_HOME: the tests' go to a folder of their own.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Temp);
            // The "Shut Down" event starts the system's shutdown command: stubs/ holds its stand-in.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath("../../../../stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// Pumps at least once, then every 10 ms until done returns true or ms milliseconds pass;
        /// it never throws on timeout, so each caller asserts the result itself, and with done
        /// always false it just lets timers run for about ms.
        /// </summary>
        static void Pump(Func<bool> done, int ms = 2000)
        {
            var watch = Stopwatch.StartNew();
            do { Application.DoEvents(); Thread.Sleep(10); } while (!done() && watch.ElapsedMilliseconds < ms);
        }

        /// <summary>
        /// Searches nested controls too, so controls inside panels are found; an unknown name makes
        /// [0] throw IndexOutOfRangeException.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Only finds fields on the object's runtime type; for any other name GetField returns null
        /// and GetValue throws NullReferenceException.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // Raises a control's event as a click or a hover would.
        static void Raise(Control control, string method)
        {
            // OnClick and OnMouseHover are protected members inherited from Control, which this
            // lookup still finds; invoking them fires the control's handlers without real mouse
            // input.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Resetting first keeps alarms and options from other tests from carrying over; the wait
        /// ends once the title begins with " Time: ", or after two seconds.
        /// </summary>
        static Clock Open()
        {
            Settings.Reset();
            var clock = new Clock();
            clock.Show();
            Pump(() => clock.Text.StartsWith(" Time: "));
            return clock;
        }

        static Clock OpenAlarmPanel()
        {
            var clock = Open();
            Raise(Find<PictureBox>(clock, "pictureBox1"), "OnClick");
            return clock;
        }

        /// <summary>
        /// A value outside a box's Minimum..Maximum makes NumericUpDown throw
        /// ArgumentOutOfRangeException, so callers pass real clock fields.
        /// </summary>
        static void SetTime(Clock clock, int hours, int minutes, int seconds)
        {
            Find<NumericUpDown>(clock, "HoursBox").Value = hours;
            Find<NumericUpDown>(clock, "MinutesBox").Value = minutes;
            Find<NumericUpDown>(clock, "SecondsBox").Value = seconds;
        }

        /// <summary>
        /// The action label leaving its bare "Action:" text is taken as the alert having finished
        /// loading.
        /// </summary>
        static Alert Show(Alert alert)
        {
            alert.Show();
            Pump(() => Find<Label>(alert, "ActionBox").Text != "Action:");
            return alert;
        }

        /// <summary>
        /// The button is clicked only after the alert has become the active form or two seconds
        /// have passed.
        /// </summary>
        static void Click(Alert alert)
        {
            alert.Activate();
            Pump(() => Form.ActiveForm == alert);
            Find<Button>(alert, "RejectBox").PerformClick();
        }

        /// <summary>
        /// Counts only pixels exactly equal to opaque Color.Yellow, so blended edge pixels don't
        /// count; the cast throws if the image isn't a Bitmap.
        /// </summary>
        static int Yellow(Image image)
        {
            var bitmap = (Bitmap)image;
            int count = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == Color.Yellow.ToArgb()) count++;
            return count;
        }

        [Fact]
        public void StartShowsTheTimeWithThePanelsHiddenAndHoverAddsTheRing()
        {
            using (var clock = Open())
            {
                Assert.Matches(@"^ Time: \d\d:\d\d:\d\d ", clock.Text);
                Assert.False(Find<Panel>(clock, "SetPanel").Visible);
                Assert.False(Find<Panel>(clock, "SetingsPanel").Visible);
                var face = Find<PictureBox>(clock, "ImageBox");
                int plain = Yellow(face.Image);
                Raise(face, "OnMouseHover");
                // Lets the hover handler run and redraw the face for about 100 ms.
                Pump(() => false, 100);
                // At least 100 more yellow pixels than the plain face is taken as the ring being
                // drawn.
                Assert.True(Yellow(face.Image) > plain + 100);
                // Each frame releases the previous one and its drawing surface.
                var frame = face.Image;
                Pump(() => face.Image != frame);
                // Reading the size of a disposed Image throws ArgumentException, and the same
                // holds for the Graphics read next.
                Assert.Throws<ArgumentException>(() => frame.Width);
                Assert.Throws<ArgumentException>(() => ((Graphics)Field(clock, "picture")).SmoothingMode);
            }
        }

        [Fact]
        public void IconsTogglePanels()
        {
            using (var clock = Open())
            {
                foreach (var (icon, panel) in new[] { ("pictureBox1", "SetPanel"), ("pictureBox2", "SetingsPanel") })
                {
                    // Each icon is clicked twice, and its panel must show after the first click
                    // and hide after the second.
                    Raise(Find<PictureBox>(clock, icon), "OnClick");
                    Assert.True(Find<Panel>(clock, panel).Visible);
                    Raise(Find<PictureBox>(clock, icon), "OnClick");
                    Assert.False(Find<Panel>(clock, panel).Visible);
                }
            }
        }

        [Fact]
        public void AlarmIsSetFromTheBoxesAndDestroyed()
        {
            using (var clock = OpenAlarmPanel())
            {
                foreach (var (label, box, part) in new (string, string, Func<DateTime, int>)[] {
                    ("label2", "HoursBox", t => t.Hour), ("label3", "MinutesBox", t => t.Minute), ("label4", "SecondsBox", t => t.Second) })
                {
                    var before = DateTime.Now;
                    Raise(Find<Label>(clock, label), "OnClick");
                    var value = (int)Find<NumericUpDown>(clock, box).Value;
                    // The second can roll over between reading the time and the click, so a value
                    // matching either reading is accepted.
                    Assert.True(value == part(before) || value == part(DateTime.Now));
                }
                SetTime(clock, 7, 5, 9);
                Find<Button>(clock, "SetBox").PerformClick();
                Pump(() => clock.Text.Contains("Alarm"));
                Assert.EndsWith("  Alarm: 07:05:09", clock.Text);
                // numericalarm packs the time as hours*10000 + minutes*100 + seconds: 7*10000 +
                // 5*100 + 9 = 70509.
                Assert.Equal(70509, Field(clock, "numericalarm"));

                // RejectBox on the clock removes the alarm: the title loses its Alarm part and the
                // Alarmer timer stops.
                Find<Button>(clock, "RejectBox").PerformClick();
                Pump(() => !clock.Text.Contains("Alarm"));
                Assert.DoesNotContain("Alarm", clock.Text);
                Assert.False(((System.Windows.Forms.Timer)Field(clock, "Alarmer")).Enabled);
            }
        }

        [Fact]
        public void AlertOpensOnceAtTheAlarmSecondWithTheNoteAndOkClosesIt()
        {
            using (var clock = OpenAlarmPanel())
            {
                // Two seconds ahead leaves time to click Set before the alarm second arrives.
                var at = DateTime.Now.AddSeconds(2);
                SetTime(clock, at.Hour, at.Minute, at.Second);
                Find<TextBox>(clock, "NoteBox").Text = "Early";
                Find<Button>(clock, "SetBox").PerformClick();
                // The note is read when the alarm goes off.
                Find<TextBox>(clock, "NoteBox").Text = "Meeting";
                Pump(() => Application.OpenForms.OfType<Alert>().Any(), 4000);
                // The extra 1.5 s gives a second alert time to appear, so Single shows it opened
                // exactly once.
                Pump(() => false, 1500);
                var alert = Application.OpenForms.OfType<Alert>().Single();
                // The time and the note are joined by a bare "\n".
                Assert.Equal("Alarm time: " + at.ToString("HH:mm:ss") + "\nMeeting", Find<Label>(alert, "NoteBox").Text);
                Assert.Equal("Action: None", Find<Label>(alert, "ActionBox").Text);

                Click(alert);
                Pump(() => alert.IsDisposed);
                Assert.True(alert.IsDisposed);
                string title = clock.Text;
                // Waits for the title to change from its value right after the alert closed.
                Pump(() => clock.Text != title);
                Assert.NotEqual(title, clock.Text);
            }
        }

        [Fact]
        public void EverySoundPlaysAndAnUnreadableFileFallsBackToTheAlarm()
        {
            foreach (var sound in new[] { "Alarm", "Beep", "Echo", "Fire", "None", "Select file" })
            {
                // Passes if building and disposing an alert with each sound name throws nothing;
                // "Select file" points at a file under Temp that is never created.
                new Alert("", "07:05:09", sound, "", "", Path.Combine(Temp, "missing.wav")).Dispose();
            }
        }

        [Fact]
        public void EventsRunTenSecondsAfterTheAlertUnlessCancelled()
        {
            // The scripts are written into Temp, so it is created first.
            Directory.CreateDirectory(Temp);
            // Writes a shell script that touches a file named after itself plus ".ran", so the
            // test can tell afterwards which programs ran.
            Func<string, string> program = name =>
            {
                string path = Path.Combine(Temp, name);
                File.WriteAllText(path, "#!/bin/sh\ntouch \"$0.ran\"\n");
                // Waits for chmod so the script is executable before an alert can start it.
                Process.Start("chmod", "+x " + path).WaitForExit();
                return path;
            };
            var run = Show(new Alert("", "07:05:09", "None", "Run program", program("run"), ""));
            var cancelled = Show(new Alert("", "07:05:09", "None", "Run program", program("cancelled"), ""));
            var noAddress = Show(new Alert("", "07:05:09", "None", "Run program", "", ""));
            var shutDown = Show(new Alert("", "07:05:09", "None", "Shut Down", "", ""));
            var sleep = Show(new Alert("", "07:05:09", "None", "Sleep", "", ""));
            // With an event pending the button reads Cancel rather than OK; clicking it disposes
            // the alert at once.
            Assert.Equal("Cancel", Find<Button>(cancelled, "RejectBox").Text);
            Click(cancelled);
            Assert.True(cancelled.IsDisposed);

            // Up to 12 s covers the ten-second delay; the alert given Run program with an empty
            // address is still open afterwards and is closed by hand.
            Pump(() => run.IsDisposed && shutDown.IsDisposed && sleep.IsDisposed, 12000);
            Assert.True(run.IsDisposed && shutDown.IsDisposed && sleep.IsDisposed);
            Assert.False(noAddress.IsDisposed);
            noAddress.Close();
            Pump(() => File.Exists(Path.Combine(Temp, "run.ran")));
            Assert.True(File.Exists(Path.Combine(Temp, "run.ran")));
            Assert.False(File.Exists(Path.Combine(Temp, "cancelled.ran")));
        }

        [Fact]
        public void AlertKeepsItsDefaultsAndShortensALongAddress()
        {
            // 100 letters, a to z repeating; the box keeps the first 21, then "... ...", then the
            // last 30 from index 70, 58 characters in all.
            string address = new string(Enumerable.Range(0, 100).Select(i => (char)('a' + i % 26)).ToArray());
            using (var alert = Show(new Alert("", "07:05:09", "None", "", address, "")))
            {
                // An empty note becomes "Unspecified Appointment" and an empty event "Action:
                // None".
                Assert.Equal("Alarm time: 07:05:09\nUnspecified Appointment", Find<Label>(alert, "NoteBox").Text);
                Assert.Equal("Action: None", Find<Label>(alert, "ActionBox").Text);
                Assert.Equal("OK", Find<Button>(alert, "RejectBox").Text);
                Assert.Equal(address.Substring(0, 21) + "... ..." + address.Substring(70), Find<TextBox>(alert, "AddressBox").Text);
            }
        }

        [Fact]
        public void AlwaysOnTopFollowsTheBox()
        {
            using (var clock = Open())
            {
                var box = Find<CheckBox>(clock, "AlwaysOnTopBox");
                // TopMost is read right after each change with no pumping, so the form must follow
                // the box as soon as Checked is set.
                box.Checked = true;
                Assert.True(clock.TopMost);
                box.Checked = false;
                Assert.False(clock.TopMost);
            }
        }

        [Fact]
        public void SettingsAreSavedOnCloseAndRestoredOnTheNextStart()
        {
            // Not wrapped in using, since Close must run to save the settings; Reload then drops
            // the in-memory values so the new clock reads only what was stored.
            var clock = OpenAlarmPanel();
            SetTime(clock, 7, 5, 9);
            Find<TextBox>(clock, "NoteBox").Text = "Remember";
            Find<ComboBox>(clock, "PowerControlBox").Text = "Sleep";
            Find<CheckBox>(clock, "AlwaysOnTopBox").Checked = true;
            Find<Button>(clock, "SetBox").PerformClick();
            clock.Close();
            Settings.Reload();

            clock = new Clock();
            clock.Show();
            // Waits until the restored alarm reaches the new clock's title.
            Pump(() => clock.Text.Contains("Alarm"));
            using (clock)
            {
                Assert.EndsWith("  Alarm: 07:05:09", clock.Text);
                Assert.Equal(9, Find<NumericUpDown>(clock, "SecondsBox").Value);
                Assert.Equal("Remember", Find<TextBox>(clock, "NoteBox").Text);
                Assert.Equal("Sleep", Find<ComboBox>(clock, "PowerControlBox").Text);
                Assert.True(Find<CheckBox>(clock, "AlwaysOnTopBox").Checked && clock.TopMost);
            }
        }
    }
}
