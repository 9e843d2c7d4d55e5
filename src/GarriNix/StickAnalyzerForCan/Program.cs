/*
 * Starts the application. It takes a named mutex so a second copy stops at once, and installs
 * handlers that show any unhandled exception in a message box. It then checks that the stick
 * device can be opened and closed, and only then runs the main form. Each failure shows a
 * localized message and returns from Main before any form runs.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan.Device;
using GarriNix.StickAnalyzerForCan.Resources;

namespace GarriNix.StickAnalyzerForCan
{
    /// <summary>
    /// アプリケーションのエントリポイント
    /// </summary>
    internal static class Program
    {
        /// <summary>多重起動防止用ミューテックス名</summary>
        private static readonly string MUTEX_NAME = "GarriNix.StickAnalyzerForCan";

        [STAThread]
        private static void Main()
        {
            bool createdNew;
            // With initiallyOwned true, the first instance holds the mutex for the whole of
            // Application.Run, because the using block encloses it; a later instance gets
            // createdNew false.
            using (Mutex mutex = new Mutex(true, MUTEX_NAME, out createdNew))
            {
                if (!createdNew)
                {
                    MessageBox.Show(StickAnalyzerForCanMessageResources.StickAnalyzerForCanStartingError, StickAnalyzerForCanMessageResources.StickAnalyzerForCanStartTitle);
                    return;
                }
                Application.EnableVisualStyles();
                // This must be set before any window is created, so it comes before Main.Instance
                // is touched. CatchException routes UI-thread exceptions to ThreadException
                // instead of ending the process.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => ShowUnexpectedError(e.Exception);
                // This covers exceptions on other threads. ExceptionObject may not be an
                // Exception, so null can reach ShowUnexpectedError, and only the message text is
                // shown.
                AppDomain.CurrentDomain.UnhandledException += (s, e) => ShowUnexpectedError(e.ExceptionObject as Exception);
                if (!CheckDevice())
                {
                    return;
                }
                Application.Run(StickAnalyzerForCan.Main.Instance);
            }
        }

        /// <summary>スティックを開閉できるか確認します。</summary>
        internal static bool CheckDevice()
        {
            // Opens the device and closes it again at once as a probe; on a true result the device
            // is left closed.
            if (DeviceManager.Instance.Open() != ActionResult.Ok)
            {
                MessageBox.Show(StickAnalyzerForCanMessageResources.FtdiAccessError, StickAnalyzerForCanMessageResources.StickAnalyzerForCanStartTitle);
                return false;
            }
            if (DeviceManager.Instance.Close() != ActionResult.Ok)
            {
                MessageBox.Show(StickAnalyzerForCanMessageResources.StickAnalyzerForCanStartError, StickAnalyzerForCanMessageResources.StickAnalyzerForCanStartTitle);
                return false;
            }
            return true;
        }

        private static void ShowUnexpectedError(Exception e)
        {
            MessageBox.Show(StickAnalyzerForCanMessageResources.UnexpectedError + Environment.NewLine + e,
                StickAnalyzerForCanMessageResources.UnexpectedErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
