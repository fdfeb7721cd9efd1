/*
 * Exercises Form1 through its public controls against the device script, which an xUnit class
 * fixture shares across tests. Each test builds a fresh form and clears what the device has
 * recorded. It then sets the frequency boxes and port, clicks buttons and checks both the lines
 * the device received and the form's state. The form's timers and events need the UI message loop,
 * so every wait pumps it with Application.DoEvents while polling. Lines starting with F are
 * frequencies, L lines are output levels, and A and B are the start and exit commands.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DDS_WIN_CTRL.Tests
{
    /// <summary>
    /// Drives the real Form1 through its controls, as a user would, against the device stand-in.
    /// </summary>
    public sealed class Form1Tests : IClassFixture<Device>, IDisposable
    {
        private readonly Device device;
        private readonly Form1 form = new Form1();

        public Form1Tests(Device device)
        {
            this.device = device;
            // Gives output from the previous test's form time to arrive before Clear drops it, so
            // it is not counted toward this test.
            Thread.Sleep(300);
            device.Clear();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private string[] Frequencies
        {
            get { return device.Received.Where(l => l.StartsWith("F")).ToArray(); }
        }

        /// <summary>
        /// Polls every 5 ms while pumping messages on this thread, so the form keeps running. After
        /// the time limit it checks done once more, so a condition met on the last pass still
        /// counts.
        /// </summary>
        private static bool WaitFor(Func<bool> done, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return done();
        }

        /// <summary>
        /// A condition that is never true turns WaitFor into a pumped delay of the given length.
        /// </summary>
        private static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }

        private void Enter(decimal start, decimal stop, decimal step)
        {
            // Values go straight into the boxes, so each must lie within the box's Minimum and
            // Maximum, or the setter throws.
            form.NumericUpDown1.Value = start;
            form.NumericUpDown2.Value = stop;
            form.NumericUpDown3.Value = step;
            form.ComboBox2.SelectedItem = Device.Port;
            // Never let a test open another port, such as the machine's console.
            Assert.Equal(Device.Port, form.ComboBox2.SelectedItem);
        }

        private void Sweep(decimal start, decimal stop, decimal step)
        {
            Enter(start, stop, step);
            form.Button1.PerformClick();
        }

        private string[] SweepToEnd(decimal start, decimal stop, decimal step)
        {
            Sweep(start, stop, step);
            // A sweep has ended once the form closes its serial port. The extra 300 ms lets the
            // last printed lines arrive before they are read.
            Assert.True(WaitFor(() => !form.SerialPort1.IsOpen));
            Pump(300);
            return Frequencies;
        }

        /// <summary>Clicks a button that shows a modal MsgBox, closes the box and returns its text.</summary>
        private string ClickForMessage(Button button)
        {
            string text = null;
            // PerformClick blocks inside the modal box, so this form timer ticks in the box's
            // message loop every 200 ms. It finds any form other than Form1, reads its text and
            // closes it, which lets PerformClick return.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        timer.Stop();
                        // Mono's message box keeps its text in this field.
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                button.PerformClick();
            }
            return text;
        }

        // Start-up

        [Fact]
        public void StartUpListsSortedPortsSelectsFirstAndShowsDefaults()
        {
            // The list must equal the system's port names in ordinal order.
            Assert.Equal(SerialPort.GetPortNames().OrderBy(p => p, StringComparer.Ordinal), form.ComboBox2.Items.Cast<string>());
            Assert.Contains(Device.Port, form.ComboBox2.Items.Cast<string>());
            Assert.Equal(0, form.ComboBox2.SelectedIndex);
            // Expected in order: start, stop, step, output level (NumericUpDown5), step interval
            // (NumericUpDown4).
            Assert.Equal(new decimal[] { 0, 0, 0, 100, 100 },
                new[] { form.NumericUpDown1.Value, form.NumericUpDown2.Value, form.NumericUpDown3.Value, form.NumericUpDown5.Value, form.NumericUpDown4.Value });
        }

        // Start a sweep

        [Fact]
        public void SweepSendsAThenEachStepAndShowsTheFrequency()
        {
            SweepToEnd(100, 130, 10);
            // L lines are left out, so only A and the F lines are compared. Frequencies are
            // zero-padded to ten digits: 100, 110, 120, 130.
            Assert.Equal(new[] { "A", "F000000100", "F000000110", "F000000120", "F000000130" }, device.Received.Where(l => !l.StartsWith("L")));
            // The status label shows the last frequency in comma-separated groups of three,
            // followed by Hz.
            Assert.Equal("000,000,130Hz", form.ToolStripStatusLabel1.Text);
        }

        [Fact]
        public void StartEqualToStopGivesMessageAndClosesThePort()
        {
            Enter(100, 100, 10);
            // Start equal to stop is refused with a message box. The port ends closed, Start stays
            // enabled and Pause stays disabled.
            Assert.Equal("スタートとストップの周波数が同じです。", ClickForMessage(form.Button1));
            Assert.False(form.SerialPort1.IsOpen);
            Assert.True(form.Button1.Enabled);
            Assert.False(form.Button2.Enabled);
            Pump(300);
            Assert.Empty(Frequencies);
        }

        [Fact]
        public void NoPortGivesCannotOpenMessage()
        {
            // An empty list leaves no port to open, so Start shows the cannot-open message and
            // nothing reaches the device.
            form.ComboBox2.Items.Clear();
            Assert.Equal("COMポートがオープンできません。", ClickForMessage(form.Button1));
            Assert.False(form.SerialPort1.IsOpen);
            Pump(300);
            Assert.Empty(device.Received);
        }

        // End and repeat

        [Fact]
        public void SweepEndsAfterLastValueNotPastStopAndEnablesStartAndResume()
        {
            // A descending sweep from 130 to 110 in steps of 10 sends 130, 120 and 110, then stops
            // without a value beyond 110.
            Assert.Equal(new[] { "F000000130", "F000000120", "F000000110" }, SweepToEnd(130, 110, 10));
            Assert.True(form.Button1.Enabled);
            Assert.False(form.Button2.Enabled);
            Assert.True(form.Button3.Enabled);
        }

        [Fact]
        public void RepeatGoesOnFromStart()
        {
            form.CheckBox2.Checked = true;
            Sweep(100, 110, 10);
            // With repeat checked, the sweep goes back to 100 after 110 and the port stays open.
            Assert.True(WaitFor(() => Frequencies.Length >= 4));
            Assert.Equal(new[] { "F000000100", "F000000110", "F000000100", "F000000110" }, Frequencies.Take(4));
            Assert.True(form.SerialPort1.IsOpen);
        }

        [Fact]
        public void StepZeroHoldsOneFrequency()
        {
            // A step of 0 never reaches stop 200, so 100 is sent again and again and the sweep
            // keeps running.
            Sweep(100, 200, 0);
            Assert.True(WaitFor(() => Frequencies.Length >= 3));
            Assert.All(Frequencies, f => Assert.Equal("F000000100", f));
            Assert.True(form.SerialPort1.IsOpen);
            Assert.True(form.Button2.Enabled);
        }

        // Pause and resume

        [Fact]
        public void PauseKeepsPortOpenAndResumeGoesOnFromNextStep()
        {
            Sweep(100, 100000, 10);
            Assert.True(WaitFor(() => Frequencies.Length >= 2));
            form.Button2.PerformClick();
            Pump(300);
            var paused = Frequencies;
            Pump(300);
            Assert.Equal(paused, Frequencies);
            Assert.True(form.SerialPort1.IsOpen);
            form.Button3.PerformClick();
            Assert.True(WaitFor(() => Frequencies.Length > paused.Length));
            // Resume must continue one step above the last frequency sent before the pause; for
            // example, F000000150 is followed by F000000160.
            Assert.Equal(long.Parse(paused.Last().Substring(1)) + 10, long.Parse(Frequencies[paused.Length].Substring(1)));
        }

        // Unit

        [Fact]
        public void UnitMultipliesTheBoxes()
        {
            form.RadioButton3.Checked = true;
            // RadioButton3 scales the boxes by 1,000,000, so 1 and 2 are sent as 1000000 and
            // 2000000.
            Assert.Equal(new[] { "F001000000", "F002000000" }, SweepToEnd(1, 2, 1));
        }

        // Output level

        [Fact]
        public void LevelChangeIsSentWhileThePortIsOpen()
        {
            Sweep(100, 200, 0);
            // The level is sent as three digits: 100 becomes L100 and 5 becomes L005.
            Assert.True(WaitFor(() => device.Received.Contains("L100")));
            form.NumericUpDown5.Value = 5;
            Assert.True(WaitFor(() => device.Received.Contains("L005")));
        }

        [Fact]
        public void LevelChangedWhilePortClosedGoesOutAfterNextOpen()
        {
            // With the port closed, nothing is sent; the new level goes out as L050 once a sweep
            // opens the port.
            form.NumericUpDown5.Value = 50;
            Pump(400);
            Assert.Empty(device.Received);
            Sweep(100, 200, 0);
            Assert.True(WaitFor(() => device.Received.Contains("L050")));
        }

        // Step interval and fast sweep

        [Fact]
        public void IntervalChangeAppliesToARunningSweep()
        {
            // At 10000 ms per step, three frequencies could not arrive within the 5 s wait.
            // Lowering the interval during the sweep must take effect at once.
            form.NumericUpDown4.Value = 10000;
            Sweep(100, 200, 0);
            Assert.True(WaitFor(() => device.Received.Contains("A")));
            form.NumericUpDown4.Value = 10;
            Assert.True(WaitFor(() => Frequencies.Length >= 3, 5000));
        }

        [Fact]
        public void FastSweepDropsCharacterPauseOnlyAtShortIntervals()
        {
            // Starting and then pausing keeps the port open without sweep output while data_out is
            // called directly.
            Sweep(100, 200, 0);
            form.Button2.PerformClick();
            // Times five direct data_out calls in stopwatch ticks.
            Func<long> send = () =>
            {
                var watch = Stopwatch.StartNew();
                for (int i = 0; i < 5; i++)
                    form.data_out("F000000100");
                return watch.ElapsedTicks;
            };
            form.NumericUpDown4.Value = 150;
            long paused = send();
            form.CheckBox1.Checked = true;
            long fast = send();
            form.NumericUpDown4.Value = 160;
            long longInterval = send();
            // Fast mode must cut the send time more than fourfold at an interval of 150 but not at
            // 160, where fast is still checked.
            Assert.True(fast * 4 < paused);
            Assert.True(fast * 4 < longInterval);
        }

        // Exit

        [Fact]
        public void ExitSendsBAndClosesTheWindow()
        {
            Sweep(100, 200, 0);
            Assert.True(WaitFor(() => Frequencies.Length >= 1));
            form.Button4.PerformClick();
            Assert.True(form.IsDisposed);
            Assert.False(form.SerialPort1.IsOpen);
            // B must be the last line the device receives after Exit.
            Assert.True(WaitFor(() => device.Received.LastOrDefault() == "B"));
        }

        [Fact]
        public void ExitWithPortClosedOpensItJustToSendB()
        {
            // Enter selects the port without starting a sweep, so Exit opens the port only to send
            // B, and B is the only line received.
            Enter(0, 0, 0);
            form.Button4.PerformClick();
            Assert.True(form.IsDisposed);
            Assert.True(WaitFor(() => device.Received.SequenceEqual(new[] { "B" })));
        }

        [Fact]
        public void ExitWithNoUsablePortStillCloses()
        {
            // With no port listed, Exit cannot send B but must still dispose the form.
            form.ComboBox2.Items.Clear();
            form.Button4.PerformClick();
            Assert.True(form.IsDisposed);
            Pump(300);
            Assert.Empty(device.Received);
        }
    }
}
