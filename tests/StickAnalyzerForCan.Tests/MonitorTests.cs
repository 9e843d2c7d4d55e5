/*
 * Runs time-triggered send events through monitoring and checks the statistics and the temporary
 * log that result. It also turns raw 20-byte monitor records into REAL_DATA with Main.ToRealData,
 * and feeds an overflow record into EventManager.DataChenge. Tests that set SendEvents clear them
 * in finally, since EventManager.Instance outlives each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Device.Monitor;
using GarriNix.StickAnalyzerForCan.Event;
using Xunit;

namespace StickAnalyzerForCan.Tests
{
    public class MonitorTests
    {
        [Fact]
        public void TimeEventIsMonitoredAsTxRowsInTheTemporaryLog()
        {
            Main main = TestProgram.Start();
            // One time event: ID 0x123, three data bytes, interval 20 in unit 0, and five sends in
            // all.
            EventManager.Instance.SendEvents = new[]
            {
                new SendEventStruct { EventStartTrigger = 1, SendIntervalUnit = 0, SendInterval = 20, SendFrequency = 5,
                    StartTimeUnit = 0, Id = 0x123, Dlc = 3, Data = "11 22 33", SelectionFrame = -1, SelectionIde = -1 },
            };
            try
            {
                main.MonitorStart();
                Assert.Equal(MonitorStatus.Monitor, main.Status);
                // 600 ms of message pumping must be long enough for all five sends to go out.
                TestProgram.Pump(600);
                main.MonitorStop();
                // The second stop comes while already stopped and must leave the status at Stop.
                main.MonitorStop();
            }
            finally
            {
                EventManager.Instance.SendEvents = new SendEventStruct[0];
            }

            Assert.Equal(MonitorStatus.Stop, main.Status);
            Assert.Equal(5UL, Main.statistics_struct.TX_MESSAGE_TOTAL);
            Assert.Equal(5UL, Main.statistics_struct.ST_DATA);
            Assert.Equal(0UL, Main.statistics_struct.OVER_FLOW);
            // Rows that other tests handed to DataChenge outside monitoring may precede the run's rows.
            string[] lines = File.ReadAllLines(((FileInfoStruct)Main.fileInfoArray[0]).filePath);
            // Every line of the log counts toward Main's total data number, including rows written
            // before this run.
            Assert.Equal(lines.Length, main.FileInfoStructArrayTotalDataNumberGet());
            // The data "11 22 33" is written without spaces, which is how the run's rows are
            // picked out.
            string[] rows = lines.Where(line => line.Contains("112233")).ToArray();
            Assert.Equal(5, rows.Length);
            // Each row is a fixed 94 characters wide, shows Tx, and shows the ID 0x123 padded to
            // four digits as "0123".
            Assert.All(rows, line => Assert.Equal(94, line.Length));
            Assert.All(rows, line => Assert.Contains("Tx", line));
            Assert.All(rows, line => Assert.Contains("0123", line));
        }

        [Fact]
        public void EveryRunOfATimeEventHasABusLoad()
        {
            Main main = TestProgram.Start();
            EventManager.Instance.SendEvents = new[]
            {
                new SendEventStruct { EventStartTrigger = 1, SendIntervalUnit = 0, SendInterval = 100, SendFrequency = 0,
                    StartTimeUnit = 0, Id = 0x123, Dlc = 2, Data = "11 22", SelectionFrame = -1, SelectionIde = -1 },
            };
            try
            {
                // Two start and stop cycles run back to back, with BUS_MAX checked after each, so
                // the second start must also give bus load.
                for (int run = 1; run <= 2; run++)
                {
                    main.MonitorStart();
                    TestProgram.Pump(1500);
                    main.MonitorStop();
                    Assert.True(Main.statistics_struct.BUS_MAX > 0, "no bus load in run " + run);
                }
            }
            finally
            {
                EventManager.Instance.SendEvents = new SendEventStruct[0];
            }
        }

        [Fact]
        public void MonitorRecordBecomesEventManagerInput()
        {
            byte[] record = new byte[20];
            record[0] = 1 | (0 << 1) | (1 << 3) | (2 << 4);   // Tx, data frame, extended ID, DLC 2
            BitConverter.GetBytes((ushort)3).CopyTo(record, 2); // 3 x 0.667 us
            BitConverter.GetBytes(2u).CopyTo(record, 4);        // 2 x 43712 us
            BitConverter.GetBytes(0x1ABCDEFu).CopyTo(record, 8);
            record[12] = 0xA5;
            record[13] = 0x0F;

            // Single asserts that the one-record list comes back as exactly one REAL_DATA.
            REAL_DATA data = Main.ToRealData(new List<MonitorData> { new MonitorData(record) }).Single();

            Assert.Equal(1, data.R_RX);
            Assert.Equal(0, data.R_FRAME);
            Assert.Equal(1, data.R_IDE);
            Assert.Equal(0x1ABCDEFu, data.R_ID);
            Assert.Equal(2, data.R_DLC);
            Assert.Equal(new byte[] { 0xA5, 0x0F }, data.Data);
            // 3 × 0.667 µs is about 2, so the time stamp is 2 × 43712 + 2 = 87426 µs.
            Assert.Equal(2 * 43712 + 2, data.R_TIME_STAMP);
        }

        [Fact]
        public void RecordWithALengthFieldOverEightGivesTheEightDataBytesItHolds()
        {
            byte[] record = new byte[20];
            // Bits 4 to 7 hold 15, more than the eight data bytes that bytes 12 to 19 can hold.
            record[0] = 1 | (15 << 4);   // Tx, length field 15
            for (int i = 12; i < record.Length; i++)
            {
                record[i] = (byte)i;
            }

            REAL_DATA data = Main.ToRealData(new List<MonitorData> { new MonitorData(record) }).Single();

            // The length is cut to 8, and Data is the record's last eight bytes.
            Assert.Equal(8, data.R_DLC);
            Assert.Equal(record.Skip(12), data.Data);
        }

        [Fact]
        public void OverflowRecordIsShownAndCountedAsOverflow()
        {
            TestProgram.Start();
            // Statistics are reset, so the overflow count read below comes from this record alone.
            Main.statistics_struct = new STATISTICS_STRUCT();
            REAL_DATA[] rec = Main.ToRealData(new List<MonitorData> { MonitorData.OverFlow });

            EventManager.Instance.DataChenge(rec);

            // The overflow becomes one processing row whose reception ID reads "OverFlow".
            PROCESSING_DATA row = (PROCESSING_DATA)EventManager.Instance.ProcessingData.Cast<object>().Single();
            Assert.Equal("OverFlow", row.P_RECEPTION_ID);
            Assert.Equal(1UL, Main.statistics_struct.OVER_FLOW);
        }
    }
}
