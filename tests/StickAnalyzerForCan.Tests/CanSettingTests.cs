/*
 * Drives the CAN settings dialog the way a user would and checks what reaches Main, the stick and
 * the event manager. Form controls and private members are reached by reflection through Get,
 * Control and Call, so the tests depend on the field and method names written here. Modal dialogs
 * and message boxes are handled by Drive. Its timer runs queued steps one at a time inside the
 * modal loop, and it closes each message box while keeping the box's text. ShownForm opens the
 * dialog without Main and collects every setting the dialog hands on, so the validation tests can
 * count how many settings left the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.OldSdk.Ftdi;
using GarriNix.StickAnalyzerForCan.Setting;
using GarriNix.StickAnalyzerForCan.Setting.Can;
using SA_CAN;
using Xunit;

namespace StickAnalyzerForCan.Tests
{
    /// <summary>CAN通信設定: CanSettingFormのOKからMain、スティックまで</summary>
    public class CanSettingTests
    {
        /// <summary>
        /// Clock the tests divide by to get a bit rate: rate = CanClock / (Priscara + 1) /
        /// DataBitTime. At 250 kbps the product (Priscara + 1) × DataBitTime must therefore be 96.
        /// </summary>
        private const double CanClock = 24000000;

        [Fact]
        public void OkAt250KbpsIsKeptShownAgainAndSentToTheStickAtMonitorStart()
        {
            Main main = TestProgram.Start();
            // Main's setting is seen by later tests, so it is kept here and put back in the
            // finally block even when an assertion fails.
            CanSetting before = main.CanSetting;
            try
            {
                // ShowCanSetting runs the dialog modally, so the selection and the OK click must
                // run as a Drive step inside its message loop.
                Drive(() => Call(main, "ShowCanSetting"), () =>
                {
                    CanSettingForm form = (CanSettingForm)Get(main, "canSettingForm");
                    // Index 5 is expected to be the 250 kbps preset, as the assertion on BaudRate
                    // below shows.
                    Control<ComboBox>(form, "BAUD_RATE_COMBO_BOX").SelectedIndex = 5;
                    Control<Button>(form, "OK_BUTTON").PerformClick();
                });
                CanSetting kept = main.CanSetting;
                BaudrateStruct timing = kept.Baudrate;
                Assert.Equal("250000", kept.BaudRate);
                // The four parts of the split must add up to the bit time, and the rate must come
                // out at exactly 250000. The jump width must lie between 1 and the smaller of 4
                // and part 3.
                Assert.Equal(timing.DataBitTime, timing.DataBitTimeCompostion.Sum(q => q));
                Assert.Equal(250000, CanClock / (timing.Priscara + 1) / timing.DataBitTime);
                Assert.InRange(timing.SynchronizJampWidth, 1, Math.Min(4, (int)timing.DataBitTimeCompostion[3]));

                string shown = null;
                // Reopening must show the rate in kbps, "250", while the setting stores bps as the
                // string "250000". Cancel closes the dialog once the text is read.
                Drive(() => Call(main, "ShowCanSetting"), () =>
                {
                    CanSettingForm form = (CanSettingForm)Get(main, "canSettingForm");
                    shown = Control<ComboBox>(form, "BAUD_RATE_COMBO_BOX").Text;
                    Control<Button>(form, "CANCEL_BUTTON").PerformClick();
                });
                Assert.Equal("250", shown);

                main.MonitorStart();
                main.MonitorStop();
                // The bytes as the stick should receive them: a zero byte, the prescaler, the jump
                // width, parts 1 and 2 added into one byte, then part 3, each cut to a byte.
                byte[] expected =
                {
                    0, (byte)timing.Priscara, timing.SynchronizJampWidth,
                    (byte)(timing.DataBitTimeCompostion[1] + timing.DataBitTimeCompostion[2]), (byte)timing.DataBitTimeCompostion[3]
                };
                Assert.Equal(expected, FtdiController.Stick.Communicate);
                Assert.Equal(StickStandIn.ModeNormal, FtdiController.Stick.OperateMode);
                // EventManager keeps its own copy of the rate as a float in bps.
                Assert.Equal(250000f, (float)Get(EventManager.Instance, "baudRate"));
            }
            finally
            {
                main.CanSetting = before;
            }
        }

        /// <summary>
        /// Speed 0 accepts typed rates from 100 to 1000 kbps and speed 1 from 5 to 125, both ends
        /// included. 990 lies inside its range but is still refused, under a message key of its
        /// own.
        /// </summary>
        [Theory]
        [InlineData(0, "99.9", "BaudRateHightSpeedError")]
        [InlineData(0, "100", null)]
        [InlineData(0, "1000", null)]
        [InlineData(0, "2000", "BaudRateHightSpeedError")]
        [InlineData(0, "990", "InputBaudRateSettingError")]
        [InlineData(1, "4.9", "BaudRateLowSpeedError")]
        [InlineData(1, "5", null)]
        [InlineData(1, "125", null)]
        [InlineData(1, "125.1", "BaudRateLowSpeedError")]
        public void OkChecksTheTypedRateAgainstTheSpeedRange(int speed, string kbps, string errorKey)
        {
            TestProgram.Start();
            List<CanSetting> handedOn = new List<CanSetting>();
            using (CanSettingForm form = ShownForm(handedOn))
            {
                Control<ComboBox>(form, "SPEED_COMBO_BOX").SelectedIndex = speed;
                ComboBox baudRate = Control<ComboBox>(form, "BAUD_RATE_COMBO_BOX");
                // Clearing the selection first means OK sees only the typed text, with no preset
                // chosen.
                baudRate.SelectedIndex = -1;
                baudRate.Text = kbps;

                // No steps are passed, so Drive only closes and collects the message boxes the OK
                // click raises; an accepted rate gives an empty list.
                List<string> messages = Drive(() => Control<Button>(form, "OK_BUTTON").PerformClick());

                if (errorKey == null)
                {
                    Assert.Empty(messages);
                    CanSetting setting = Assert.Single(handedOn);
                    // The stored rate is the typed kbps times 1000, as a string: "125" gives
                    // "125000" and "5" gives "5000".
                    Assert.Equal((float.Parse(kbps) * 1000).ToString(), setting.BaudRate);
                    Assert.Equal(speed, setting.Speed);
                }
                else
                {
                    Assert.Equal(new[] { LocalizeLibrary.GetLocalizeValue(errorKey) }, messages);
                    Assert.Empty(handedOn);
                    Assert.True(form.Visible);
                }
            }
        }

        [Fact]
        public void DetailModeOkSavesTheSplitOfTheChosenBitTimeAndSamplePoint()
        {
            TestProgram.Start();
            List<CanSetting> handedOn = new List<CanSetting>();
            using (CanSettingForm form = ShownForm(handedOn))
            {
                // Index 6 is expected to be 500 kbps, which the prescaler check below relies on.
                Control<ComboBox>(form, "BAUD_RATE_COMBO_BOX").SelectedIndex = 6;
                Control<CheckBox>(form, "DETAILS_CHECK_BOX").Checked = true;
                ComboBox bitTime = Control<ComboBox>(form, "DATA_BIT_TIME_COMBO_BOX");
                ComboBox samplePoint = Control<ComboBox>(form, "SAMPLING_POINT_COMBO_BOX");
                bitTime.SelectedItem = "16";
                samplePoint.SelectedItem = "68.75%";
                Assert.Empty(Drive(() => Control<Button>(form, "OK_BUTTON").PerformClick()));
            }

            BaudrateStruct timing = Assert.Single(handedOn).Baudrate;
            short[] split = timing.DataBitTimeCompostion;
            Assert.Equal(16, timing.DataBitTime);
            Assert.Equal(16, split.Sum(q => q));
            Assert.Equal(68.75, timing.SamplePoint);
            // The sample point is the share of quanta up to the end of part 2. 68.75 % of 16 is
            // 11, so parts 0 to 2 hold 11 quanta and part 3 holds 5.
            Assert.Equal(68.75, (split[0] + split[1] + split[2]) * 100.0 / 16);
            // With 16 quanta, 24000000 / (Priscara + 1) / 16 = 500000 only when Priscara is 2.
            Assert.Equal(500000, CanClock / (timing.Priscara + 1) / 16);

            // A form given the saved setting before it is shown must show the same bit time and
            // sample point again.
            using (CanSettingForm reopened = ShownForm(new List<CanSetting>(), handedOn[0]))
            {
                Assert.Equal("16", Control<ComboBox>(reopened, "DATA_BIT_TIME_COMBO_BOX").Text);
                Assert.Equal("68.75%", Control<ComboBox>(reopened, "SAMPLING_POINT_COMBO_BOX").Text);
            }
        }

        [Fact]
        public void BitTimingDialogPickAt33_3KbpsKeepsThePresetAndIsHandedOn()
        {
            TestProgram.Start();
            List<CanSetting> handedOn = new List<CanSetting>();
            string[] row = null;
            using (CanSettingForm form = ShownForm(handedOn))
            {
                // Speed 1 with preset index 1, which is expected to be 33.3 kbps given the "33333"
                // checked below.
                Control<ComboBox>(form, "SPEED_COMBO_BOX").SelectedIndex = 1;
                ComboBox baudRate = Control<ComboBox>(form, "BAUD_RATE_COMBO_BOX");
                baudRate.SelectedIndex = 1;
                Control<CheckBox>(form, "DETAILS_CHECK_BOX").Checked = true;
                // The bit-timing button opens its own modal dialog. The step reads the first row
                // of its list, selects that row and confirms.
                Drive(() => Control<Button>(form, "DATA_BIT_TIME_BUTTON").PerformClick(), () =>
                {
                    DataBitTime dialog = Application.OpenForms.OfType<DataBitTime>().Single();
                    ListViewItem item = Control<ListView>(dialog, "DATA_BIT_TIME_COMPOSITION_LIST_VIEW").Items[0];
                    row = item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray();
                    item.Selected = true;
                    Control<Button>(dialog, "OK_BUTTON").PerformClick();
                });
                // Picking a timing row must not move the rate combo off the preset.
                Assert.Equal(1, baudRate.SelectedIndex);
                Assert.Empty(Drive(() => Control<Button>(form, "OK_BUTTON").PerformClick()));
            }

            CanSetting setting = Assert.Single(handedOn);
            Assert.Equal("33333", setting.BaudRate);
            // Row columns as used here: 0 is the bit time, 1 to 4 the split, and 7 the prescaler
            // value, which equals Priscara + 1.
            Assert.Equal(row[0], setting.Baudrate.DataBitTime.ToString());
            Assert.Equal(row.Skip(1).Take(4), setting.Baudrate.DataBitTimeCompostion.Select(q => q.ToString()));
            Assert.Equal(row[7], (setting.Baudrate.Priscara + 1).ToString());
        }

        /// <summary>Mainと同じくCanSettingStaructを渡し、通知を受けるフォームを表示する</summary>
        private static CanSettingForm ShownForm(List<CanSetting> handedOn, CanSetting? setting = null)
        {
            CanSettingForm form = new CanSettingForm();
            // The setting is assigned before Show, so it is already in place when the form is
            // first displayed.
            if (setting.HasValue)
            {
                form.CanSettingStaruct = setting.Value;
            }
            // Every setting the form raises is recorded, so a test can tell whether OK handed on
            // exactly one setting or none.
            form.CanSettingUpdateEvent += (s, e) => handedOn.Add(e.CanSetting);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs a call that may show modal windows. Each timer tick closes an open message box and
        /// keeps its text, or else posts the next step. Returns the texts of the closed boxes.
        /// </summary>
        private static List<string> Drive(Action call, params Action[] steps)
        {
            List<string> messages = new List<string>();
            Queue<Action> queue = new Queue<Action>(steps);
            // True from the moment a step is posted until it ends, so steps run one at a time and
            // never overlap.
            bool posted = false;
            Exception failure = null;
            // A Windows Forms timer ticks on the UI thread inside the modal loop that call starts,
            // which lets steps run while call has not yet returned.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Message boxes are found by class name and are closed first; a step is posted
                    // only on a tick that finds no box open.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        messages.Add((string)Get(box, "msgbox_text"));
                        box.Close();
                    }
                    else if (!posted && queue.Count > 0)
                    {
                        posted = true;
                        Action step = queue.Dequeue();
                        // The step runs later through Main's message queue. Because posted stays
                        // true until the step ends, a step that opens a modal dialog holds back
                        // the next step, while ticks still close message boxes.
                        Main.Instance.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                step();
                            }
                            catch (Exception ex)
                            {
                                failure = ex;
                                // A failed step closes every modal form so that call can return
                                // instead of waiting forever; the error is rethrown after the
                                // timer stops.
                                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                                {
                                    modal.Close();
                                }
                            }
                            posted = false;
                        }));
                    }
                };
                timer.Start();
                call();
                timer.Stop();
            }
            if (failure != null)
            {
                throw new Exception("step failed", failure);
            }
            // Every step must have run; a step left in the queue means call returned before that
            // step was posted.
            Assert.Empty(queue);
            return messages;
        }

        private static T Control<T>(object form, string name)
        {
            return (T)Get(form, name);
        }

        private static object Get(object target, string name)
        {
            // Both public and non-public instance fields are looked up. A wrong name makes
            // GetField return null, and the call then fails with a NullReferenceException.
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        private static void Call(object target, string name)
        {
            // Only non-public instance methods are found, and they are invoked without arguments.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
        }
    }
}
