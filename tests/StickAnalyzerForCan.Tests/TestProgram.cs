using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Device.Monitor;

namespace StickAnalyzerForCan.Tests
{
    /// <summary>Starts the main window once for all tests, as Program does.</summary>
    /// <remarks>Rows that a test hands to DataChenge outside monitoring wait in the logger's queue;
    /// they are dropped here so that each test's run logs its own rows only.</remarks>
    internal static class TestProgram
    {
        internal static Main Start()
        {
            // Mono's file dialogs open on the desktop folder and stop on a message box when it is missing.
            System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory));
            Main main = Main.Instance;
            if (!main.Visible)
            {
                main.Show();
            }
            Application.DoEvents();
            if (main.Status != MonitorStatus.Monitor)
            {
                FieldInfo queue = typeof(MonitorDataLogger).GetField("logingQueue", BindingFlags.NonPublic | BindingFlags.Instance);
                ((Queue<Queue<PROCESSING_DATA>>)queue.GetValue(MonitorDataLogger.Instance)).Clear();
            }
            return main;
        }

        /// <summary>Runs the UI message loop for the given time.</summary>
        internal static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
