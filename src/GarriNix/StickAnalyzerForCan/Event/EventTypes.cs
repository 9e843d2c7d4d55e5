/*
 * Declares the data shapes the event manager works with. REAL_DATA carries one frame with
 * direction, frame type, ID, DLC, raw bytes, a separator-free hex string and a microsecond
 * timestamp. BUS_SHARA_STRUCT pairs elapsed seconds with a bus bit count. ReceiveEventContent
 * fixes the codes 0 to 5 as start/stop pairs.
 */
using GarriNix.StickAnalyzerForCan.Event.ReceiveEvent;

namespace GarriNix.StickAnalyzerForCan.Event
{
    /// <summary>EventManagerの入力形式の受信データ(MonitorDataから変換)</summary>
    public struct REAL_DATA
    {
        /// <summary>0:Rx、1:Tx</summary>
        public int R_RX;
        /// <summary>0:データ、1:リモート、2:エラー</summary>
        public int R_FRAME;
        public int R_IDE;
        public uint R_ID;
        public int R_DLC;
        public byte[] Data;
        /// <summary>区切りなしの16進</summary>
        public string R_DATA;
        /// <summary>µs</summary>
        public double R_TIME_STAMP;
        public int errorFrame;
    }

    /// <summary>バス占有ビット数</summary>
    public struct BUS_SHARA_STRUCT
    {
        /// <summary>経過秒</summary>
        public uint timerElement;
        public int busSharaBit;
    }

    /// <summary>受信イベント内容(ReceiveEventStruct.Contentと同値)</summary>
    public enum ReceiveEventContent
    {
        /// <summary>
        /// The values are explicit because they must equal the numeric Content stored with a
        /// receive event; each stop/start pair differs by one.
        /// </summary>
        EVENT_RECEPTION_DISREGARD_STOP = 0,
        EVENT_RECEPTION_DISREGARD_START = 1,
        EVENT_LOGING_OPTION_START = 2,
        EVENT_LOGING_OPTION_STOP = 3,
        EVENT_TIMER_POINT_UP_START = 4,
        EVENT_TIMER_POINT_UP_STOP = 5,
    }
}

namespace GarriNix.StickAnalyzerForCan.Event.ReceiveEvent
{
    /// <summary>受信イベント追加のデリゲート</summary>
    public delegate void RxEventAddCall(object sender, RxEventAddEventArgs e);
}
