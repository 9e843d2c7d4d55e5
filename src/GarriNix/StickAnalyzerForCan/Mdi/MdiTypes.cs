/*
 * Small WinForms helper types for the MDI windows: a list view that draws with double buffering to
 * reduce flicker, a plain record of one child window's state, size and location, and a scroll bar
 * kind.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarriNix.StickAnalyzerForCan.Mdi
{
    /// <summary>ちらつきを抑えたリストビュー</summary>
    public class CustomListView : ListView
    {
        public CustomListView()
        {
            DoubleBuffered = true;
        }
    }

    /// <summary>MDI子ウィンドウの状態</summary>
    public class MdiWindowsState
    {
        public FormWindowState WindowState;
        public int Height;
        public int Width;
        public Point Location;
    }

    /// <summary>スクロールバー種別</summary>
    public enum ScrollBarType { VScrollBarExtend }
}
