/*
 * Event data that carries one CanSetting to handlers of a CAN setting update; the value given to
 * the constructor is kept read-only and handed back by the CanSetting property.
 */
using System;

namespace GarriNix.StickAnalyzerForCan.Setting.Can
{
    /// <summary>CAN設定更新通知データ</summary>
    public class CanSettingUpdateEventArgs : EventArgs
    {
        /// <summary>CAN設定</summary>
        private CanSetting can_setting;

        /// <summary>指定値で初期化を行います。</summary>
        public CanSettingUpdateEventArgs(CanSetting can_setting)
        {
            this.can_setting = can_setting;
        }

        /// <summary>CAN設定を取得します。</summary>
        public CanSetting CanSetting
        {
            get { return can_setting; }
        }
    }
}
