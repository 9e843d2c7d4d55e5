/*
 * Carries one received-event structure to event handlers, together with a flag telling them
 * whether to refresh the UI. Both values are set at construction and can be replaced through the
 * read-write properties.
 */
using System;

namespace GarriNix.StickAnalyzerForCan.Event.ReceiveEvent
{
    /// <summary>
    /// Rx Eventの引数を格納するクラス
    /// </summary>
    public class RxEventAddEventArgs : EventArgs
    {
        private ReceiveEventStruct rx_event_struct;
        private bool updateFlag;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RxEventAddEventArgs(ReceiveEventStruct rx_event_struct, bool flag)
        {
            this.rx_event_struct = rx_event_struct;
            // The flag is stored exactly as given; this class does not act on it.
            updateFlag = flag;
        }
        /// <summary>
        /// Rx Eventのstructure
        /// </summary>
        public ReceiveEventStruct RxEventStruct
        {
            get { return rx_event_struct; }
            set { rx_event_struct = value; }
        }

        /// <summary>
        /// UIを更新するかのフラグ
        /// </summary>
        public bool UpdateFlag
        {
            get { return updateFlag; }
            set { updateFlag = value; }
        }
    }
}
