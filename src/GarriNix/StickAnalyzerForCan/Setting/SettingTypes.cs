namespace GarriNix.StickAnalyzerForCan.Setting
{
    /// <summary>受信ID/リモートフレーム設定の1スロット</summary>
    public struct ReceiveId
    {
        public short Ide;
        /// <summary>-1:未使用</summary>
        public int Id;
        /// <summary>立っているビットは比較しない</summary>
        public uint Mask;
        public bool Invalidtity;
        public short RemoteIde;
        /// <summary>-1:未使用</summary>
        public int RemoteId;
        public byte RemoteDlc;
        public bool RemoteInvalidtity;
    }

    /// <summary>CAN通信設定</summary>
    public struct CanSetting
    {
        /// <summary>0:高速、1:低速</summary>
        public short Speed;
        /// <summary>bps("500000")</summary>
        public string BaudRate;
        /// <summary>1:通常、0:読込専用</summary>
        public short Mode;
        public bool IsDetails;
        public bool IsDataBitTimeDetails;
        public SA_CAN.BaudrateStruct Baudrate;
    }

    /// <summary>設定ファイル処理結果</summary>
    public enum SettingFileResult
    {
        Ok,
        Success = Ok,
        FileNothingError,
        FilePathTooLongError,
        FileUnauthorizedAccessError,
        FileIOError,
        FileContentIllegalError,
    }
}
