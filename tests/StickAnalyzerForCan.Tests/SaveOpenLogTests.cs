/*
 * Drives File > Open log and File > Save through Main's menu and its modal dialogs. It checks
 * saved text logs (95 bytes a line) and CSV logs (110 bytes a line), numbered range saves,
 * backups, output split into several files, restored statistics and bus load, and the progress
 * title. WhenShown polls Application.OpenForms on a WinForms timer and answers the first visible
 * form with a given type name, so each helper registers its answer before clicking the menu item
 * that shows the dialog. Twenty frames are recorded once and cached; later tests write those lines
 * back as ASCII logs in a per-process temp folder and open them. Options and private fields
 * changed by a test are restored in finally blocks, because Main's statics and the singletons
 * persist between tests.
 */
using System;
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
    public class SaveOpenLogTests
    {
        /// <summary>
        /// Saved files carry distinct names in each test, so one folder per process serves all
        /// tests and is not cleaned up.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "SaveOpenLogTests-" + Process.GetCurrentProcess().Id);
        /// <summary>
        /// Static, so it is shared across the per-test instances xUnit creates; it stays null until
        /// RecordedLines first runs.
        /// </summary>
        private static string[] recordedLines;

        static SaveOpenLogTests()
        {
            Directory.CreateDirectory(Folder);
        }

        [Fact]
        public void RecordedFramesAreSavedAsTextAndCsvAndReadBack()
        {
            Main main = TestProgram.Start();
            Record(main);

            // Each save writes name_1 with the frames and nameStatistics with the statistics, in
            // the extension that was chosen.
            Save(main, Path.Combine(Folder, "job.txt"));
            Save(main, Path.Combine(Folder, "job.csv"));

            // AssertFrames checks 20 lines numbered 1..20, for example 20 × 95 = 1900 bytes of
            // text.
            AssertFrames(Path.Combine(Folder, "job_1.txt"), 95, 1, 20);
            AssertFrames(Path.Combine(Folder, "job_1.csv"), 110, 1, 20);
            Assert.True(File.Exists(Path.Combine(Folder, "jobStatistics.txt")));
            Assert.True(File.Exists(Path.Combine(Folder, "jobStatistics.csv")));
            // Filter index 1 reads text logs and 2 reads CSV logs.
            Assert.Equal(20, ReadBack(main, Path.Combine(Folder, "job_1.txt"), 1));
            Assert.Equal(20, ReadBack(main, Path.Combine(Folder, "job_1.csv"), 2));
        }

        [Theory]
        [InlineData(5, 10, ".csv")]   // both ends in the first file
        [InlineData(10, 15, ".txt")]  // across the two files
        [InlineData(15, 18, ".csv")]  // start in the second file
        public void NoRangeOfAnOpenedTwoFileLogIsSaved(long start, long end, string extension)
        {
            Main main = TestProgram.Start();
            string[] lines = RecordedLines(main);
            // Every case rewrites the same source files, so a save that leaves them open fails the next case.
            WriteLog(Path.Combine(Folder, "two_1.txt"), lines.Take(12));
            // The first file holds frames 1..12 and the second holds 13..20.
            WriteLog(Path.Combine(Folder, "two_2.txt"), lines.Skip(12));
            // Opening the second file alone brings in 20 frames, so the opened log spans both
            // numbered files.
            Open(main, Path.Combine(Folder, "two_2.txt"), 1);
            Assert.Equal(20L, main.FileInfoStructArrayTotalDataNumberGet());

            // The name looks like "range10to15", so each case writes its own output.
            string name = "range" + start + "to" + end;
            Save(main, Path.Combine(Folder, name + extension), start, end);

            // A range that crosses source files still yields one output file, numbered from start;
            // for 10..15 that is 6 lines, 570 bytes.
            AssertFrames(Path.Combine(Folder, name + "_1" + extension), extension == ".csv" ? 110 : 95, start, end);
        }

        [Theory]
        [InlineData(0, 0)]   // all frames, converted from the text log
        [InlineData(5, 10)]  // a NO range
        public void CsvSavedAgainWithBackupReplacesTheFileAndKeepsTheOldOne(long start, long end)
        {
            Main main = TestProgram.Start();
            string source = Path.Combine(Folder, "bak" + start + "_1.txt");
            WriteLog(source, RecordedLines(main));
            Open(main, source, 1);
            Option option = OptionForm.Instance.OptionStruct;
            Option backup = option;
            // Backup is switched on only for the two saves below.
            backup.LOGFILE_BACKUP = true;
            OptionForm.Instance.OptionStruct = backup;
            string name = "again" + start;
            try
            {
                Save(main, Path.Combine(Folder, name + ".csv"), start, end);
                // The second save finds the first file in place; with backup on, the old file is
                // kept as againNBackup_1.csv.
                Save(main, Path.Combine(Folder, name + ".csv"), start, end);
            }
            finally
            {
                OptionForm.Instance.OptionStruct = option;
            }

            // A start of 0 leaves the dialog's own range, which is all 20 frames.
            long first = start > 0 ? start : 1, last = start > 0 ? end : 20;
            AssertFrames(Path.Combine(Folder, name + "_1.csv"), 110, first, last);
            // Both saves used the same range, so the backup holds the same frames as the new file.
            AssertFrames(Path.Combine(Folder, name + "Backup_1.csv"), 110, first, last);
        }

        [Fact]
        public void RangeSavedAgainOverTwoFilesReplacesBoth()
        {
            Main main = TestProgram.Start();
            string source = Path.Combine(Folder, "roll_1.txt");
            WriteLog(source, RecordedLines(main));
            Open(main, source, 1);
            // The private field holds the number of lines per output file; it is set to 12 so 19
            // frames need two files.
            FieldInfo linesPerFile = typeof(LogFileManagemnt).GetField("writeTmpFileSize", BindingFlags.NonPublic | BindingFlags.Instance);
            object before = linesPerFile.GetValue(main.logFileManagement);
            linesPerFile.SetValue(main.logFileManagement, 12u);
            try
            {
                Save(main, Path.Combine(Folder, "rollAgain.txt"), 2, 20);
                // Saving again must replace both files rather than append; the exact byte counts
                // below would catch appended lines.
                Save(main, Path.Combine(Folder, "rollAgain.txt"), 2, 20);
            }
            finally
            {
                linesPerFile.SetValue(main.logFileManagement, before);
            }

            // Range 2..20 is 19 frames: the first file takes 12 (2..13) and the second the
            // remaining 7 (14..20).
            AssertFrames(Path.Combine(Folder, "rollAgain_1.txt"), 95, 2, 13);
            AssertFrames(Path.Combine(Folder, "rollAgain_2.txt"), 95, 14, 20);
        }

        [Fact]
        public void OpenedLogBringsBackItsStatisticsAndBusLoad()
        {
            Main main = TestProgram.Start();
            Record(main);
            // The values recorded are kept for comparison before the static is reset.
            STATISTICS_STRUCT recorded = Main.statistics_struct;
            Save(main, Path.Combine(Folder, "stat.txt"));
            // After the 15 header lines, each statistics line holds a second and its load,
            // separated by a space.
            string[] loadLines = File.ReadAllLines(Path.Combine(Folder, "statStatistics.txt")).Skip(15).ToArray();
            // Resetting the static makes the values below come from the opened log.
            Main.statistics_struct = new STATISTICS_STRUCT();

            Open(main, Path.Combine(Folder, "stat_1.txt"), 1);

            Assert.Equal(recorded.BUS_MAX, Main.statistics_struct.BUS_MAX);
            Assert.Equal(20UL, Main.statistics_struct.ST_DATA);
            Assert.Equal(20UL, Main.statistics_struct.TX_MESSAGE_TOTAL);
            Assert.Equal(40UL, Main.statistics_struct.FRAME_TOTAL);
            Assert.Equal(20UL, TraceView.Instance.ReceptionNumber);
            // The graph table has one slot per second up to the last second of the file.
            BUS_LOAD_STRUCT[] table = EventManager.Instance.BusLoadArray;
            string[] last = loadLines.Last().Split(' ');
            // For example, a last line "3 12.5" means 4 slots, and the last slot holds 12.5.
            Assert.Equal(int.Parse(last[0]) + 1, table.Length);
            Assert.Equal(float.Parse(last[1]), table[table.Length - 1].busLoad);
        }

        [Fact]
        public void LogWhoseStatisticsFileHasABusLoadLineWithoutItsLoadStillOpens()
        {
            Main main = TestProgram.Start();
            string source = Path.Combine(Folder, "dmg_1.txt");
            WriteLog(source, RecordedLines(main));
            // Fourteen zero lines, a time line, then a bus load line that gives the second 5 and
            // no load value.
            File.WriteAllText(Path.Combine(Folder, "dmgStatistics.txt"), string.Concat(Enumerable.Repeat("0\n", 14)) + "12/18/2026 00:00:00\n5\n");
            // A monitoring run leaves the graph's collect list empty.
            main.MonitorStart();
            main.MonitorStop();

            Open(main, source, 1);

            Assert.Equal(20UL, TraceView.Instance.ReceptionNumber);
            // Only one slot results, yet the log's 20 frames are still read in.
            Assert.Single(EventManager.Instance.BusLoadArray);
        }

        [Fact]
        public void SecondSaveShowsProgressInTheDialogTitle()
        {
            Main main = TestProgram.Start();
            WriteLog(Path.Combine(Folder, "prog_1.txt"), RecordedLines(main));
            Open(main, Path.Combine(Folder, "prog_1.txt"), 1);
            // A first save, so the second click below starts a save while a save display was
            // already used once.
            Save(main, Path.Combine(Folder, "progCopy.txt"));
            // The next tick of the progress timer (500 ms) ends the first save's display.
            TestProgram.Pump(700);

            // While a save runs (end flag down) the progress timer writes the title.
            string title = null;
            LogFileManagemnt logs = main.logFileManagement;
            // The answer makes the dialog look mid-save and lets the progress timer run. It waits
            // 800 ms, longer than one 500 ms tick, then reads the title.
            WhenShown("SaveFile", dialog =>
            {
                // The flag is private, so reflection lowers it.
                typeof(LogFileManagemnt).GetField("saveEndFlag", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(logs, false);
                logs.TimerEventEnabled(true);
                Timer wait = new Timer { Interval = 800 };
                wait.Tick += (s, e) =>
                {
                    wait.Stop();
                    title = dialog.Text;
                    // The end flag is raised again before closing, so the program is not left
                    // looking mid-save for later tests.
                    logs.SaveEndFlag = true;
                    dialog.Close();
                };
                wait.Start();
            });
            FileMenuItem(main, 1).PerformClick();

            // The title begins with the localized "NowSaveing" text, which a progress count may
            // follow.
            Assert.StartsWith(LocalizeLibrary.GetLocalizeValue("NowSaveing"), title);
        }

        [Fact]
        public void SaveDialogEndsAtTheLastNumberBeforeATrailingOverflowLine()
        {
            Main main = TestProgram.Start();
            // 94 characters plus the '\n' make 95 bytes, the length of a text frame line.
            string overflow = "OverFlow".PadRight(94);
            WriteLog(Path.Combine(Folder, "ovf_1.txt"), new[] { RecordedLines(main)[0], overflow });
            Open(main, Path.Combine(Folder, "ovf_1.txt"), 1);

            string startText = null, endText = null;
            WhenShown("SaveFile", dialog =>
            {
                startText = dialog.Controls["SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX"].Text;
                endText = dialog.Controls["SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX"].Text;
                dialog.Close();
            });
            FileMenuItem(main, 1).PerformClick();

            // The range stops at frame 1; the overflow line is not counted as a frame.
            Assert.Equal("1", startText);
            Assert.Equal("1", endText);
        }

        /// <summary>Monitors 20 frames (ID 123, data 11 22 33) through Main's start and stop.</summary>
        private static void Record(Main main)
        {
            // Rows fed to DataChenge outside monitoring (MonitorTests) wait in the logger's queue;
            // an empty run writes them away first.
            EventManager.Instance.SendEvents = new SendEventStruct[0];
            main.MonitorStart();
            main.MonitorStop();
            // A single send event repeated 20 times with ID 0x123 and data 11 22 33, which
            // AssertFrames finds as "0123" and "112233".
            EventManager.Instance.SendEvents = new[]
            {
                new SendEventStruct { EventStartTrigger = 1, SendIntervalUnit = 0, SendInterval = 20, SendFrequency = 20,
                    StartTimeUnit = 0, Id = 0x123, Dlc = 3, Data = "11 22 33", SelectionFrame = -1, SelectionIde = -1 },
            };
            try
            {
                main.MonitorStart();
                TestProgram.Pump(1000);
                main.MonitorStop();
            }
            finally
            {
                // Cleared even if monitoring fails, so later monitoring runs send nothing.
                EventManager.Instance.SendEvents = new SendEventStruct[0];
            }
            // The recording must hold exactly 20 frames, which every later count relies on.
            Assert.Equal(20L, main.FileInfoStructArrayTotalDataNumberGet());
        }

        /// <summary>The text lines of 20 recorded frames (without the line break).</summary>
        private static string[] RecordedLines(Main main)
        {
            // Only the first caller records; later callers get the same lines without monitoring
            // again.
            if (recordedLines == null)
            {
                Record(main);
                // The first file-info entry points at the log file written during recording.
                recordedLines = File.ReadAllLines(((FileInfoStruct)Main.fileInfoArray[0]).filePath);
            }
            return recordedLines;
        }

        private static void WriteLog(string path, System.Collections.Generic.IEnumerable<string> lines)
        {
            // '\n' endings in ASCII keep every byte count equal to the character count.
            File.WriteAllText(path, string.Concat(lines.Select(line => line + "\n")), Encoding.ASCII);
        }

        private static MenuItem FileMenuItem(Main main, int index)
        {
            // Index 0 of the first menu is Open log and index 1 is Save, as the helpers use them.
            return main.Menu.MenuItems[0].MenuItems[index];
        }

        /// <summary>File > Save, as the user fills the dialog (range boxes left as shown when not given).</summary>
        private static void Save(Main main, string path, long start = 0, long end = 0)
        {
            // Registered before the click, so the polling timer is already running when the dialog
            // appears.
            WhenShown("SaveFile", dialog =>
            {
                // With start 0, the range boxes keep whatever the dialog shows.
                if (start > 0)
                {
                    dialog.Controls["SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX"].Text = start.ToString();
                    dialog.Controls["SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX"].Text = end.ToString();
                }
                dialog.Controls["SAVE_FILE_TEXT_BOX"].Text = path;
                ((Button)dialog.Controls["SAVE_BUTTON"]).PerformClick();
            });
            FileMenuItem(main, 1).PerformClick();
            // The dialog's save thread releases the log streams after the dialog has closed.
            TestProgram.Pump(200);
        }

        /// <summary>File > Open log with the file chosen in the file dialog.</summary>
        private static void Open(Main main, string path, int filterIndex)
        {
            // The answer must be pending before the menu click opens the file dialog.
            AnswerFileDialog(path, filterIndex);
            FileMenuItem(main, 0).PerformClick();
        }

        /// <summary>Opens a saved log through LogFileManagemnt.FileOpen(ref, ref) and returns its line count.</summary>
        private static long ReadBack(Main main, string path, int filterIndex)
        {
            FileInfoStruct[] files = null;
            string fileName = null;
            AnswerFileDialog(path, filterIndex);
            // A return of 0 is success; files and fileName come back through the ref arguments.
            Assert.Equal(0, main.logFileManagement.FileOpen(ref files, ref fileName));
            Assert.Equal(path, fileName);
            // Frames are summed over every file the opened log spans.
            return files.Sum(file => file.dataNumber);
        }

        private static void AssertFrames(string path, int lineBytes, long first, long last)
        {
            byte[] bytes = File.ReadAllBytes(path);
            // Empty entries drop the split part after the final '\n'.
            string[] lines = Encoding.ASCII.GetString(bytes).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(last - first + 1, lines.Length);
            // lineBytes includes the '\n', so the total size is the line count times lineBytes.
            Assert.Equal(lines.Length * lineBytes, bytes.Length);
            for (int i = 0; i < lines.Length; i++)
            {
                // The first 10 characters hold the frame number, which must run on from first
                // without gaps.
                Assert.Equal(first + i, long.Parse(lines[i].Substring(0, 10)));
                Assert.Contains("0123", lines[i]);
                Assert.Contains("112233", lines[i]);
            }
        }

        /// <summary>Answers the Mono file dialog once it is shown: file type and name, then Open.</summary>
        private static void AnswerFileDialog(string path, int filterIndex)
        {
            WhenShown("DialogForm", dialog =>
            {
                // The exact ComboBox type is required, so derived combo boxes are skipped; the
                // drop-down list is the file type and the editable box is the name.
                ComboBox[] boxes = dialog.Controls.OfType<ComboBox>().Where(box => box.GetType() == typeof(ComboBox)).ToArray();
                // filterIndex is 1-based like FileDialog.FilterIndex, while SelectedIndex is
                // 0-based.
                boxes.First(box => box.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = filterIndex - 1;
                boxes.First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
            });
        }

        /// <summary>Runs the answer on the next form of that type shown within 10 s; closes it if still open 10 s later.</summary>
        private static void WhenShown(string typeName, Action<Form> answer)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Form answered = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (answered == null)
                {
                    // A form counts only once it is visible and has the exact type name.
                    answered = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == typeName && form.Visible);
                    if (answered != null)
                    {
                        // The 10 s limit now counts from the moment the form was answered.
                        watch.Restart();
                        answer(answered);
                    }
                    else if (watch.ElapsedMilliseconds > 10000)
                    {
                        // If no such form appears within 10 s, polling stops without answering.
                        timer.Stop();
                    }
                }
                else if (answered.IsDisposed || !answered.Visible)
                {
                    // A closed dialog is not disposed; a timer left running would close a later test's message box.
                    timer.Stop();
                }
                else if (watch.ElapsedMilliseconds > 10000)
                {
                    // A failed save leaves the dialog open behind a message box of its save thread.
                    timer.Stop();
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        // BeginInvoke queues each close instead of running it inside this tick.
                        box.BeginInvoke((Action)box.Close);
                    }
                    // Closing the dialog lets the menu click that opened it return.
                    answered.Close();
                }
            };
            timer.Start();
        }
    }
}
