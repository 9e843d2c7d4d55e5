namespace GarriNix.StickAnalyzerForCan.Device.Monitor
{
    /// <summary>データ種別(0:受信、1:送信)</summary>
    public enum MonitorDataType { Receive = 0, Transmit = 1 }

    /// <summary>エラー種別(SA_CAN.ErrorFrameと同順)</summary>
    public enum ErrorType { Staff, Form, Ack, Bit0, Bit1, Crc, ErrorFlag }
}
