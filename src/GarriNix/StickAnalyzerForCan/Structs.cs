using System;

namespace GarriNix.StickAnalyzerForCan
{
    /// <summary>ログファイル情報構造体</summary>
    public struct FileInfoStruct
    {
        /// <summary>行数</summary>
        public long dataNumber;
        /// <summary>拡張子(.txt/.csv/.tmp)</summary>
        public string extention;
        /// <summary>ファイル番号(1から)</summary>
        public int fileNumber;
        /// <summary>ファイルパス</summary>
        public string filePath;
    }

    /// <summary>表示・ログ1行分のデータ構造体</summary>
    public struct PROCESSING_DATA
    {
        public ulong P_RECEPTION_NUMBER;
        /// <summary>受信時刻(µs、整数)</summary>
        public string P_RECEPTION_TIME;
        public string P_RECEPTION_RX;
        public string P_RECEPTION_FRAME;
        public string P_RECEPTION_IDE;
        public string P_RECEPTION_ID;
        public string P_RECEPTION_DLC;
        public string P_RECEPTION_DATA;
        public string P_RECEPTION_EXTRA;
        public byte[] P_RECEPTION_BACKCOLOR;
        public byte[] P_RECEPTION_FONTCOLOR;
        public float P_RECEPTION_BUS;
    }

    /// <summary>統計情報構造体</summary>
    public struct STATISTICS_STRUCT
    {
        public float BUS_MAX;
        public ulong ST_DATA, EX_DATA, ST_REMOTE, EX_REMOTE, ERROR_TOTAL, BIT_ERROR, STAF_ERROR, CRC_ERROR,
            FORM_ERROR, ACK_ERROR, TX_MESSAGE_TOTAL, FRAME_TOTAL, OVER_FLOW;
    }

    /// <summary>1秒ごとのバス負荷率</summary>
    public struct BUS_LOAD_STRUCT
    {
        /// <summary>経過秒</summary>
        public int timeElement;
        /// <summary>バス負荷率(%)</summary>
        public float busLoad;
    }

    /// <summary>受信イベント構造体</summary>
    public struct ReceiveEventStruct
    {
        /// <summary>内容(0..5、-1:未設定)</summary>
        public short Content;
        /// <summary>フレーム(0:任意、1:データ、2:リモート、-1:未設定)</summary>
        public short Frame;
        /// <summary>IDE(-1:任意、0:標準、1:拡張)</summary>
        public short Ide;
        public int Id;
        /// <summary>DLC(-1:データ条件なし)</summary>
        public short Dlc;
        /// <summary>データ("0A 1F 05")</summary>
        public string Data;
        public byte[] BackColor;
        public byte[] FontColor;
        public string Extra;

        /// <summary>Dataを8バイトの配列に変換したもの</summary>
        public byte[] DataArray
        {
            get
            {
                byte[] array = new byte[8];
                string[] tokens = (Data ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < tokens.Length && i < array.Length; i++)
                {
                    array[i] = Convert.ToByte(tokens[i], 16);
                }
                return array;
            }
        }
    }

    /// <summary>送信イベント構造体</summary>
    public struct SendEventStruct
    {
        public short EventStartTrigger;
        public short SendIntervalUnit;
        public int SendInterval;
        public byte SendFrequency;
        public byte SendTriggerButton;
        public short StartTimeUnit;
        public int StartTime;
        public short Frame;
        public short Ide;
        public uint Id;
        public byte Dlc;
        public string Data;
        public bool SecetionMessage;
        public short SelectionFrame;
        public short SelectionIde;
        public uint SelectionId;
        public byte SelectionDlc;
        public string SelectionData;
    }
}
