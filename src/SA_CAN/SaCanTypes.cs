namespace SA_CAN
{
    /// <summary>ボーレート情報構造体</summary>
    public struct BaudrateStruct
    {
        public short DataBitTime;
        /// <summary>[SS, PropSeg, Phase1, Phase2]</summary>
        public short[] DataBitTimeCompostion;
        /// <summary>24MHzの分周比-1</summary>
        public short Priscara;
        /// <summary>%</summary>
        public double SamplePoint;
        public byte SynchronizJampWidth;
    }

    /// <summary>データビットタイム通知のデリゲート</summary>
    public delegate void DataBitTimeCall(object sender, DataBitTimeEventArgs e);

    /// <summary>検索結果通知のデリゲート</summary>
    public delegate void SearchDiscoveryCall(object sender, SearchEventArgs e);

    /// <summary>フレーム種別</summary>
    public enum Frame { FRAME_DATA = 0, FRAME_REMOTE = 1, FRAME_ERROR = 2 }

    /// <summary>エラーフレーム種別</summary>
    public enum ErrorFrame
    {
        ERROR_FRAME_STAF, ERROR_FRAME_FOEM, ERROR_FRAME_ACK, ERROR_FRAME_BIT_0, ERROR_FRAME_BIT_1,
        ERROR_FRAME_CRC, ERROR_FRAME_ERROR_FLAG,
    }
}

namespace SA_CAN.Utility
{
    /// <summary>デバッグ出力</summary>
    public static class DebugLog
    {
        /// <summary>バイト列を16進文字列にします。</summary>
        public static string ConvertString(byte[] data)
        {
            return System.BitConverter.ToString(data).Replace("-", " ");
        }
    }
}
