/*
 * Holds the fixed section and key names for the settings file, grouped by area: CAN timing,
 * reception ID filters, receive and send events, options, window state, last used files and
 * temporary data. A key name only identifies a value together with its section. Names containing
 * {0} are format patterns and need string.Format before use, so SECTION_RECEIVE_EVENT formatted
 * with 2 becomes RxEvent2. The two *_TOTAL keys hold how many numbered event sections there are.
 */
#region Using Directives

#endregion

namespace GarriNix.StickAnalyzerForCan.Setting
{
    /// <summary>
    /// 設定ファイル用セクション、キー
    /// </summary>
    static class SettingFileLibrary
    {
        // CAN基本設定用セクション
        public static readonly string SECTION_CAN_SETTING = "CANSetting";

        // 受信IDセクション
        public static readonly string SECTION_RECEPTION = "ReceptionIDStruct";

        // 受信イベントセクション
        public static readonly string SECTION_RECEIVE_EVENT = "RxEvent{0}";

        // 受信イベント総数
        public static readonly string SECTION_RECEIVE_EVENT_TOTAL = "RxTotal";

        // 送信イベントセクション
        public static readonly string SECTION_SEND_EVENT = "TxEvent{0}";

        // 送信イベント総数
        public static readonly string SECTION_SEND_EVENT_TOTAL = "TxTotal";

        // その他の設定のセクション
        public static readonly string SECTION_OPTION = "Option";

            // 各ウィンドウの情報セクション
            public static readonly string SECTION_WINDOW_STATE = "WindowState";

        // CAN基本設定用キー(Boolean)
        public static readonly string KEY_CAN_SETTING_SPEED = "CANSpeed";

            // 設定ファイル用キー
            public static readonly string KEY_CAN_SETTING_BAUDRATE = "CANBaudRate";
            /// <summary>
            /// These fields are static readonly, not const, so they cannot appear in switch case
            /// labels or attribute arguments. The mode key and the following timing keys (prop
            /// segment, two phase segments and synchronization jump width) share the CANSetting
            /// section with speed and baud rate.
            /// </summary>
            public static readonly string KEY_CAN_SETTING_MODE = "CANMode";
            public static readonly string KEY_CAN_SETTING_DEALIS_CHECK = "CANDetalisChack";
            public static readonly string KEY_CAN_SETTING_PRISCRA = "CANPriscara";
            public static readonly string KEY_CAN_SETTING_SAMPLING = "CANSampling";
            public static readonly string KEY_CAN_SETTING_PROP_SEGMENT = "CANPropSegment";
            public static readonly string KEY_CAN_SETTING_PHASE_SEGMENT1 = "CANPhaseSegment1";
            public static readonly string KEY_CAN_SETTING_PHASE_SEGMENT2 = "CANPhaseSegment2";
            /// <summary>
            /// The string value, not the field name, is what gets matched in the file. Renaming the
            /// field is harmless, but editing the text changes which stored entry is read.
            /// </summary>
            public static readonly string KEY_CAN_SETTING_SYNCHRONIZED_JAMP_WIDTH = "CANSynchronizedJampWidth";

        // 受信IDセクション用キー
        public static readonly string KEY_RECEPTION_IDE = "ReceptionIDE{0}";        // USBはstring,CUSBはbool
        /// <summary>
        /// All four filter keys take the same index for one slot. Slot 0, for example, is
        /// ReceptionIDE0, ReceptionID0, ReceptionMask0 and ReceptionInavalidtity0.
        /// </summary>
        public static readonly string KEY_RECEPTION_ID = "ReceptionID{0}";          // USBはuint,CUSBはstring
        public static readonly string KEY_RECEPTION_MASK = "ReceptionMask{0}";      // USB, CUSBもuint
        public static readonly string KEY_RECEPTION_INVALIDTITY = "ReceptionInavalidtity{0}";   // USBはstring, CUSBはbool

        /// <summary>
        /// The remote-frame keys use the same {0} pattern, so index 1 gives ReceptionRemoteId1.
        /// They store a DLC where the ordinary filter stores a mask.
        /// </summary>
        public static readonly string KEY_RECEPTION_REMOTE_IDE = "ReceptionRemoteIde{0}";//USBのみ
        public static readonly string KEY_RECEPTION_REMOTE_ID = "ReceptionRemoteId{0}";//USBのみ
        public static readonly string KEY_RECEPTION_REMOTE_DLC = "ReceptionRemoteDLC{0}";//USBのみ
        public static readonly string KEY_RECEPTION_REMOTE_INVALIDTITY = "ReceptionRemoteInavalidtity{0}";//USBのみ

                // 受信イベントセクションのキー
        public static readonly string KEY_RECEIVE_EVENT_NUMBER = "Number";
        /// <summary>
        /// These keys have no placeholder because the event number is already in the section name.
        /// Every RxEvent section therefore reuses these exact key names.
        /// </summary>
        public static readonly string KEY_RECEIVE_EVENT_CONTENT = "RxEventContent";         // string
        public static readonly string KEY_RECEIVE_EVENT_FRAME = "RxFrame";                  //　string
        public static readonly string KEY_RECEIVE_EVENT_IDE = "RxIDE";                      //　string
        public static readonly string KEY_RECEIVE_EVENT_ID = "RxID";                        //　uint
        public static readonly string KEY_RECEIVE_EVENT_DLC = "RxDLC";                      //　byte
        public static readonly string KEY_RECEIVE_EVENT_DATA = "RxData";                    //　string
        /// <summary>
        /// The two colour keys and RxExtra carry no type note, unlike the keys just above them.
        /// </summary>
        public static readonly string KEY_RECEIVE_EVENT_BACK_COLOR = "RxBackColor";
        public static readonly string KEY_RECEIVE_EVENT_FONT_COLOR = "RxFontColor";
        public static readonly string KEY_RECEIVE_EVENT_EXTRA = "RxExtra";

                // 送信イベントセクションのキー
        public static readonly string KEY_SEND_EVENT_NUMBER = "Number";
        /// <summary>
        /// KEY_SEND_EVENT_NUMBER has the same text as KEY_RECEIVE_EVENT_NUMBER. This works only
        /// because receive and send events live in differently named sections.
        /// </summary>
        public static readonly string KEY_SEND_EVENT_START_TRIGGER = "TxEventStartTrigger";
        public static readonly string KEY_SEND_EVENT_INTERVAL = "TxInterval";
        /// <summary>
        /// The interval value and its unit are stored under separate keys, so a stored interval is
        /// only meaningful when read together with TxIntervalUnit.
        /// </summary>
        public static readonly string KEY_SEND_EVENT_INTERVAL_UNIT = "TxIntervalUnit";
        public static readonly string KEY_SEND_EVENT_FREQUENCY = "TxFrequency";
        public static readonly string KEY_SEND_EVENT_TRIGGER_BUTTON = "TxTriggerButton"; 
        public static readonly string KEY_SEND_EVENT_START_TIME = "TxStartTime";
        /// <summary>
        /// Start time follows the same split as the interval: the number under TxStartTime and its
        /// unit under TxStartTimeUnit.
        /// </summary>
        public static readonly string KEY_SEND_EVENT_START_TIME_UNIT = "TxStartTimeUnit";
        public static readonly string KEY_SEND_EVENT_FRAME = "TxFrame";
        public static readonly string KEY_SEND_EVENT_IDE = "TxIDE";
        public static readonly string KEY_SEND_EVENT_ID = "TxID";
        public static readonly string KEY_SEND_EVENT_DLC = "TxDLC";
        public static readonly string KEY_SEND_EVENT_DATA = "TxData";
        /// <summary>
        /// The TxS keys repeat the frame fields TxFrame through TxData under a second prefix, so
        /// one send event can hold two separate frame descriptions.
        /// </summary>
        public static readonly string KEY_SEND_EVENT_SELECTION_MESSAGE = "TxSelectionMessage";
        public static readonly string KEY_SEND_EVENT_SELECTION_FRAME = "TxSFrame";
        public static readonly string KEY_SEND_EVENT_SELECTION_IDE = "TxSIDE";
        public static readonly string KEY_SEND_EVENT_SELECTION_ID = "TxSID";
        public static readonly string KEY_SEND_EVENT_SELECTION_DLC = "TxSDLC";
        public static readonly string KEY_SEND_EVENT_SELECTION_DATA = "TxSData";

                // その他の設定セクションのキー
        public static readonly string KEY_OPTION_MONITOR_TIME_TYPE = "MonitorTimeExpression";
        /// <summary>
        /// Everything from here to Selection is read from the single Option section.
        /// </summary>
        public static readonly string KEY_OPTION_MONITOR_COLOR = "MonitorOutColor";
        public static readonly string KEY_OPTION_CAN_SETTING_AUTO_SAVE = "CanSettingAutoSaveLoad";
        public static readonly string KEY_OPTION_EVENT_SETTING_AUTO_SAVE = "EventSettingAutoSaveLoad";
        public static readonly string KEY_OPTION_START_SAVE = "MonitorStartSave";
        public static readonly string KEY_OPTION_EXIT_AUTO_SAVE = "MonitorExitSettingAutoSave";
        public static readonly string KEY_OPTION_LOG_BAKUP = "LogfileBackup";
        public static readonly string KEY_OPTION_SETTING_AND_RECEPTION_BACKUP = "SettingAndReceptionBackup";
        public static readonly string KEY_OPTION_EVENT_SETTING_BACKUP = "EventBackup";
        public static readonly string KEY_OPTION_AUTO_STOP_TIMER = "AutoStoptimerChecked";
        /// <summary>
        /// TimerNumber belongs with AutoStoptimerChecked, and StopSize belongs with
        /// AutoStopHDCapacityChecked and CapacityStopType. Each number sits beside the check flag
        /// it goes with.
        /// </summary>
        public static readonly string KEY_OPTION_AUTO_STOP_TIMER_NUMBER = "TimerNumber";
        public static readonly string KEY_OPTION_AUTO_STOP_HARD_DISK_CAPACITY = "AutoStopHDCapacityChecked";
        public static readonly string KEY_OPTION_AUTO_STOP_TYPE = "CapacityStopType";
        public static readonly string KEY_OPTION_AUTO_STOP_HARD_DISK_CAPACITY_SIZE = "StopSize";
        /// <summary>
        /// Selection is a short, generic key, so it must not be confused with the TxS selection
        /// keys, which live in send event sections.
        /// </summary>
        public static readonly string KEY_OPTION_ID_SELECTION = "Selection";

                // ウィンドウ状態記憶セクションのキー
        public static readonly string KEY_WINDOW_STATE_TRACE = "Trace";     // state : int
        /// <summary>
        /// Each window uses four keys: state, height, width and location. Location is stored as
        /// text in the form noted on TraceLocation.
        /// </summary>
        public static readonly string KEY_WINDOW_STATE_TRACE_HEIGHT = "TraceHeight";  //int
        public static readonly string KEY_WINDOW_STATE_TRACE_WIDTH = "TraceWidth";  //int
        public static readonly string KEY_WINDOW_STATE_TRACE_LOCATION = "TraceLocation"; // "x.y"
        public static readonly string KEY_WINDOW_STATE_GRAPH = "Graph";
        public static readonly string KEY_WINDOW_STATE_GRAPH_HEIGHT = "GraphHeight";
        public static readonly string KEY_WINDOW_STATE_GRAPH_WIDTH = "GraphWidth";
        public static readonly string KEY_WINDOW_STATE_GRAPH_LOCATION = "GraphLocation";
        /// <summary>
        /// The send event list window uses the TxEventList prefix for the same four keys.
        /// </summary>
        public static readonly string KEY_WINDOW_STATE_SEND_EVENT_LIST = "TxEventList";
        public static readonly string KEY_WINDOW_STATE_SEND_EVENT_LIST_HEIGHT = "TxEventListHeight";
        public static readonly string KEY_WINDOW_STATE_SEND_EVENT_LIST_WIDTH = "TxEventListWidth";
        public static readonly string KEY_WINDOW_STATE_SEND_EVENT_LIST_LOCATION = "TxEventListLocation";
        /// <summary>
        /// The statistics keys all carry the StatisticsWindow prefix, while the other windows use
        /// shorter prefixes.
        /// </summary>
        public static readonly string KEY_WINDOW_STATE_STATISTICS = "StatisticsWindow";
        public static readonly string KEY_WINDOW_STATE_STATISTICS_HEIGHT = "StatisticsWindowHeight";
        public static readonly string KEY_WINDOW_STATE_STATISTICS_WIDTH = "StatisticsWindowWidth";
        public static readonly string KEY_WINDOW_STATE_STATISTICS_LOCATION = "StatisticsWindowLocation";

        // 最後に使用したファイルの情報記憶セクション
        public static readonly string SECTION_LATEST_CAN_FILE = "LatestCanPath";
        /// <summary>
        /// Both latest-file sections share KEY_LATEST. The CAN settings path and the event path are
        /// told apart only by their section.
        /// </summary>
        public static readonly string SECTION_LATEST_EVENT_FILE = "LatestEventPath";
        public static readonly string KEY_LATEST = "Latest";

        // 　一時的な情報記憶セクション
        public static readonly string SECTION_TEMPORARY = "Temporary";
        /// <summary>
        /// The Temporary section holds one file path under FilePath.
        /// </summary>
        public static readonly string KEY_TEMPORARY_FILE_PATH = "FilePath";
    }
}
