using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;

namespace StickAnalyzerForCan.Tests
{
    /// <summary>Starts the main window once for all tests, as Program does.</summary>
    internal static class TestProgram
    {
        internal static Main Start()
        {
            Main main = Main.Instance;
            if (!main.Visible)
            {
                main.Show();
            }
            Application.DoEvents();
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
