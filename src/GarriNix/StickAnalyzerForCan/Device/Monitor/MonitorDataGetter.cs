using System;
using System.Collections.Generic;
using System.Threading;

using SA_API;
using System.Windows.Forms;

namespace GarriNix.StickAnalyzerForCan.Device.Monitor
{
    /// <summary>
    /// モニター情報取得クラス
    /// </summary>
    public class MonitorDataGetter : IDisposable
    {
        #region Constant

        private static readonly int GET_MONITOR_DATA_DEFAULT_SIZE = 20;
        #endregion
        #region Event
        /// <summary>
        /// モニター取得エラー停止イベント
        /// </summary>
        public event EventHandler<MonitorDataGetterErrorStopedEventArgs> GetMonitorError;
        #endregion
        #region Member
        /// <summary>
        /// スタートフラグ排他用オブジェクト
        /// </summary>
        private static readonly object START_FLAG_LOCK_OBJECT = new object();
        /// <summary>
        /// ストップリクエストフラグ排他用オブジェクト
        /// </summary>
        private static readonly object STOP_REQUEST_FLAG_LOCK_OBJECT = new object();
        /// <summary>
        /// モニターデータキュー排他用オブジェクト
        /// </summary>
        private static readonly object MONITOR_DATA_QUEUE_LOCK_OBJECT = new object();

        /// <summary>
        /// 自インスタンス
        /// </summary>
        private static MonitorDataGetter instance;
        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool disposed;
        /// <summary>
        /// スタート状態フラグ
        /// </summary>
        private bool isStart;
        /// <summary>
        /// ストップ要請フラグ
        /// </summary>
        private bool stopRequest;

        /// <summary>
        /// モニターデータキュー
        /// </summary>
        private Queue<byte[]> monitorDataQueue;
        /// <summary>
        /// モニターデータ取得スレッド
        /// </summary>
        private Thread getMonitorDataThread;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MonitorDataGetter()
        {
            this.disposed = false;

            this.IsStart = false;
            this.StopRequest = false;

            this.monitorDataQueue = new Queue<byte[]>();
        }
        #endregion

        /// <summary>
        /// リソースの開放
        /// Dispose()から呼び出される
        /// </summary>
        /// <param name="disposing">リソースの解放をもとめるか否か</param>
        private void dispose(bool disposing)
        {
            if (this.disposed == false)
            {
                this.disposed = true;
            }
        }
        /// <summary>
        /// モニターデータ取得スレッド
        /// </summary>
        private void getMonitorData()
        {
            byte dataNum = 0;
            byte[] getData = new byte[0];
            ActionResult res = ActionResult.Ok;
            byte[] stopData;

            stopData = new byte[20];
            // タイムスタンプなし用: carries the no-data ID 0x8FFFFFFF, not the overflow ID.
            stopData[8] = byte.MaxValue;
            stopData[9] = byte.MaxValue;
            stopData[10] = byte.MaxValue;
            stopData[11] = 143;

            try
            {
                while (this.StopRequest == false)
                {
                    // モニタ情報取得
                    res = DeviceManager.Instance.GetMonitorData(ref dataNum, ref getData);

#if DEBUG
                    if (res == ActionResult.Ok && dataNum == 0)
                    {
                        Console.WriteLine("MonitorDataManager::獲得データ個数{0}", dataNum);
                        Console.WriteLine("MonitorDataManager::獲得データ{0}", SA_CAN.Utility.DebugLog.ConvertString(getData));
                        string logText = "MonitorDataManager::獲得データ" + SA_CAN.Utility.DebugLog.ConvertString(getData);
                    }
#endif

                    // 成功
                    if (res == ActionResult.Ok && dataNum == (byte)MONITOR_GET_DATA_COUNT.INFOMATION)
                    {
#if DEBUG
                        Console.WriteLine("MonitorDataManager::通常データ");
#endif
                        lock (MONITOR_DATA_QUEUE_LOCK_OBJECT)
                        {
                            this.monitorDataQueue.Enqueue(getData);
                        }


                    }
                    // データなし
                    else if (res == ActionResult.Ok && dataNum == (byte)MONITOR_GET_DATA_COUNT.NO_DATA)
                    {
#if DEBUG
                        Console.WriteLine("MonitorDataManager::データなし");
#endif
                        getData[8] = byte.MaxValue;
                        getData[9] = byte.MaxValue;
                        getData[10] = byte.MaxValue;
                        getData[11] = 143;

                        lock (MONITOR_DATA_QUEUE_LOCK_OBJECT)
                        {
                            this.monitorDataQueue.Enqueue(getData);
                        }


                    }
                    // モニタ停止
                    else if (res == ActionResult.Ok && dataNum == (byte)MONITOR_GET_DATA_COUNT.MONITOR_STOP)
                    {
#if DEBUG
                        Console.WriteLine("MonitorDataManager::モニタ停止");
#endif
                        lock (MONITOR_DATA_QUEUE_LOCK_OBJECT)
                        {
                            this.monitorDataQueue.Enqueue(getData);
                            this.monitorDataQueue.Enqueue(stopData);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                this.IsStart = false;
                this.getMonitorDataErrorNotify(new MonitorDataGetterErrorStopedEventArgs(e));
            }
        }
        /// <summary>
        /// モニター取得エラー停止通知
        /// </summary>
        /// <param name="e">イベントデータ</param>
        private void getMonitorDataErrorNotify(MonitorDataGetterErrorStopedEventArgs e)
        {
            if (this.GetMonitorError != null)
            {
                this.GetMonitorError(this, e);
            }
        }

        /// <summary>
        /// スタート
        /// </summary>
        public void Start()
        {

            if (this.IsStart == false)
            {
                // モニタデータ取得スレッド
                this.getMonitorDataThread = new System.Threading.Thread(this.getMonitorData);
                this.getMonitorDataThread.Name = "GetMonitorDataThread";
                this.getMonitorDataThread.Priority = ThreadPriority.Highest;
                this.getMonitorDataThread.IsBackground = true;
                this.getMonitorDataThread.Start();

                this.IsStart = true;
            }
        }
        /// <summary>
        /// データ取得
        /// </summary>
        /// <returns>ストアしているデータ</returns>
        public List<MonitorData> GetData()
        {
            byte[] getData = new byte[GET_MONITOR_DATA_DEFAULT_SIZE];
            byte[][] allData = null;

            List<MonitorData> returnList = new List<MonitorData>();

            lock (MONITOR_DATA_QUEUE_LOCK_OBJECT)
            {
                if (0 < this.monitorDataQueue.Count)
                {
                    allData = this.monitorDataQueue.ToArray();
                    this.monitorDataQueue.Clear();
                }
            }

            if (allData != null)
            {
                foreach (byte[] data in allData)
                {
                    returnList.Capacity += (data.Length / GET_MONITOR_DATA_DEFAULT_SIZE);

                    for (int i = 0; i < data.Length; i += GET_MONITOR_DATA_DEFAULT_SIZE)
                    {
                        Buffer.BlockCopy(data, i, getData, 0, GET_MONITOR_DATA_DEFAULT_SIZE);

                        returnList.Add(new MonitorData(getData));
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// ストップ
        /// </summary>
        public void Stop()
        {
            if (this.IsStart == true)
            {
                this.StopRequest = true;

                // スレッド終了待ち
                if (null != this.getMonitorDataThread) 
                {
                    while (this.getMonitorDataThread.IsAlive)
                    {
                        // サーキュラ問題回避用
                        Thread.Sleep(0);
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                this.StopRequest = false;

                this.IsStart = false;
            }
        }


        #region Accessor
        /// <summary>
        /// 自インスタンス　アクセサ
        /// </summary>
        public static MonitorDataGetter Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MonitorDataGetter();
                }
                return instance;
            }
        }


        /// <summary>
        /// スタートフラグアクセサ
        /// </summary>
        public bool IsStart
        {
            get
            {
                bool result = false;

                lock (START_FLAG_LOCK_OBJECT)
                {
                    result = this.isStart;
                }

                return result;
            }
            private set
            {
                lock (START_FLAG_LOCK_OBJECT)
                {
                    this.isStart = value;
                }
            }
        }
        /// <summary>
        /// ストア有無アクセサ
        /// </summary>
        public bool IsStores
        {
            get
            {
                bool result = false;

                lock (MONITOR_DATA_QUEUE_LOCK_OBJECT)
                {
                    if (0 < this.monitorDataQueue.Count)
                    {
                        result = true;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// モニター情報取得スレッド停止フラグアクセサ
        /// </summary>
        private bool StopRequest
        {
            get
            {
                bool result = false;
                lock (STOP_REQUEST_FLAG_LOCK_OBJECT)
                {
                    result = this.stopRequest;
                }
                return result;
            }
            set
            {
                lock (STOP_REQUEST_FLAG_LOCK_OBJECT)
                {
                    this.stopRequest = value;
                }
            }
        }
        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// リソースの破棄
        /// </summary>
        public void Dispose()
        {
            this.dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
