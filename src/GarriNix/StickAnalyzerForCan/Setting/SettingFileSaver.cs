using System;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan.Mdi;

namespace GarriNix.StickAnalyzerForCan.Setting
{
    /// <summary>
    /// 設定ファイル保存クラス(SettingFileLoaderの書込み側)
    /// </summary>
    /// <remarks>
    /// Every method builds its section with the same SettingFileSection factory as the loader,
    /// fills every key in the text form the loader parses back, and hands it to
    /// SettingFileAccessor.Write, which merges the section into an existing file. Integers are
    /// written in decimal and booleans as bool.ToString() ("True"/"False").
    /// </remarks>
    internal sealed class SettingFileSaver
    {
        /// <summary>色が未設定の場合の背景色(受信イベント設定画面の初期値:白)</summary>
        private static readonly byte[] DEFAULT_BACK_COLOR = new byte[] { 255, 255, 255 };

        /// <summary>色が未設定の場合の文字色(受信イベント設定画面の初期値:黒)</summary>
        private static readonly byte[] DEFAULT_FONT_COLOR = new byte[] { 0, 0, 0 };

        /// <summary>
        /// CAN設定を保存します。
        /// </summary>
        /// <remarks>
        /// BaudRate is written as its raw text (bps, e.g. "500000"), because the loader keeps the
        /// raw text. DataBitTime and DataBitTimeCompostion[0] are not stored: the loader rebuilds
        /// them as 1 and 1 + prop + phase1 + phase2. IsDataBitTimeDetails has no key.
        /// </remarks>
        public SettingFileResult CanSetting(string filePath, CanSetting canSetting)
        {
            SettingFileSection section = SettingFileSection.CreateCanSettingSection();

            short[] composition = canSetting.Baudrate.DataBitTimeCompostion;

            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_SPEED] = canSetting.Speed.ToString();
            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_MODE] = canSetting.Mode.ToString();
            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_BAUDRATE] = toText(canSetting.BaudRate);
            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_DEALIS_CHECK] = canSetting.IsDetails.ToString();
            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_PRISCRA] = canSetting.Baudrate.Priscara.ToString();
            // A missing composition leaves the segment keys empty; the loader then rejects them.
            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_PROP_SEGMENT] = compositionText(composition, 1);
            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_PHASE_SEGMENT1] = compositionText(composition, 2);
            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_PHASE_SEGMENT2] = compositionText(composition, 3);
            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_SYNCHRONIZED_JAMP_WIDTH] = canSetting.Baudrate.SynchronizJampWidth.ToString();
            // "R" gives back the same double; the loader parses with the current culture, so the
            // current culture is used here too.
            section.Dictionary[SettingFileLibrary.KEY_CAN_SETTING_SAMPLING] = canSetting.Baudrate.SamplePoint.ToString("R");

            return write(filePath, section);
        }

        /// <summary>
        /// 受信ID設定を保存します。
        /// </summary>
        /// <remarks>
        /// All slots share the one [ReceptionIDStruct] section and are told apart by the number
        /// suffix of the keys. The accessor's key match is not anchored ("ReceptionID1" also
        /// matches a "ReceptionID10" line), so callers must write the slots in ascending order.
        /// Unused IDs are written as -1, which the loader accepts.
        /// </remarks>
        public SettingFileResult ReceiveId(string filePath, int number, ReceiveId receiveId)
        {
            SettingFileSection section = SettingFileSection.CreateReceiveIdSection(number);

            section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_ID, number)] = receiveId.Id.ToString();
            section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_IDE, number)] = receiveId.Ide.ToString();
            section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_MASK, number)] = receiveId.Mask.ToString();
            section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_INVALIDTITY, number)] = receiveId.Invalidtity.ToString();
            section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_REMOTE_ID, number)] = receiveId.RemoteId.ToString();
            section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_REMOTE_IDE, number)] = receiveId.RemoteIde.ToString();
            section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_REMOTE_DLC, number)] = receiveId.RemoteDlc.ToString();
            section.Dictionary[String.Format(SettingFileLibrary.KEY_RECEPTION_REMOTE_INVALIDTITY, number)] = receiveId.RemoteInvalidtity.ToString();

            return write(filePath, section);
        }

        /// <summary>
        /// オプション設定を保存します。
        /// </summary>
        public SettingFileResult Option(string filePath, Option option)
        {
            SettingFileSection section = SettingFileSection.CreateOptionSection();

            section.Dictionary[SettingFileLibrary.KEY_OPTION_MONITOR_TIME_TYPE] = option.MONITOR_TIME_EXPRESSION.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_MONITOR_COLOR] = option.MONOTOR_OUT_COLOR.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_CAN_SETTING_AUTO_SAVE] = option.CAN_SETTING_AUTO_SAVE_LOAD.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_EVENT_SETTING_AUTO_SAVE] = option.EVENT_SETTING_AUTO_SAVE_LOAD.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_START_SAVE] = option.MONITOR_START_LOG_SAVE.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_EXIT_AUTO_SAVE] = option.MONITOR_EXIT_LOG_SAVE.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_LOG_BAKUP] = option.LOGFILE_BACKUP.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_SETTING_AND_RECEPTION_BACKUP] = option.SETTING_AND_RECEPTION_BACKUP.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_EVENT_SETTING_BACKUP] = option.EVENT_BACKUP.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_TIMER] = option.AUTO_STOP_TIMER_CHECKED.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_TIMER_NUMBER] = option.TIMER_NUMBER.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_HARD_DISK_CAPACITY] = option.AUTO_STOP_HD_CAPACITY_CHECKED.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_TYPE] = option.CAPACITY_STOP_TYPE.ToString();
            section.Dictionary[SettingFileLibrary.KEY_OPTION_AUTO_STOP_HARD_DISK_CAPACITY_SIZE] = option.STOP_SIZE.ToString();

            return write(filePath, section);
        }

        /// <summary>
        /// 送信イベント総数を保存します。
        /// </summary>
        public SettingFileResult SendEventTotal(string filePath, int number)
        {
            SettingFileSection section = SettingFileSection.CreateSendTotalSection();

            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_NUMBER] = number.ToString();

            return write(filePath, section);
        }

        /// <summary>
        /// 受信イベント総数を保存します。
        /// </summary>
        public SettingFileResult ReceiveEventTotal(string filePath, int number)
        {
            SettingFileSection section = SettingFileSection.CreateReceiveTotalSection();

            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_NUMBER] = number.ToString();

            return write(filePath, section);
        }

        /// <summary>
        /// 送信イベント設定を保存します。
        /// </summary>
        /// <remarks>
        /// Each event gets its own [TxEvent{n}] section. Null data strings are written as empty
        /// text, which the loader reads back as "". Every other field is written as its number,
        /// so a value outside the loader's range (e.g. SendInterval 0) is kept as it is and the
        /// loader then refuses it.
        /// </remarks>
        public SettingFileResult SendEvent(string filePath, int number, SendEventStruct sendEvent)
        {
            SettingFileSection section = SettingFileSection.CreateSendEventSection(number);

            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_START_TRIGGER] = sendEvent.EventStartTrigger.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_INTERVAL] = sendEvent.SendInterval.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_INTERVAL_UNIT] = sendEvent.SendIntervalUnit.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_FREQUENCY] = sendEvent.SendFrequency.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_TRIGGER_BUTTON] = sendEvent.SendTriggerButton.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_START_TIME] = sendEvent.StartTime.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_START_TIME_UNIT] = sendEvent.StartTimeUnit.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_FRAME] = sendEvent.Frame.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_IDE] = sendEvent.Ide.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_ID] = sendEvent.Id.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_DLC] = sendEvent.Dlc.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_DATA] = toText(sendEvent.Data);
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_MESSAGE] = sendEvent.SecetionMessage.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_FRAME] = sendEvent.SelectionFrame.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_IDE] = sendEvent.SelectionIde.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_ID] = sendEvent.SelectionId.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_DLC] = sendEvent.SelectionDlc.ToString();
            section.Dictionary[SettingFileLibrary.KEY_SEND_EVENT_SELECTION_DATA] = toText(sendEvent.SelectionData);

            return write(filePath, section);
        }

        /// <summary>
        /// 受信イベント設定を保存します。
        /// </summary>
        /// <remarks>
        /// Each event gets its own [RxEvent{n}] section. Unset shorts (-1) are written as -1,
        /// which the loader accepts for Content, Frame, Ide and Dlc. Colours are "R G B" with
        /// single spaces. A null colour array is written as the receive event form's defaults
        /// (white background, black text), because the loader always needs three components.
        /// Null strings are written as empty text.
        /// </remarks>
        public SettingFileResult ReceiveEvent(string filePath, int number, ReceiveEventStruct receiveEvent)
        {
            SettingFileSection section = SettingFileSection.CreateReceiveEventSection(number);

            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_CONTENT] = receiveEvent.Content.ToString();
            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_FRAME] = receiveEvent.Frame.ToString();
            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_IDE] = receiveEvent.Ide.ToString();
            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_ID] = receiveEvent.Id.ToString();
            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_DLC] = receiveEvent.Dlc.ToString();
            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_DATA] = toText(receiveEvent.Data);
            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_BACK_COLOR] = colorText(receiveEvent.BackColor, DEFAULT_BACK_COLOR);
            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_FONT_COLOR] = colorText(receiveEvent.FontColor, DEFAULT_FONT_COLOR);
            // The loader accepts at most 10 characters; the form's text box has the same limit.
            section.Dictionary[SettingFileLibrary.KEY_RECEIVE_EVENT_EXTRA] = toText(receiveEvent.Extra);

            return write(filePath, section);
        }

        /// <summary>
        /// 最後に使用したCAN設定ファイルのパスを保存します。
        /// </summary>
        public SettingFileResult LatestCanPath(string filePath, string latestPath)
        {
            SettingFileSection section = SettingFileSection.CreateLatestCanPathSection();

            section.Dictionary[SettingFileLibrary.KEY_LATEST] = toText(latestPath);

            return write(filePath, section);
        }

        /// <summary>
        /// 最後に使用したイベント設定ファイルのパスと受信モードを保存します。
        /// </summary>
        public SettingFileResult LatestEventPath(string filePath, string latestPath, bool idSelection)
        {
            SettingFileSection section = SettingFileSection.CreateLatestEventPathSection();

            section.Dictionary[SettingFileLibrary.KEY_LATEST] = toText(latestPath);
            section.Dictionary[SettingFileLibrary.KEY_OPTION_ID_SELECTION] = idSelection.ToString();

            return write(filePath, section);
        }

        /// <summary>
        /// 各ウィンドウの状態を保存します。
        /// </summary>
        /// <remarks>
        /// Index order is the loader's: [0] trace, [1] graph, [2] send event list, [3] statistics.
        /// The state is "Normal", "Maximized" or "Minimized", the location "x,y". A missing array
        /// entry is written as a new MdiWindowsState (Normal, size 0, location 0,0).
        /// </remarks>
        public SettingFileResult WindowStates(string filePath, MdiWindowsState[] states)
        {
            SettingFileSection section = SettingFileSection.CreateWindowStateSection();

            setWindowState(section, windowState(states, 0),
                SettingFileLibrary.KEY_WINDOW_STATE_TRACE,
                SettingFileLibrary.KEY_WINDOW_STATE_TRACE_HEIGHT,
                SettingFileLibrary.KEY_WINDOW_STATE_TRACE_WIDTH,
                SettingFileLibrary.KEY_WINDOW_STATE_TRACE_LOCATION);

            setWindowState(section, windowState(states, 1),
                SettingFileLibrary.KEY_WINDOW_STATE_GRAPH,
                SettingFileLibrary.KEY_WINDOW_STATE_GRAPH_HEIGHT,
                SettingFileLibrary.KEY_WINDOW_STATE_GRAPH_WIDTH,
                SettingFileLibrary.KEY_WINDOW_STATE_GRAPH_LOCATION);

            setWindowState(section, windowState(states, 2),
                SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST,
                SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST_HEIGHT,
                SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST_WIDTH,
                SettingFileLibrary.KEY_WINDOW_STATE_SEND_EVENT_LIST_LOCATION);

            setWindowState(section, windowState(states, 3),
                SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS,
                SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS_HEIGHT,
                SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS_WIDTH,
                SettingFileLibrary.KEY_WINDOW_STATE_STATISTICS_LOCATION);

            return write(filePath, section);
        }

        /// <summary>
        /// 一時ファイルのパスを保存します。
        /// </summary>
        public SettingFileResult Temporary(string filePath, string temporaryPath)
        {
            SettingFileSection section = SettingFileSection.CreateTemporarySection();

            section.Dictionary[SettingFileLibrary.KEY_TEMPORARY_FILE_PATH] = toText(temporaryPath);

            return write(filePath, section);
        }

        /// <summary>
        /// セクションをファイルへ出力し、失敗した場合はエラーを表示します。
        /// </summary>
        private SettingFileResult write(string filePath, SettingFileSection section)
        {
            SettingFileResult result = SettingFileAccessor.Write(filePath, section);

            if (result != SettingFileResult.Ok)
            {
                SettingFileAccessor.ShowErrorMessage(result, false); //ファイル書込み失敗表示
            }

            return result;
        }

        /// <summary>
        /// ウィンドウ1つ分の状態をセクションに設定します。
        /// </summary>
        private void setWindowState(SettingFileSection section, MdiWindowsState state, string stateKey, string heightKey, string widthKey, string locationKey)
        {
            section.Dictionary[stateKey] = windowStateText(state.WindowState);
            section.Dictionary[heightKey] = state.Height.ToString();
            section.Dictionary[widthKey] = state.Width.ToString();
            section.Dictionary[locationKey] = state.Location.X.ToString() + "," + state.Location.Y.ToString();
        }

        /// <summary>
        /// 配列の指定位置のウィンドウ状態を取得します(無い場合は初期値)。
        /// </summary>
        private MdiWindowsState windowState(MdiWindowsState[] states, int index)
        {
            if (states == null || index >= states.Length || states[index] == null)
            {
                return new MdiWindowsState();
            }

            return states[index];
        }

        /// <summary>
        /// ウィンドウ状態を読込側が判別する文字列にします。
        /// </summary>
        private string windowStateText(FormWindowState state)
        {
            // The loader recognizes exactly "Normal" and "Maximized"; everything else is read as
            // Minimized.
            switch (state)
            {
                case FormWindowState.Normal:
                    return "Normal";

                case FormWindowState.Maximized:
                    return "Maximized";

                default:
                    return "Minimized";
            }
        }

        /// <summary>
        /// 色を"R G B"形式の文字列にします。
        /// </summary>
        private string colorText(byte[] color, byte[] defaultColor)
        {
            byte[] value = (color != null && color.Length >= 3) ? color : defaultColor;

            return String.Format("{0} {1} {2}", value[0], value[1], value[2]);
        }

        /// <summary>
        /// データビットタイム構成の指定位置を文字列にします(無い場合は空文字)。
        /// </summary>
        private string compositionText(short[] composition, int index)
        {
            if (composition == null || index >= composition.Length)
            {
                return String.Empty;
            }

            return composition[index].ToString();
        }

        /// <summary>
        /// nullを空文字に置き換えます。
        /// </summary>
        private string toText(string value)
        {
            return value ?? String.Empty;
        }
    }
}
