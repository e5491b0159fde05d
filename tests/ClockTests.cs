using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Clock.Tests
{
    public class ClockTests
    {
        static ClockTests()
        {
            // Mono keeps the saved settings under XDG_DATA_HOME: the tests' go to a folder of their own.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "clock-tests-" + Guid.NewGuid()));
        }

        static void Pump(Func<bool> done, int ms = 2000)
        {
            var watch = Stopwatch.StartNew();
            do { Application.DoEvents(); Thread.Sleep(10); } while (!done() && watch.ElapsedMilliseconds < ms);
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static Clock Open()
        {
            var clock = new Clock();
            clock.Show();
            Pump(() => clock.Text.StartsWith(" Time: "));
            return clock;
        }

        [Fact]
        public void StartShowsTheTimeWithThePanelsHidden()
        {
            using (var clock = Open())
            {
                Assert.Matches(@"^ Time: \d\d:\d\d:\d\d ", clock.Text);
                Assert.False(Find<Panel>(clock, "SetPanel").Visible);
                Assert.False(Find<Panel>(clock, "SetingsPanel").Visible);
                Assert.NotNull(Find<PictureBox>(clock, "ImageBox").Image);
            }
        }
    }
}
