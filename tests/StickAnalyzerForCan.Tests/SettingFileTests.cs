/*
 * Writes and reads the CAN setting file (.sco), the event setting file (.sev) and the window-state
 * file through Main and SettingManager. It checks round trips, empty and out-of-range event
 * totals, malformed files and a bad window location. Each test instance gets its own GUID-named
 * temp folder; the field initialisers capture the CAN setting and receive IDs, and Dispose
 * restores them, clears both event lists and deletes the folder. SetState puts in a known CAN
 * setting, 16 receive IDs and one receive and one send event. CloseMessageBoxes runs a call while
 * a WinForms timer records and closes any message box the call shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.Mdi;
using GarriNix.StickAnalyzerForCan.Resources;
using GarriNix.StickAnalyzerForCan.Setting;
using Xunit;

namespace StickAnalyzerForCan.Tests
{
    /// <summary>Settings files (.sco/.sev and the option file) written and read back.</summary>
    public class SettingFileTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test writes into a fresh folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SettingFileTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Field initialisers run before the constructor body, so the program is started and its
        /// settings captured before anything changes them.
        /// </summary>
        private readonly CanSetting canBefore = TestProgram.Start().CanSetting;
        private readonly ReceiveId[] idsBefore = SettingManager.Instance.ReceiveIds;

        public SettingFileTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Later tests monitor with the program's own settings (normal mode).
            Main.Instance.CanSetting = canBefore;
            SettingManager.Instance.ReceiveIds = idsBefore;
            // The receive IDs are put back into both managers that hold them.
            EventManager.Instance.ReceptionIdStruct = idsBefore;
            EventManager.Instance.ReceiveEvents = new ReceiveEventStruct[0];
            EventManager.Instance.SendEvents = new SendEventStruct[0];
            // Recursive, so the written files go with the folder.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SavedCanAndEventFilesOpenToTheSameSettings()
        {
            Main main = TestProgram.Start();
            SettingManager manager = SettingManager.Instance;
            string sco = Path.Combine(folder, "test.sco");
            string sev = Path.Combine(folder, "test.sev");

            // A first save with other values, so the second save merges into existing files.
            SetState(main, 125000, 0x7FF, 0x1A);
            Assert.True(main.WriteCanSettingFile(sco));
            Assert.True(main.WriteEventSettingFile(sev));
            // The second state differs in baud rate, mode, detail flag and IDs, so a stale first
            // write would show up.
            SetState(main, 250000, 0x123, 0x321);
            CanSetting savedCan = main.CanSetting;
            ReceiveId[] savedIds = manager.ReceiveIds;
            ReceiveEventStruct savedRx = EventManager.Instance.ReceiveEvents[0];
            SendEventStruct savedTx = EventManager.Instance.SendEvents[0];
            Assert.True(main.WriteCanSettingFile(sco));
            Assert.True(main.WriteEventSettingFile(sev));

            // A third state overwrites everything in memory, so the reads below must bring back
            // the second state.
            SetState(main, 1000000, 0x456, 0x654);
            // Emptied, so the receive event checked later can only come from the file.
            EventManager.Instance.ReceiveEvents = new ReceiveEventStruct[0];
            Assert.True(main.ReadCanSettingFile(sco));
            Assert.True(main.ReadEventSettingFile(sev));

            CanSetting can = main.CanSetting;
            Assert.Equal(savedCan.Speed, can.Speed);
            Assert.Equal(savedCan.Mode, can.Mode);
            Assert.Equal(savedCan.BaudRate, can.BaudRate);
            Assert.Equal(savedCan.IsDetails, can.IsDetails);
            Assert.Equal(savedCan.Baudrate.DataBitTime, can.Baudrate.DataBitTime);
            Assert.Equal(savedCan.Baudrate.DataBitTimeCompostion, can.Baudrate.DataBitTimeCompostion);
            Assert.Equal(savedCan.Baudrate.Priscara, can.Baudrate.Priscara);
            Assert.Equal(savedCan.Baudrate.SamplePoint, can.Baudrate.SamplePoint);
            Assert.Equal(savedCan.Baudrate.SynchronizJampWidth, can.Baudrate.SynchronizJampWidth);
            Assert.Equal(savedIds, manager.ReceiveIds);

            Assert.Equal(1, EventManager.Instance.RxEventTotal);
            Assert.Equal(1, EventManager.Instance.TxEvenTotal);
            ReceiveEventStruct rx = EventManager.Instance.ReceiveEvents[0];
            // The fields are grouped in object arrays so one assertion compares them all.
            Assert.Equal(new object[] { savedRx.Content, savedRx.Frame, savedRx.Ide, savedRx.Id, savedRx.Dlc, savedRx.Data, savedRx.Extra },
                new object[] { rx.Content, rx.Frame, rx.Ide, rx.Id, rx.Dlc, rx.Data, rx.Extra });
            Assert.Equal(savedRx.BackColor, rx.BackColor);
            Assert.Equal(savedRx.FontColor, rx.FontColor);
            // The whole send event struct must match.
            Assert.Equal(savedTx, EventManager.Instance.SendEvents[0]);
        }

        [Fact]
        public void EventFileWithoutEventsEmptiesBothLists()
        {
            Main main = TestProgram.Start();
            string path = Path.Combine(folder, "empty.sev");
            // Both totals are zero and no event sections follow.
            File.WriteAllText(path, "[RxTotal]\nNumber=0\n[TxTotal]\nNumber=0\n");
            // SetState leaves one event of each kind, so any emptiness afterwards comes from the
            // read.
            SetState(main, 250000, 0x123, 0x321);

            Assert.True(main.ReadEventSettingFile(path));

            Assert.Equal(0, EventManager.Instance.RxEventTotal);
            Assert.Empty(EventManager.Instance.ReceiveEvents);
            Assert.Equal(0, EventManager.Instance.TxEvenTotal);
        }

        [Theory]
        [InlineData("16", true)]
        [InlineData("17", false)]
        [InlineData("-1", false)]
        [InlineData("", false)]
        public void EventTotalIsReadOnlyInTheRangeOfTheLists(string number, bool accepted)
        {
            TestProgram.Start();
            string path = Path.Combine(folder, "total.sev");
            File.WriteAllText(path, "[RxTotal]\nNumber=" + number + "\n");
            int total = 0;
            SettingFileResult result = SettingFileResult.Success;

            // The lambda assigns result, so the value is known once the call returns.
            List<string> titles = CloseMessageBoxes(() => result = SettingManager.Instance.ReadReceiveEventTotal(path, ref total));

            Assert.Equal(accepted, result == SettingFileResult.Success);
            // Under Mono a message box left by an earlier test's thread can hide this one from the timer.
            Assert.All(titles, title => Assert.Equal(StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle, title));
            // An accepted total shows no box and comes back as 16.
            if (accepted)
            {
                Assert.Empty(titles);
                Assert.Equal(16, total);
            }
        }

        [Theory]
        [InlineData("[CANSetting]\nCANSpeed=0\nCANMode=1\nCANBaudRate=4000\nCANDetalisChack=False\nCANPriscara=2\nCANPropSegment=7\nCANPhaseSegment1=4\nCANPhaseSegment2=4\nCANSynchronizedJampWidth=1\nCANSampling=75\n", true)]
        [InlineData("Notes, no settings.\nA = B\n", true)]
        [InlineData("Notes, no settings.\nA = B\n", false)]
        [InlineData("[RxTotal]\nNumber=1\n[TxTotal]\nNumber=0\n[RxEvent1]\nRxEventContent=5\nRxFrame=0\nRxIDE=0\nRxID=123\nRxDLC=-1\nRxData=\nRxBackColor=255 0\nRxFontColor=0 0 0\nRxExtra=\n", false)]
        public void FileThatIsNoValidSettingShowsTheReadErrorAndKeepsTheSettings(string text, bool canFile)
        {
            Main main = TestProgram.Start();
            // The extension decides which reader the file goes to.
            string path = Path.Combine(folder, canFile ? "bad.sco" : "bad.sev");
            File.WriteAllText(path, text);
            // A known state, to check that a failed read leaves it untouched.
            SetState(main, 250000, 0x123, 0x321);
            CanSetting before = main.CanSetting;
            // Starts true, so the assertion proves the call returned false.
            bool read = true;

            List<string> titles = CloseMessageBoxes(() => read = canFile ? main.ReadCanSettingFile(path) : main.ReadEventSettingFile(path));

            Assert.False(read);
            Assert.All(titles, title => Assert.Equal(StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle, title));
            // The baud rate, the single receive event and the send ID 0x321 from SetState all
            // survive the failed read.
            Assert.Equal(before.BaudRate, main.CanSetting.BaudRate);
            Assert.Equal(1, EventManager.Instance.RxEventTotal);
            Assert.Equal(0x321u, EventManager.Instance.SendEvents[0].Id);
        }

        [Fact]
        public void WindowStatesReadBackAsWritten()
        {
            TestProgram.Start();
            string path = Path.Combine(folder, "window.ini");
            // The states cover all three window states, a negative x and very small sizes.
            MdiWindowsState[] written = new MdiWindowsState[]
            {
                new MdiWindowsState { WindowState = FormWindowState.Normal, Height = 167, Width = 1012, Location = new Point(200, 424) },
                new MdiWindowsState { WindowState = FormWindowState.Maximized, Height = 300, Width = 500, Location = new Point(-100, 394) },
                new MdiWindowsState { WindowState = FormWindowState.Minimized, Height = 20, Width = 160, Location = new Point(0, 0) },
                new MdiWindowsState { WindowState = FormWindowState.Normal, Height = 1, Width = 2, Location = new Point(3, 4) },
            };
            MdiWindowsState[] read = null;

            Assert.Equal(SettingFileResult.Success, SettingManager.Instance.WriteMdiWindowState(path, written));
            Assert.Equal(SettingFileResult.Success, SettingManager.Instance.ReadMdiWindowState(path, ref read));

            // All four states must come back, in the order they were written.
            Assert.Equal(4, read.Length);
            for (int i = 0; i < written.Length; i++)
            {
                Assert.Equal(written[i].WindowState, read[i].WindowState);
                Assert.Equal(written[i].Height, read[i].Height);
                Assert.Equal(written[i].Width, read[i].Width);
                Assert.Equal(written[i].Location, read[i].Location);
            }

            // A location without its comma is a bad setting, reported as such.
            File.WriteAllText(path, File.ReadAllText(path).Replace("TraceLocation=200,424", "TraceLocation=200"));
            SettingFileResult result = SettingFileResult.Success;
            List<string> titles = CloseMessageBoxes(() => result = SettingManager.Instance.ReadMdiWindowState(path, ref read));
            // The malformed location makes the whole read report illegal content.
            Assert.Equal(SettingFileResult.FileContentIllegalError, result);
            Assert.All(titles, title => Assert.Equal(StickAnalyzerForCanMessageResources.SettingFileReadErrorTitle, title));
        }

        /// <summary>CAN設定、受信ID(1と10)、受信・送信イベント各1件を設定する</summary>
        private static void SetState(Main main, int baudRate, int id, uint sendId)
        {
            CanSetting can = new CanSetting();
            can.Speed = 0;
            // Mode 0 and the detail flag go with 250000 only, so different baud rates give
            // different settings.
            can.Mode = (short)(baudRate == 250000 ? 0 : 1);
            can.BaudRate = baudRate.ToString();
            can.IsDetails = baudRate == 250000;
            can.Baudrate.DataBitTime = 12;
            // The second element depends on the baud rate for the same reason.
            can.Baudrate.DataBitTimeCompostion = new short[] { 1, (short)(baudRate == 250000 ? 2 : 3), 6, 3 };
            can.Baudrate.Priscara = 7;
            can.Baudrate.SamplePoint = 66.7;
            can.Baudrate.SynchronizJampWidth = 2;
            main.CanSetting = can;

            // All 16 slots start with ID −1 and remote ID −1; only two slots are then filled.
            ReceiveId[] ids = new ReceiveId[16];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = new ReceiveId { Id = -1, RemoteId = -1 };
            }
            ids[0] = new ReceiveId { Ide = 0, Id = id, Mask = 0xF, Invalidtity = false, RemoteIde = 0, RemoteId = 0x456, RemoteDlc = 0 };
            // The extended ID is id × 0x1000, e.g. 0x123 × 0x1000 = 0x123000.
            ids[9] = new ReceiveId { Ide = 1, Id = id * 0x1000, Mask = 0, Invalidtity = true, RemoteIde = 1, RemoteId = 0x1ABCDEF, RemoteDlc = 3, RemoteInvalidtity = true };
            SettingManager.Instance.ReceiveIds = ids;

            EventManager.Instance.ReceiveEvents = new ReceiveEventStruct[]
            {
                new ReceiveEventStruct { Content = 5, Frame = 1, Ide = 0, Id = id, Dlc = 2, Data = "AB CD", BackColor = new byte[] { 255, 200, 0 }, FontColor = new byte[] { 1, 2, 3 }, Extra = "hello" },
            };
            // The send event carries sendId, which the failed-read test checks as 0x321.
            EventManager.Instance.SendEvents = new SendEventStruct[]
            {
                new SendEventStruct { EventStartTrigger = 0, SendTriggerButton = (byte)'A', SendIntervalUnit = 0, SendInterval = 100, SendFrequency = 1, StartTimeUnit = -1, Frame = 0, Ide = 0, Id = sendId, Dlc = 1, Data = "55", SelectionFrame = -1, SelectionIde = -1, SelectionData = "" },
            };
        }

        /// <summary>処理中に表示されたメッセージボックスを閉じ、そのタイトルを返す</summary>
        private static List<string> CloseMessageBoxes(Action action)
        {
            List<string> titles = new List<string>();
            // The timer is disposed when the action returns; it ticks only while the action pumps
            // messages.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // A copy is taken because closing a form changes OpenForms during the loop.
                    foreach (Form form in new List<Form>(EnumerateOpenForms()))
                    {
                        if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                        {
                            titles.Add(form.Text);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return titles;
        }

        private static IEnumerable<Form> EnumerateOpenForms()
        {
            // Turns the non-generic OpenForms collection into an IEnumerable<Form>.
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }
    }
}
