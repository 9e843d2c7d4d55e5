/*
 * Event data that carries a BaudrateStruct value and a float baud rate from the raiser to its
 * handlers. Both are set by the constructor and stay readable and writable through properties.
 */
using System;

namespace SA_CAN
{
    /// <summary>FTDI設定情報通知データ実装クラス</summary>
    public class DataBitTimeEventArgs : EventArgs
    {
        /// <summary>ボーレート情報構造体</summary>
        BaudrateStruct baud_rate_struct;
        /// <summary>ボーレート</summary>
        float baudRate;
        /// <summary>指定値で初期化を行います。</summary>
        /// <param name="baud_rate_struct">ボーレート情報構造体</param>
        /// <param name="baudRate">ボーレート</param>
        public DataBitTimeEventArgs(BaudrateStruct baud_rate_struct, float baudRate)
            : base()
        {
            // Both values are stored as given, with no range check on the baud rate.
            this.baud_rate_struct = baud_rate_struct;
            this.baudRate = baudRate;
        }
        #region プロパティ定義
        /// <summary>ボーレート情報構造体を取得または設定します。</summary>
        public BaudrateStruct BaudRateStruct
        { get { return baud_rate_struct; } set { baud_rate_struct = value; } }

        /// <summary>ボーレートを取得または設定します。</summary>
        public float BaudRate
        { get { return baudRate; } set { baudRate = value; } }
        #endregion
    }
}
