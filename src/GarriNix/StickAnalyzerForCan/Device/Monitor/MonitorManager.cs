/*
 * Holds one shared instance that starts and stops the monitor data getter and logger as a pair,
 * and carries a CUI mode flag guarded by a lock. Start brings up the getter before the logger, and
 * Stop shuts them down in the reverse order.
 */
namespace GarriNix.StickAnalyzerForCan.Device.Monitor
{
    /// <summary>
    /// 全体を管理するクラス。
    /// </summary>
    public class MonitorManager
    {
        /// <summary>
        /// CUIモードのロックオブジェクト。
        /// </summary>
        private static readonly object CUI_MODE_LOCK_OBJECT = new object();

        /// <summary>
        /// インスタンスを保持。
        /// </summary>
        private static MonitorManager instance;

        /// <summary>
        /// CUIモードかを保持。
        /// </summary>
        private bool cuiMode;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private MonitorManager()
        {
            // The flag starts false, so IsCuiMode reads false until a caller sets it.
            this.cuiMode = false;
        }

        /// <summary>
        /// CUIモードか。
        /// ※スレッドセーフです。
        /// </summary>
        public bool IsCuiMode
        {
            get
            {
                bool result = false;

                // Reads and writes of the flag take the same static lock object.
                lock (CUI_MODE_LOCK_OBJECT)
                {
                    result = this.cuiMode;
                }

                return result;
            }

            set
            {
                lock (CUI_MODE_LOCK_OBJECT)
                {
                    this.cuiMode = value;
                }
            }
        }

        /// <summary>
        /// 開始。
        /// </summary>
        public void Start()
        {
            // The getter is started before the logger, the reverse of the order in Stop.
            MonitorDataGetter.Instance.Start();
            MonitorDataLogger.Instance.Start();
        }

        /// <summary>
        /// 停止。
        /// </summary>
        public void Stop()
        {
            // The logger is stopped first, then the getter, mirroring Start.
            MonitorDataLogger.Instance.Stop();
            MonitorDataGetter.Instance.Stop();
        }

        /// <summary>
        /// インスタンス。
        /// </summary>
        public static MonitorManager Instance
        {
            get
            {
                // The instance is created on the first read and the same object is returned on
                // later reads.
                if (instance == null)
                {
                    instance = new MonitorManager();
                }

                return instance;
            }
        }
    }
}
