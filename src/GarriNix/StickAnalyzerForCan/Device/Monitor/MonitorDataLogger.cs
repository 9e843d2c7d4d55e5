/*
 * Takes batches of received CAN records from other threads and writes them as fixed-width
 * Shift_JIS text lines into numbered .tmp files, using a background logger thread. Producers hand
 * batches to LogingDataEnque, which puts them in a locked queue. The logger thread started by
 * Start drains that queue, formats each record and starts a new file each time the current one
 * reaches TEMPORARY_FILE_MAX records. Stop raises a stop request and pumps UI messages until the
 * thread clears IsStart, which it does only after the queue is empty. While logging, a Windows
 * Forms timer calls CheckDriveAvailable every 40 seconds. That check stops the monitor and locks
 * it when free space on the temporary drive falls below the configured limit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.IO;
using GarriNix.StickAnalyzerForCan.Mdi;
using GarriNix.StickAnalyzerForCan.Resources;


namespace GarriNix.StickAnalyzerForCan.Device.Monitor
{

    /// <summary>
    /// 計測開始から終了までのデータを一時ファイルアウトプットするクラス
    /// </summary>
    public class MonitorDataLogger
    {
        #region LoggerThreadのReadEndイベント

        /// <summary>
        /// Loggerスレットが終了したときのイベント
        /// </summary>
        public event EventHandler LoggerEnd;

        #endregion

        #region フィールド

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static MonitorDataLogger instance = null;

        /// <summary>
        /// 一時ファイル最大記録件数
        /// </summary>
        private static readonly uint TEMPORARY_FILE_MAX = 9990000;

        /// <summary>
        /// 一時ファイルの名称テンプレート
        /// </summary>
        private static readonly string TEMPORARY_FILE_NAME_FORMAT = "{0}.tmp";

        /// <summary>
        /// ロギングキュー操作の排他制御に使用するオブジェクト
        /// </summary>
        private static readonly object LOGING_QUEUE_LOCK_OBJECT  = new object();

        /// <summary>
        /// ロギングフラグ操作の排他制御に使用するオブジェクト
        /// </summary>
        private static readonly object LOGING_START_FLAG_LOCK_OBJECT = new object();

        /// <summary>
        /// ロギング停止リクエスト操作の排他制御に使用するオブジェクト
        /// </summary>
        private static readonly object LOGING_STOP_REQUEST_FLAG_LOCK_OBJECT = new object();

        /// <summary>
        /// ロギングキュー
        /// </summary>
        private Queue<Queue<PROCESSING_DATA>> logingQueue;

        /// <summary>
        /// ロギングスレッド開始フラグ
        /// </summary>
        private bool isStart;

        /// <summary>
        /// ロギングスレッド終了リクエスト
        /// </summary>
        private bool stopRequest;

        /// <summary>
        /// 一時ファイル番号
        /// </summary>
        private uint temporaryFileNumber;

        /// <summary>
        /// 記録済みの総行数
        /// </summary>
        private ulong totalWroteNumber;

        /// <summary>
        /// 現在作成中の一時ファイル名称
        /// </summary>
        private string writingFileName;

        /// <summary>
        /// 一時ファイル名称
        /// </summary>
        private string temporaryFileName;

        /// <summary>
        /// 出力可能なドライブ容量バイト数
        /// </summary>
        private double availbleFreeSpace;

        /// <summary>
        /// テンパラリフォルダパス
        /// </summary>
        private string temporaryFolderPath;

        /// <summary>
        /// テキストファイルを作成するスレッド
        /// </summary>
        private Thread loggerThread;

        /// <summary>
        /// ドライブ容量確認用
        /// </summary>
        private DriveInfo driveInfo;

        /// <summary>
        ///  各種ファイルおよびフォルダ作成用
        /// </summary>
        private DirectoryInfo directoryInfo;

        /// <summary>
        /// ドライブ容量監視用
        /// </summary>
        private  System.Windows.Forms.Timer driveInfoTimer;
        #endregion

        
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MonitorDataLogger()
        {
            // Each inner queue is one batch from LogingDataEnque. The logger dequeues a whole
            // batch at a time and formats all of its records before it checks the queue again.
            logingQueue = new Queue<Queue<PROCESSING_DATA>>();
            this.availbleFreeSpace = 0;
            this.writingFileName = string.Empty;
            // The flags are set through their properties so that the same locks used by the logger
            // thread guard them.
            this.IsStart = false;
            this.StopRequest = false;
            // Numbering starts at 1, so the first file is "1.tmp" and each rollover adds one
            // ("2.tmp", "3.tmp", ...).
            this.temporaryFileNumber = 1;
            // The default folder sits under the user's roaming application data folder.
            this.temporaryFolderPath = Path.Combine(
                 Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                 @"Example Vendor\Stick Analyzer for CAN"
                 );
            
            //テンポラリパス作成
            directoryInfo = this.createDirectoryInfo(temporaryFolderPath);

            // DriveInfo reduces the folder path to its drive root. CheckDriveAvailable queries
            // that drive, and the TemporaryFolderPath setter replaces it when the folder moves.
            driveInfo = new DriveInfo(temporaryFolderPath);
            driveInfoTimer = new System.Windows.Forms.Timer();
            driveInfoTimer.Enabled = false;
            // 40000 ms gives one free-space check every 40 seconds. A Windows Forms timer raises
            // Tick through the message loop, which lets the handler show a MessageBox and change
            // Main directly.
            driveInfoTimer.Interval = 40000;
            driveInfoTimer.Tick += new EventHandler(driveInfotimerTick);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 指定されたファイルパスを作成するフォルダ情報を返却する
        /// </summary>
        /// <param name="path">作成の必要なファイルパス</param>
        /// <returns>作成の必要なフォルダ情報</returns>
        private DirectoryInfo createDirectoryInfo(string path)
        {
            // Only the parent of the given path is created. For "D:\logs\run", "D:\logs" is
            // created if missing and returned, while "run" itself is not created here.
            DirectoryInfo directoryInfo = null;

            try
            {
                // GetDirectoryName returns null for a root such as "D:\", so a root path takes the
                // else branch and is only wrapped.
                string dirPath = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dirPath))
                {
                    if (!Directory.Exists(dirPath))
                    {
                        directoryInfo = Directory.CreateDirectory(dirPath);
                    }
                    else
                    {
                        directoryInfo = new DirectoryInfo(dirPath);
                    }
                }
                else
                {
                    // A path with no parent directory is only wrapped. Nothing is created on disk
                    // here.
                    directoryInfo = new DirectoryInfo(path);
                }
            }
            catch (Exception e)
            {
                // On failure the user is told and null is returned. The TemporaryFolderPath setter
                // treats null as "keep the previous folder".
                MessageBox.Show(StickAnalyzerForCanMessageResources.MonitorLoggerCreateDirectoryInfoError + e.Message
                              , StickAnalyzerForCanMessageResources.MonitorLoggerErrorTitle, MessageBoxButtons.OK);
                directoryInfo = null;
            }

            return directoryInfo;
        }
        
        /// <summary>
        /// ロガースレッド終了通知
        /// </summary>
        private void loggerEndNotify()
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate. Handlers run on the logger thread, not the UI
            // thread.
            EventHandler handler = this.LoggerEnd;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ロガスレッドの実体
        /// </summary>
        private void logger()
        {
            // loopCount counts the records written to the current file only. After the loop it
            // also decides whether the last file is deleted.
            uint loopCount = 0;
            Queue<PROCESSING_DATA> dequeue = null;
            // One builder is reused for every batch and is emptied after each write to the file.
            StringBuilder dequeueText = new StringBuilder();

            
            // Stop waits on this flag, and the flag is cleared only at the very end of this
            // method.
            this.IsStart = true;
            StreamWriter writer = null;

            try
            {
                // The file is opened with append set to false, so an existing file of the same
                // name is overwritten. In CUI mode the name is the one given through
                // TemporaryFilePath.
                writer = new StreamWriter(this.temporaryFileName, false, Encoding.GetEncoding("Shift_JIS"));
                // 非システムドライブへの保存時フラグ 
                Main.Instance.TmpSaveFlag = false;

                // The loop keeps running after a stop request until the queue is empty, so every
                // batch enqueued before Stop is still written.
                while (!this.StopRequest || logingQueue.Count > 0)
                {
                    // Only the dequeue is held under the lock. Formatting and file writes happen
                    // outside it, so LogingDataEnque callers wait only for the dequeue.
                    lock (LOGING_QUEUE_LOCK_OBJECT)
                    {
                        if (logingQueue.Count > 0)
                        {
                            dequeue = logingQueue.Dequeue();
                        }
                    }

                    // dequeue stays null when the queue was empty on this pass, which leads to the
                    // idle sleep below.
                    if (dequeue != null)
                    {
                        foreach (PROCESSING_DATA item in dequeue)
                        {
                            // Overflow markers are records whose ID equals "OverFlow". They become
                            // a single line holding that label left-aligned in 94 columns.
                            if (item.P_RECEPTION_ID == OVER_FLOW_TEXT)
                            {
                                dequeueText.AppendFormat(OVER_FLOW_STRING_FORMAT, OVER_FLOW_TEXT);
                            }
                            else
                            {
                                // 通信不良を起こしていなければ
                                dequeueText.Append(string.Format(
                                                  TEMP_FORMAT1, item.P_RECEPTION_NUMBER, item.P_RECEPTION_TIME, item.P_RECEPTION_RX
                                                                                     ,item.P_RECEPTION_FRAME, item.P_RECEPTION_IDE, item.P_RECEPTION_ID));
                            
                                // TEMP_FORMAT1 and TEMP_FORMAT2 together form one line, and only
                                // TEMP_FORMAT2 ends it with "\n". The colour arrays must hold at
                                // least three entries each.
                                dequeueText.Append(string.Format(
                                                  TEMP_FORMAT2, item.P_RECEPTION_DLC, item.P_RECEPTION_DATA
                                                              , item.P_RECEPTION_EXTRA, item.P_RECEPTION_BACKCOLOR[0], item.P_RECEPTION_BACKCOLOR[1]
                                                              , item.P_RECEPTION_BACKCOLOR[2], item.P_RECEPTION_FONTCOLOR[0], item.P_RECEPTION_FONTCOLOR[1]
                                                              , item.P_RECEPTION_FONTCOLOR[2], item.P_RECEPTION_BUS));
                            }
                            // Overflow marker lines count toward the per-file limit just like data
                            // lines.
                            loopCount++;
                            // A rollover can happen in the middle of a batch, and the rest of that
                            // batch goes to the new file. For example, when 1.tmp reaches
                            // 9,990,000 records, the text is flushed, the file closes and the
                            // logger continues in 2.tmp.
                            if (loopCount >= TEMPORARY_FILE_MAX)
                            {
                                // 一時ファイルに記録する
                                writer.Write(dequeueText.ToString());
                                writer.Flush();
                                writer.Close();

                                // 一時ファイルカウントの加算
                                this.totalWroteNumber += loopCount;
                                // 一時ファイルの連番をアップ
                                this.temporaryFileNumber++;
                                // 一時ファイルのパスを再構築
                                this.temporaryFileName = Path.Combine(
                                                  this.TemporaryFolderPath
                                                , string.Format(TEMPORARY_FILE_NAME_FORMAT, this.temporaryFileNumber));
                                // The per-file count restarts for the newly opened file.
                                loopCount = 0;
                                // The text already written to the closed file is dropped, so it
                                // does not reach the new file as well.
                                dequeueText.Length = 0;


                                // 新規に一時ファイルを生成する
                                writer = new StreamWriter(this.temporaryFileName, false, Encoding.GetEncoding("Shift_JIS"));
                            }
                        }
                        // Whatever is left after a batch is written and flushed right away, so
                        // records reach disk once per batch rather than only at rollover.
                        if (0 < dequeueText.Length)
                        {
                            // キューのLogging処理が終わったら記録するData
                            writer.Write(dequeueText);
                            writer.Flush();
                            dequeueText.Length = 0;
                        }
                        
                        dequeue = null;
                        // A short pause after each batch gives the producers and the UI thread
                        // some CPU time between batches.
                        Thread.Sleep(5);
                    }
                    else
                    {
                        // まだloggingすべきエレメントがキューにないとき
                        // 10ms Sleep
                        Thread.Sleep(10);
                    }
                }
            }
            finally
            {
                // writer is null only if the first StreamWriter could not be created.
                if (writer != null)
                {
                    // 最後に残った処理が終了したら一時ファイルを閉じる
                    writer.Close();
                    writer.Dispose();
                }
            }
            {
                // This plain block runs only when the try finished normally, because an exception
                // leaves the method through finally. A zero loopCount means the current file
                // received nothing since it was opened. For example, with exactly 9,990,000
                // records, 2.tmp is opened empty, deleted here, and the number returns to 1.
                if (loopCount <= 0)
                {
                    // 表示するデータがない場合ファイルを消す。
                    FileInfo tempFile = new FileInfo(this.temporaryFileName);
                    tempFile.Delete(); // 作成した場合は消去する。
                    this.temporaryFileNumber--;
                    Main.Instance.TmpSaveFlag = true;
                }
                // Clearing IsStart releases the wait loop in Stop. It happens before LoggerEnd is
                // raised.
                this.IsStart = false;

                // 自身のスレッド終了を通知
                this.loggerEndNotify();
            }
        }

        /// <summary>
        /// 指定されたパスのドライブをチェックする
        /// </summary>
        /// <param name="path">チェックするドライブのパス</param>
        /// <returns>true:指定のドライブは、内蔵ドライブ。false:それ以外</returns>
        public bool CheckUseDrive(string path)
        {
            // The result is true only for a fixed drive. Any exception from an invalid path is
            // swallowed and yields false. DriveInfo uses only the root, so "C:\data" checks drive
            // C.
            bool result = false;

            try
            {
                DriveInfo driveInfo = new DriveInfo(path);
                if (driveInfo != null && driveInfo.DriveType == DriveType.Fixed)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 一時ファイルに出力済みのファイルを削除する
        /// </summary>
        public void DeleteTemporaryFile()
        {
            // パスが存在しない場合はなにもしない
            if (Directory.Exists(TemporaryFolderPath))
            {
                // In GUI mode every *.tmp file in the folder is removed, not only the numbered
                // ones. In CUI mode only the single file named through TemporaryFilePath is
                // removed.
                if (!MonitorManager.Instance.IsCuiMode)
                {
                    string[] files = Directory.GetFiles(TemporaryFolderPath + "\\", "*.tmp");
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
                else
                {
                    File.Delete(temporaryFileName);
                }
            }
        }

        /// <summary>
        /// ロガー開始
        /// </summary>
        public void Start()
        {
            // A call while a logger thread is running does nothing.
            if (!this.IsStart)
            {
                // In CUI mode the file name set through TemporaryFilePath is kept. Otherwise
                // logging restarts at "1.tmp" in the current folder.
                if (!MonitorManager.Instance.IsCuiMode)
                {
                    this.temporaryFileNumber = 1;
                    this.temporaryFileName = Path.Combine(
                                      this.TemporaryFolderPath
                                     , string.Format(TEMPORARY_FILE_NAME_FORMAT, this.temporaryFileNumber));

                    // The trace view is switched to read its data from the temporary files.
                    TraceView.viewFileTypeEnum = ViewFileTypeEnum.TmpFile;
                }

                // A missing folder is created. An existing one is cleared of old .tmp files before
                // the thread opens its first file, so files from an earlier run are not mixed with
                // new ones.
                if (!Directory.Exists(temporaryFolderPath))
                {
                    Directory.CreateDirectory(temporaryFolderPath);
                }
                else
                {
                    this.DeleteTemporaryFile();
                }


                this.loggerThread = new Thread(this.logger);
                this.loggerThread.Name = "LoggerThread";
                // As a background thread, the logger does not keep the process alive when the
                // application exits.
                this.loggerThread.IsBackground = true;
                this.loggerThread.Start();

                // The timer starts only here, so the first free-space check runs 40 seconds after
                // logging begins.
                driveInfoTimer.Enabled = true;
                driveInfoTimer.Start();

            }
        }

        /// <summary>
        /// ロガー停止
        /// </summary>
        public void Stop()
        {
            // A call while no logger is running only stops the timer.
            if (this.IsStart)
            {
                // The logger sees this request, drains the remaining batches and then clears
                // IsStart.
                this.StopRequest = true;
                // The caller blocks until the logger finishes. Application.DoEvents keeps the
                // caller's message loop processing messages, timer ticks included, while it waits.
                while (this.IsStart)
                {
                    Thread.Sleep(0);
                    Application.DoEvents();
                }
                // The request is reset so that the thread created by the next Start does not exit
                // at once.
                this.StopRequest = false;
            }
            // Stopped here on the UI thread, where Start started it: Mono's timer list is not thread-safe.
            driveInfoTimer.Stop();
            driveInfoTimer.Enabled = false;
        }

        /// <summary>
        /// ロガーキュー追加
        /// </summary>
        /// <param name="queue"></param>
        public void LogingDataEnque(Queue<PROCESSING_DATA> queue)
        {
            // The batch is stored by reference and enumerated later on the logger thread, so the
            // caller must not change it after handing it over.
            lock (LOGING_QUEUE_LOCK_OBJECT)
            {
                this.logingQueue.Enqueue(queue);
            }
        }

        /// <summary>
        /// 空き容量の計算
        /// </summary>
        /// <returns>true：空き容量が設定値以上| false：空き容量が設定値以下</returns>
        public bool CheckDriveAvailable()
        {
            // The result is true only for a fixed drive whose free space is at or above STOP_SIZE.
            bool result = false;
            // FixedDiskじゃなかったら、何か問題があるはず
            if (this.driveInfo.DriveType == DriveType.Fixed)
            {
                // The raw byte count stored here is replaced by the MB or percent figure in both
                // branches below.
                this.availbleFreeSpace = this.driveInfo.AvailableFreeSpace;
                // When the option is true, free space is measured in MB, floored to one decimal.
                // For example, 1,100,000 bytes / 1048576 = 1.049, and 10.49 floors to 10, giving
                // 1.0.
                if (SA_CAN.OptionForm.Instance.OptionStruct.CAPACITY_STOP_TYPE) // byte
                {
                    this.availbleFreeSpace = Math.Floor(this.driveInfo.AvailableFreeSpace / 1048576.0 * 10) / 10;
                }
                else // パーセント
                {
                    // Otherwise free space is a whole percent, because the floor comes after the
                    // division by 10. For example, 37 GB free of 250 GB gives 148, then 14.8,
                    // which floors to 14.
                    this.availbleFreeSpace = Math.Floor((((double)this.availbleFreeSpace / (double)this.driveInfo.TotalSize) * 1000) / 10);
                }
                // Below the limit, the monitor is stopped once and locked. Later ticks while it is
                // locked do not call MonitorStop again.
                if (this.availbleFreeSpace < SA_CAN.OptionForm.Instance.OptionStruct.STOP_SIZE)
                {
                    if (Main.Instance.Status != MonitorStatus.MonitorLock)
                    {
                        // Lock状態でなければ、計測終了
                        Main.Instance.MonitorStop();
                        Main.Instance.Status = MonitorStatus.MonitorLock;
                    }
                }
                else
                {
                    // When space has recovered, an automatic lock is lifted back to the stopped
                    // state.
                    if (Main.Instance.Status == MonitorStatus.MonitorLock)
                    {
                        // もし計測オートストップ状態だったら、停止中にする
                        Main.Instance.Status = MonitorStatus.Stop;
                    }
                    result = true;
                }
            }
            else
            {
                // A drive that is not fixed locks the monitor and shows the error on every call,
                // including every timer tick, and the result stays false.
                Main.Instance.Status = MonitorStatus.MonitorLock;
                MessageBox.Show(StickAnalyzerForCanMessageResources.MonitorLoggerTemporaryPathError
                                , StickAnalyzerForCanMessageResources.MonitorLoggerErrorTitle, MessageBoxButtons.OK);
            }
            return result;
        }

        /// <summary>
        /// ドライブ容量監視処理
        /// </summary>
        private void driveInfotimerTick(object sender, EventArgs e)
        {
            this.CheckDriveAvailable();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        public static MonitorDataLogger Instance
        {
            get
            {
                // The instance is created on first access. Its constructor prepares the folder,
                // drive info and timer.
                if(MonitorDataLogger.instance == null)
                {
                    MonitorDataLogger.instance = new MonitorDataLogger();
                }
                return MonitorDataLogger.instance;
            }
        }


        /// <summary>
        /// ロギングスレッド開始フラグ
        /// </summary>
        public bool IsStart
        {
            get 
            {
                bool result = false;
                // The lock is shared with the setter, so the UI thread and the logger thread see
                // each other's changes to the flag.
                lock (MonitorDataLogger.LOGING_START_FLAG_LOCK_OBJECT)
                {
                    result = this.isStart;
                }
                return result;
            }
            private set 
            {
                lock (MonitorDataLogger.LOGING_START_FLAG_LOCK_OBJECT)
                {
                    this.isStart = value ;
                }
            }
        }

        /// <summary>
        /// 一時ファイル保存パス
        /// </summary>
        public string TemporaryFolderPath
        {
            get
            {
                return this.temporaryFolderPath;
            }
            set
            {
                DirectoryInfo tempDirectoryInfo = null;
                // Only the parent of the new folder is created here. Start creates the folder
                // itself if it is still missing.
                tempDirectoryInfo = this.createDirectoryInfo(value);

                // If creating the parent failed, the previous folder and drive are kept, and the
                // user has already been told.
                if (tempDirectoryInfo != null)
                {

                    this.temporaryFolderPath = value;
                    directoryInfo = tempDirectoryInfo;
                    // The drive is rebuilt so that free-space checks follow the new folder's
                    // drive.
                    this.driveInfo = new DriveInfo(value);
                }
            }
        }
        /// <summary>
        /// 一時ファイルパスを取得・設定する
        /// 直接指定可能なのはCUI連携実行機能のみ。
        /// </summary>
        public string TemporaryFilePath
        {
            get
            { 
                return this.temporaryFileName;
            }
            set
            {
                // Outside CUI mode the assignment is ignored. In CUI mode the folder becomes the
                // file's directory, which also switches the drive being monitored, and Start
                // writes to this exact file.
                if (MonitorManager.Instance.IsCuiMode)
                {
                    //CUI連携実行機能動作時
                    this.temporaryFileName = value;
                    TemporaryFolderPath = Path.GetDirectoryName(value);
                }
            }
        }
        /// <summary>
        /// 一時ファイルの番号
        /// </summary>
        public uint TemporaryFileNumber
        {
            get
            {
                // This is the number of the last file. It drops by one when the logger deletes an
                // empty final file, so in GUI mode it equals the count of files kept.
                return this.temporaryFileNumber;
            }
        }

        /// <summary>
        /// 総記録行数
        /// </summary>
        public ulong TotalLoggerNumber
        {
            get
            {
                // The total grows only at rollover, so records in the file still open when logging
                // stops are not included.
                return totalWroteNumber;
            }
        }

        /// <summary>
        /// ロギングスレッド終了リクエスト
        /// </summary>
        private bool StopRequest
        {
            get
            {
                bool result;
                // This lock is separate from the IsStart lock, so setting the stop request never
                // waits on the start flag.
                lock (MonitorDataLogger.LOGING_STOP_REQUEST_FLAG_LOCK_OBJECT)
                {
                    result = this.stopRequest;
                }
                return result;

            }
            set
            {
                lock (MonitorDataLogger.LOGING_STOP_REQUEST_FLAG_LOCK_OBJECT)
                {
                    this.stopRequest  = value;
                }
            }
        }

        /// <summary>
        /// 1ラインの文字列テンプレート1
        /// </summary>
        private static readonly string TEMP_FORMAT1 = "{0, 10}{1, 16}{2}{3, 6}{4, 2}{5, 8}";
        
        /// <summary>
        /// 1ラインの文字列テンプレート2
        /// </summary>
        private static readonly string TEMP_FORMAT2 = "{0}{1, -16}{2, 10}{3, 3}{4, 3}{5, 3}{6, 3}{7, 3}{8, 3}{9, 5}\n";

        /// <summary>
        /// オーバーフロー情報 ラベル
        /// </summary>
        private static readonly string OVER_FLOW_TEXT = "OverFlow";

        /// <summary>
        /// 1ラインの文字列テンプレート オーバーフロー情報
        /// </summary>
        private static readonly string OVER_FLOW_STRING_FORMAT = "{0, -94}\n";
        #endregion
    }
}
