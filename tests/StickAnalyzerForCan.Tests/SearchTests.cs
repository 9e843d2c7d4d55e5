/*
 * Checks ID search over the trace and over log files, using both Main's Search form and the one
 * SimplicityViewer opens. Hits are reported through SearchDiscoveryEvent and shown by selecting a
 * trace or viewer row. Logs come either from a real monitor run that sends two timed events, or
 * from WriteLog, which writes fixed-length lines with the line number in columns 0 to 9 and the ID
 * in columns 36 to 43. FindNext types an ID, clicks Find next and pumps messages until the button
 * is enabled again, because the search ends only while messages are pumped. Tests that touch
 * Main.fileInfoArray, the extension or the trace read mode put them back in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.Mdi;
using SA_CAN;
using Xunit;

namespace StickAnalyzerForCan.Tests
{
    /// <summary>
    /// There is no shared teardown, so each test restores the static state it changed and deletes
    /// its own temporary folder.
    /// </summary>
    public class SearchTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void MonitoredIdIsFoundAndFindNextSelectsTheFollowingRowInTheTrace()
        {
            Main main = TestProgram.Start();
            // Two time-triggered events, 0x123 and 0x456, so the run's log holds several lines of
            // each.
            EventManager.Instance.SendEvents = new[] { TimeEvent(0x123, "11"), TimeEvent(0x456, "22") };
            try
            {
                main.MonitorStart();
                // Pumps messages for 500 ms of monitoring so the events are sent and logged.
                TestProgram.Pump(500);
                main.MonitorStop();
            }
            finally
            {
                EventManager.Instance.SendEvents = new SendEventStruct[0];
            }
            string[] lines = File.ReadAllLines(((FileInfoStruct)Main.fileInfoArray[0]).filePath);
            // Columns 36 to 43 hold the ID padded to eight characters; 10 + 16 + 2 + 6 + 2
            // characters precede it in this layout.
            int[] hits = Enumerable.Range(0, lines.Length).Where(i => lines[i].Substring(36, 8).Trim() == "0456").ToArray();
            // At least two hits are needed to show that the second search moves past the first.
            Assert.True(hits.Length >= 2);

            TraceList().SelectedItems.Clear();
            // Up and Down with no row selected leave the trace as it is
            foreach (Keys key in new[] { Keys.Up, Keys.Down })
            {
                // Calls the trace's private KeyDown handler directly with a null sender.
                typeof(TraceView).GetMethod("TRACE_RESULT_LIST_VIEW_KeyDown", Private).Invoke(TraceView.Instance, new object[] { null, new KeyEventArgs(key) });
            }
            Search search = OpenMainSearch(main);
            try
            {
                FindNext(search, "456");
                // Columns 0 to 9 hold the line number that the selected row shows.
                AssertTraceSelects(hits[0], lines[hits[0]].Substring(0, 10).Trim());
                // The second search starts after the selected row, so it lands on the next 0456
                // line.
                FindNext(search, "456");
                AssertTraceSelects(hits[1], lines[hits[1]].Substring(0, 10).Trim());
            }
            finally
            {
                search.Close();
            }
        }

        [Fact]
        public void HitInTheSecondFileCountsLinesAcrossFilesAndSelectsItsRow()
        {
            Main main = TestProgram.Start();
            string folder = NewFolder();
            ArrayList previous = new ArrayList(Main.fileInfoArray);
            Main.fileInfoArray.Clear();
            Main.fileInfoArray.Add(WriteLog(folder, 1, ".txt", new[] { 0x123u, 0x123u, 0x123u }, 1));
            Main.fileInfoArray.Add(WriteLog(folder, 2, ".txt", new[] { 0x123u, 0x456u, 0x123u }, 4));
            main.Extention = ".txt";
            // Six lines in total across both files.
            TraceView.Instance.SetReadMode(6);
            TraceList().SelectedItems.Clear();
            Search search = OpenMainSearch(main);
            List<SearchEventArgs> found = Collect(search);
            try
            {
                FindNext(search, "456");

                SearchEventArgs hit = found.Single();
                Assert.Equal(2u, hit.DiscoveryFileNumber);
                // DiscoveryIndex is the line number written in the file, 5, not a 0-based
                // position.
                Assert.Equal(5, hit.DiscoveryIndex);
                Assert.Equal("5", hit.DiscoveryData);
                // The 0-based row across files is 4: three lines of file 1 plus index 1 in file 2.
                AssertTraceSelects(4, "5");
            }
            finally
            {
                search.Close();
                Main.fileInfoArray.Clear();
                Main.fileInfoArray.AddRange(previous);
                // Falls back to ".tmp" when there were no files before the test.
                main.Extention = previous.Count > 0 ? ((FileInfoStruct)previous[0]).extention : ".tmp";
                // Puts the read mode back to the line total of the restored files.
                TraceView.Instance.SetReadMode((ulong)main.FileInfoStructArrayTotalDataNumberGet());
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void IdThatNoLineHasRaisesNoHit()
        {
            string folder = NewFolder();
            try
            {
                FileInfoStruct[] files = { WriteLog(folder, 1, ".txt", new[] { 0x123u, 0x456u }, 1) };
                // Not shown, so the "not found" message is not posted.
                using (Search search = new Search(TestProgram.Start(), new ArrayList(files)))
                {
                    List<SearchEventArgs> found = Collect(search);
                    // Calls SearchWork directly with 0x789 as the ID, which neither written line
                    // holds.
                    typeof(Search).GetMethod("SearchWork", Private).Invoke(search, new object[] { files, 0, 0L, 0x789u });
                    // No hit means SearchDiscoveryEvent was never raised.
                    Assert.Empty(found);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SimpleViewerFindsCsvHitInTheNextFileAfterTheSelectedRowAndJumpsBack()
        {
            TestProgram.Start();
            string folder = NewFolder();
            SimplicityViewer viewer = new SimplicityViewer(Main.Instance.logFileManagement);
            try
            {
                FileInfoStruct[] files = { WriteLog(folder, 1, ".csv", new[] { 0x123u, 0x456u, 0x123u, 0x456u, 0x123u }, 1),
                    WriteLog(folder, 2, ".csv", new[] { 0x123u, 0x456u, 0x123u }, 6) };
                // Sets the viewer's files and current file through private fields instead of
                // through its Load step.
                typeof(SimplicityViewer).GetField("fileInfoStructArray", Private).SetValue(viewer, files);
                typeof(SimplicityViewer).GetField("fileInfoStruct", Private).SetValue(viewer, files[0]);
                typeof(SimplicityViewer).GetMethod("ScrollSet", Private).Invoke(viewer, new object[] { true });
                ListView list = (ListView)typeof(SimplicityViewer).GetField("SIMPLICITY_VIEWER_LIST_VIEW", Private).GetValue(viewer);
                // The handles Show would create; Show itself would run Load and its open dialog.
                Assert.NotEqual(IntPtr.Zero, viewer.Handle);
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                list.Items[3].Selected = true;   // the last 456 line of the first file

                typeof(SimplicityViewer).GetMethod("SearchInstract", Private).Invoke(viewer, null);
                Search search = (Search)typeof(SimplicityViewer).GetField("search", Private).GetValue(viewer);
                FindNext(search, "456");

                Assert.Equal(2, viewer.FileInfoStructGet.fileNumber);
                Assert.Equal("7", list.SelectedItems.Cast<ListViewItem>().Single().SubItems[1].Text);
                Assert.Equal(2, viewer.VScrollBarValue);

                // Jump back to file 1 by its number.
                ((ToolStripTextBox)typeof(SimplicityViewer).GetField("FILE_NUMBER_INPUT_TEXT_BOX", Private).GetValue(viewer)).Text = "1";
                typeof(SimplicityViewer).GetMethod("FILE_JAMP_BUTTON_Click", Private).Invoke(viewer, new object[] { null, EventArgs.Empty });
                Assert.Equal("1", list.Items[0].SubItems[1].Text);
                // The label shows the current file number over the file count.
                Assert.Equal(" 1 / 2", ((ToolStripLabel)typeof(SimplicityViewer).GetField("SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL", Private).GetValue(viewer)).Text);
            }
            finally
            {
                // Runs the viewer's close handler, as closing a shown form would, before disposing
                // it.
                typeof(SimplicityViewer).GetMethod("SimplicityViewer_FormClosed", Private).Invoke(viewer, new object[] { viewer, null });
                viewer.Dispose();
                Directory.Delete(folder, true);
            }
        }

        [Theory]
        [InlineData("999", "999")]
        [InlineData("123456", "123,456")]
        [InlineData("1234567", "1,234,567")]
        [InlineData("60123456", "1:00,123,456")]
        [InlineData("3723456789", "1:02:03,456,789")]
        public void SimpleViewerShowsTimesAsTheTraceDoes(string microseconds, string shown)
        {
            using (SimplicityViewer viewer = new SimplicityViewer(null))
            {
                // The time is passed as 16 right-aligned ASCII characters. Worked cases: 60123456
                // µs is 60 s plus 123456 µs, shown as "1:00,123,456"; 3723456789 µs is 3723 s = 1
                // h 2 min 3 s, shown as "1:02:03,456,789".
                Assert.Equal(shown, viewer.DataChange(Encoding.ASCII.GetBytes(microseconds.PadLeft(16))));
            }
        }

        private static SendEventStruct TimeEvent(uint id, string data)
        {
            return new SendEventStruct { EventStartTrigger = 1, SendIntervalUnit = 0, SendInterval = 20, SendFrequency = 10,
                StartTimeUnit = 0, Id = id, Dlc = 1, Data = data, SelectionFrame = -1, SelectionIde = -1 };
        }

        /// <summary>Monitor > Search, as the menu item calls it.</summary>
        private static Search OpenMainSearch(Main main)
        {
            // Invokes Main's private ShowSearch, then reads the Search form that Main keeps in its
            // private search field.
            typeof(Main).GetMethod("ShowSearch", Private).Invoke(main, null);
            return (Search)typeof(Main).GetField("search", Private).GetValue(main);
        }

        /// <summary>Types the ID, presses Find next and pumps until the search has ended and its hit is shown.</summary>
        private static void FindNext(Search search, string id)
        {
            // The search form has exactly one TextBox, the ID field.
            search.Controls.OfType<TextBox>().Single().Text = id;
            Button findNext = (Button)typeof(Search).GetField("SEARCH_NEXT_BUTTON", Private).GetValue(search);
            findNext.PerformClick();
            // The button is disabled while the search runs and is enabled again when it ends.
            Assert.False(findNext.Enabled);
            Stopwatch watch = Stopwatch.StartNew();
            // Waits at most 5 seconds; if the search never ends, the assertions after FindNext
            // fail instead of the test hanging.
            while (!findNext.Enabled && watch.ElapsedMilliseconds < 5000)
            {
                TestProgram.Pump(10);
            }
            // A short extra pump lets the trace finish showing the hit.
            TestProgram.Pump(50);
        }

        private static List<SearchEventArgs> Collect(Search search)
        {
            List<SearchEventArgs> found = new List<SearchEventArgs>();
            // The list fills as hits are raised, so callers read it after FindNext.
            search.SearchDiscoveryEvent += (s, e) => found.Add(e);
            return found;
        }

        private static ListView TraceList()
        {
            return (ListView)typeof(TraceView).GetField("customListView", Private).GetValue(TraceView.Instance);
        }

        /// <summary>The hit line (0-based across all files) is the top row and selected.</summary>
        private static void AssertTraceSelects(int line, string number)
        {
            Assert.Equal(line, TraceView.Instance.CalNumber);
            Assert.Equal(1, TraceView.Instance.GetSelectedNumber);
            Assert.Equal(number, TraceList().SelectedItems[0].Text.Trim());
        }

        private static string NewFolder()
        {
            // A unique name per call keeps tests from sharing files; callers delete the folder.
            string folder = Path.Combine(Path.GetTempPath(), "search-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Writes log_{n} in the fixed-length format (95 bytes per line, 110 for csv).</summary>
        private static FileInfoStruct WriteLog(string folder, int fileNumber, string extension, uint[] ids, int firstNumber)
        {
            string separator = extension == ".csv" ? "," : "";
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                // Field widths 10, 16, 2, 6, 2, 8, 1, 16 and 10 give 71 characters. The time
                // column restarts at 0 in each file.
                string[] fields = { (firstNumber + i).ToString().PadLeft(10), (i * 1000).ToString().PadLeft(16), "Tx", "  Data", "St",
                    ids[i].ToString("X4").PadLeft(8), "1", "11".PadRight(16), new string(' ', 10) };
                string colours = extension == ".csv" ? "255,255,255,  0,  0,  0,    0" : "255255255  0  0  0    0";
                // Plain lines: 71 + 23 colour characters + newline = 95 bytes. Csv lines: 71 + 9
                // commas + 29 colour characters + newline = 110 bytes.
                text.Append(string.Join(separator, fields) + separator + colours + "\n");
            }
            string path = Path.Combine(folder, "log_" + fileNumber + extension);
            File.WriteAllText(path, text.ToString(), Encoding.ASCII);
            // File size over line count must equal the fixed line length.
            Assert.Equal(extension == ".csv" ? 110 : 95, new FileInfo(path).Length / ids.Length);
            // dataNumber is the number of lines written.
            return new FileInfoStruct { fileNumber = fileNumber, filePath = path, dataNumber = ids.Length, extention = extension };
        }
    }
}
