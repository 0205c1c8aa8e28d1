/*
 * These tests drive Form1 through its named controls and check both its status log text and its
 * on-screen state. Start sets how many controllers exist and shows the form. Click, Pump and
 * WaitFor then act on controls and keep the message loop running until an expected change appears.
 * Dispose closes the form and clears the variable after each test.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MoveUC100.Tests
{
    /// <summary>
    /// Each test drives Form1 as a user does: through its controls, with the message loop pumped
    /// so that the 100 ms status timer runs, and the stand-in controller of stubs/UC100.cs.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private Form1 form;

        private void Start(int devices = 1)
        {
            // Set before the form is built, because the form lists the controllers while it starts
            // up.
            Environment.SetEnvironmentVariable("UC100_DEVICES", devices.ToString());
            form = new Form1();
            form.Show();
            // Gives the start-up work and a few status ticks time to run before the first assert.
            Pump(0.3);
        }

        public void Dispose()
        {
            // The last test closes the form itself, so it is only closed here when still open.
            if (form != null && !form.IsDisposed)
                form.Close();
            Environment.SetEnvironmentVariable("UC100_DEVICES", null);
        }

        private T Get<T>(string name) where T : Control
        {
            // The string indexer of Controls searches direct children only and yields null for an
            // unknown name, so a misspelt or nested control fails later with a null reference.
            return (T)form.Controls[name];
        }

        private string Log => Get<TextBox>("tbStat").Text;
        private string X => Get<TextBox>("tbCoordX").Text;
        /// <summary>
        /// The run and homing status boxes show their state only through this colour.
        /// </summary>
        private bool Green(string box) => Get<TextBox>(box).BackColor == Color.LightGreen;

        private void Click(string button, string textBox = null, string text = null)
        {
            // The text is set before the click so that the handler reads the new value.
            if (textBox != null)
                Get<TextBox>(textBox).Text = text;
            Get<Button>(button).PerformClick();
        }

        private static void Pump(double seconds, Func<bool> until = null)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Stops at whichever comes first, the time limit or the condition, and checks the
            // condition before each round of messages.
            while (clock.Elapsed.TotalSeconds < seconds && (until == null || !until()))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void WaitFor(Func<bool> condition, double seconds = 5)
        {
            Pump(seconds, condition);
            // The condition is checked once more after pumping, so a timeout fails with the whole
            // log attached.
            Assert.True(condition(), "not seen in time; log:\n" + Log);
        }

        [Fact]
        public void StartListsAndOpensTheSingleController()
        {
            Start();
            Assert.True(form.Visible);
            Assert.Contains("ListDevices (Success): 1 device(s) found", Log);
            Assert.Contains("DeviceInfo (Success): serial 100001, device UC100", Log);
            // With exactly one controller, the form opens it without waiting for a choice.
            Assert.Single(Get<ComboBox>("cmbDevices").Items);
            Assert.Contains("Open (Success)", Log);
            Assert.Equal("0.0000", X);
        }

        [Fact]
        public void SeveralControllersOpenOnlyTheChosenOne()
        {
            Start(devices: 3);
            ComboBox devices = Get<ComboBox>("cmbDevices");
            Assert.Equal(3, devices.Items.Count);
            Assert.Contains("serial 100003, device UC100", Log);
            // With several controllers none is opened until one is chosen, and the position reads
            // "---".
            Assert.DoesNotContain("Open", Log);
            Assert.Equal("---", X);
            Click("btnSetXAxis");
            Assert.Contains("SetAxisSetting (NotOpen)", Log);

            // The third controller is gone by the time it is chosen: it isn't taken as open.
            Environment.SetEnvironmentVariable("UC100_DEVICES", "2");
            // Setting SelectedIndex raises the change handler at once, so the log can be checked
            // without pumping.
            devices.SelectedIndex = 2;
            Assert.Contains("DeviceInfo (NoSuchDevice)", Log);
            // A failed choice leaves the list enabled, so another controller can still be chosen.
            Assert.True(devices.Enabled);
            Pump(0.3);
            Assert.Equal("---", X);

            devices.SelectedIndex = 1;
            Assert.Contains("serial 100002, device UC100" + Environment.NewLine + "  Open (Success)", Log);
            // The list is locked once a controller has opened.
            Assert.False(devices.Enabled);
            WaitFor(() => X == "0.0000");
        }

        [Fact]
        public void MoveBeforeSetXAxisIsRefused()
        {
            Start();
            Click("btnMoveXAxis");
            Assert.Contains("AddLinearMoveP (AxisNotSet)", Log);
            Click("btnSetXAxis");
            Assert.Contains("SetAxisSetting (Success)", Log);
        }

        [Fact]
        public void TwoQueuedMovesRunAndEndAtTheSecondTarget()
        {
            Start();
            Click("btnSetXAxis");
            Click("btnMoveXAxis", "tbMoveX", "50");
            Click("btnMoveXAxis", "tbMoveX", "20");
            WaitFor(() => Green("tbStatRun"));
            // Passing 20.5 shows that the first move toward 50 ran before the queued move back to
            // 20.
            WaitFor(() => double.Parse(X) > 20.5);
            WaitFor(() => !Green("tbStatRun"));
            Assert.Equal("20.0000", X);
        }

        [Fact]
        public void RelativeMoveGoesBackwardsWhenReversed()
        {
            Start();
            Click("btnSetXAxis");
            // With this ticked, a positive distance moves backwards, so 0.5 from 0 ends at
            // -0.5000.
            Get<CheckBox>("cbMoveXRelativeRev").Checked = true;
            Click("btnMoveXAxisRelative", "tbMoveXRelative", "0.5");
            Assert.Contains("AddLinearMoveRel (Success)", Log);
            WaitFor(() => Green("tbStatRun"));
            WaitFor(() => !Green("tbStatRun"));
            Assert.Equal("-0.5000", X);
        }

        [Fact]
        public void StopHaltsAMoveWhereItIs()
        {
            Start();
            Click("btnSetXAxis");
            Click("btnMoveXAxis", "tbMoveX", "1000");
            // Half a second lets the move begin, and the distant target keeps it from finishing
            // first.
            Pump(0.5);
            Click("btnStop");
            Assert.Contains("Stop (Success)", Log);
            WaitFor(() => !Green("tbStatRun"));
            string stopped = X;
            Pump(0.3);
            // An unchanged reading after 0.3 s shows the axis is standing still, not just
            // reporting late.
            Assert.Equal(stopped, X);
            double position = double.Parse(stopped);
            // Anywhere strictly between start and target proves the move both began and was cut
            // short.
            Assert.InRange(position, 1, 999);
        }

        [Theory]
        [InlineData(true, "12.5000")]
        [InlineData(false, "0.0000")]
        public void HomingEndsAtTheHomePositionWhenSetIsTicked(bool set, string expected)
        {
            Start();
            Click("btnSetXAxis");
            Click("btnMoveXAxis", "tbMoveX", "3");
            // Homing starts from 3 so that either ending differs from where the axis stood.
            WaitFor(() => X == "3.0000");
            Get<CheckBox>("cbHomePos").Checked = set;
            Click("btnHomeXAxis", "tbHomePos", "12.5");
            Assert.Contains("HomeOn (Success)", Log);
            WaitFor(() => Green("tbStatHoming"));
            WaitFor(() => !Green("tbStatHoming"));
            Assert.Equal(set, Log.Contains("SetAxisPosition (Success)"));
            Assert.Equal(expected, X);
        }

        [Fact]
        public void TextsThatAreNoNumbersAndNegativeDistancesSendNothing()
        {
            Start();
            Click("btnSetXAxis");
            Click("btnMoveXAxis", "tbMoveX", "abc");
            Click("btnMoveXAxisRelative", "tbMoveXRelative", "abc");
            // A negative relative distance is refused, because direction comes only from the
            // reverse box.
            Click("btnMoveXAxisRelative", "tbMoveXRelative", "-1");
            Get<CheckBox>("cbHomePos").Checked = true;
            Click("btnHomeXAxis", "tbHomePos", "abc");
            Assert.DoesNotContain("AddLinearMove", Log);
            Assert.DoesNotContain("HomeOn", Log);
        }

        [Fact]
        public void LimitOverrideIsAcceptedAndClosingClosesTheController()
        {
            Start();
            Click("btnLimitOverride");
            Assert.Contains("LimitOverRide (Success)", Log);
            form.Close();
            // Called straight on UC100 after closing, NotOpen shows the form closed the controller
            // as it closed.
            Assert.Equal((int)UC100.ReturnVal.NotOpen, UC100.LimitOverRide());
        }
    }
}
