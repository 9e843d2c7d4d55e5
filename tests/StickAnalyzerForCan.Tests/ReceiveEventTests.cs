/*
 * Drives the receive-event list form and its setting dialog through their own buttons and
 * controls. It then feeds built CAN frames to EventManager.DataChenge inside a monitor run and
 * checks the display rows, colours, extra text and log lines that result. UI steps go through
 * InList and InDialog, which use RunModal to run them from a timer tick inside the modal loop that
 * opening the form enters, then press OK or Exit. The list, the dialog and the events all live in
 * the EventManager singleton. So the constructor and Dispose both delete every event, and Dispose
 * also resets the receive-event flag and preparation.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.Event.ReceiveEvent;
using Xunit;

namespace StickAnalyzerForCan.Tests
{
    /// <summary>Receive-event list and dialog, and the events' effect on monitoring</summary>
    public class ReceiveEventTests : IDisposable
    {
        // Positions in the dialog's combo boxes (= ReceiveEventStruct values)
        private const int MONITOR_START = 0, MONITOR_STOP = 1, LOGING_STOP = 3, EXTEND_OUTPUT = 5;
        /// <summary>
        /// Every rule Add creates uses the data-frame and standard-ID entries of these combo boxes.
        /// </summary>
        private const int DATA_FRAME = 1, STANDARD = 0;

        private readonly Main main;
        /// <summary>
        /// The one list instance held by the EventManager singleton, shared by every test in the
        /// run.
        /// </summary>
        private readonly ReceiveEventList list = EventManager.Instance.rxList;
        private readonly ReceiveEventSettingForm dialog;

        public ReceiveEventTests()
        {
            main = TestProgram.Start();
            // Reads the list's private rxSetting field so the tests fill the same dialog instance
            // that the list's buttons open.
            dialog = (ReceiveEventSettingForm)typeof(ReceiveEventList)
                .GetField("rxSetting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
            // Starts each test from an empty list, whatever earlier tests saved.
            DeleteAll();
        }

        public void Dispose()
        {
            DeleteAll();
            // As the next monitor start would: no events, frames shown again.
            EventManager.Instance.RxEventFlag = false;
            EventManager.Instance.RxEventPreparation();
        }

        [Fact]
        public void ExtendOutputEventColoursAndMarksOnlyTheRowsOfItsId()
        {
            InList(() => Add(EXTEND_OUTPUT, "123", Color.Red, "HIT"));

            // Frames 0x123, 0x456, 0x123; only the first and last match the rule's ID.
            PROCESSING_DATA[] rows = Monitor(Frame(0x123), Frame(0x456), Frame(0x123));

            // IDs are shown as four hex digits, so 0x123 becomes "0123".
            Assert.Equal(new[] { "0123", "0456", "0123" }, rows.Select(row => row.P_RECEPTION_ID));
            foreach (PROCESSING_DATA row in rows.Where(row => row.P_RECEPTION_ID == "0123"))
            {
                // Color.Red is stored as its RGB bytes 255, 0, 0, while the font colour stays
                // black.
                Assert.Equal(new byte[] { 255, 0, 0 }, row.P_RECEPTION_BACKCOLOR);
                Assert.Equal(new byte[] { 0, 0, 0 }, row.P_RECEPTION_FONTCOLOR);
                Assert.Equal("HIT", row.P_RECEPTION_EXTRA);
            }
            // The 0x456 row keeps the white background and gets no extra text.
            Assert.Equal(new byte[] { 255, 255, 255 }, rows[1].P_RECEPTION_BACKCOLOR);
            Assert.Equal(string.Empty, rows[1].P_RECEPTION_EXTRA);
        }

        [Fact]
        public void AddingAnEventLeavesTheColoursOfTheEventAddedBefore()
        {
            InList(() =>
            {
                Add(EXTEND_OUTPUT, "123", Color.Red, "HIT");
                Add(EXTEND_OUTPUT, "456", Color.White, "");
            });

            // The red of the first rule must survive a second rule being added with white.
            Assert.Equal(new byte[] { 255, 0, 0 }, EventManager.Instance.ReceiveEvents[0].BackColor);
        }

        [Fact]
        public void MonitorStopAndStartEventsHideAndShowTheDisplay()
        {
            InList(() =>
            {
                Add(MONITOR_START, "200", Color.White, "");
                Add(MONITOR_STOP, "300", Color.White, "", "11", "22");
            });

            // Display starts suppressed because a start event exists; the stop event fires only
            // on its data.
            PROCESSING_DATA[] rows = Monitor(Frame(0x100), Frame(0x200), Frame(0x300, 0x11, 0x33),
                Frame(0x300, 0x11, 0x22), Frame(0x100));

            // Trace: the first 0x100 is hidden; 0x200 fires the start rule and is itself shown;
            // 0x300 with 11 33 misses the stop rule's data and is shown; 0x300 with 11 22 stops
            // the display and is not shown; the last 0x100 stays hidden.
            Assert.Equal(new[] { "0200", "0300" }, rows.Select(row => row.P_RECEPTION_ID));
            Assert.Equal("1133", rows[1].P_RECEPTION_DATA);
        }

        [Fact]
        public void RunAfterAStopLoggingRunWithTheEventDeletedWritesTheTemporaryLog()
        {
            InList(() => Add(LOGING_STOP, "456", Color.White, ""));
            // The first run meets the logging-stop rule at the 0x456 frame.
            Monitor(Frame(0x456));
            DeleteAll();

            Monitor(Frame(0x123), Frame(0x123));

            // Reads every file of the run's log set. Exactly two lines with "0123" means the stop
            // from the first run did not carry over into the second.
            string[] lines = Main.fileInfoArray.Cast<FileInfoStruct>().SelectMany(info => File.ReadAllLines(info.filePath)).ToArray();
            Assert.Equal(2, lines.Count(line => line.Contains("0123")));
        }

        [Fact]
        public void DuplicateCheckComparesOtherRowsOnEditAndAllRowsOnAddAfterAnEditIsLeft()
        {
            InList(() =>
            {
                Add(EXTEND_OUTPUT, "123", Color.Red, "HIT");
                Add(EXTEND_OUTPUT, "456", Color.White, "");
            });
            // Snapshot of the two saved rules, used below as the rules to check.
            ReceiveEventStruct[] events = EventManager.Instance.ReceiveEvents;

            InList(() =>
            {
                // Row 1, the 456 rule, is the one opened for editing.
                ListItems()[1].Selected = true;
                InDialog(() => Click(list, "RX_EVENT_EDIT_BUTTON"), () =>
                {
                    // While row 1 is edited it is left out of the comparison. Rule 0 still matches
                    // row 0 and gives -1, while rule 1 has nothing else to match and gives 0.
                    Assert.Equal(-1, list.RxEventRepetitionChack(events[0], true));
                    Assert.Equal(0, list.RxEventRepetitionChack(events[1], true));
                });
                // After the dialog has been left, passing false compares all rows, so rule 1 now
                // finds its own row and gives -1.
                Assert.Equal(-1, list.RxEventRepetitionChack(events[1], false));
            });
        }

        [Fact]
        public void EditThatClearsTheDlcAndDataSavesTheRuleWithoutThem()
        {
            InList(() => Add(EXTEND_OUTPUT, "123", Color.Red, "HIT", "01", "02"));
            // Two data strings made Add write 2 into the DLC box.
            Assert.Equal(2, EventManager.Instance.ReceiveEvents[0].Dlc);

            InList(() =>
            {
                ListItems()[0].Selected = true;
                InDialog(() => Click(list, "RX_EVENT_EDIT_BUTTON"), () =>
                {
                    foreach (string box in new[] { "RX_DLC_TEXT_BOX", "RX_DATA_TEXT_BOX1", "RX_DATA_TEXT_BOX2" })
                    {
                        Find<TextBox>(dialog, box).Text = "";
                    }
                    // In edit mode Add replaces the edited rule, which is why exactly one rule
                    // remains afterwards.
                    Click(dialog, "ADD_BUTTON");
                });
            });

            ReceiveEventStruct saved = Assert.Single(EventManager.Instance.ReceiveEvents);
            // An empty DLC box is saved as -1, and the emptied data as an empty string.
            Assert.Equal(-1, saved.Dlc);
            Assert.Equal("", saved.Data);
        }

        [Fact]
        public void IdBoxRejectsAsterisk()
        {
            KeyPressEventArgs key = new KeyPressEventArgs('*');
            // Calls the ID box's private KeyPress handler directly; Handled set to true means the
            // character is dropped.
            typeof(ReceiveEventSettingForm).GetMethod("RX_ID_TEXT_BOX_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dialog, new object[] { dialog, key });

            Assert.True(key.Handled);
        }

        /// <summary>New in the list, fill the dialog, Add, Exit (standard data frame).</summary>
        private void Add(int content, string id, Color back, string extra, params string[] data)
        {
            // The list's New button opens the dialog; InDialog presses Exit after these steps.
            InDialog(() => Click(list, "NEW_RX_EVENT_ADD_BUTTON"), () =>
            {
                Find<ComboBox>(dialog, "RX_EVENT_CONTENT_COMBO_BOX").SelectedIndex = content;
                Find<ComboBox>(dialog, "RX_FRAME_COMBO_BOX").SelectedIndex = DATA_FRAME;
                Find<ComboBox>(dialog, "RX_IDE_COMBO_BOX").SelectedIndex = STANDARD;
                Find<RichTextBox>(dialog, "RX_ID_TEXT_BOX").Text = id;
                // Without data, the DLC box is left as the dialog opened it.
                if (data.Length != 0)
                {
                    // The DLC is the count of data strings, e.g. "01", "02" gives "2".
                    Find<TextBox>(dialog, "RX_DLC_TEXT_BOX").Text = data.Length.ToString();
                }
                for (int i = 0; i < data.Length; i++)
                {
                    // Data boxes are numbered from 1, so data[0] goes to RX_DATA_TEXT_BOX1.
                    Find<TextBox>(dialog, "RX_DATA_TEXT_BOX" + (i + 1)).Text = data[i];
                }
                // What the colour button leaves in the preview box that Add reads
                Find<TextBox>(dialog, "RX_BACK_COLOR_TEXT_BOX").BackColor = back;
                Find<TextBox>(dialog, "RX_EXTRA_TEXT_BOX").Text = extra;
                Click(dialog, "ADD_BUTTON");
            });
        }

        /// <summary>Monitors with the stand-in stick as Main does and hands the frames to DataChenge.</summary>
        private PROCESSING_DATA[] Monitor(params REAL_DATA[] frames)
        {
            main.MonitorStart();
            try
            {
                // Fails here if monitoring did not start, rather than later on empty rows.
                Assert.Equal(MonitorStatus.Monitor, main.Status);
                for (int i = 0; i < frames.Length; i++)
                {
                    // Timestamps rise by 1000 per frame: 1000, 2000, 3000.
                    frames[i].R_TIME_STAMP = 1000 * (i + 1);
                }
                // DataChenge is expected to return 0 for every batch handed to it.
                Assert.Equal(0, EventManager.Instance.DataChenge(frames));
                // Copies the rows out before MonitorStop runs in finally.
                return EventManager.Instance.ProcessingData.Cast<PROCESSING_DATA>().ToArray();
            }
            finally
            {
                // Stops monitoring even when an assertion fails, so the next test can start a new
                // run.
                main.MonitorStop();
            }
        }

        private static REAL_DATA Frame(uint id, params byte[] data)
        {
            // R_DATA is the bytes as hex without separators, e.g. 0x11, 0x33 gives "1133". No
            // bytes give DLC 0 and an empty string.
            return new REAL_DATA { R_ID = id, R_DLC = data.Length, Data = data, R_DATA = BitConverter.ToString(data).Replace("-", "") };
        }

        /// <summary>Settings > Receive Event List, the steps, then OK.</summary>
        private void InList(Action steps)
        {
            // RxListViewShow opens the list as a modal form, so the steps must run from inside its
            // message loop.
            RunModal(() => EventManager.Instance.RxListViewShow(main), list, steps, "OK_BUTTON");
        }

        private void InDialog(Action open, Action steps)
        {
            RunModal(open, dialog, steps, "EXIT_BUTTON");
        }

        /// <summary>Runs the steps inside the modal loop that open() enters, then closes the form.</summary>
        private static void RunModal(Action open, Form form, Action steps, string closeButton)
        {
            ExceptionDispatchInfo failure = null;
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, which
            // first happens inside the modal loop that open() enters.
            Timer timer = new Timer { Interval = 10 };
            timer.Tick += (s, e) =>
            {
                // Stopped and disposed first so the steps run once, even when they open a nested
                // modal form that runs its own timer.
                timer.Stop();
                timer.Dispose();
                try
                {
                    steps();
                    // Pressing the close button ends the modal loop and lets open() return.
                    Click(form, closeButton);
                }
                catch (Exception ex)
                {
                    // The exception is kept and the form closed so open() returns instead of
                    // leaving the test blocked.
                    failure = ExceptionDispatchInfo.Capture(ex);
                    form.Close();
                }
            };
            timer.Start();
            open();
            // Rethrows after open() has returned, keeping the original stack trace.
            failure?.Throw();
        }

        private void DeleteAll()
        {
            InList(() =>
            {
                // Items are read again on each pass because removing the selected row changes the
                // collection.
                while (ListItems().Count != 0)
                {
                    ListItems()[0].Selected = true;
                    Click(list, "RX_EVENT_REMOVE_BUTTON");
                }
            });
            Assert.Equal(0, EventManager.Instance.RxEventTotal);
        }

        private ListView.ListViewItemCollection ListItems()
        {
            // The group box holds exactly one ListView; Single throws otherwise.
            return Find<GroupBox>(list, "RX_EVENT_GROUPBOX").Controls.OfType<ListView>().Single().Items;
        }

        private static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single throws unless exactly one control has that
            // name.
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
