/*
 * Configures send events through SendEventSettingForm's private fields and handlers and registers
 * them in SendEventList. It then checks what reaches the stick through FtdiController.Stick and
 * what is logged as Tx lines. The form and the list come from the EventManager singleton and are
 * shared between tests, so the constructor and Dispose empty SendEvents, and Dispose also stops
 * monitoring. A typical test fills the dialog with NewEvent, plus SetFrame for a trigger frame,
 * then presses add with Add, which also checks the event total. It then monitors while Pump runs
 * the message loop, so timers fire and frames are sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Device;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.Event.SendEvent;
using GarriNix.StickAnalyzerForCan.OldSdk.Ftdi;
using GarriNix.StickAnalyzerForCan.Setting;
using SA_CAN;
using Xunit;

namespace StickAnalyzerForCan.Tests
{
    /// <summary>送信イベント: 設定ダイアログ、送信イベントリスト、スティックへの送信</summary>
    public class SendEventTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor, so the program is started before
        /// SendEvents is cleared.
        /// </summary>
        private readonly Main main = TestProgram.Start();
        /// <summary>
        /// The list and its form are held by EventManager and shared by every test.
        /// </summary>
        private readonly SendEventList txList = EventManager.Instance.txList;
        private readonly SendEventSettingForm form = EventManager.Instance.txList.txSetting;

        public SendEventTests()
        {
            EventManager.Instance.SendEvents = new SendEventStruct[0];
        }

        public void Dispose()
        {
            main.MonitorStop();
            EventManager.Instance.SendEvents = new SendEventStruct[0];
        }

        [Fact]
        public void EventsAddedInTheDialogAreSentByTheStickUnderMonitoring()
        {
            // Time event: interval 20, sent five times, ID 0x123 with 11 22 33.
            NewEvent("TIME_RADIO_BUTTON", 20, 5, 0, "123", "11", "22", "33");
            Add();
            // Receive event that sends 0x300 with 44 once.
            NewEvent("RECEIVE_RADIO_BUTTON", 20, 1, 0, "300", "44");
            // Its trigger frame is exactly the 0x123 frame that the time event sends.
            SetFrame("triggerFrameInput", 0, "123", "11", "22", "33");
            Add();

            main.MonitorStart();
            // Pumps messages for 600 ms of monitoring so the sends happen and are logged.
            Pump(600);
            main.MonitorStop();

            StickStandIn.SendEvent timeEvent = FtdiController.Stick.SendEvents[0];
            Assert.Equal(StickStandIn.TriggerTime, timeEvent.Trigger);
            Assert.Equal(0x123u, timeEvent.Send.Id);
            // The count of 5 reaches the stick unchanged.
            Assert.Equal((ushort)5, timeEvent.Count);
            Assert.Equal(0x123u, FtdiController.Stick.SendEvents[1].TriggerFrame.Id);
            string[] rows = TxRows();
            // Five pairs: each 0x123 send is followed by one 0x300 answer, each row reading "ID
            // DLC data".
            Assert.Equal(Enumerable.Repeat(new[] { "0123 3112233", "0300 144" }, 5).SelectMany(pair => pair), rows);
        }

        [Fact]
        public void KeyEventSendsFromKeyDownInTheMainWindowUntilKeyUp()
        {
            // Key event with interval 10 and count 0; the test expects it to send while the key is
            // held.
            NewEvent("KEY_RADIO_BUTTON", 10, 0, 0, "200", "AA");
            Field<TextBox>(form, "KEY_TEXT_BOX").Text = "A";
            Add();
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo onKeyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);

            main.MonitorStart();
            Pump(200);
            // Nothing is sent before the key goes down.
            Assert.Equal(0UL, Main.statistics_struct.TX_MESSAGE_TOTAL);
            // Calls the main form's protected OnKeyDown, as a real key press would.
            onKeyDown.Invoke(main, new object[] { new KeyEventArgs(Keys.A) });
            Pump(300);
            onKeyUp.Invoke(main, new object[] { new KeyEventArgs(Keys.A) });
            Pump(300);
            // Taken 300 ms after key-up, once sending has stopped.
            ulong sentWhileHeld = Main.statistics_struct.TX_MESSAGE_TOTAL;
            Pump(300);
            main.MonitorStop();

            // Count 0 reaches the stick as 256, as the last theory also shows.
            Assert.Equal((ushort)256, FtdiController.Stick.SendEvents[0].Count);
            // Loose bounds for about 300 ms held at interval 10, allowing for timing jitter.
            Assert.InRange(sentWhileHeld, 5UL, 100UL);
            // The total must not grow after the key is released.
            Assert.Equal(sentWhileHeld, Main.statistics_struct.TX_MESSAGE_TOTAL);
            Assert.All(TxRows(), row => Assert.Equal("0200 1AA", row));
        }

        [Theory]
        [InlineData(0, "7FF", 3, 8, 2, 24, 3, null)]
        [InlineData(0, "800", 3, 8, 2, 24, 3, "IdStError")]
        [InlineData(1, "20000000", 3, 8, 2, 24, 3, "IdExError")]
        [InlineData(0, "7FF", 3, 9, 2, 24, 3, "TxIntervalRangeError")]
        [InlineData(0, "7FF", 3, 8, 2, 25, 3, "TxStartTimeRangeError")]
        [InlineData(0, "7FF", 3, 8, 2, 24, 4, "DataAndDlcError")]
        public void DialogChecksTheRangesTheSettingsLoaderAccepts(int ide, string id, int intervalUnit, int interval, int startUnit, int startTime, int dlc, string errorKey)
        {
            // Resets the dialog as for a new event.
            form.TxSettingViewSet();
            Field<RadioButton>(form, "TIME_RADIO_BUTTON").Checked = true;
            Field<ComboBox>(form, "START_TIME_UNIT_COMBO_BOX").SelectedIndex = startUnit;
            Field<NumericUpDown>(form, "START_TIME_NUMERIC").Value = startTime;
            Field<ComboBox>(form, "INTERVAL_UNIT_COMBO_BOX").SelectedIndex = intervalUnit;
            Field<NumericUpDown>(form, "INTERVAL_NUMERIC").Value = interval;
            // Data "A", "1F", "5" are expected back as "0A 1F 05", each padded to two digits.
            SetFrame("sendFrameInput", ide, id, "A", "1F", "5");
            // Overwrites the DLC of 3 that SetFrame wrote, so DLC 4 against three bytes gives the
            // DLC error.
            Field<TextBox>(Field<object>(form, "sendFrameInput"), "dlcTextBox").Text = dlc.ToString();
            List<string> errors = new List<string>();

            // ReadSendEvent adds the failed checks' messages to errors and returns the event it
            // read.
            SendEventStruct sendEvent = (SendEventStruct)typeof(SendEventSettingForm)
                .GetMethod("ReadSendEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { errors });

            if (errorKey == null)
            {
                Assert.Empty(errors);
                Assert.Equal(0x7FFu, sendEvent.Id);
                Assert.Equal("0A 1F 05", sendEvent.Data);
                Assert.Equal(8, sendEvent.SendInterval);
                Assert.Equal(24, sendEvent.StartTime);
            }
            else
            {
                // Each failing case sets one value just past a limit: ID 800 for standard,
                // 20000000 for extended, interval 9, start time 25, DLC 4.
                string message = LocalizeLibrary.GetLocalizeValue(errorKey);
                // A localized message may hold a placeholder, so only the text before the first
                // '{' is compared.
                Assert.Contains(errors, error => error.Contains(message.Substring(0, message.IndexOf('{') < 0 ? message.Length : message.IndexOf('{'))));
                // Only the one value set out of range may fail.
                Assert.Single(errors);
            }
        }

        [Fact]
        public void CountersFollowAddEditAndDelete()
        {
            NewEvent("KEY_RADIO_BUTTON", 100, 1, 0, "200");
            Field<TextBox>(form, "KEY_TEXT_BOX").Text = "B";
            Add();
            NewEvent("TIME_RADIO_BUTTON", 100, 1, 0, "201");
            Add();
            NewEvent("RECEIVE_RADIO_BUTTON", 100, 1, 0, "202");
            SetFrame("triggerFrameInput", 0, "10");
            Add();
            // The order is key, time, receive, with one event of each.
            Assert.Equal(new byte[] { 1, 1, 1 }, Counters());

            // 編集: コンテキストメニューの「編集」と同じ手順で先頭のキーイベントを時間経過に変える
            Select(0);
            // Same steps as the list's Edit: reset, load the selected event, then record which row
            // is being edited.
            form.TxSettingViewSet();
            form.TxSettingViewSet(txList.GetSendEvent(txList.SelectIndex));
            txList.editNumber = txList.SelectIndex;
            Field<RadioButton>(form, "TIME_RADIO_BUTTON").Checked = true;
            // Add in edit mode replaces row 0, so the total stays at 3.
            Add();
            // The edited event moves from the key counter to the time counter.
            Assert.Equal(new byte[] { 0, 2, 1 }, Counters());
            Assert.Equal((short)StartTrigger.TimePassage, EventManager.Instance.SendEvents[0].EventStartTrigger);
            Assert.Equal(3, EventManager.Instance.TxEvenTotal);

            Select(2);
            // This menu handler deletes the selected row, lowering the receive counter and the
            // total.
            Invoke(txList, "TxList_MenuItem2_Click");
            Assert.Equal(new byte[] { 0, 2, 0 }, Counters());
            Assert.Equal(2, EventManager.Instance.TxEvenTotal);
        }

        [Fact]
        public void DeletingOneOfTwoEventsThatSendTheSameRemoteFrameKeepsItsRemoteId()
        {
            // These events send a remote frame for ID 0x123, and two identical copies are
            // registered.
            SendEventStruct remote = new SendEventStruct { EventStartTrigger = 1, SendInterval = 100, SendFrequency = 1, StartTimeUnit = -1,
                Frame = 1, Id = 0x123, Dlc = 2, Data = "", SelectionFrame = -1, SelectionIde = -1 };
            EventManager.Instance.SendEvents = new[] { remote, remote };
            // Both copies share one remote ID entry.
            ReceiveId remoteId = Assert.Single(SettingManager.Instance.SelectionRemoteMessageCollection);

            Select(0);
            Invoke(txList, "TxList_MenuItem2_Click");

            // The entry stays because the remaining event still sends that frame.
            Assert.Equal(new[] { remoteId }, SettingManager.Instance.SelectionRemoteMessageCollection);
        }

        [Fact]
        public void SettingsMenuEditWithNoEventSelectedSaysSo()
        {
            NewEvent("TIME_RADIO_BUTTON", 100, 1, 0, "201");
            Add();
            // With nothing selected, Edit has no row to open.
            Field<ListView>(txList, "sendEventListView").SelectedItems.Clear();
            // Searches every top-level menu for the item with the localized Edit text.
            MenuItem edit = main.Menu.MenuItems.Cast<MenuItem>().SelectMany(menu => menu.MenuItems.Cast<MenuItem>())
                .Single(item => item.Text == LocalizeLibrary.GetLocalizeValue("TransmissionEventEdit"));
            string message = null;

            // The message box is modal, so PerformClick blocks. The timer polls every 50 ms, reads
            // the box's private text and closes it so the click returns.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        message = Field<string>(box, "msgbox_text");
                        box.Close();
                    }
                };
                timer.Start();
                edit.PerformClick();
            }

            // If no box appeared, message stays null and this fails.
            Assert.Equal(LocalizeLibrary.GetLocalizeValue("EditEventNotSelected"), message);
        }

        [Theory]
        [InlineData(0, 0, 0x123u, 3, "11 22 33", false, true)]
        [InlineData(0, 0, 0x123u, 3, "11 22 34", false, false)]
        [InlineData(0, 1, 0x123u, 3, "11 22 33", false, false)]
        [InlineData(0, 0, 0x123u, 3, "11 22 33", true, false)]
        [InlineData(2, 0, 0u, 0, "", false, true)]
        public void ReceiveTriggerMayBeRegisteredOnlyOnce(short frame, short ide, uint id, byte dlc, string data, bool editFirst, bool duplicate)
        {
            // The registered triggers are 0x123 with 11 22 33, and a frame-2 entry with ID 0, DLC
            // 0 and no data.
            EventManager.Instance.SendEvents = new[]
            {
                ReceiveEvent(0, 0, 0x123, 3, "11 22 33"),
                ReceiveEvent(2, 0, 0, 0, ""),
            };
            // -1 means no row is being edited.
            txList.editNumber = editFirst ? 0 : -1;
            SendEventStruct check = ReceiveEvent(frame, ide, id, dlc, data);

            // An exact copy of trigger 0 is a duplicate, while different data or a different IDE
            // is not. The same copy is not a duplicate while row 0 is edited, because the edited
            // row is skipped. A copy of the frame-2 entry is a duplicate.
            Assert.Equal(duplicate, txList.SendEventReceiveMessageCheck(check, editFirst));
        }

        [Theory]
        [InlineData(0, 100, 5, 100u, (ushort)5)]
        [InlineData(1, 2, 255, 120u, (ushort)255)]
        [InlineData(2, 24, 0, 86400u, (ushort)256)]
        public void StartWaitReachesTheStickInSecondsAndCountZeroAsContinuous(short startUnit, int startTime, byte frequency, uint waitSeconds, ushort count)
        {
            // Worked values: 100 in unit 0 gives 100 s, 2 in unit 1 gives 120 s (2 × 60), and 24
            // in unit 2 gives 86400 s (24 × 3600). Frequency 0 becomes count 256.
            SendEventStruct sendEvent = new SendEventStruct { EventStartTrigger = 1, SendInterval = 100, SendFrequency = frequency,
                StartTimeUnit = startUnit, StartTime = startTime, Id = 0x123, Dlc = 1, Data = "11", SelectionFrame = -1, SelectionIde = -1 };
            byte[] receive = null;

            // Opens the device so SetSendEvent can pass the events on; it is closed again in
            // finally.
            Assert.Equal(ActionResult.Ok, DeviceManager.Instance.Open());
            try
            {
                Assert.Equal(ActionResult.Ok, DeviceManager.Instance.SetSendEvent(new[] { sendEvent }, ref receive));
            }
            finally
            {
                DeviceManager.Instance.Close();
            }

            Assert.Equal(waitSeconds, FtdiController.Stick.SendEvents[0].WaitSeconds);
            Assert.Equal(count, FtdiController.Stick.SendEvents[0].Count);
        }

        /// <summary>新規作成(メニューの「送信イベント登録」と同じくTxSettingViewSet())の後、入力欄に値を入れる</summary>
        private void NewEvent(string trigger, int interval, int count, int ide, string id, params string[] data)
        {
            form.TxSettingViewSet();
            Field<RadioButton>(form, trigger).Checked = true;
            Field<NumericUpDown>(form, "INTERVAL_NUMERIC").Value = interval;
            Field<NumericUpDown>(form, "FREQUENCY_NUMERIC").Value = count;
            SetFrame("sendFrameInput", ide, id, data);
        }

        /// <summary>フレーム入力欄(送信メッセージ/トリガー)にIDE・ID・DLC・データを入れる</summary>
        private void SetFrame(string input, int ide, string id, params string[] data)
        {
            object frameInput = Field<object>(form, input);
            Field<ComboBox>(frameInput, "ideComboBox").SelectedIndex = ide;
            Field<TextBox>(frameInput, "idTextBox").Text = id;
            // The DLC is the number of data strings given, 0 when there are none.
            Field<TextBox>(frameInput, "dlcTextBox").Text = data.Length.ToString();
            TextBox[] dataTextBoxes = Field<TextBox[]>(frameInput, "dataTextBoxes");
            for (int i = 0; i < data.Length; i++)
            {
                // Data boxes are filled in order from the first.
                dataTextBoxes[i].Text = data[i];
            }
        }

        /// <summary>追加/更新ボタン</summary>
        private void Add()
        {
            int before = EventManager.Instance.TxEvenTotal;
            // isEdit decides the expected total: an edit keeps it, while a new event adds one.
            bool isEdit = Field<bool>(form, "isEdit");
            Invoke(form, "ADD_BUTTON_Click");
            Assert.Equal(isEdit ? before : before + 1, EventManager.Instance.TxEvenTotal);
        }

        private byte[] Counters()
        {
            // Order: key, time, receive.
            return new[] { form.txTriggerEventNumber, form.txTimePassageEventNumber, form.txReceptionEventNumber };
        }

        private void Select(int index)
        {
            ListView listView = Field<ListView>(txList, "sendEventListView");
            // Clears first so only the given row is selected.
            listView.SelectedItems.Clear();
            listView.Items[index].Selected = true;
        }

        private static SendEventStruct ReceiveEvent(short frame, short ide, uint id, byte dlc, string data)
        {
            // The sent message is fixed; only the selection fields describing the trigger frame
            // vary.
            return new SendEventStruct { EventStartTrigger = 2, SendInterval = 100, SendFrequency = 1, StartTimeUnit = -1, Id = 0x300, Dlc = 0, Data = "",
                SecetionMessage = true, SelectionFrame = frame, SelectionIde = ide, SelectionId = id, SelectionDlc = dlc, SelectionData = data };
        }

        /// <summary>一時ログのTx行を「ID DLCデータ」で返す(例: "0123 3112233")</summary>
        private static string[] TxRows()
        {
            // Columns 26 to 27 mark Tx lines, 36 to 43 hold the ID, and 44 to 60 hold the DLC
            // digit followed by the data.
            return Main.fileInfoArray.Cast<FileInfoStruct>().SelectMany(info => File.ReadAllLines(info.filePath))
                .Where(line => line.Substring(26, 2) == "Tx")
                .Select(line => line.Substring(36, 8).Trim() + " " + line.Substring(44, 17).TrimEnd())
                .ToArray();
        }

        private static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                // DoEvents lets Windows Forms timers and handlers run on this thread, and the
                // short sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        private static T Field<T>(object target, string name)
        {
            // Public is included as well, so public fields can be read the same way.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        private static void Invoke(object target, string handler)
        {
            // Handlers are invoked with a null sender and EventArgs.Empty.
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }
    }
}
