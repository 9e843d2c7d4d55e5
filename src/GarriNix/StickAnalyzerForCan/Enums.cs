/*
 * Holds application-wide enums for the monitor state, the kind of log file shown and the
 * logging-thread state, plus the delegate signature for temporary-file load notifications.
 */
namespace GarriNix.StickAnalyzerForCan
{
    /// <summary>アプリケーションの状態</summary>
    public enum MonitorStatus
    {
        Stop,
        Monitor,
        LogingStart,
        LogingStop,
        MonitorLock,
    }

    /// <summary>表示中のファイル種別</summary>
    public enum ViewFileTypeEnum
    {
        TmpFile,
        OutSideFile,
    }

    /// <summary>ロギングスレッドの状態</summary>
    public enum LoggingEventStatusEnum
    {
        Alive,
        End,
    }

    /// <summary>一時ファイル読込通知のデリゲート</summary>
    public delegate void TmpFileLoadCall(object sender, LogFileManagmentEventArgs e);
}
