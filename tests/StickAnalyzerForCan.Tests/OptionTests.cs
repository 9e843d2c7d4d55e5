/*
 * Checks how the Options settings act on monitoring: the auto-stop timer, the trace time column
 * switch, Cancel after a refused OK, and the logger's disk space check. Each test saves
 * OptionForm.Instance.OptionStruct and puts it back in finally. Each starts from BaseOption so
 * that no other option stops monitoring. Frames go straight into EventManager.DataChenge with a
 * chosen time stamp in microseconds, so elapsed time is set without waiting. OptionDialog opens
 * the dialog from the menu and works it from a timer while the menu click is running.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Device.Monitor;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.Mdi;
using SA_CAN;
using Xunit;

namespace StickAnalyzerForCan.Tests
{
    public class OptionTests
    {
        /// <summary>
        /// One minute in the microsecond units of R_TIME_STAMP: 60 × 1,000,000.
        /// </summary>
        private const double MINUTE = 60000000;

        [Fact]
        public void HalfHourAutoStopStopsMonitoringOnAFramePastIt()
        {
            Main main = TestProgram.Start();
            Option saved = OptionForm.Instance.OptionStruct;
            Option option = BaseOption();
            // TIMER_NUMBER 0 is the half-hour stop named in the test.
            option.AUTO_STOP_TIMER_CHECKED = true;
            option.TIMER_NUMBER = 0;
            OptionForm.Instance.OptionStruct = option;
            try
            {
                main.MonitorStart();
                Assert.Equal(MonitorStatus.Monitor, main.Status);

                // 30 × 60,000,000 + 1000 = 1,800,001,000 µs, one millisecond past the half hour,
                // so this frame alone must stop monitoring.
                EventManager.Instance.DataChenge(Frame(30 * MINUTE + 1000));

                Assert.Equal(MonitorStatus.Stop, main.Status);
            }
            finally
            {
                // Runs even when the frame has already stopped monitoring, so no test leaves it
                // running.
                main.MonitorStop();
                OptionForm.Instance.OptionStruct = saved;
            }
        }

        /// <summary>Index 2 is 1:30. The time counts as a whole, not hour and minute apart.</summary>
        [Theory]
        [InlineData(89, MonitorStatus.Monitor)]
        [InlineData(120, MonitorStatus.Stop)]
        public void AutoStopComparesTheWholeElapsedTime(int minutes, MonitorStatus expected)
        {
            // 89 minutes is under 1:30 and keeps monitoring. 120 minutes, that is 2:00, stops it
            // even though its minute part, 0, is below 30.
            Main main = TestProgram.Start();
            Option saved = OptionForm.Instance.OptionStruct;
            Option option = BaseOption();
            option.AUTO_STOP_TIMER_CHECKED = true;
            option.TIMER_NUMBER = 2;
            OptionForm.Instance.OptionStruct = option;
            try
            {
                main.MonitorStart();
                // minutes × 60,000,000 µs; for example, 89 gives 5,340,000,000.
                EventManager.Instance.DataChenge(Frame(minutes * MINUTE));
                Assert.Equal(expected, main.Status);
            }
            finally
            {
                main.MonitorStop();
                OptionForm.Instance.OptionStruct = saved;
            }
        }

        [Fact]
        public void TimeExpressionFromTheDialogSwitchesTheTraceTimeColumn()
        {
            Main main = TestProgram.Start();
            Option saved = OptionForm.Instance.OptionStruct;
            OptionForm.Instance.OptionStruct = BaseOption();
            // Four sends, 20 apart, give the four trace rows counted below.
            EventManager.Instance.SendEvents = new[]
            {
                new SendEventStruct { EventStartTrigger = 1, SendIntervalUnit = 0, SendInterval = 20, SendFrequency = 4,
                    StartTimeUnit = 0, Id = 0x123, Dlc = 1, Data = "11", SelectionFrame = -1, SelectionIde = -1 },
            };
            try
            {
                main.MonitorStart();
                Pump(500);
                main.MonitorStop();
                // With the option off, the column holds the time since the previous frame.
                string[] difference = TimeColumn();

                // The option is switched through the dialog, and the rows already shown must
                // change without another run.
                OptionDialog(main, form => Field<CheckBox>(form, "MONITOR_TIME_EXPRESSION_CHECK_BOX").Checked = true);

                // Times may carry thousands separators, which are removed before parsing.
                long[] since = TimeColumn().Select(t => long.Parse(t.Replace(",", ""))).ToArray();
                long[] between = difference.Select(t => long.Parse(t.Replace(",", ""))).ToArray();
                Assert.True(OptionForm.Instance.OptionStruct.MONITOR_TIME_EXPRESSION);
                Assert.Equal(4, since.Length);
                // The gaps between the new since-start times must match the old differences from
                // the second row on. The first row's difference is not compared.
                Assert.Equal(between.Skip(1), since.Zip(since.Skip(1), (earlier, later) => later - earlier));
                // Three gaps of 20 add up to about 60000 in the column's units, with 10 allowed
                // either way.
                Assert.InRange(since[3], 59990, 60010);
            }
            finally
            {
                EventManager.Instance.SendEvents = new SendEventStruct[0];
                OptionForm.Instance.OptionStruct = saved;
            }
        }

        [Fact]
        public void CancelAfterARefusedOkKeepsTheOptionsFromBefore()
        {
            Main main = TestProgram.Start();
            Option saved = OptionForm.Instance.OptionStruct;
            OptionForm.Instance.OptionStruct = BaseOption();
            try
            {
                OptionDialog(main, form =>
                {
                    Field<CheckBox>(form, "MONITOR_TIME_EXPRESSION_CHECK_BOX").Checked = true;
                    Field<RadioButton>(form, "CAPACITY_USER_INPUT_RADIO_BUTTON").Checked = true;
                    // Under the 30 MByte minimum: OK shows an error and leaves the dialog open
                    Field<TextBox>(form, "CAPACITY_INPUT_TEXT_BOX1").Text = "1";
                    // OK shows a modal error box, so a second timer closes it while the click
                    // runs. The outer timer has already stopped by this point.
                    using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
                        closer.Start();
                        Field<Button>(form, "OK_BUTTON").PerformClick();
                    }
                    // The refused OK leaves the dialog open for the Cancel click that OptionDialog
                    // makes next.
                    Assert.True(form.Visible);
                }, "CANCEL_BUTTON");

                // Cancel must drop both changes, leaving the values from BaseOption.
                Assert.False(OptionForm.Instance.OptionStruct.MONITOR_TIME_EXPRESSION);
                Assert.False(OptionForm.Instance.OptionStruct.CAPACITY_STOP_TYPE);
            }
            finally
            {
                OptionForm.Instance.OptionStruct = saved;
            }
        }

        /// <summary>The logger's 40 s check while logging: free space under the limit stops monitoring.</summary>
        [Theory]
        [InlineData(true, 1u, MonitorStatus.Monitor)]
        [InlineData(false, 101u, MonitorStatus.MonitorLock)]
        public void DiskCapacityCheckWhileLogging(bool megaByte, uint stopSize, MonitorStatus expected)
        {
            Main main = TestProgram.Start();
            Option saved = OptionForm.Instance.OptionStruct;
            OptionForm.Instance.OptionStruct = BaseOption();
            try
            {
                // Monitoring starts under BaseOption's limits, and the tested limit is set only
                // afterwards, so only the capacity check sees it.
                main.MonitorStart();
                Assert.Equal(MonitorStatus.Monitor, main.Status);
                Option option = BaseOption();
                option.CAPACITY_STOP_TYPE = megaByte;
                // With CAPACITY_STOP_TYPE true the size is in MByte, otherwise in percent. Free
                // space is always under 101 % of the disk, so that case must lock monitoring.
                option.STOP_SIZE = stopSize;
                OptionForm.Instance.OptionStruct = option;

                // The private tick handler is called directly instead of waiting for the 40 s
                // timer.
                typeof(MonitorDataLogger).GetMethod("driveInfotimerTick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(MonitorDataLogger.Instance, new object[] { null, EventArgs.Empty });

                Assert.Equal(expected, main.Status);
            }
            finally
            {
                main.MonitorStop();
                // Status is set to Stop directly so the next test starts stopped, whatever state
                // the check left behind.
                main.Status = MonitorStatus.Stop;
                OptionForm.Instance.OptionStruct = saved;
            }
        }

        /// <summary>Options that let monitoring start anywhere: no prompts, no auto-stop, 1 % disk limit.</summary>
        private static Option BaseOption()
        {
            // TIMER_NUMBER -1 selects no auto-stop time.
            return new Option { TIMER_NUMBER = -1, CAPACITY_STOP_TYPE = false, STOP_SIZE = 1 };
        }

        private static REAL_DATA[] Frame(double microSecond)
        {
            // A single one-byte frame to ID 0x123, stamped at the given microsecond.
            return new[] { new REAL_DATA { R_RX = 1, R_ID = 0x123, R_DLC = 1, Data = new byte[] { 0x11 }, R_DATA = "11", R_TIME_STAMP = microSecond } };
        }

        /// <summary>Settings > Options, as clicked; change runs on the shown dialog, then OK (or the button named).</summary>
        private static void OptionDialog(Main main, Action<OptionForm> change, string button = "OK_BUTTON")
        {
            // The second top-level menu holds the Options item, found by its localized text.
            MenuItem item = main.Menu.MenuItems[1].MenuItems.Cast<MenuItem>().Single(m => m.Text == LocalizeLibrary.GetLocalizeValue("MenuOption"));
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            // The timer stops itself before changing anything, so the change and click run only
            // once even if they pump messages.
            timer.Tick += (s, e) =>
            {
                if (OptionForm.Instance.Visible)
                {
                    timer.Stop();
                    change(OptionForm.Instance);
                    Field<Button>(OptionForm.Instance, button).PerformClick();
                }
            };
            timer.Start();
            // The menu click shows the dialog. The timer acts while it is visible, and if the
            // dialog never becomes visible, no change is made.
            item.PerformClick();
            timer.Dispose();
        }

        private static T Field<T>(object owner, string name)
        {
            // Only non-public instance fields are found here.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static string[] TimeColumn()
        {
            ListView list = Field<ListView>(TraceView.Instance, "customListView");
            // Rows with blank first text are skipped; the time is read from the second column.
            return list.Items.Cast<ListViewItem>().Where(i => i.SubItems.Count > 1 && i.Text.Trim().Length > 0)
                .Select(i => i.SubItems[1].Text).ToArray();
        }

        private static void Pump(int milliseconds)
        {
            // Pumps messages for the given time so timers, sends and posted work can run, sleeping
            // briefly so the loop does not spin.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
