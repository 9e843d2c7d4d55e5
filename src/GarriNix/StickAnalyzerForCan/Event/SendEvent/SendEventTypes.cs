namespace GarriNix.StickAnalyzerForCan.Event.SendEvent
{
    /// <summary>送信開始トリガ(画面)</summary>
    public enum StartTrigger { PutKey = 0, TimePassage = 1, ReceiveMessage = 2 }

    /// <summary>送信開始トリガ(デバイス)</summary>
    public enum SendTrigger : byte { ButtonDown = 0, TimePassage = 1, DataReceived = 2 }

    /// <summary>送信開始トリガ(EventManager)</summary>
    public enum SendEventStartTrigger { EVENT_TRIGGER_KEY = 0, EVENT_TRIGGER_TIME = 1, EVENT_TRIGGER_REMOTE_RX = 2 }

    /// <summary>キー送信イベントの状態</summary>
    public enum TxEventStatus { EventStart, EventStop, EventAllStop }
}
