/*
 * Converts batches of raw CAN receive records into display rows for the trace view and the data
 * logger. Along the way it applies ID filtering and user-defined receive events, counts frames and
 * errors, and works out the bus load once per second; it also fronts the graph window and the send
 * and receive event list dialogs. One shared instance, reached through Instance, keeps the state
 * that carries across batches: the event snapshot, the logging and suppression flags, the last
 * timestamp, the pending bus-load queue and the per-batch counters. RxEventPreparation sets the
 * event snapshot and starting flags for a session. Each batch then goes through DataChenge, which
 * builds rows, queues bus-bit entries, calls BusCalculation whenever a record opens a new second,
 * adds its counters into Main.statistics_struct and hands rows to TraceView.MonitorOutStack and
 * MonitorDataLogger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using SA_CAN;
using GarriNix.StickAnalyzerForCan.Setting;
using GarriNix.StickAnalyzerForCan.Event.ReceiveEvent;
using GarriNix.StickAnalyzerForCan.Event.SendEvent;
using GarriNix.StickAnalyzerForCan.Mdi;
using GarriNix.StickAnalyzerForCan.Device.Monitor;

namespace GarriNix.StickAnalyzerForCan.Event {
    /// <summary>
    /// 受信データの変換、送受信イベント、統計情報、バス使用率を管理する
    /// </summary>
    class EventManager {

        /// <summary>
        /// グラフウィンドウ初期位置設定
        /// </summary>
        Point GRAPH_WINDOW_INI_LOCATION = new Point(635, 420);
        /// <summary>
        /// Text placed in the ID column of the row built for an overflow marker record.
        /// </summary>
        const string OVER_FLOW = "OverFlow";

        /// <summary>
        /// 動作周波数  1=１秒単位
        /// </summary>
        const int TIME_PERIODIC = 1;

        /// <summary>
        /// グラフサイズ初期値設定 Height
        /// </summary>
        const int GRAPH_WINDOW_INI_HEIGHT = 215;

        /// <summary>
        /// グラフサイズ初期値設定 Width
        /// </summary>
        const int GRAPH_WINDOW_INI_WIDTH = 365;

        /// <summary>
        /// 時間演算用定数時
        /// </summary>
        const long CAL_HOUR = 3600000000;

        /// <summary>
        /// 時間演算用定数分
        /// </summary>
        const long CAL_MINITES = 60000000;

        /// <summary>
        /// 時間演算用定数秒
        /// </summary>
        const long CAL_SECOND = 1000000;

        /// <summary>
        /// 受信データフレーム
        /// </summary>
        const byte DATA_FRAME = 0;
        
        /// <summary>
        /// 受信リモートフレーム
        /// </summary>
        const byte REMOTE_FRAME = 1;
        
        /// <summary>
        /// 受信エラーフレーム
        /// </summary>
        const byte ERROR_FRAME = 2;
        
        /// <summary>
        /// 受信IDE「拡張」
        /// </summary>
        const byte IDE_EX = 1;
        
        /// <summary>
        /// 受信IDE「標準」
        /// </summary>
        const byte IDE_ST = 0;

        /// <summary>
        /// オーバーフロー用固定値
        /// </summary>
        const uint OVERFLOW = 0x80000000;

        /// <summary>
        /// 受信データなし用固定値
        /// </summary>
        const uint NO_DATA = 0x8FFFFFFF;

        /// <summary>
        /// Send event list dialog; its selection, its setting dialog and its stored send events are
        /// reached through the Tx methods and the SendEvents property below.
        /// </summary>
        public SendEventList txList;
        /// <summary>
        /// Receive event list dialog; it holds the receive events that RxEventPreparation copies
        /// into rx_event_struct_array through the ReceiveEvents property.
        /// </summary>
        public ReceiveEventList rxList;

        // バス使用率計算用データ保存キュー
        private Queue<BUS_SHARA_STRUCT> busQueue;

        /// <summary>
        /// Rows collected during one DataChenge call for logging. When logging is on, the whole
        /// queue is handed to MonitorDataLogger and replaced by a new one; otherwise it is cleared
        /// at the start of the next call.
        /// </summary>
        private Queue<PROCESSING_DATA> logingDataQueue;
        /// <summary>
        /// Whether new rows go into logingDataQueue. RxEventPreparation derives it from
        /// monitorStatus, and matched logging start or stop events flip it together with
        /// monitorStatus during DataChenge.
        /// </summary>
        private bool logingFlag = true;

        /// <summary>
        /// Rows built by the latest DataChenge call, in arrival order. ProcessingData exposes this
        /// list, and it is cleared at the start of each call and by RxEventPreparation.
        /// </summary>
        private ArrayList rxListArray;

        // 生データから変換したStructを格納する
        private PROCESSING_DATA returnData;

        /// <summary>
        /// Receive events taken by RxEventPreparation. DataChenge matches each record against this
        /// array only while rxEventFlag is set, so the array has to be prepared before matching is
        /// switched on.
        /// </summary>
        private ReceiveEventStruct[] rx_event_struct_array;

        //受信イベントフラグ
        private bool rxEventFlag = false;
        
        // 受信抑止イベントフラグ
        private bool receptionDisregardFlag = true;
        
        // ロギング状態
        private MonitorStatus monitorStatus;
        //イベント停止フラグ
        private bool pointUpEventFlag = false;
        //イベント停止フラグ
        private bool pointUpFlag = true;

        // 受信ID構造体配列
        private ReceiveId[] reception_id_struct;

        // 受信イベント番号
        private int rxNumber;
        // 追加情報イベント番号
        private int extraNumber;
        // 追加情報フラグ
        private bool extraFlag = false;

        // バス占有率格納
        private BUS_SHARA_STRUCT bus_shara_struct;

        // 受信カウンター
        private ulong receptionNumer = 0;

        // バス占有率
        private float busLoad = 0;

        // バス占有率算出用一時格納
        private float baudRate = 0;

        // バス占有率計算用一時格納
        private float Calculation = 0;

        // バス占有率(最大使用率)を保存
        private float busMax = 0;

        // 背景色
        private byte[] fontColorRgb = { 0, 0, 0 };
        /// <summary>
        /// Background color for rows with no matched event. Index 0 (red) stays 255, while
        /// BusCalculation lowers green and blue together as bus load rises; BusCounterClear resets
        /// all three to white.
        /// </summary>
        private byte[] backColorRgb = { 255, 255, 255 };

        // バス使用率用トレース背景カラー格納用
        ushort busColor = 0;

        // 処理成功状態
        private short success;

        // モニター計測時間
        private long timeSecond = 0;
        /// <summary>
        /// timeSecond, timeMinitu and timeHour hold the split-up time of the latest record
        /// converted by DataToTime. BusCalculation shows them in the status bar and
        /// AutoStopTimerCheck receives the hour and minute parts.
        /// </summary>
        private long timeMinitu = 0;
        private long timeHour = 0;

        // オートストッププログラム用計測時間格納
        private long autoStopTimerMinitu = 0;
        /// <summary>
        /// Auto-stop limit in hours and minutes. AutoStoptimerSet fills these fields and
        /// AutoStopTimerCheck compares them with the time of each converted record.
        /// </summary>
        private long autoStopTimerHour = 0;

        // 前回受信タイムスタンプ
        private double hikakuyouTime = 0;

        // バス使用率カウンター
        private ulong busCounter = 0;

        // エラータグ判定用カウント用カウンター
        private ulong ackError = 0;
        /// <summary>
        /// These per-batch counters start at 0 and grow while DataChenge converts records. At the
        /// end of each call that does not throw, they are added into Main.statistics_struct and
        /// reset to 0.
        /// </summary>
        private ulong stafError = 0;
        private ulong formError = 0;
        private ulong bitError = 0;
        private ulong crcError = 0;
        private ulong stData = 0;
        private ulong exData = 0;
        private ulong stRemote = 0;
        private ulong exRemote = 0;
        private ulong txMessage = 0;

        // 統計情報
        public STATISTICS_STRUCT statistics_stauct;

        // シングルトン生成用
        private static EventManager instance = null;

        // グラフウィンドウ
        public GraphWindow graphWindow;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EventManager()
        {
            // busQueue is written by DataChenge and drained by BusCalculation; both places lock it
            // while they touch it.
            busQueue = new Queue<BUS_SHARA_STRUCT>();
            rxListArray = new ArrayList();
            logingDataQueue = new Queue<PROCESSING_DATA>();
            // A new manager starts with logging on; RxEventPreparation works this out again for
            // each session from the configured events.
            monitorStatus = MonitorStatus.LogingStart;
            txList = new SendEventList();
            rxList = new ReceiveEventList();
            // The graph window is created once here and then shown, hidden and resized for the
            // lifetime of the manager.
            graphWindow = new GraphWindow();
        }

        /// <summary>
        /// グラフ画像初期化
        /// </summary>
        public void GraphWindowInitialize()
        {
            graphWindow.GraphWindowInitialize();
        }

        /// <summary>
        /// グラフウィンドウの位置・サイズを初期値に戻す
        /// </summary>
        public void GraphWindowReWindow()
        {
            // A hidden window is shown first. It is then returned to the normal state before
            // GRAPH_WINDOW_INI_LOCATION and the default width and height are applied, so a
            // minimized or maximized window also ends up at the default bounds.
            if (!graphWindow.Visible)
            {
                graphWindow.Visible = true;
            }
            graphWindow.WindowState = FormWindowState.Normal;
            graphWindow.Location = GRAPH_WINDOW_INI_LOCATION;
            graphWindow.Width = GRAPH_WINDOW_INI_WIDTH;
            graphWindow.Height = GRAPH_WINDOW_INI_HEIGHT;
        }

        /// <summary>
        /// グラフ表示 表示中ならアクティブにする
        /// </summary>
        public void GraphWindowVisible()
        {
            // A hidden window is made visible. A window that is already shown is brought to the
            // front with Activate instead.
            bool graphVisible = graphWindow.Visible;
            if (!graphVisible)
            {
                graphWindow.Visible = true;
            }
            else
            {
                graphWindow.Activate();
            }
        }

        /// <summary>
        /// グラフ取得
        /// </summary>
        /// <returns></returns>
        public GraphWindow GetGraphWindow()
        {
            return graphWindow;
        }

        /// <summary>
        /// グラフウィンドウ状態取得
        /// </summary>
        /// <returns></returns>
        public String GraphWindowStateGet()
        {
            return graphWindow.WindowState.ToString();
        }

        /// <summary>
        /// グラフ高さ取得
        /// </summary>
        /// <returns></returns>
        public String GraphWindowHeightGet()
        {
            return graphWindow.Height.ToString();
        }

        /// <summary>
        /// グラフ幅取得
        /// </summary>
        /// <returns></returns>
        public String GraphWindowWidthGet()
        {
            return graphWindow.Width.ToString();
        }

        /// <summary>
        /// グラフ位置情報取得
        /// </summary>
        /// <returns></returns>
        public String GraphWindowLocationGet()
        {
            // Returns the position as "x,y", for example "635,420" for the default location;
            // GraphWindowLocationSet takes the two numbers back as separate arguments.
            return String.Format("{0},{1}", graphWindow.Location.X, graphWindow.Location.Y);
        }        

        /// <summary>
        /// グラフ状態保存
        /// </summary>
        public void GraphWindowStateSet(FormWindowState windowState)
        {
            graphWindow.WindowState = windowState;
        }

        /// <summary>
        /// グラフ高さ保存
        /// </summary>
        public void GraphWindowHeightSet(int height)
        {
            graphWindow.Height = height;
        }

        /// <summary>
        /// グラフ幅保存
        /// </summary>
        public void GraphWindowWidthSet(int width)
        {
            graphWindow.Width = width;
        }

        /// <summary>
        /// グラフ位置情報保存
        /// </summary>
        public void GraphWindowLocationSet(int x, int y)
        {
            graphWindow.Location = new Point(x, y);
        }        

        /// <summary>
        /// グラフ生成用 クリア
        /// </summary>
        public void GraphArrayInit()
        {
            graphWindow.InitArray();
        }

        /// <summary>
        /// ファイル読み込み時のタイムスタンプ読み込み
        /// </summary>
        /// <param name="timeStamp"></param>
        public void LoadTimeStamp(long timeStamp)
        {
            graphWindow.LoadTimeStampGraph(timeStamp);
        }

        /// <summary>
        /// タイムテーブル作成
        /// </summary>
        /// <param name="type">false = ファイルオープン
        ///                     true = モニター受信</param>
        public void TimeTableCreate(bool type)
        {
            graphWindow.TimeTableCreate(type);
        }

        ///////////////////////////////////////////////////////////////////
        // 受信イベント
        ///////////////////////////////////////////////////////////////////

        /// <summary>
        /// RxListView表示
        /// </summary>
        public void RxListViewShow(Object sender)
        {
            // The dialog is kept out of the taskbar and shown modally with the caller as owner.
            // sender has to be the Main form, or the cast throws InvalidCastException.
            rxList.ShowInTaskbar = false;
            rxList.ShowDialog((Main)sender);
        }

        /// <summary>
        /// 受信イベント準備
        /// </summary>
        public void RxEventPreparation()
        {
            // Before the events are scanned, the starting state for a new session is reset:
            // logging on, no rows held back, and the one-row point-up mode off with rows allowed.
            monitorStatus = MonitorStatus.LogingStart;
            // Takes the event array that DataChenge matches against while rxEventFlag is set.
            rx_event_struct_array = ReceiveEvents;
            rxListArray.Clear();
            receptionDisregardFlag = true;
            pointUpEventFlag = false;
            pointUpFlag = true;

            // Which events are configured decides how the session starts. A reception-disregard
            // stop event makes rows held back until that event is matched. A logging start event
            // makes logging begin off until it is matched. A timer point-up start event turns on
            // the one-row mode, with rows held back until the event is matched.
            for (int i = 0; i < rx_event_struct_array.Length; i++)
            {
                switch(rx_event_struct_array[i].Content)
                {
                    case (int)ReceiveEventContent.EVENT_RECEPTION_DISREGARD_STOP:
                        receptionDisregardFlag = false;
                        break;
                    case (int)ReceiveEventContent.EVENT_LOGING_OPTION_START:
                        monitorStatus = MonitorStatus.LogingStop;
                        break;
                    case (int)ReceiveEventContent.EVENT_TIMER_POINT_UP_START:
                        pointUpEventFlag = true;
                        pointUpFlag = false;
                        break;
                    default:
                        break;
                }
            }
            // logingFlag has to agree with monitorStatus: DataChenge tests monitorStatus when a
            // logging event switches state and when it hands rows to the logger, and tests
            // logingFlag when queueing each row.
            logingFlag = monitorStatus == MonitorStatus.LogingStart;
        }

        /// <summary>
        /// 送信リストの送信メッセージを削除
        /// </summary>
        /// <returns></returns>
        public int TxListTxMessageRemove()
        {
            // Removes the selected send event and returns 0. When nothing is selected (SelectIndex
            // is -1), it returns -1 and changes nothing.
            if (TxListSelectIndex != -1)
            {
                txList.SendEventRemoveAt(TxListSelectIndex);
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 送信リストの送信メッセージを編集
        /// </summary>
        /// <returns></returns>
        public int SendListTxMessageEdit()
        {
            if (TxListSelectIndex != -1)
            {
                // The setting view is first cleared and then filled from the selected event.
                // editNumber tells the dialog which list entry the edited result replaces.
                txList.txSetting.TxSettingViewSet();
                txList.txSetting.TxSettingViewSet(txList.GetSendEvent(txList.SelectIndex));
                txList.editNumber = txList.SelectIndex;
                // ShowDialog blocks until the setting dialog closes, so 0 is returned only after
                // editing ends; -1 means no row was selected and no dialog opened.
                txList.txSetting.ShowDialog();
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 送信リストの送信メッセージを新規作成
        /// </summary>
        public void TxListTxMessageNewMaking()
        {
            // Clears the setting view and opens it modally for a new entry; editNumber is not set
            // here.
            txList.txSetting.TxSettingViewSet();
            txList.txSetting.ShowDialog();            
        }

        /// <summary>
        /// リモート受信トリガーの送信メッセージについて、有効な受信リモートIDがなければ削除する
        /// </summary>
        /// <param name="reception_id_struct"></param>
        public void TxListTxMessageRemoteCheck(ReceiveId[] reception_id_struct)
        {
            // Only send events that are triggered by a remote reception and send a remote frame
            // are examined. Such an event is kept when some ReceiveId has a matching RemoteId and
            // is not marked RemoteInvalidtity; otherwise it is removed from the list.
            SendEventStruct[] sendEventStructArray = new SendEventStruct[16];
            sendEventStructArray = txList.GetSendEvents();
            int num = 0;
            bool removeCheckFlag;

            for (int i = 0; i < sendEventStructArray.Length; i++)
            {
                removeCheckFlag = false;
                if ((sendEventStructArray[i].EventStartTrigger == (int)SendEventStartTrigger.EVENT_TRIGGER_REMOTE_RX)
                    && (sendEventStructArray[i].SelectionFrame == REMOTE_FRAME)) 
                {        

                    for (int j = 0; j < reception_id_struct.Length; j++)
                    {
                        // SelectionId is converted to int and compared with RemoteId. The first
                        // match that is not marked invalid ends the search for this send event.
                        if (Convert.ToInt32(sendEventStructArray[i].SelectionId) == reception_id_struct[j].RemoteId)
                        {
                            if (!reception_id_struct[j].RemoteInvalidtity) 
                            {                            
                                removeCheckFlag = true;
                                break;
                            }
                        }
                    }
                    if (!removeCheckFlag)
                    {
                        // The loop walks the array from GetSendEvents while removing from the list
                        // itself, so num counts earlier removals and i - num gives the position in
                        // the shortened list. Example: removing array entries 1 and 3 calls
                        // SendEventRemoveAt(1) and then SendEventRemoveAt(2).
                        txList.SendEventRemoveAt(i - num);
                        num++;
                    }
                }
            }
        }

        /// <summary>
        /// 送信リストイベントチェック
        /// </summary>
        public void KeyPressEventChack(Char key, TxEventStatus txEventStatus)
        {
            txList.TxEventChack(key, txEventStatus);
        }

        /// <summary>
        /// バスシェア計算クリア
        /// </summary>
        public void BusCounterClear()
        {
            // Resets bus load state for a new session: the previous timestamp used to keep row
            // times non-decreasing, the current second, the pending bus entries, and the row
            // colors back to black text on white.
            hikakuyouTime = 0;
            busCounter = 0;
            busQueue.Clear();
            fontColorRgb[0] = 0;
            fontColorRgb[1] = 0;
            fontColorRgb[2] = 0;
            backColorRgb[0] = 255;
            backColorRgb[1] = 255;
            backColorRgb[2] = 255;
        }

        /// <summary>
        /// バス使用率計算
        /// </summary>
        private void BusCalculation()
        {
            // DataChenge calls this when a record falls in a later second than busCounter. At that
            // point busCounter still names the second that has just finished, so the drain below
            // sums that second's bits.
            BUS_LOAD_STRUCT bus_load_struct = new BUS_LOAD_STRUCT();
            // Status text failures are swallowed so the bus calculation still runs. The time shown
            // is the one DataToTime stored for the record that triggered this call.
            try
            {

                // ステータス欄への表示
                Main.Instance.StatusBarText(LocalizeLibrary.GetLocalizeValue("MeasurementTime") + string.Format("{0}:{1:00}:{2:00}", timeHour, timeMinitu, timeSecond));
            }
            catch
            {
            }
            // When entries are queued, the load is worked out from them. When none are, busLoad
            // keeps its previous value and only a zero point is drawn.
            if (busQueue.Count != 0)
            {
                try
                {
                    Calculation = 0;
                    BUS_SHARA_STRUCT calculation_struct = busQueue.Peek();

                    lock (busQueue)
                    {
                        // Entries stamped with busCounter are removed and their bits summed. Older
                        // entries are removed without counting. The first newer entry stops the
                        // loop and stays queued for the next call. Example with busCounter 5 and
                        // entries stamped 4, 5, 5, 6: the 4 is dropped, both 5s are summed and the
                        // 6 remains.
                        while (busQueue.Count != 0)
                        {
                            calculation_struct = busQueue.Peek();

                            if (calculation_struct.timerElement == busCounter)
                            {
                                calculation_struct = busQueue.Dequeue();
                                Calculation += calculation_struct.busSharaBit;
                            }
                            else if (calculation_struct.timerElement < busCounter)
                            {
                                calculation_struct = busQueue.Dequeue();
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    double busNumber = 0;
                    // Load in percent is the summed bits over baudRate times 100, scaled by 1.09,
                    // rounded to one decimal and capped at 100. Example: 111000 bits at 500000
                    // gives 22.2, times 1.09 is 24.198, shown as 24.2. If baudRate is 0, the float
                    // division gives infinity for any nonzero sum, and the cap turns that into
                    // 100.
                    busNumber = Calculation / baudRate * 100;
                    busNumber = busNumber * 1.09;
                    busNumber = Math.Round(busNumber, 1);

                    if (busNumber > 100)
                    {
                        busNumber = 100;
                    }

                    busLoad = (float)busNumber;

                    bus_load_struct.busLoad = busLoad;
                    // The graph point takes the timerElement of the last entry peeked. That is the
                    // entry that stopped the drain when one remains, or the last entry removed
                    // when the queue emptied.
                    bus_load_struct.timeElement = (int)calculation_struct.timerElement;

                    graphWindow.Drawing(bus_load_struct);
                    StatisticsInformationForm.Instance.StatisticsDataGridViewUpdata();
                    StatisticsInformationForm.secondBusLoad = bus_load_struct.busLoad;

                    // busMax rises only when the new value exceeds the BUS_MAX already held in
                    // Main.statistics_struct; DataChenge copies busMax back into BUS_MAX at the
                    // end of each batch.
                    if (Main.statistics_struct.BUS_MAX < (float)busNumber)
                    {
                        busMax = (float)busNumber;
                    }

                    // Each 2% band below 100 sets busColor from 50 down to 1, and green and blue
                    // become busColor times 5 while red is left unchanged. The background
                    // therefore runs from 250 near 0% to 5 near 100%. Example: 24.2% falls in the
                    // 24 to 26 band, so busColor is 38 and the color is (255, 190, 190) when red
                    // is 255. A negative value gives 255.
                    if (busNumber < 0)
                    {
                        busColor = 51;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 2 && busNumber > 0)
                    {
                        // The bounds are strict on both sides, so a value exactly on an even
                        // number such as 0, 24 or 100 matches no branch and the previous
                        // background stays.
                        busColor = 50;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 4 && busNumber > 2)
                    {
                        busColor = 49;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 6 && busNumber > 4)
                    {
                        busColor = 48;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 8 && busNumber > 6)
                    {
                        busColor = 47;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 10 && busNumber > 8)
                    {
                        busColor = 46;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 12 && busNumber > 10)
                    {
                        busColor = 45;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 14 && busNumber > 12)
                    {
                        busColor = 44;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 16 && busNumber > 14)
                    {
                        busColor = 43;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 18 && busNumber > 16)
                    {
                        busColor = 42;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 20 && busNumber > 18)
                    {
                        busColor = 41;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 22 && busNumber > 20)
                    {
                        busColor = 40;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 24 && busNumber > 22)
                    {
                        busColor = 39;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 26 && busNumber > 24)
                    {
                        busColor = 38;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 28 && busNumber > 26)
                    {
                        busColor = 37;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 30 && busNumber > 28)
                    {
                        busColor = 36;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 32 && busNumber > 30)
                    {
                        busColor = 35;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 34 && busNumber > 32)
                    {
                        busColor = 34;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 36 && busNumber > 34)
                    {
                        busColor = 33;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 38 && busNumber > 36)
                    {
                        busColor = 32;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 40 && busNumber > 38)
                    {
                        busColor = 31;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 42 && busNumber > 40)
                    {
                        busColor = 30;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 44 && busNumber > 42)
                    {
                        busColor = 29;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 46 && busNumber > 44)
                    {
                        busColor = 28;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 48 && busNumber > 46)
                    {
                        busColor = 27;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 50 && busNumber > 48)
                    {
                        busColor = 26;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 52 && busNumber > 50)
                    {
                        busColor = 25;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 54 && busNumber > 52)
                    {
                        busColor = 24;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 56 && busNumber > 54)
                    {
                        busColor = 23;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 58 && busNumber > 56)
                    {
                        busColor = 22;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 60 && busNumber > 58)
                    {
                        busColor = 21;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 62 && busNumber > 60)
                    {
                        busColor = 20;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 64 && busNumber > 62)
                    {
                        busColor = 19;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 66 && busNumber > 64)
                    {
                        busColor = 18;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 68 && busNumber > 66)
                    {
                        busColor = 17;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 70 && busNumber > 68)
                    {
                        busColor = 16;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 72 && busNumber > 70)
                    {
                        busColor = 15;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 74 && busNumber > 72)
                    {
                        busColor = 14;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 76 && busNumber > 74)
                    {
                        busColor = 13;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 78 && busNumber > 76)
                    {
                        busColor = 12;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 80 && busNumber > 78)
                    {
                        busColor = 11;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 82 && busNumber > 80)
                    {
                        busColor = 10;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 84 && busNumber > 82)
                    {
                        busColor = 9;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 86 && busNumber > 84)
                    {
                        busColor = 8;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 88 && busNumber > 86)
                    {
                        busColor = 7;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 90 && busNumber > 88)
                    {
                        busColor = 6;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 92 && busNumber > 90)
                    {
                        busColor = 5;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 94 && busNumber > 92)
                    {
                        busColor = 4;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 96 && busNumber > 94)
                    {
                        busColor = 3;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 98 && busNumber > 96)
                    {
                        busColor = 2;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }
                    else if (busNumber < 100 && busNumber > 98)
                    {
                        busColor = 1;
                        backColorRgb[1] = (byte)(busColor * 5);
                        backColorRgb[2] = backColorRgb[1];
                    }

                    busNumber = 0;
                }
                catch
                {
                }
            }
            else
            {
                // With nothing queued, the graph gets a 0% point at time element 0 and the
                // statistics window's per-second load is set to 0.
                bus_load_struct.busLoad = 0;
                bus_load_struct.timeElement = 0;
                StatisticsInformationForm.secondBusLoad = 0;
                graphWindow.Drawing(bus_load_struct);
            }
        }

        /// <summary>
        /// 統計情報クリア
        /// </summary>
        public void StaticticsStructInitialize()
        {
            // Replaces statistics_stauct with a default-valued struct; the counters that
            // DataChenge updates during monitoring live in Main.statistics_struct, not in this
            // field.
            statistics_stauct = new STATISTICS_STRUCT();
        }

        /// <summary>
        /// タイムスタンプを秒へ変換
        /// </summary>
        /// <param name="timeStamp"></param>
        private uint DataToTime(double timeStamp)
        {
            // Splits the timestamp into hours, minutes and seconds at one million units per second
            // and returns the total in whole seconds, which serves as the time element of bus
            // queue entries. Example: 3725000000 gives hour 1 (remainder 125000000), minute 2
            // (remainder 5000000) and second 5, and returns 3725.
            timeSecond = 0;
            timeMinitu = 0;
            timeHour = 0;

            long tempLong = (long)timeStamp;
            timeHour = tempLong / CAL_HOUR;
            tempLong -= CAL_HOUR * timeHour;

            timeMinitu = tempLong / CAL_MINITES;
            tempLong -= CAL_MINITES * timeMinitu;

            timeSecond = tempLong / CAL_SECOND;

            // Every conversion also checks the auto-stop limit against the record's elapsed hours
            // and minutes, so auto-stop is triggered only while records are being processed.
            AutoStopTimerCheck(timeHour, timeMinitu);

            return (uint)(timeSecond + timeMinitu * 60 + timeHour * 60 * 60);
        }

        /// <summary>
        /// 受信データを表示用データへ変換し、IDフィルタ、受信イベント、統計情報、バス使用率を処理する
        /// </summary>
        /// <param name="rec"></param>
        public short DataChenge(REAL_DATA[] rec)
        {
            // eventStop and eventStart name the values stored in receptionDisregardFlag: true lets
            // rows be built and false holds them back.
            const bool eventStop = true;
            const bool eventStart = false;

            // Each call works on a new batch, so rxListArray and logingDataQueue start empty. It
            // returns 0, or -1 if any exception occurs; in that case the statistics, trace and
            // logger steps at the end are skipped for this batch.
            bool logingOut = false;
            rxListArray.Clear();
            logingDataQueue.Clear();


            try
            {
                for (int i = 0; i < rec.Length; i++)
                {
                    // Each record starts out accepted, with no matched event and zero bus bits;
                    // the ID filter and the event matching may change these.
                    logingOut = true;
                    extraFlag = false;
                    bus_shara_struct.busSharaBit = 0;

                    // IDフィルタリングON時
                    if (SettingManager.Instance.IdSelection &&
                        rec[i].R_FRAME != ERROR_FRAME && rec[i].R_ID != OVERFLOW && rec[i].R_ID != NO_DATA)
                    {
                        // The ID filter applies only to normal records, not to error frames or the
                        // overflow and no-data markers. A ReceiveId accepts a record when it is
                        // enabled, its Id is not -1, the IDE matches, and the IDs agree once the
                        // Mask bits are forced to 1, so set mask bits are ignored. Example: Id
                        // 0x100 with Mask 0x0FF accepts 0x1A5, since both sides become 0x1FF. The
                        // first accepting entry ends the search; with an empty array every record
                        // passes.
                        foreach (ReceiveId reception_id_element in reception_id_struct)
                        {
                            if ((!reception_id_element.Invalidtity) && (reception_id_element.Id != -1))
                            {
                                if (rec[i].R_IDE == reception_id_element.Ide
                                    && (int)(rec[i].R_ID | reception_id_element.Mask) == (reception_id_element.Id | (int)reception_id_element.Mask))
                                {
                                    logingOut = true;
                                    break;
                                }
                                else
                                {
                                    logingOut = false;
                                }
                            }
                            else
                            {
                                logingOut = false;
                            }
                        }
                    }

                    // IDフィルタリング後イベントフィルタリングON(OverFlow以外)
                    if (logingOut && rec[i].R_ID != OVERFLOW && rec[i].R_ID != NO_DATA && rxEventFlag)
                    {
                        // Each event is tested in turn, and a failed test moves on to the next
                        // event. Frame 0 matches any frame; otherwise Frame - 1 must equal
                        // R_FRAME. Ide -1 skips the ID test; otherwise IDE and ID must both match.
                        // Dlc -1 skips the data test; otherwise the DLC and every data byte must
                        // be equal.
                        for (rxNumber = 0; rxNumber < rx_event_struct_array.Length; rxNumber++)
                        {
                            success = 0;

                            // フレームチェック
                            if (rx_event_struct_array[rxNumber].Frame != 0 && rec[i].R_FRAME != (rx_event_struct_array[rxNumber].Frame - 1))
                            {
                                success = -1;
                                continue;
                            }
                            // ID、IDEチェック
                            if (rx_event_struct_array[rxNumber].Ide != -1)
                            {
                                if (rx_event_struct_array[rxNumber].Ide != rec[i].R_IDE
                                    || rx_event_struct_array[rxNumber].Id != rec[i].R_ID)
                                {
                                    success = -1;
                                    continue;
                                }
                            }
                            // データチェック
                            if (rx_event_struct_array[rxNumber].Dlc != -1)
                            {
                                if (rec[i].R_DLC == rx_event_struct_array[rxNumber].Dlc)
                                {
                                    for (int j = 0; j < rec[i].R_DLC; j++)
                                    {
                                        // A byte mismatch leaves the inner loop with success set
                                        // to -1, which stops this event from firing below.
                                        if (rec[i].Data[j] != rx_event_struct_array[rxNumber].DataArray[j])
                                        {
                                            success = -1;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    success = -1;
                                    continue;
                                }
                            }

                            // ここまで来て問題なければイベント発行

                            if (success == 0)
                            {
                                // extraNumber records which matching event supplies the row's
                                // colors and extra text. Later matches overwrite it, so the last
                                // matching event in the array wins.
                                extraNumber = rxNumber;
                                switch (rx_event_struct_array[rxNumber].Content)
                                {
                                    // A reception-disregard stop match lets rows through again and
                                    // a start match holds them back; both mark the row as an event
                                    // row.
                                    case (int)ReceiveEventContent.EVENT_RECEPTION_DISREGARD_STOP:
                                        receptionDisregardFlag = eventStop;
                                        extraFlag = true;
                                        break;
                                    case (int)ReceiveEventContent.EVENT_RECEPTION_DISREGARD_START:
                                        receptionDisregardFlag = eventStart;
                                        extraFlag = true;
                                        break;
                                    case (int)ReceiveEventContent.EVENT_LOGING_OPTION_START:
                                        // Logging start and stop take effect only while rows are
                                        // not held back, and only when logging is currently in the
                                        // opposite state.
                                        if ((monitorStatus == MonitorStatus.LogingStop) && receptionDisregardFlag)
                                        {
                                            logingFlag = true;
                                            monitorStatus = MonitorStatus.LogingStart;
                                        }
                                        extraFlag = true;
                                        break;
                                    case (int)ReceiveEventContent.EVENT_LOGING_OPTION_STOP:
                                        if ((monitorStatus == MonitorStatus.LogingStart) && receptionDisregardFlag)
                                        {
                                            logingFlag = false;
                                            monitorStatus = MonitorStatus.LogingStop;
                                        }
                                        extraFlag = true;
                                        break;
                                    // A point-up start match allows the next row to be built.
                                    // After one row, pointUpFlag is cleared again while
                                    // pointUpEventFlag is set, giving one row per match.
                                    case (int)ReceiveEventContent.EVENT_TIMER_POINT_UP_START:
                                        extraFlag = true;
                                        pointUpFlag = true;
                                        break;
                                    case (int)ReceiveEventContent.EVENT_TIMER_POINT_UP_STOP:
                                        extraFlag = true;
                                        extraNumber = rxNumber;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    // Records rejected by the ID filter, and no-data markers, build no row. They
                    // still queue a bus entry stamped with their second so the once-per-second
                    // calculation keeps running; its busSharaBit is the 0 set at the top of the
                    // loop, so no load is added.
                    if (!logingOut || rec[i].R_ID == NO_DATA)
                    {
                        returnData.P_RECEPTION_DLC = " ";
                        bus_shara_struct.timerElement = DataToTime(Math.Floor(rec[i].R_TIME_STAMP));
                        lock (busQueue)
                        {
                            busQueue.Enqueue(bus_shara_struct);
                        }
                        if (busCounter < bus_shara_struct.timerElement)
                        {
                            BusCalculation();
                            busCounter = bus_shara_struct.timerElement;
                        }
                    }
                    else if (rec[i].R_ID == OVERFLOW)
                    {
                        // An overflow marker adds a row labelled OverFlow and raises the overflow
                        // count shown in the main window. Only the ID and DLC fields of returnData
                        // are set here, and no bus entry is queued for it.
                        returnData.P_RECEPTION_ID = OVER_FLOW;
                        returnData.P_RECEPTION_DLC = " ";
                        Main.statistics_struct.OVER_FLOW++;
                        rxListArray.Add(returnData);
                        Main.Instance.OverFlowTextLabel(LocalizeLibrary.GetLocalizeValue("OverFlowText") + Main.statistics_struct.OVER_FLOW.ToString());
                        if (logingFlag)
                        {
                            logingDataQueue.Enqueue(returnData);
                        }
                        // In one-row mode, an overflow row also uses up the allowance granted by a
                        // point-up start match.
                        if (pointUpEventFlag)
                        {
                            pointUpFlag = false;
                        }
                    }
                    else
                    {
                        // Normal records become rows only while reception is not held back and, in
                        // one-row mode, a point-up start has been matched. Otherwise the record is
                        // dropped with no row and no bus entry.
                        if ((receptionDisregardFlag) && (pointUpFlag))
                        {
                            // Row times never go backwards: a timestamp at or below the previous
                            // row's is replaced by the previous one. Example: with previous
                            // 5000100 and new 5000050, the row shows 5000100.
                            if (hikakuyouTime >= rec[i].R_TIME_STAMP)
                            {
                                rec[i].R_TIME_STAMP = hikakuyouTime;
                            }
                            // A new row object with its own color arrays is made for each
                            // displayed record, and event colors are later copied element by
                            // element into these arrays.
                            returnData = new PROCESSING_DATA();
                            returnData.P_RECEPTION_BACKCOLOR = new byte[3];
                            returnData.P_RECEPTION_FONTCOLOR = new byte[3];

                            // RX/TX変換
                            switch (rec[i].R_RX)
                            {
                                // R_RX 0 is shown as Rx and 1 as Tx, and each Tx is counted toward
                                // TX_MESSAGE_TOTAL; any other value leaves the column unset.
                                case 0:
                                    returnData.P_RECEPTION_RX = "Rx";
                                    break;
                                case 1:
                                    returnData.P_RECEPTION_RX = "Tx";
                                    txMessage++;
                                    break;
                                default:
                                    break;
                            }

                            // A new bus entry is started here to hold the bit count of this frame
                            // only.
                            bus_shara_struct = new BUS_SHARA_STRUCT();

                            // フレーム変換
                            switch (rec[i].R_FRAME)
                            {
                                case (int)Frame.FRAME_DATA:   // データ
                                    returnData.P_RECEPTION_FRAME = "Data";
                                    switch (rec[i].R_IDE)
                                    {
                                        case IDE_ST:
                                            returnData.P_RECEPTION_IDE = "St";
                                            stData++;
                                            // Data frames count a fixed 47 bits for a standard ID
                                            // or 67 for an extended one, plus 8 per data byte.
                                            // Example: a standard frame with DLC 8 counts 47 + 64
                                            // = 111 bits.
                                            bus_shara_struct.busSharaBit += 47;
                                            break;
                                        case IDE_EX:
                                            returnData.P_RECEPTION_IDE = "Ex";
                                            exData++;
                                            bus_shara_struct.busSharaBit += 67;
                                            break;
                                        default:
                                            break;
                                    }
                                    bus_shara_struct.busSharaBit += rec[i].R_DLC * 8;
                                    break;
                                case (int)Frame.FRAME_REMOTE:   // リモート
                                    returnData.P_RECEPTION_FRAME = "Remote";
                                    // Remote frames count 50 or 70 bits with no data bits; the
                                    // blank DLC set here is replaced further down with the
                                    // received DLC.
                                    returnData.P_RECEPTION_DLC = " ";
                                    switch (rec[i].R_IDE)
                                    {
                                        case IDE_ST:
                                            returnData.P_RECEPTION_IDE = "St";
                                            stRemote++;
                                            bus_shara_struct.busSharaBit += 50;
                                            break;
                                        case IDE_EX:
                                            returnData.P_RECEPTION_IDE = "Ex";
                                            exRemote++;
                                            bus_shara_struct.busSharaBit += 70;
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                case (int)Frame.FRAME_ERROR:   // エラー
                                    rec[i].R_FRAME = (int)Frame.FRAME_ERROR;
                                    // An error frame fills every column itself, names the error
                                    // type in the extra column and counts it, and adds 18 bits.
                                    // Both bit error kinds share one counter, and an error-flag
                                    // frame is named but not counted.
                                    returnData.P_RECEPTION_FRAME = "Error";
                                    returnData.P_RECEPTION_IDE = string.Empty;
                                    returnData.P_RECEPTION_ID = string.Empty;
                                    returnData.P_RECEPTION_DLC = " ";
                                    returnData.P_RECEPTION_DATA = string.Empty;
                                    switch (rec[i].errorFrame)
                                    {
                                        case (int)ErrorFrame.ERROR_FRAME_STAF:
                                            returnData.P_RECEPTION_EXTRA = "StafError";
                                            stafError++;
                                            break;
                                        case (int)ErrorFrame.ERROR_FRAME_FOEM:
                                            returnData.P_RECEPTION_EXTRA = "FormError";
                                            formError++;
                                            break;
                                        case (int)ErrorFrame.ERROR_FRAME_ACK:
                                            returnData.P_RECEPTION_EXTRA = "ACKError";
                                            ackError++;
                                            break;
                                        case (int)ErrorFrame.ERROR_FRAME_BIT_0:
                                            returnData.P_RECEPTION_EXTRA = "BitError";
                                            bitError++;
                                            break;
                                        case (int)ErrorFrame.ERROR_FRAME_BIT_1:
                                            returnData.P_RECEPTION_EXTRA = "BitError";
                                            bitError++;
                                            break;
                                        case (int)ErrorFrame.ERROR_FRAME_CRC:
                                            returnData.P_RECEPTION_EXTRA = "CRCError";
                                            crcError++;
                                            break;
                                        case (int)ErrorFrame.ERROR_FRAME_ERROR_FLAG:
                                            returnData.P_RECEPTION_EXTRA = "Error";
                                            break;
                                        default:
                                            returnData.P_RECEPTION_EXTRA = "不明な形式";
                                            break;
                                    }

                                    rec[i].R_FRAME = (int)Frame.FRAME_ERROR;
                                    bus_shara_struct.busSharaBit += 18;
                                    break;
                            }

                            // エラーフレームはすでに展開済みなのでエラーフレームでなければDLC、IDの変換
                            if (rec[i].R_FRAME != (int)Frame.FRAME_ERROR)
                            {
                                // Only data and remote frames reach this point. The DLC column
                                // shows the received length, and only data frames carry data text.
                                switch (rec[i].R_FRAME)
                                {
                                    case (int)Frame.FRAME_REMOTE:   // リモート
                                        returnData.P_RECEPTION_DLC = rec[i].R_DLC.ToString();
                                        returnData.P_RECEPTION_DATA = string.Empty;
                                        break;
                                    case (int)Frame.FRAME_DATA:
                                        returnData.P_RECEPTION_DLC = rec[i].R_DLC.ToString();
                                        returnData.P_RECEPTION_DATA = rec[i].R_DATA;
                                        break;
                                    default:
                                        returnData.P_RECEPTION_DLC = " ";
                                        break;
                                }

                                // Standard IDs are written as at least four hex digits and
                                // extended IDs as at least eight. For example, 0x123 becomes 0123
                                // and 0x1ABCD becomes 0001ABCD.
                                switch (rec[i].R_IDE)
                                {
                                    case IDE_ST:
                                        returnData.P_RECEPTION_ID = String.Format("{0, 0:X4}", rec[i].R_ID);
                                        break;
                                    case IDE_EX:
                                        returnData.P_RECEPTION_ID = String.Format("{0, 0:X8}", rec[i].R_ID);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Rows with no matched event take the current bus load colors and an
                            // empty extra column, except that error rows keep their error name.
                            // Rows with a matched event copy the font and background colors of
                            // event extraNumber and, unless they are error rows, show its Extra
                            // text.
                            if (!extraFlag)
                            {
                                returnData.P_RECEPTION_FONTCOLOR = fontColorRgb;
                                returnData.P_RECEPTION_BACKCOLOR = backColorRgb;
                                if (rec[i].R_FRAME != (int)Frame.FRAME_ERROR)
                                {
                                    returnData.P_RECEPTION_EXTRA = string.Empty;
                                }
                            }
                            else if (extraFlag == true)
                            {
                                returnData.P_RECEPTION_FONTCOLOR[0] = rx_event_struct_array[extraNumber].FontColor[0];
                                returnData.P_RECEPTION_FONTCOLOR[1] = rx_event_struct_array[extraNumber].FontColor[1];
                                returnData.P_RECEPTION_FONTCOLOR[2] = rx_event_struct_array[extraNumber].FontColor[2];

                                returnData.P_RECEPTION_BACKCOLOR[0] = rx_event_struct_array[extraNumber].BackColor[0];
                                returnData.P_RECEPTION_BACKCOLOR[1] = rx_event_struct_array[extraNumber].BackColor[1];
                                returnData.P_RECEPTION_BACKCOLOR[2] = rx_event_struct_array[extraNumber].BackColor[2];

                                if (rec[i].R_FRAME != (int)Frame.FRAME_ERROR)
                                {
                                    returnData.P_RECEPTION_EXTRA = rx_event_struct_array[extraNumber].Extra;
                                }
                            }

                            // busLoad is the value from the last finished second, not from the
                            // second this frame belongs to.
                            returnData.P_RECEPTION_BUS = busLoad;
                            // Rows are numbered by a counter that persists across calls; the
                            // ReceptionNumber property can read or reset it.
                            returnData.P_RECEPTION_NUMBER = receptionNumer;
                            receptionNumer++;
                            returnData.P_RECEPTION_TIME = rec[i].R_TIME_STAMP.ToString();

                            // The bus entry is queued after the row is built. When its second is
                            // later than busCounter, the finished second's load is computed before
                            // busCounter moves on, so this frame's bits count toward its own new
                            // second.
                            bus_shara_struct.timerElement = DataToTime(Math.Floor(rec[i].R_TIME_STAMP));
                            lock (busQueue)
                            {
                                busQueue.Enqueue(bus_shara_struct);
                            }
                            if (busCounter < bus_shara_struct.timerElement)
                            {
                                BusCalculation();
                                busCounter = bus_shara_struct.timerElement;
                            }

                            rxListArray.Add(returnData);

                            // Rows are queued for logging only while logingFlag is set, so rows
                            // between a matched logging stop and a matched start are left out of
                            // the log.
                            if (logingFlag)
                            {
                                lock (logingDataQueue)
                                {
                                    logingDataQueue.Enqueue(returnData);
                                }
                            }
                            if (pointUpEventFlag)
                            {
                                pointUpFlag = false;
                            }
                            // The stored time is the possibly raised value, so the next comparison
                            // keeps row times non-decreasing.
                            hikakuyouTime = rec[i].R_TIME_STAMP;
                        }
                    }
                }

                // 統計情報格納
                Main.statistics_struct.ACK_ERROR += ackError;
                // The batch counters are added into Main.statistics_struct and reset so the next
                // batch starts from 0. BUS_MAX is overwritten with busMax instead of being added
                // to.
                ackError = 0;
                Main.statistics_struct.BIT_ERROR += bitError;
                bitError = 0;
                Main.statistics_struct.CRC_ERROR += crcError;
                crcError = 0;
                Main.statistics_struct.FORM_ERROR += formError;
                formError = 0;
                Main.statistics_struct.STAF_ERROR += stafError;
                stafError = 0;
                Main.statistics_struct.ST_DATA += stData;
                stData = 0;
                Main.statistics_struct.EX_DATA += exData;
                exData = 0;
                Main.statistics_struct.EX_REMOTE += exRemote;
                exRemote = 0;
                Main.statistics_struct.ST_REMOTE += stRemote;
                stRemote = 0;
                Main.statistics_struct.BUS_MAX = busMax;
                Main.statistics_struct.TX_MESSAGE_TOTAL += txMessage;
                txMessage = 0;

                // トレースへデータを流す
                if (rxListArray.Count != 0)
                {
                    // The trace receives at most TraceView.lineNumber + 1 rows per batch, always
                    // the newest ones, pushed oldest first. Example: 10 rows with lineNumber 3
                    // push indices 6, 7, 8 and 9; with 3 rows or fewer, all rows are pushed.
                    lock (TraceView.MonitorOutStack)
                    {
                        if (rxListArray.Count > TraceView.lineNumber)
                        {
                            for (int i = TraceView.lineNumber; i >= 0; i--)
                            {
                                TraceView.MonitorOutStack.Push((PROCESSING_DATA)rxListArray[rxListArray.Count - 1 - i]);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < rxListArray.Count; i++)
                            {
                                TraceView.MonitorOutStack.Push((PROCESSING_DATA)rxListArray[i]);
                            }
                        }
                    }
                }

                // ロギングONならスタックへデータ送信
                if ((monitorStatus == MonitorStatus.LogingStart) && (rxListArray.Count != 0))
                {
                    // The filled queue is handed over as it is and a new one takes its place, so
                    // the logger keeps those rows while the next batch starts empty. Nothing is
                    // handed over while logging is stopped or when the batch built no rows.
                    MonitorDataLogger.Instance.LogingDataEnque(logingDataQueue);
                    logingDataQueue = new Queue<PROCESSING_DATA>();
                }
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// オートストッププログラム
        /// </summary>
        public void AutoStoptimerSet(long hour, long minitu)
        {
            // The hour is taken as given. minitu chooses the minute part: 0 for none and 1 for 30
            // minutes; any other value leaves the previous minutes. Example: hour 2 with minitu 1
            // sets a limit of 150 minutes.
            autoStopTimerHour = hour;

            long tempminitu = minitu;
            if ((tempminitu <= 1) && (tempminitu >= 0))
            {
                switch (tempminitu)
                {
                    case 0:
                        autoStopTimerMinitu = 0;
                        break;
                    case 1:
                        autoStopTimerMinitu = 30;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// オートストップ設定をクリアする
        /// </summary>
        public void AutoStopTimerDel()
        {
            // Setting both parts to 0 turns auto-stop off.
            autoStopTimerHour = 0;
            autoStopTimerMinitu = 0;
        }

        /// <summary>
        /// オートストップ設定チェック
        /// </summary>
        private void AutoStopTimerCheck(long hour, long minitu)
        {
            if ((autoStopTimerHour != 0) || (autoStopTimerMinitu != 0))
            {
                // The set time and the elapsed time are compared in total minutes. Both set
                // values being 0 means auto-stop is off.
                if ((autoStopTimerHour * 60 + autoStopTimerMinitu) <= (hour * 60 + minitu))
                {
                    // The elapsed time checked here is the record timestamp passed in from
                    // DataToTime, not wall-clock time.
                    Main.Instance.MonitorStop();
                }
            }
        }

        //===========================================================================
        //  プロパティ
        //===========================================================================

        /// <summary>
        /// プロパティ ReceiveData   受信データ
        /// </summary>
        public ArrayList ProcessingData
        {
            // Returns the list itself, which the next DataChenge call clears and refills.
            get { return rxListArray; }
        }

        /// <summary>
        /// プロパティ 受信ID配列
        /// </summary>
        public ReceiveId[] ReceptionIdStruct
        {
            // Write-only. DataChenge reads this array when ID selection is on, so it has to be set
            // before such a batch.
            set { reception_id_struct = value; }
        }

        /// <summary>
        /// プロパティ 受信番号
        /// </summary>
        public ulong ReceptionNumber
        {
            get { return receptionNumer; }
            // Setting it, for example to 0, restarts row numbering for the rows DataChenge builds
            // next.
            set { receptionNumer = value; }
        }

        /// <summary>
        /// プロパティ  TxListView選択中インデックス
        /// </summary>
        public int TxListSelectIndex
        {
            // -1 means no row is selected in the send list; the Tx edit and remove methods rely on
            // that value.
            get { return txList.SelectIndex; }
        }

        /// <summary>
        /// プロパティ   統計情報
        /// </summary>
        public STATISTICS_STRUCT StatisticsStruct
        {
            set
            {
                statistics_stauct = value;
            }
            get { return statistics_stauct; }
        }

        /// <summary>
        /// プロパティ リストビューイベントデータ取得、送信
        /// </summary>
        public ReceiveEventStruct[] ReceiveEvents
        {
            // RxEventPreparation reads this getter, so events set here are used by DataChenge only
            // after the next preparation.
            get { return rxList.RxEventStructGet(); }
            set { rxList.RxEventStructSet(value); }
        }

        /// <summary>
        /// プロパティ 送信イベントデータ取得、送信
        /// </summary>
        public SendEventStruct[] SendEvents
        {
            get { return txList.GetSendEvents(); }
            set { txList.SetSendEvents(value); }
        }

        /// <summary>
        /// プロパティ 受信イベントの数
        /// </summary>
        public int RxEventTotal
        {
            get { return rxList.RxEventCounter; }
        }

        /// <summary>
        /// プロパティ 送信イベントの数
        /// </summary>
        public int TxEvenTotal
        {
            get { return txList.SendEventCount; }
        }

        /// <summary>
        /// プロパティ 受信イベントフラグ
        /// </summary>
        public bool RxEventFlag
        {
            // Turns receive event matching on or off in DataChenge; rx_event_struct_array has to
            // be prepared before this is set to true.
            set { rxEventFlag = value; }
        }        

        /// <summary>
        /// プロパティ ボーレート
        /// </summary>
        public uint BaudRate
        {
            // Stored as float and used by BusCalculation as the divisor of the summed frame bits
            // for one second.
            set { baudRate = value; }
        }

        /// <summary>
        /// プロパティ バス最大使用率設定
        /// </summary>
        public float MaxBusShare
        {
            // Sets the starting value of busMax, which DataChenge writes into BUS_MAX after each
            // batch.
            set { busMax = value; }
        }

        /// <summary>
        /// プロパティ タイトルグラフへ拡張子送信
        /// </summary>
        public String Extension
        {
            set { graphWindow.Extension = value; }
        }

        /// <summary>
        /// プロパティ 、バス使用率配列をGraphWindowへ送信
        /// </summary>
        public BUS_LOAD_STRUCT[] BusLoadArray
        {
            get { return graphWindow.BusLoadArray; }
            set { graphWindow.BusLoadArray = value; }
        }
        /// <summary>
        /// プロパティ 、バス使用率計算中配列をGraphWindowへ送信
        /// </summary>
        public ArrayList BusSharaStructArray
        {
            set { graphWindow.BusSharaStructArray = value; }
        }

        /// <summary>
        ///  Instanceプロパティ
        /// </summary>
        public static EventManager Instance
        {
            get
            {
                // The instance is created on first access; the constructor is private, so this
                // property is the only way to obtain the manager.
                if (instance == null)
                {
                    instance = new EventManager();
                }
                return instance;
            }
        }
    }
}
