/*
 * Checks that Intel HEX and S-record files become one flat image padded with 0xFF in whole
 * 512-byte blocks, and that this image is flashed through DeviceManager to the FTDI stick. It also
 * covers a second upload press while a first update is still waiting, and the text of the version
 * window. Intel and SRecord build single records with correct checksums, and WriteFile joins them
 * into a file that HexConverter or UpdateWindow then reads. DeviceManager.Instance and
 * FtdiController.Stick are shared by all tests, so the tests that open the device close it again
 * or check that it ended up closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan.Device;
using GarriNix.StickAnalyzerForCan.Resources;
using GarriNix.StickAnalyzerForCan.OldSdk.Ftdi;
using GarriNix.StickAnalyzerForCan.Utility.Converter;
using Xunit;

namespace StickAnalyzerForCan.Tests
{
    /// <summary>Version and firmware update: HexConverter, DeviceManager.FirmwareUpdate, VersionWindow.</summary>
    public class FirmwareUpdateTests
    {
        [Fact]
        public void IntelHexFileIsFlashedToTheStickIn512ByteBlocks()
        {
            // 32 data bytes at 0x01F0 cross the first 512-byte boundary: the image is 0x000-0x3FF.
            byte[] data = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            // The second record is the end-of-file record; Intel(0, 0x01, empty) yields
            // ":00000001FF".
            string path = WriteFile("fw.hex", Intel(0x01F0, 0x00, data), Intel(0, 0x01, new byte[0]));

            byte[] image = HexConverter.ConvertHexFileToBinaryData(path);

            // The data spans 0x1F0..0x20F, so it reaches the second block and the image grows to 2
            // × 512 = 1024 bytes.
            Assert.Equal(1024, image.Length);
            // 0x1F0 = 496 bytes of padding come before the data, and everything from 0x210 up to
            // 1023 is padding too.
            Assert.All(image.Take(0x1F0), b => Assert.Equal(0xFF, b));
            Assert.Equal(data, image.Skip(0x1F0).Take(32));
            Assert.All(image.Skip(0x210), b => Assert.Equal(0xFF, b));

            // The device must be open before FirmwareUpdate; the finally block closes it so later
            // tests start with it closed.
            Assert.Equal(ActionResult.Ok, DeviceManager.Instance.Open());
            try
            {
                byte[] receive = new byte[0];
                Assert.Equal(ActionResult.Success, DeviceManager.Instance.FirmwareUpdate(image, ref receive));
                // The simulated stick counts every byte it received, so 1024 means both blocks
                // arrived.
                Assert.Equal(1024, FtdiController.Stick.FirmwareBytes);
            }
            finally
            {
                DeviceManager.Instance.Close();
            }
        }

        [Fact]
        public void UploadPressedAgainWhileTheStickIsBusyStartsNoSecondUpdate()
        {
            // One byte at 0x10 fills a single block, which is why 512 bytes are expected to reach
            // the stick.
            string path = WriteFile("busy.hex", Intel(0x0010, 0x00, new byte[] { 1 }), Intel(0, 0x01, new byte[0]));
            // Holding the stick's lock keeps the update thread waiting, as a slow stick would.
            object stick = typeof(DeviceManager).GetField("FTDI_ACCESS_LOCK_OBJECT", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            List<string> titles = new List<string>();
            using (UpdateWindow window = new UpdateWindow())
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
            using (System.Windows.Forms.Timer again = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // Controls are looked up by their designer names.
                window.Controls["textBox1"].Text = path;
                Button upload = (Button)window.Controls["OK_BUTTON"];
                // Every 50 ms, records the title of each visible message box and closes it, so the
                // update's result boxes do not block the clicks.
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm" && form.Visible).ToList())
                    {
                        titles.Add(box.Text);
                        box.Close();
                    }
                };
                // Fires once after 200 ms: the second click lands while the lock is still held,
                // and only then does the first update thread get the lock. If the order were
                // swapped, the second press could start a real second update.
                again.Tick += (s, e) =>
                {
                    again.Stop();
                    upload.PerformClick();
                    // Exit runs on the thread that called Enter, because WinForms timer ticks run
                    // on the UI thread.
                    Monitor.Exit(stick);
                };
                window.Show();
                // The lock is taken before the first click, so the update thread blocks at once.
                Monitor.Enter(stick);
                closer.Start();
                again.Start();
                upload.PerformClick();
            }

            // One success box and no access-error box means the second press was refused quietly.
            Assert.Contains(StickAnalyzerForCanMessageResources.UploadSuccessTitle, titles);
            Assert.DoesNotContain(StickAnalyzerForCanMessageResources.FtdiAccessErrorTitle, titles);
            // Only the first update's single 512-byte block was flashed.
            Assert.Equal(512, FtdiController.Stick.FirmwareBytes);
            Assert.False(DeviceManager.Instance.IsOpen);
        }

        [Fact]
        public void VersionWindowShowsProgramAndFirmwareVersionAndClosesTheStick()
        {
            using (VersionWindow window = new VersionWindow())
            {
                // The text box is private, so reflection reads it.
                string text = ((TextBox)typeof(VersionWindow).GetField("PRODUCT_NAME_TEXT_BOX",
                    BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).Text;
                Assert.Contains("Stick Analyzer for CAN", text);
                // The colon in the expected text is the full-width one, so it must match exactly.
                Assert.Contains("GUI Version ： V1.00", text);
                Assert.Contains("F/W Version ： V2.00 (Build 0001)", text);
            }
            // Showing the version needs the stick, yet the window must leave it closed.
            Assert.False(DeviceManager.Instance.IsOpen);
        }

        [Theory]
        [InlineData("intel-start-linear-address")]
        [InlineData("s-record")]
        public void OtherRecordFormsConvertToThePaddedImage(string form)
        {
            byte[] data = { 0xDE, 0xAD, 0xBE, 0xEF };
            // The S-record file has a header record, a data record at 0x0210 and the fixed
            // terminator line. The Intel file adds a type 05 record with a four-byte address
            // between the data and the end-of-file record.
            string path = form == "s-record"
                ? WriteFile("fw.mot", SRecord(0, 0x0000, new byte[] { 0x48, 0x44, 0x52 }), SRecord(1, 0x0210, data), "S9030000FC")
                : WriteFile("fw.hex", Intel(0x0210, 0x00, data), Intel(0, 0x05, new byte[] { 0, 0, 0x02, 0x10 }), Intel(0, 0x01, new byte[0]));

            byte[] image = HexConverter.ConvertHexFileToBinaryData(path);

            // 0x210 lies in the block 0x200..0x3FF, so the image starts at that block rather than
            // at address 0. The header record at address 0 adds no block.
            Assert.Equal(512, image.Length);
            // The data therefore sits at image offset 0x210 − 0x200 = 0x10.
            Assert.Equal(data, image.Skip(0x10).Take(4));
            // 512 − 4 = 508; this count holds only because none of the data bytes is 0xFF.
            Assert.Equal(508, image.Count(b => b == 0xFF));
        }

        [Fact]
        public void ChecksumErrorNamesTheLine()
        {
            string bad = Intel(0x0000, 0x00, new byte[] { 1, 2 });
            // The checksum of 02 00 00 00 01 02 is 0xFB, so replacing it with "00" breaks it.
            bad = bad.Substring(0, bad.Length - 2) + "00";
            // The broken record is written as the file's second line.
            string path = WriteFile("bad.hex", Intel(0x0010, 0x00, new byte[] { 3 }), bad, Intel(0, 0x01, new byte[0]));

            HexConverterException error = Assert.Throws<HexConverterException>(() => HexConverter.ConvertHexFileToBinaryData(path));

            // The message must carry the line number 2, as a uint, and the raw text of the failing
            // record.
            Assert.Equal(string.Format(ConverterMessageResources.HexRecordChecksumError, 2u, bad), error.Message);
        }

        /// <summary>An Intel HEX record with its checksum.</summary>
        private static string Intel(int offset, byte type, byte[] data)
        {
            // Record bytes are the length, the address high and low bytes, the type, then the
            // data.
            byte[] record = new byte[] { (byte)data.Length, (byte)(offset >> 8), (byte)offset, type }.Concat(data).ToArray();
            // The checksum is the two's complement of the byte sum, so all bytes sum to 0 mod 256.
            // The end-of-file record sums to 1, so its checksum is 0xFF.
            return ":" + Hex(record) + ((byte)-record.Sum(b => b)).ToString("X2");
        }

        /// <summary>A Motorola S-record (type 0 or 1, 16-bit address) with its checksum.</summary>
        private static string SRecord(int type, int address, byte[] data)
        {
            // The count covers the two address bytes, the data and the checksum byte, hence data
            // length + 3.
            byte[] record = new byte[] { (byte)(data.Length + 3), (byte)(address >> 8), (byte)address }.Concat(data).ToArray();
            // The S-record checksum is the ones' complement of the low byte of the sum, unlike the
            // Intel one.
            return "S" + type + Hex(record) + ((byte)~record.Sum(b => b)).ToString("X2");
        }

        private static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        private static string WriteFile(string name, params string[] lines)
        {
            // The process id keeps concurrent runs apart; files with the same name are overwritten
            // by later tests.
            string folder = Path.Combine(Path.GetTempPath(), "FirmwareUpdateTests" + System.Diagnostics.Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            // Lines end in CRLF, including the last one.
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
            return path;
        }
    }
}
