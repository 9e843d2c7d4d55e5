/*
 * Carries one SendEventStruct and a flag telling subscribers whether it is an added send event or
 * an update to an existing one. The constructor sets both, and the properties can still change
 * them later.
 */
#region Using Directives
using System;
#endregion

namespace GarriNix.StickAnalyzerForCan.Event.SendEvent
{
    /// <summary>
    /// 送信イベントの追加・更新を通知するためのイベント引数
    /// </summary>
    sealed class SendEventAddEventArgs : EventArgs
    {
        private bool isUpdate;
        private SendEventStruct sendEvent;

        /// <summary>
        /// The struct comes first and the flag second, which is the reverse of the field order.
        /// </summary>
        public SendEventAddEventArgs(SendEventStruct sendEvent, bool isUpdate) 
        {
            this.isUpdate = isUpdate;
            this.sendEvent = sendEvent;
        }


        public SendEventStruct SendEvent
        {
            get
            {
                return this.sendEvent;
        }
            set
            {
                this.sendEvent = value;
            }
        }



        public bool IsUpdate
        {
            get
            {
                return this.isUpdate;
            }
            set
            {
                isUpdate = value;
            }
        }
    }
}
