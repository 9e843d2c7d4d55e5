/*
 * Saves, converts and reopens CAN frame logs that are kept as numbered fixed-width files (base_1,
 * base_2, ...) in text or CSV form, next to a statistics file. FileSave first writes statistics
 * through StatisticsSave. It then either copies or converts every source file listed in
 * Main.fileInfoArray, or copies the records that lie between a start NO value and an end NO value.
 * The FileOpen overloads pick a file with a dialog, derive the base name and count records from
 * file sizes; the parameterless one also loads statistics through StatisticsOpen. All methods
 * share the streamReader and streamWriter fields, and a 500 ms timer reads the save flags and
 * counters to show progress.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SA_CAN;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.Mdi;

namespace GarriNix.StickAnalyzerForCan
{
    /// <summary>
    /// ログファイル管理用クラス
    /// </summary>
    public class LogFileManagemnt
    {

        /// <summary>
        /// 統計情報のファイル名
        /// </summary>
        private const string STATISTICS = "Statistics";
        /// <summary>
        /// オーバーフロー時のログ番号
        /// </summary>
        private const string OVER_FLOW = "OverFlow";
        /// <summary>
        /// 絶対時刻
        /// </summary>
        private const string ABSOLUTELY = "Absolytely";
        /// <summary>
        /// 相対時刻
        /// </summary>
        private const string RELATIVITY = "Relativity";
        /// <summary>
        /// txt拡張子
        /// </summary>
        private const string TXT_EXTENSION = ".txt";
        /// <summary>
        /// csv拡張子
        /// </summary>
        private const string CSV_EXTENSION = ".csv";
        /// <summary>
        /// tmp拡張子
        /// </summary>
        private const string TMP_EXTENSION = ".tmp";
        /// <summary>
        /// 総フレーム数
        /// </summary>
        private const string TOTAL_FRAME = "TotalFrame = ";
        /// <summary>
        /// バックアップファイル
        /// </summary>
        private const string BACKUP = "Backup";
        /// <summary>
        /// 1行文字数
        /// </summary>
        private const byte ONE_LINE_SIZE = 95;
        /// <summary>
        /// txtの1行の文字数
        /// </summary>
        private const int TXT_LINE_SIZE = 95;
        /// <summary>
        /// csvの1行の文字数
        /// </summary>
        private const int CSV_LINE_SIZE = 110;
        /// <summary>
        /// 正常に読込書出しできた
        /// </summary>
        private const int NO_ERROR = 0;
        /// <summary>
        /// ファイルが開かれていない
        /// </summary>
        private const int CANCEL = 1;
        /// <summary>
        /// 統計情報書込み時のエラー
        /// </summary>
        private const int STATISTICS_INFO_WRITE_ERROR = -10;
        /// <summary>
        /// 統計情報の読込時のエラー
        /// </summary>
        private const int STATISTICS_INFO_READ_ERROR = -11;
        /// <summary>
        /// 統計情報の内容読込みエラー
        /// </summary>
        private const int STATISTICS_INFO_READ_CONTENT_ERROR = -12;
        /// <summary>
        /// ファイルの拡張子確認エラー
        /// </summary>
        private const int READ_FILE_UNCORRESPONDENCE_ERROR = -13;
        /// <summary>
        /// ファイルの読込みに失敗した
        /// </summary>
        private const int READ_FILE_OPEN_ERROR = -14;
        /// <summary>
        /// オーバーフロー文字数
        /// </summary>
        private const int OVER_FLOW_SPACE_LENGTH = 86;
        /// <summary>
        /// txtの場合
        /// </summary>
        private const int TXT_INDEX_NUMBER = 1;
        /// <summary>
        /// csvの場合
        /// </summary>
        private const int CSV_INDEX_NUMBER = 2;
        /// <summary>
        /// Logfileを書き出す数
        /// </summary>
        private const long READ_LINE = 100000;

        /// <summary>
        /// ストリーム
        /// </summary>
        StreamWriter streamWriter;
        /// <summary>
        /// ストリーム
        /// </summary>
        StreamReader streamReader;
        /// <summary>
        /// タイマー
        /// </summary>
        Timer timerForUpdate;
        /// <summary>
        /// データ書込み文字列が格納されるキュー
        /// </summary>
        Queue processing_data_queue = new Queue();
        /// <summary>
        /// データセーブがキャンセルされたかどうかのフラグ
        /// </summary>
        bool saveCancelFlag;
        /// <summary>
        /// データ保存が一区間の場合のフラグ
        /// </summary>
        bool saveRangeFlag;
        /// <summary>
        /// データ保存が終了したかどうかのフラグ
        /// </summary>
        bool saveEndFlag;
        /// <summary>
        /// logのPathと名前を格納する変数
        /// </summary>
        string filePath;
        /// <summary>
        /// StopFlagが立っているか否か
        /// </summary>
        bool stopFlag = true;
        /// <summary>
        /// 書き込みTempFileの最大サイズ
        /// </summary>
        private uint writeTmpFileSize = 9990000;
        /// <summary>
        /// 総ファイルサイズ
        /// </summary>
        long totalFileSize;
        /// <summary>
        /// セーブしたファイルのカウンター
        /// </summary>
        long saveCounter;
        /// <summary>
        /// TMPファイルが読み込んだときに発行されるイベント
        /// </summary>
        public event TmpFileLoadCall TmpFileLoadEvent;

        private delegate void myDelegate();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath"></param>
        public LogFileManagemnt(string filePath)
        {
            // Passes the LCID of the current thread's UI culture to the localization library
            // before this class asks it for any localized string.
            SA_CAN.LocalizeLibrary.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.LCID);
            // The path is stored only when the main form is not in MonitorLock status; in that
            // status the field keeps its default null.
            if (Main.Instance.Status != MonitorStatus.MonitorLock)
            {
                this.filePath = filePath;
            }
            // A Windows Forms timer raises Tick on the thread that runs the message loop, so the
            // progress title only changes while that loop is free to run, for example while
            // FileSave runs on another thread.
            timerForUpdate = new System.Windows.Forms.Timer();
            timerForUpdate.Tick += new EventHandler(timerForUpdate_Tick);
            // Every 500 ms the tick handler rewrites the save dialog title from saveCounter. The
            // timer is created disabled, and only TimerEventEnabled(true) starts it.
            timerForUpdate.Interval = 500;
            timerForUpdate.Enabled = false;
        }

        /// <summary>
        /// ローカライズから文字列を取得する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetLocalizeValue(string key)
        {
            // Thin pass-through to the localization library; the key is not checked here.
            string rtnString = SA_CAN.LocalizeLibrary.GetLocalizeValue(key);
            return rtnString;
        }

        /// <summary>
        /// TMPファイルが読み込まれたときに発行されるイベント
        /// </summary>
        /// <param name="tmpFileNumber"></param>
        /// <param name="loggingThreadAlive"></param>
        public void TmpFileLoadNotification(uint tmpFileNumber, LoggingEventStatusEnum loggingThreadAlive, ulong receptionNumber)
        {
            // Wraps the temp file number, the logging thread state and the reception number into
            // one event argument object for the subscribers.
            LogFileManagmentEventArgs logFileManagmentEventArgs = new LogFileManagmentEventArgs(tmpFileNumber, loggingThreadAlive, receptionNumber);
            // The event is invoked without a null check, so a handler must be attached to
            // TmpFileLoadEvent before this is called; invoking a null delegate throws
            // NullReferenceException.
            TmpFileLoadEvent(this, logFileManagmentEventArgs);
        }

        /// <summary>
        /// ひとつのファイルを書き出す場合のファイル名
        /// </summary>
        /// <param name="fileDevisionName"></param>
        /// <returns></returns>
        private string FileNameDivision(string fileDevisionName)
        {

            // Builds the base name that FileSave appends numbers and suffixes to. Example:
            // C:\logs\run.txt becomes C:\logs\run, from which the save writes C:\logs\run_1.txt,
            // C:\logs\run_2.txt and C:\logs\runStatistics.txt.
            string[] fileName;
            string fileNameString = string.Empty;
            try
            {
                // The directory part is rebuilt piece by piece with a trailing backslash after
                // each piece; a path without backslashes adds nothing here and keeps only the
                // name.
                fileName = fileDevisionName.Split('\\');
                for (int i = 0; i < fileName.Length - 1; i++)
                {
                    fileNameString += fileName[i] + '\\';
                }

                // Only the text after the last dot is dropped, and earlier dots are put back, so
                // a.b.txt yields a.b. A name without any dot adds nothing at this step.
                fileName = fileName[fileName.Length - 1].Split('.');
                for (int i = 0; i < fileName.Length - 1; i++)
                {
                    fileNameString += fileName[i];
                    if (i < fileName.Length - 2)
                    {
                        fileNameString += '.';
                    }
                }
                // Splits the text after the last dot at underscores and appends each piece but the
                // last with an underscore after it. An extension without an underscore adds
                // nothing, while a name with no dot, such as run_1, ends up as run_.
                fileName = fileName[fileName.Length - 1].Split('_');
                for (int i = 0; i < fileName.Length - 1; i++)
                {
                    fileNameString += fileName[i] + '_';
                }
            }
            catch
            {
                // Any exception, for example from a null path, returns an empty string. FileSave
                // does not check for it and builds its file names on whatever is returned.
                return string.Empty;
            }
            return fileNameString;
        }

        /// <summary>
        /// ログファイルを保存する
        /// </summary>
        /// <param name="saveFilePath">ファイルの保存先のパス</param>
        /// <param name="start">ログファイルの保存開始行数　その添え字</param>
        /// <param name="end">ログファイルの保存終了行数</param>
        /// <param name="extension">拡張子（csv/txt/rtf）の判定用</param>
        public void FileSave(string saveFilePath, long start, long end, string extension)
        {
            string fileNameString = string.Empty;
            long counter = 0;
            string line = string.Empty;
            string cutDataString = string.Empty;
            StringBuilder[] readArray;
            StringBuilder writeLine = new StringBuilder();
            FileInfoStruct fileInfoStruct;
            totalFileSize = 0;

            // totalFileSize becomes the sum of dataNumber over all loaded files and is the
            // denominator of the percentage the tick shows. Example: three files of 100,000,
            // 100,000 and 50,000 lines give 250,000.
            for (int i = 0; i < Main.fileInfoArray.Count; i++)
            {
                fileInfoStruct = (FileInfoStruct)Main.fileInfoArray[i];
                totalFileSize += fileInfoStruct.dataNumber;
            }

            // All four progress flags are reset here, so a cancel requested before this call is
            // discarded and the timer starts from a fresh count.
            saveCancelFlag = false;
            saveCounter = 0;
            saveEndFlag = false;
            saveRangeFlag = false;

            #region テキスト形式で保存する場合の分岐
            #region 全範囲保存の場合

            //全ファイル
            if (start == 1 && end == Main.Instance.FileInfoStructArrayTotalDataNumberGet())
            {
                // The whole-set path is taken only when start is 1 and end equals the total record
                // count from Main; any other pair goes to the range path below. In this branch any
                // extension other than .csv produces .txt data files.
                if (extension != CSV_EXTENSION)
                {
                    //ファイル名の分解
                    fileNameString = FileNameDivision(saveFilePath);

                    // With the backup option on, existing outputs are copied aside before the save
                    // overwrites them.
                    if (OptionForm.Instance.OptionStruct.LOGFILE_BACKUP)
                    {
                        int number = 1;
                        //すでにファイルが存在する場合
                        if (File.Exists(fileNameString + "_" + number + TXT_EXTENSION))
                        {
                            // Copies base_1.txt, base_2.txt, ... to baseBackup_1.txt,
                            // baseBackup_2.txt, ... until the first missing number, overwriting
                            // older backups. Example: base_1 and base_2 exist and base_3 does not,
                            // so two copies are made.
                            while (File.Exists(fileNameString + "_" + number + TXT_EXTENSION))
                            {
                                File.Copy(fileNameString + "_" + number + TXT_EXTENSION, fileNameString + BACKUP + "_" + number + TXT_EXTENSION, true);
                                number++;
                            }
                        }
                        //すでに統計情報ファイルが存在する場合
                        if (File.Exists(fileNameString + STATISTICS + TXT_EXTENSION))
                        {
                            //保存させるファイル名
                            File.Copy(fileNameString + STATISTICS + TXT_EXTENSION, fileNameString + BACKUP + STATISTICS + TXT_EXTENSION, true);
                        }
                    }

                    #region 統計情報の保存
                    // Statistics are written before any data file. Their file name takes the
                    // passed extension, while the data files of this branch are always .txt, and a
                    // failed statistics write does not stop the data copy.
                    StatisticsSave(fileNameString + STATISTICS + extension);

                    #region ファイルのコピー処理

                    fileInfoStruct = new FileInfoStruct();

                    // Output numbers follow the position in Main.fileInfoArray (index i gives
                    // base_(i+1)). The loop ends early once CancelFlag is set.
                    for (int i = 0; i < Main.fileInfoArray.Count && (saveCancelFlag == false); i++)
                    {
                        fileInfoStruct = (FileInfoStruct)Main.fileInfoArray[i];
                        counter = 0;

                        // Text and temp sources already have the text layout, so they are copied
                        // whole. saveRangeFlag false makes the tick show a file count instead of a
                        // percentage.
                        if (fileInfoStruct.extention == TXT_EXTENSION || fileInfoStruct.extention == TMP_EXTENSION)
                        {
                            //フォームの一時停止ボタンの一時的切替え
                            saveRangeFlag = false;
                            // The copy overwrites an existing target. For these files saveCounter
                            // counts whole files, not lines.
                            File.Copy(fileInfoStruct.filePath, fileNameString + "_" + (i + 1) + TXT_EXTENSION, true);
                            saveCounter++;
                        }
                        else
                        {
                            //フォームの一時停止ボタンの一時的切替え
                            saveRangeFlag = true;

                            // CSV sources are converted to text. The writer replaces an existing
                            // target file, like the copy above.
                            streamReader = new StreamReader(fileInfoStruct.filePath, Encoding.GetEncoding("Shift_JIS"));
                            streamWriter = new StreamWriter(fileNameString + "_" + (i + 1) + TXT_EXTENSION, false, Encoding.GetEncoding("Shift_JIS"));

                            counter = 0;
                            // A CSV source is converted in blocks of at most READ_LINE lines, so
                            // no more than 100,000 lines are held in memory at a time.
                            while (counter < fileInfoStruct.dataNumber && saveCancelFlag == false)
                            {

                                // Block size example: for 250,000 lines the blocks are 100,000,
                                // 100,000 and 50,000. At counter 200,000 the test 250,000 >
                                // 300,000 fails, so the last block takes the 50,000 lines that
                                // remain.
                                if (fileInfoStruct.dataNumber > counter + READ_LINE)
                                {
                                    readArray = new StringBuilder[READ_LINE];
                                }
                                else
                                {
                                    readArray = new StringBuilder[fileInfoStruct.dataNumber - counter];
                                }

                                for (int j = 0; j < readArray.Length && saveCancelFlag == false; j++)
                                {
                                    readArray[j] = new StringBuilder();
                                    // ReadLine drops the line break, so each CSV line arrives with
                                    // 109 characters: 94 characters of fields and 15 commas.
                                    readArray[j].Append(streamReader.ReadLine());
                                }
                                // One writeLine collects the converted lines of the whole block
                                // and is written once per block.
                                int firstColumn = 0;
                                cutDataString = string.Empty;
                                writeLine = new StringBuilder();

                                for (int i2 = 0; i2 < readArray.Length && saveCancelFlag == false; i2++)
                                {
                                    counter++;
                                    saveCounter++;
                                    firstColumn = 0;
                                    cutDataString = readArray[i2].ToString();

                                    //"NO".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 10));
                                    // Each step takes a field of fixed width and skips it plus its
                                    // comma. NO is 10 characters, so the next field starts at 11.
                                    firstColumn += 11;

                                    //"TIME".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 16));
                                    firstColumn += 17;

                                    //"IDF".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 2));
                                    firstColumn += 3;

                                    //"IDE".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 6));
                                    firstColumn += 7;

                                    //"RTR".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 2));
                                    firstColumn += 3;

                                    //"ID".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 8));
                                    firstColumn += 9;

                                    //"DLC".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 1));
                                    firstColumn += 2;

                                    //"DATA".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 16));
                                    firstColumn += 17;

                                    //"CRC_SEQ".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 10));
                                    firstColumn += 11;

                                    //"CRC_DEL".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"ACK_SLOT".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"ACK_DEL".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"EOF".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"INT".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"SUSPEND".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;
                                    // The last field has 5 characters and starts at 104, which is
                                    // 89 field characters plus 15 commas. The text line is 94
                                    // characters plus the newline, which equals TXT_LINE_SIZE of
                                    // 95 and lets FileOpen count records as file length divided by
                                    // 95.
                                    writeLine.Append(cutDataString.Substring(firstColumn, 5) + '\n');
                                }
                                // If cancel was set in the middle of a block, the lines converted
                                // so far are still written before the loop ends.
                                streamWriter.Write(writeLine);
                            }
                            // Both streams are closed before the next source file is opened,
                            // because the same fields are reused for it.
                            streamReader.Close();
                            streamWriter.Close();
                        }
                    }
                    #endregion
                    #endregion
                }
                else if (extension == CSV_EXTENSION)
                {
                    //ファイル名の分解
                    fileNameString = FileNameDivision(saveFilePath);

                    // The CSV branch mirrors the text one: it backs up with .csv names, writes
                    // statistics, then writes one output per source file.
                    if (OptionForm.Instance.OptionStruct.LOGFILE_BACKUP)
                    {
                        int number = 1;
                        //すでにファイルが存在する場合
                        if (File.Exists(fileNameString + "_" + number + CSV_EXTENSION))
                        {
                            // Unlike the text branch, this backup loop also stops as soon as
                            // CancelFlag is set.
                            while (saveCancelFlag == false && File.Exists(fileNameString + "_" + number + CSV_EXTENSION))
                            {
                                File.Copy(fileNameString + "_" + number + CSV_EXTENSION, fileNameString + BACKUP + "_" + number + CSV_EXTENSION, true);
                                number++;
                            }
                        }
                        //すでに統計情報ファイルが存在する場合
                        if (File.Exists(fileNameString + STATISTICS + CSV_EXTENSION))
                        {
                            //保存させるファイル名
                            File.Copy(fileNameString + STATISTICS + CSV_EXTENSION, fileNameString + BACKUP + STATISTICS + CSV_EXTENSION, true);
                        }
                    }
                    #region 統計情報の保存
                    // Statistics go to baseStatistics.csv, the name FileOpen() looks up when CSV
                    // is chosen.
                    StatisticsSave(fileNameString + STATISTICS + CSV_EXTENSION);

                    #region ファイルのコピー処理

                    fileInfoStruct = new FileInfoStruct();
                    #region CSVファイル書き出し
                    for (int i = 0; i < Main.fileInfoArray.Count && saveCancelFlag == false; i++)
                    {
                        fileInfoStruct = (FileInfoStruct)Main.fileInfoArray[i];

                        // Text and temp sources are converted into CSV in blocks. saveRangeFlag
                        // true makes the tick show a percentage of lines.
                        if (fileInfoStruct.extention == TXT_EXTENSION || fileInfoStruct.extention == TMP_EXTENSION)
                        {
                            //フォームの一時停止ボタンの一時的切替え
                            saveRangeFlag = true;
                            streamReader = new StreamReader(fileInfoStruct.filePath, Encoding.GetEncoding("Shift_JIS"));
                            streamWriter = new StreamWriter(fileNameString + "_" + (i + 1) + CSV_EXTENSION, false, Encoding.GetEncoding("Shift_JIS"));
                            counter = 0;

                            while (counter < fileInfoStruct.dataNumber && saveCancelFlag == false)
                            {
                                #region 一時ファイルあるいはtxtファイルからの変換の場合
                                if (fileInfoStruct.dataNumber > counter + READ_LINE)
                                {
                                    readArray = new StringBuilder[READ_LINE];
                                }
                                else
                                {
                                    readArray = new StringBuilder[fileInfoStruct.dataNumber - counter];
                                }

                                // This read loop has no cancel check, so a cancel takes effect
                                // only after the whole block has been read.
                                for (int j = 0; j < readArray.Length; j++)
                                {
                                    readArray[j] = new StringBuilder();
                                    readArray[j].Append(streamReader.ReadLine());
                                }
                                int firstColumn = 0;
                                cutDataString = string.Empty;
                                writeLine = new StringBuilder();
                                for (int i2 = 0; i2 < readArray.Length && saveCancelFlag == false; i2++)
                                {

                                    firstColumn = 0;
                                    counter++;
                                    saveCounter++;
                                    // Each text line arrives without its newline and is 94
                                    // characters wide.
                                    cutDataString = readArray[i2].ToString();


                                    //"NO".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 10) + ",");
                                    // Text fields sit next to each other without separators, so
                                    // the offset grows by the field width alone, 10 for NO.
                                    firstColumn += 10;

                                    //"TIME".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 16) + ",");
                                    firstColumn += 16;

                                    //"IDF".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 2) + ",");
                                    firstColumn += 2;

                                    //"IDE".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 6) + ",");
                                    firstColumn += 6;

                                    //"RTR".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 2) + ",");
                                    firstColumn += 2;

                                    //"ID".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 8) + ",");
                                    firstColumn += 8;

                                    //"DLC".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 1) + ",");
                                    firstColumn++;

                                    //"DATA".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 16) + ",");
                                    firstColumn += 16;

                                    //"CRC_SEQ".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 10) + ",");
                                    firstColumn += 10;

                                    //"CRC_DEL".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"ACK_SLOT".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"ACK_DEL".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"EOF".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"INT".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"SUSPEND".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;
                                    // The last field starts at 89. The CSV line is 94 field
                                    // characters, 15 commas and a newline, 110 in all, which
                                    // equals CSV_LINE_SIZE.
                                    writeLine.Append(cutDataString.Substring(firstColumn, 5) + '\n');
                                }
                                // The block is written at once after all its lines are converted,
                                // or after the cancel check stopped the inner loop.
                                streamWriter.Write(writeLine);
                                #endregion
                            }
                            streamReader.Close();
                            streamWriter.Close();
                        }
                        else
                        {
                            //フォームの一時停止ボタンの一時的切替え
                            saveRangeFlag = false;
                            // CSV sources are copied as they are, and saveCounter counts this file
                            // as one.
                            File.Copy(fileInfoStruct.filePath, fileNameString + "_" + (i + 1) + CSV_EXTENSION, true);
                            saveCounter++;
                        }
                    }
                    #endregion
                    #endregion
                    #endregion
                }
                #endregion
            }
            //指定範囲の場合
            else
            {
                //フォームの一時停止ボタンの一時的切替え
                saveRangeFlag = true;

                #region 指定範囲の変換変数初期化
                // Range mode writes one series base_1, base_2, ... in the requested layout,
                // whatever the source layout, and shows progress as a percentage.
                fileInfoStruct = new FileInfoStruct();

                int counter3 = 0;
                int saveFileCounter = 1;

                // counter3 walks the file list, saveFileCounter numbers the output files from 1,
                // and counter2 counts the lines in the current output file for rollover.
                long counter2 = 0;
                fileNameString = FileNameDivision(saveFilePath);
                #endregion

                #region ファイル番号の選出
                // The loop body only assigns, so afterwards fileInfoStruct holds the last entry of
                // the list. The FileStream opened before the search uses it, so the list must not
                // be empty; with no entry the path is unset and opening the stream throws.
                for (; counter3 < Main.fileInfoArray.Count && saveCancelFlag == false; counter3++)
                {

                    fileInfoStruct = (FileInfoStruct)Main.fileInfoArray[counter3];

                }

                // In range mode the backup looks for numbered files with the target extension,
                // and always for the txt statistics name.
                if (OptionForm.Instance.OptionStruct.LOGFILE_BACKUP)
                {
                    int number = 1;
                    //すでにファイルが存在する場合
                    if (File.Exists(fileNameString + "_" + number + extension))
                    {
                        while (File.Exists(fileNameString + "_" + number + extension))
                        {
                            File.Copy(fileNameString + "_" + number + extension, fileNameString + BACKUP + "_" + number + extension, true);
                            number++;
                        }
                    }
                    //すでに統計情報ファイルが存在する場合
                    if (File.Exists(fileNameString + STATISTICS + TXT_EXTENSION))
                    {
                        //保存させるファイル名
                        File.Copy(fileNameString + STATISTICS + TXT_EXTENSION, fileNameString + BACKUP + STATISTICS + TXT_EXTENSION, true);
                    }
                }
                #endregion

                #region 一行目取得
                // The target file and the rollover files that follow are opened with overwrite
                // (append false).
                counter3 -= 1;
                //indexを格納し、保存先のファイルを作成する
                if (extension == TXT_EXTENSION)
                {
                    streamWriter = new StreamWriter(fileNameString + "_" + saveFileCounter + TXT_EXTENSION, false, Encoding.GetEncoding("Shift_JIS"));
                }
                else
                {
                    streamWriter = new StreamWriter(fileNameString + "_" + saveFileCounter + CSV_EXTENSION, false, Encoding.GetEncoding("Shift_JIS"));
                }

                // i indexes the source file being searched, counter the line within it, and
                // oneLineSetFlag becomes true once the start record is found.
                int i = 0;
                counter = 0;
                bool oneLineSetFlag = false;
                // This opens the last file found above. The stream is closed and replaced inside
                // the loop below.
                FileStream stream = new FileStream(fileInfoStruct.filePath, FileMode.Open, FileAccess.Read);
                while (i < Main.fileInfoArray.Count && oneLineSetFlag == false && saveCancelFlag == false)
                {
                    fileInfoStruct = (FileInfoStruct)Main.fileInfoArray[i];
                    stream.Close();
                    // Each file is opened read-only through a raw FileStream so the search can
                    // reposition it by byte offset.
                    stream = new FileStream(fileInfoStruct.filePath, FileMode.Open, FileAccess.Read);
                    // Searches the files in order for the line whose NO column equals start.
                    // counter advances per line inside, so the seek below moves to the next block,
                    // or to the matched line.
                    for (counter = 0; counter < fileInfoStruct.dataNumber && oneLineSetFlag == false && saveCancelFlag == false; )
                    {

                        #region ストリーム設定
                        if (fileInfoStruct.dataNumber > counter + READ_LINE)
                        {
                            readArray = new StringBuilder[READ_LINE];
                        }
                        else
                        {
                            // Near the end of the file the block takes only the lines that remain.
                            readArray = new StringBuilder[fileInfoStruct.dataNumber - counter];
                        }
                        // A new StreamReader is made for every block because a reader buffers
                        // ahead of what ReadLine returns; after the Seek below, an old buffer
                        // would be out of step with the stream. The previous reader is not closed,
                        // since closing it would also close the shared FileStream.
                        streamReader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS"));
                        for (int j = 0; j < readArray.Length && saveCancelFlag == false; j++)
                        {
                            readArray[j] = new StringBuilder();
                            readArray[j].Append(streamReader.ReadLine());
                        }
                        #endregion

                        #region 比較処理
                        for (int i2 = 0; i2 < readArray.Length && saveCancelFlag == false; i2++)
                        {


                            // Lines whose trimmed NO column reads OverFlow carry no record number
                            // and are skipped in the comparison, but they still count as lines for
                            // the seek offset.
                            if (readArray[i2].ToString().Substring(0, 10).Trim() != OVER_FLOW)
                            {
                                // Convert.ToInt64 accepts the spaces around the number in the
                                // 10-character column. A NO that is neither the marker nor a
                                // number throws FormatException, which is not caught here.
                                if (start == Convert.ToInt64(readArray[i2].ToString().Substring(0, 10)))
                                {
                                    oneLineSetFlag = true;
                                    // The break leaves counter at the matched line's index, since
                                    // counter is raised only for lines that did not match.
                                    break;
                                }
                            }
                            counter++;
                        }
                        #endregion

                        #region シーク前進
                        if (fileInfoStruct.extention != CSV_EXTENSION)
                        {
                            // Seeking to counter times the fixed line size puts the stream at a
                            // line boundary. Example: a match at index 3 of a text file seeks to 3
                            // × 95 = 285, the start of the matched line; a block of 100,000 lines
                            // without a match seeks to 9,500,000, the first line of the next
                            // block. This holds only while every line has exactly 95 or 110 bytes.
                            stream.Seek(counter * TXT_LINE_SIZE, SeekOrigin.Begin);
                        }
                        else
                        {
                            stream.Seek(counter * CSV_LINE_SIZE, SeekOrigin.Begin);
                        }
                        #endregion
                    }
                    // The file index advances only if start was not found. On a match the current
                    // stream stays positioned at the matched line, and counter holds its index.
                    if (!oneLineSetFlag)
                    {
                        i++;
                    }
                }
                #endregion

                #region ファイル番号の選出

                // If start was never found, the search ends with i equal to the file count and
                // counter at the last file's line count. This loop then writes nothing and base_1
                // stays empty.
                bool endFlag = false;

                while (endFlag == false && saveCancelFlag == false)
                {
                    // In the first file counter starts at the matched line, in the next files at 0.
                    streamReader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS"));
                    // Blocks are sized from counter as in the search, so the first block of the
                    // first file ends 100,000 lines after the start line or where the file ends.
                    while (counter < fileInfoStruct.dataNumber && endFlag == false && saveCancelFlag == false)
                    {
                        if (fileInfoStruct.dataNumber > counter + READ_LINE)
                        {
                            readArray = new StringBuilder[READ_LINE];
                        }
                        else
                        {
                            readArray = new StringBuilder[fileInfoStruct.dataNumber - counter];
                        }

                        for (int i2 = 0; i2 < readArray.Length && saveCancelFlag == false; i2++)
                        {
                            readArray[i2] = new StringBuilder();
                            // The newline that ReadLine removes is put back, so a same-format copy
                            // writes each line ending in '\n' and the conversions can slice it at
                            // the same offsets.
                            readArray[i2].Append(streamReader.ReadLine() + '\n');
                        }

                        //ファイルから読み込んだ文字列がきれいに改行されているか否かで場合わけ
                        #region ノーマル形式
                        if (fileInfoStruct.extention != CSV_EXTENSION)
                        {
                            #region テキスト形式で保存する場合
                            // Text source to text target: lines are written unchanged.
                            if (extension != CSV_EXTENSION)
                            {
                                #region 処理部
                                for (int i2 = 0; i2 < readArray.Length && saveCancelFlag == false; i2++)
                                {

                                    counter++;
                                    saveCounter++;
                                    streamWriter.Write(readArray[i2]);
                                    // The line is written before the comparison, so the range
                                    // includes both the start record and the end record.
                                    if (readArray[i2].ToString().Substring(0, 10).Trim() != OVER_FLOW)
                                    {
                                        if (end == Convert.ToInt64(readArray[i2].ToString().Substring(0, 10)))
                                        {
                                            endFlag = true;
                                            break;
                                        }
                                    }
                                    counter2++;
                                    if (counter2 >= writeTmpFileSize)
                                    {
                                        streamWriter.Flush();
                                        streamWriter.Close();
                                        saveFileCounter++;
                                        counter2 = 0;
                                        streamWriter = new StreamWriter(fileNameString + "_" + saveFileCounter + TXT_EXTENSION, false, Encoding.GetEncoding("Shift_JIS"));
                                    }
                                }
                                #endregion
                            }
                            #endregion
                            #region csv形式で保存する場合
                            else
                            {
                                #region 処理部
                                // Text source to CSV target: each line is cut at the same widths
                                // as in the whole-set conversion and written one line at a time.
                                int firstColumn = 0;
                                cutDataString = string.Empty;
                                writeLine = new StringBuilder();

                                for (int i2 = 0; i2 < readArray.Length && saveCancelFlag == false; i2++)
                                {
                                    firstColumn = 0;
                                    counter++;
                                    saveCounter++;
                                    cutDataString = readArray[i2].ToString();

                                    writeLine = new StringBuilder();

                                    //"NO".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 10) + ",");
                                    // The offset of each field is the sum of the widths before it;
                                    // for example TIME starts at 10 and IDF at 26.
                                    firstColumn += 10;

                                    //"TIME".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 16) + ",");
                                    firstColumn += 16;

                                    //"IDF".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 2) + ",");
                                    firstColumn += 2;

                                    //"IDE".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 6) + ",");
                                    firstColumn += 6;

                                    //"RTR".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 2) + ",");
                                    firstColumn += 2;

                                    //"ID".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 8) + ",");
                                    firstColumn += 8;

                                    //"DLC".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 1) + ",");
                                    firstColumn++;

                                    //"DATA".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 16) + ",");
                                    firstColumn += 16;

                                    //"CRC_SEQ".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 10) + ",");
                                    firstColumn += 10;

                                    //"CRC_DEL".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"ACK_SLOT".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"ACK_DEL".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"EOF".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"INT".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;

                                    //"SUSPEND".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3) + ",");
                                    firstColumn += 3;
                                    // The 5-character last field starts at 89, and the result is a
                                    // comma-separated line of 110 bytes, as in CSV_LINE_SIZE.
                                    writeLine.Append(cutDataString.Substring(firstColumn, 5) + '\n');

                                    // Writing before the end check keeps the end record in the
                                    // output.
                                    streamWriter.Write(writeLine);
                                    if (readArray[i2].ToString().Substring(0, 10).Trim() != OVER_FLOW)
                                    {
                                        if (end == Convert.ToInt64(readArray[i2].ToString().Substring(0, 10)))
                                        {
                                            endFlag = true;
                                            break;
                                        }
                                    }
                                    counter2++;
                                    if (counter2 >= writeTmpFileSize)
                                    {
                                        streamWriter.Flush();
                                        streamWriter.Close();
                                        saveFileCounter++;
                                        counter2 = 0;
                                        streamWriter = new StreamWriter(fileNameString + "_" + saveFileCounter + CSV_EXTENSION, false, Encoding.GetEncoding("Shift_JIS"));
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                        #region CSV形式
                        else if (fileInfoStruct.extention == CSV_EXTENSION)
                        {
                            #region テキスト形式で保存する場合
                            // CSV source to text target: each field is taken at its width and the
                            // comma after it is skipped, so the width plus one gives the next
                            // offset.
                            if (extension != CSV_EXTENSION)
                            {
                                #region 処理部
                                int firstColumn = 0;
                                cutDataString = string.Empty;
                                writeLine = new StringBuilder();
                                for (int i2 = 0; i2 < readArray.Length && saveCancelFlag == false; i2++)
                                {

                                    firstColumn = 0;
                                    counter++;
                                    saveCounter++;
                                    cutDataString = readArray[i2].ToString();

                                    writeLine = new StringBuilder();

                                    //"NO".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 10));
                                    // NO covers 0 to 9 and its comma sits at 10, so TIME starts at
                                    // 11.
                                    firstColumn += 11;

                                    //"TIME".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 16));
                                    firstColumn += 17;

                                    //"IDF".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 2));
                                    firstColumn += 3;

                                    //"IDE".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 6));
                                    firstColumn += 7;

                                    //"RTR".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 2));
                                    firstColumn += 3;

                                    //"ID".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 8));
                                    firstColumn += 9;

                                    //"DLC".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 1));
                                    firstColumn += 2;

                                    //"DATA".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 16));
                                    firstColumn += 17;

                                    //"CRC_SEQ".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 10));
                                    firstColumn += 11;

                                    //"CRC_DEL".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"ACK_SLOT".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"ACK_DEL".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"EOF".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"INT".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;

                                    //"SUSPEND".Length
                                    writeLine.Append(cutDataString.Substring(firstColumn, 3));
                                    firstColumn += 4;
                                    // The skips end at 104, and the last 5 characters complete a
                                    // text line of 94 characters plus a newline.
                                    writeLine.Append(cutDataString.Substring(firstColumn, 5) + '\n');

                                    streamWriter.Write(writeLine);
                                    if (readArray[i2].ToString().Substring(0, 10).Trim() != OVER_FLOW)
                                    {
                                        if (end == Convert.ToInt64(readArray[i2].ToString().Substring(0, 10)))
                                        {
                                            endFlag = true;
                                            break;
                                        }
                                    }
                                    counter2++;
                                    if (counter2 >= writeTmpFileSize)
                                    {
                                        streamWriter.Flush();
                                        streamWriter.Close();
                                        saveFileCounter++;
                                        counter2 = 0;
                                        // Rollover in this branch keeps the .txt name of the
                                        // target.
                                        streamWriter = new StreamWriter(fileNameString + "_" + saveFileCounter + TXT_EXTENSION, false, Encoding.GetEncoding("Shift_JIS"));
                                    }
                                }
                                #endregion
                            }
                            #endregion
                            #region csv形式で保存する場合
                            else
                            {
                                #region 処理部
                                // CSV source to CSV target: lines are written unchanged, with the
                                // end check after each write.
                                for (int i2 = 0; i2 < readArray.Length && saveCancelFlag == false; i2++)
                                {
                                    counter++;
                                    saveCounter++;
                                    streamWriter.Write(readArray[i2]);
                                    if (readArray[i2].ToString().Substring(0, 10).Trim() != OVER_FLOW)
                                    {
                                        if (end == Convert.ToInt64(readArray[i2].ToString().Substring(0, 10)))
                                        {
                                            endFlag = true;
                                            break;
                                        }
                                    }
                                    // counter2 and saveFileCounter are not reset between source
                                    // files, so the rollover count runs on across them.
                                    counter2++;
                                    if (counter2 >= writeTmpFileSize)
                                    {
                                        streamWriter.Flush();
                                        streamWriter.Close();
                                        saveFileCounter++;
                                        counter2 = 0;
                                        streamWriter = new StreamWriter(fileNameString + "_" + saveFileCounter + CSV_EXTENSION, false, Encoding.GetEncoding("Shift_JIS"));
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                    }
                    // The output writer stays open across the source files and is closed after
                    // the copy.
                    stream.Close();
                    streamReader.Close();
                    // i now points to the source file after the one just copied.
                    i++;
                    // The copy stops once end is found, or once all source files have been read
                    // even if end was never found.
                    if (endFlag || i >= Main.fileInfoArray.Count)
                    {
                        break;
                    }
                    fileInfoStruct = (FileInfoStruct)Main.fileInfoArray[i];
                    stream = new FileStream(fileInfoStruct.filePath, FileMode.Open, FileAccess.Read);
                    // Files after the first are read from their first line: counter restarts at 0
                    // and the new stream starts at offset 0.
                    counter = 0;
                }
                // Rollover files were closed as they filled; this closes the last output, whether
                // or not the end record was found.
                streamWriter.Close();

                #endregion
            }
            //処理途中でCancelを押された場合の処理
            if (saveCancelFlag)
            {
                // Shown at the end of any path when CancelFlag was set during the save; the files
                // written up to that point stay in place.
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("SaveCancelText"), LocalizeLibrary.GetLocalizeValue("SaveCancel"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion
            // Setting this flag makes the next timer tick stop the timer.
            saveEndFlag = true;
        }

        /// <summary>
        /// ファイルを開く（新規LogFile作成）
        /// </summary>
        /// <param name="fileInfoStructArray">TMPファイル書き込み用</param>
        /// <param name="fileName">LogfileName</param>
        /// <returns></returns>
        public int FileOpen(ref FileInfoStruct[] fileInfoStructArray, ref string fileName)
        {
            int statisticsResult = 0;

            // Lets the user pick one file of a saved series. The branches below treat FilterIndex
            // 1 as text and 2 as CSV.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = LocalizeLibrary.GetLocalizeValue("LoadPointSelected");
            openFileDialog.Filter = LocalizeLibrary.GetLocalizeValue("FileFilter");
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            string fileNameString = string.Empty;

            //dialogを開く
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen path is returned through fileName even when a later check fails.
                fileName = openFileDialog.FileName;

                // The directory part keeps its trailing backslash.
                string[] fileNameArray = openFileDialog.FileName.Split('\\');
                for (int i = 0; i < fileNameArray.Length - 1; i++)
                {
                    fileNameString += fileNameArray[i] + '\\';
                }
                fileNameArray = fileNameArray[fileNameArray.Length - 1].Split('.');
                // Pieces before the last two dot-separated parts are joined with a dot after each,
                // so for a.b_1.txt this adds "a." and for run_1.txt it adds nothing.
                for (int i = 0; i < fileNameArray.Length - 2; i++)
                {
                    fileNameString += fileNameArray[i];
                    if (i < fileNameArray.Length - 2)
                    {
                        fileNameString += '.';
                    }
                }

                // The part right before the extension is split at underscores, and all pieces but
                // the last (the file number) are joined with underscores. Example:
                // C:\logs\run_1.txt gives the base C:\logs\run, and my_run_3.txt gives my_run. The
                // name is expected to contain a dot.
                fileNameArray = fileNameArray[fileNameArray.Length - 2].Split('_');
                // A name without an underscore has no number to strip and is rejected with
                // READ_FILE_UNCORRESPONDENCE_ERROR.
                if (fileNameArray.Length > 1)
                {
                    for (int i = 0; i < fileNameArray.Length - 1; i++)
                    {
                        fileNameString += fileNameArray[i];
                        if (i < fileNameArray.Length - 2)
                        {
                            fileNameString += '_';
                        }
                    }

                    string open_file_extention = string.Empty;
                    // The series is always opened from number 1 of the chosen type, whichever
                    // number the user picked.
                    int saveFindex = openFileDialog.FilterIndex;
                    switch (saveFindex)
                    {
                        case TXT_INDEX_NUMBER:
                            if (File.Exists(fileNameString + "_1" + TXT_EXTENSION))
                            {
                                // The file is only opened here and closed again below; nothing is
                                // read from it.
                                streamReader = new StreamReader(fileNameString + "_1" + TXT_EXTENSION);
                                // Main.filePathName points to the first file of the series.
                                Main.filePathName = fileNameString + "_1" + TXT_EXTENSION;
                                open_file_extention = TXT_EXTENSION;
                            }
                            else
                            {
                                return READ_FILE_UNCORRESPONDENCE_ERROR;
                            }
                            break;
                        case CSV_INDEX_NUMBER:
                            if (File.Exists(fileNameString + "_1" + CSV_EXTENSION))
                            {
                                streamReader = new StreamReader(fileNameString + "_1" + CSV_EXTENSION);
                                Main.filePathName = fileNameString + "_1" + CSV_EXTENSION;
                                open_file_extention = CSV_EXTENSION;
                            }
                            else
                            {
                                return READ_FILE_UNCORRESPONDENCE_ERROR;
                            }
                            break;
                    }
                    streamReader.Close();

                    #region ファイルを読み取る処理
                    // The underscore is appended once, so the loop can add the number and
                    // extension directly: base_ + 1 + .txt.
                    fileNameString += "_";

                    int fileIndex = 1;
                    long dataNumber = 0;
                    System.IO.FileInfo fileInfo;
                    ArrayList fileArrayList = new ArrayList();
                    FileInfoStruct fileStruct;
                    // Files are collected for numbers 1, 2, 3, ... until the first missing one, so
                    // a gap ends the series. Example: base_1, base_2 and base_4 yield two entries.
                    while (File.Exists(fileNameString + fileIndex.ToString() + open_file_extention))
                    {
                        fileStruct = new FileInfoStruct();

                        if (saveFindex == TXT_INDEX_NUMBER)
                        {
                            fileInfo = new System.IO.FileInfo(fileNameString + fileIndex.ToString() + open_file_extention);
                            // The record count is the file length divided by the fixed line size,
                            // using integer division. Example: 950,000 bytes / 95 = 10,000 lines;
                            // a partial last line is not counted.
                            dataNumber = fileInfo.Length / TXT_LINE_SIZE;
                        }
                        else if (saveFindex == CSV_INDEX_NUMBER)
                        {
                            fileInfo = new System.IO.FileInfo(fileNameString + fileIndex.ToString() + open_file_extention);
                            dataNumber = fileInfo.Length / CSV_LINE_SIZE;
                        }
                        fileStruct.extention = open_file_extention;
                        fileStruct.fileNumber = fileIndex;
                        fileStruct.filePath = fileNameString + fileIndex.ToString() + open_file_extention;
                        fileStruct.dataNumber = dataNumber;
                        fileArrayList.Add(fileStruct);
                        fileIndex++;
                    }
                    #endregion
                    // The collected entries are copied into a new array that replaces the
                    // caller's; this overload does not change Main.fileInfoArray.
                    fileInfoStructArray = new FileInfoStruct[fileArrayList.Count];
                    for (int i = 0; i < fileArrayList.Count; i++)
                    {
                        fileInfoStructArray[i] = (FileInfoStruct)fileArrayList[i];
                    }

                    // This overload does not read the statistics file.
                    return NO_ERROR;
                }
                else
                {
                    return READ_FILE_UNCORRESPONDENCE_ERROR;
                }

            }
            else
            {
                return CANCEL;
            }
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        public int FileOpen()
        {
            int statisticsResult = 0;

            // Same dialog and base-name rules as the other overload; this one also loads
            // statistics and fills Main.fileInfoArray, which FileSave later reads.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = LocalizeLibrary.GetLocalizeValue("LoadPointSelected");
            openFileDialog.Filter = LocalizeLibrary.GetLocalizeValue("FileFilter");
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            string fileNameString = string.Empty;

            //dialogを開く
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The trace view is switched to an outside file as soon as the dialog returns OK,
                // before the name is checked, so it stays switched even if an error code is
                // returned later.
                TraceView.viewFileTypeEnum = ViewFileTypeEnum.OutSideFile;
                TraceView.filePath = openFileDialog.FileName;

                string[] fileNameArray = openFileDialog.FileName.Split('\\');
                for (int i = 0; i < fileNameArray.Length - 1; i++)
                {
                    fileNameString += fileNameArray[i] + '\\';
                }
                fileNameArray = fileNameArray[fileNameArray.Length - 1].Split('.');
                for (int i = 0; i < fileNameArray.Length - 2; i++)
                {
                    fileNameString += fileNameArray[i];
                    if (i < fileNameArray.Length - 2)
                    {
                        fileNameString += '.';
                    }
                }

                fileNameArray = fileNameArray[fileNameArray.Length - 2].Split('_');
                if (fileNameArray.Length > 1)
                {
                    for (int i = 0; i < fileNameArray.Length - 1; i++)
                    {
                        fileNameString += fileNameArray[i];
                        if (i < fileNameArray.Length - 2)
                        {
                            fileNameString += '_';
                        }
                    }

                    string open_file_extention = string.Empty;
                    if (openFileDialog.FilterIndex == TXT_INDEX_NUMBER)
                    {
                        if (System.IO.File.Exists(fileNameString + "_1" + TXT_EXTENSION))
                        {
                            // Main.Instance.Extention is set before the first file is opened.
                            Main.Instance.Extention = TXT_EXTENSION;
                            try
                            {
                                // Opening the first file checks that it can be read. An
                                // IOException is shown with its message and ends the open.
                                streamReader = new StreamReader(fileNameString + "_1" + TXT_EXTENSION);
                            }
                            catch (IOException e)
                            {
                                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("FileOpenErrorExplanationText") + "\n" + e.Message,
                                    LocalizeLibrary.GetLocalizeValue("FileOpenError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                streamReader = null;
                                // StreamDeleter also closes streamWriter if a previous save left
                                // it set.
                                StreamDeleter();
                                return READ_FILE_OPEN_ERROR;
                            }
                            Main.filePathName = fileNameString + "_1" + TXT_EXTENSION;
                            open_file_extention = TXT_EXTENSION;
                            // Statistics come from baseStatistics.txt, the name FileSave writes. A
                            // missing or bad statistics file still lets this method go on and
                            // return NO_ERROR.
                            statisticsResult = StatisticsOpen(fileNameString + "Statistics" + TXT_EXTENSION);
                        }
                        else
                        {
                            return READ_FILE_UNCORRESPONDENCE_ERROR;
                        }
                    }
                    else if (openFileDialog.FilterIndex == CSV_INDEX_NUMBER)
                    {
                        if (System.IO.File.Exists(fileNameString + "_1" + CSV_EXTENSION))
                        {
                            Main.Instance.Extention = CSV_EXTENSION;
                            try
                            {
                                streamReader = new StreamReader(fileNameString + "_1" + CSV_EXTENSION);
                            }
                            catch (IOException e)
                            {
                                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("FileOpenErrorExplanationText") + "\n" + e.Message,
                                    LocalizeLibrary.GetLocalizeValue("FileOpenError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                streamReader = null;
                                StreamDeleter();
                                return READ_FILE_OPEN_ERROR;
                            }
                            Main.filePathName = fileNameString + "_1" + CSV_EXTENSION;
                            open_file_extention = CSV_EXTENSION;
                            statisticsResult = StatisticsOpen(fileNameString + "Statistics" + CSV_EXTENSION);
                        }
                        else
                        {
                            return READ_FILE_UNCORRESPONDENCE_ERROR;
                        }
                    }
                    // Closes the streams the two fields hold at this point, before the statistics
                    // are shown.
                    StreamDeleter();
                    // Called after StatisticsOpen has set Main.statistics_struct and the bus-load
                    // list.
                    Main.Instance.StatisticsReflection();

                    #region ファイルを読み取る処理
                    // The shared file list is replaced, not appended to, so entries from an
                    // earlier open are dropped.
                    Main.fileInfoArray = new ArrayList();
                    fileNameString += "_";
                    int fileIndex = 1;
                    long dataNumber = 0;
                    System.IO.FileInfo fileInfo;
                    FileInfoStruct fileStruct;
                    while (System.IO.File.Exists(fileNameString + fileIndex.ToString() + open_file_extention))
                    {
                        fileStruct = new FileInfoStruct();

                        // dataNumber is the file length divided by 95 for text or by 110 for CSV.
                        // Example: 1,100,000 bytes of CSV make 10,000 records.
                        if (open_file_extention == TXT_EXTENSION)
                        {
                            fileInfo = new System.IO.FileInfo(fileNameString + fileIndex.ToString() + open_file_extention);
                            dataNumber = fileInfo.Length / TXT_LINE_SIZE;
                        }
                        else if (open_file_extention == CSV_EXTENSION)
                        {
                            fileInfo = new System.IO.FileInfo(fileNameString + fileIndex.ToString() + open_file_extention);
                            dataNumber = fileInfo.Length / CSV_LINE_SIZE;
                        }
                        fileStruct.extention = open_file_extention;
                        fileStruct.fileNumber = fileIndex;
                        fileStruct.filePath = fileNameString + fileIndex.ToString() + open_file_extention;
                        fileStruct.dataNumber = dataNumber;
                        Main.fileInfoArray.Add(fileStruct);
                        fileIndex++;
                    }
                    #endregion

                    // The file list is built from file sizes only; no record line is read here.
                    return NO_ERROR;
                }
                else
                {
                    return READ_FILE_UNCORRESPONDENCE_ERROR;
                }
            }
            else
            {
                return CANCEL;
            }
        }

        /// <summary>
        /// 統計情報閲覧用
        /// </summary>
        /// <param name="saveFileName"></param>
        public int StatisticsSave(string saveFileName)
        {
            //CHART用の配列
            BUS_LOAD_STRUCT[] busLoadStructArray = EventManager.Instance.BusLoadArray;

            ulong total;

            try
            {
                // The statistics file is overwritten each time. The using block disposes the
                // writer even when a WriteLine throws, and the catch turns any failure into
                // STATISTICS_INFO_WRITE_ERROR. The streamWriter field keeps the disposed writer
                // until FileSave assigns a new one.
                using (streamWriter = new StreamWriter(saveFileName))
                {
                    streamWriter.WriteLine(Main.statistics_struct.BUS_MAX.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.ST_DATA.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.EX_DATA.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.ST_REMOTE.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.EX_REMOTE.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.ERROR_TOTAL.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.BIT_ERROR.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.STAF_ERROR.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.CRC_ERROR.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.FORM_ERROR.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.ACK_ERROR.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.TX_MESSAGE_TOTAL.ToString());
                    // The total adds the four frame counters, the five error counters and
                    // TX_MESSAGE_TOTAL; ERROR_TOTAL and OVER_FLOW are not part of it. Example: 100
                    // standard data frames, 20 extended data frames, 5 CRC errors and 10 sent
                    // messages give 135.
                    total = Main.statistics_struct.ST_DATA + Main.statistics_struct.EX_DATA + Main.statistics_struct.ST_REMOTE + Main.statistics_struct.EX_REMOTE
                        + Main.statistics_struct.BIT_ERROR + Main.statistics_struct.STAF_ERROR + Main.statistics_struct.CRC_ERROR + Main.statistics_struct.FORM_ERROR
                        + Main.statistics_struct.ACK_ERROR + Main.statistics_struct.TX_MESSAGE_TOTAL;
                    streamWriter.WriteLine(total.ToString());
                    streamWriter.WriteLine(Main.statistics_struct.OVER_FLOW.ToString());
                    // The start time is written, but StatisticsOpen skips this line.
                    streamWriter.WriteLine(Main.Instance.GetStartTime.ToString());
                    for (int i = 0; i < busLoadStructArray.Length; i++)
                    {
                        // Each bus-load line is the time element and the load separated by one
                        // space, which is the split StatisticsOpen uses.
                        streamWriter.WriteLine(busLoadStructArray[i].timeElement.ToString() + ' ' + busLoadStructArray[i].busLoad.ToString());
                    }
                }
            }
            catch
            {
                return STATISTICS_INFO_WRITE_ERROR;
            }
            return NO_ERROR;
        }

        /// <summary>
        /// 統計情報読み込み用
        /// </summary>
        /// <param name="openFileName"></param>
        private int StatisticsOpen(string openFileName)
        {
            string fileIOString;
            string[] readString;

            float checkFloat = 0;
            ulong checkUlong = 0;

            ArrayList statisticsArrayList = new ArrayList();
            BUS_LOAD_STRUCT busLoadStruct;
            busLoadStruct = new BUS_LOAD_STRUCT();
            // A missing file resets the counters and returns STATISTICS_INFO_READ_ERROR instead of
            // throwing.
            if (File.Exists(openFileName))
            {
                using (streamReader = new StreamReader(openFileName))
                {
                    // The whole file is read at once. The reader is the shared field and is
                    // disposed by the using block.
                    fileIOString = streamReader.ReadToEnd();
                }
                // On Windows, WriteLine ends lines with "\r\n", so splitting on '\n' leaves a '\r'
                // at the end of each piece; TryParse and Parse accept it as trailing white space.
                // The text after the last newline becomes an empty piece.
                readString = fileIOString.Split('\n');
                // More than 14 pieces are required, so the file must hold the fixed lines before
                // any bus-load data.
                if (readString.Length > 14)
                {
                    // All fourteen header values are checked before any is stored, so on a bad
                    // header Main.statistics_struct keeps its previous values.
                    if (float.TryParse(readString[0], out checkFloat))
                    {
                        for (int i = 1; i < 14; i++)
                        {
                            if (!ulong.TryParse(readString[i], out checkUlong))
                            {
                                return STATISTICS_INFO_READ_CONTENT_ERROR;
                            }
                        }
                        // float and ulong parsing use the current culture, the same one
                        // StatisticsSave used through ToString.
                        Main.statistics_struct.BUS_MAX = float.Parse(readString[0]);
                        Main.statistics_struct.ST_DATA = ulong.Parse(readString[1]);
                        Main.statistics_struct.EX_DATA = ulong.Parse(readString[2]);
                        Main.statistics_struct.ST_REMOTE = ulong.Parse(readString[3]);
                        Main.statistics_struct.EX_REMOTE = ulong.Parse(readString[4]);
                        Main.statistics_struct.ERROR_TOTAL = ulong.Parse(readString[5]);
                        Main.statistics_struct.BIT_ERROR = ulong.Parse(readString[6]);
                        Main.statistics_struct.STAF_ERROR = ulong.Parse(readString[7]);
                        Main.statistics_struct.CRC_ERROR = ulong.Parse(readString[8]);
                        Main.statistics_struct.FORM_ERROR = ulong.Parse(readString[9]);
                        Main.statistics_struct.ACK_ERROR = ulong.Parse(readString[10]);
                        Main.statistics_struct.TX_MESSAGE_TOTAL = ulong.Parse(readString[11]);
                        Main.statistics_struct.FRAME_TOTAL = ulong.Parse(readString[12]);
                        Main.statistics_struct.OVER_FLOW = ulong.Parse(readString[13]);

                        string[] stringOneLine = new string[2];
                        statisticsArrayList = new ArrayList();
                        int timeElement = 0;
                        float busLoad = 0f;
                        // Bus-load lines run from index 15 to the last piece but one, which skips
                        // the empty text after the final newline. Example: 15 fixed lines and 3
                        // bus-load lines give 19 pieces, so i takes 15, 16 and 17.
                        for (int i = 15; i < readString.Length - 1; i++)
                        {
                            busLoadStruct = new BUS_LOAD_STRUCT();
                            stringOneLine = readString[i].Split(' ');


                            // A line with no space returns the error code like a bad number.
                            if (!int.TryParse(stringOneLine[0], out timeElement))
                            {
                                return STATISTICS_INFO_READ_CONTENT_ERROR;
                            }
                            busLoadStruct.timeElement = int.Parse(stringOneLine[0]);

                            if (stringOneLine.Length < 2 || !float.TryParse(stringOneLine[1], out busLoad))
                            {
                                return STATISTICS_INFO_READ_CONTENT_ERROR;
                            }
                            busLoadStruct.busLoad = float.Parse(stringOneLine[1]);

                            statisticsArrayList.Add(busLoadStruct);
                        }
                        // The list replaces the one in EventManager only after every bus-load line
                        // has parsed. A bad bus-load line returns an error after the header values
                        // have already been stored, and the old list is kept.
                        EventManager.Instance.BusSharaStructArray = statisticsArrayList;
                        return NO_ERROR;
                    }
                    else
                    {
                        return STATISTICS_INFO_READ_CONTENT_ERROR;
                    }
                }
                else
                {
                    return STATISTICS_INFO_READ_CONTENT_ERROR;
                }
            }
            else
            {
                // With no file, all counters are zeroed and the bus-load list gets one default
                // entry, so the list is not empty after this path.
                Main.statistics_struct.ACK_ERROR = 0;
                Main.statistics_struct.BIT_ERROR = 0;
                Main.statistics_struct.BUS_MAX = 0;
                Main.statistics_struct.CRC_ERROR = 0;
                Main.statistics_struct.ERROR_TOTAL = 0;
                Main.statistics_struct.EX_DATA = 0;
                Main.statistics_struct.EX_REMOTE = 0;
                Main.statistics_struct.FORM_ERROR = 0;
                Main.statistics_struct.FRAME_TOTAL = 0;
                Main.statistics_struct.OVER_FLOW = 0;
                Main.statistics_struct.ST_DATA = 0;
                Main.statistics_struct.ST_REMOTE = 0;
                Main.statistics_struct.STAF_ERROR = 0;
                Main.statistics_struct.TX_MESSAGE_TOTAL = 0;
                statisticsArrayList = new ArrayList();
                statisticsArrayList.Add(busLoadStruct);
                EventManager.Instance.BusSharaStructArray = statisticsArrayList;
                // The zeroed values and the one-entry list are still set when this error code is
                // returned.
                return STATISTICS_INFO_READ_ERROR;
            }
        }

        /// <summary>
        /// streamReaderとstreanWriterの後始末
        /// </summary>
        public void StreamDeleter()
        {
            // Closes whichever of the shared reader and writer is set; the fields keep their
            // references after a successful close.
            try
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
            }
            catch
            {
                // If a Close throws, both fields are cleared so later calls no longer see the
                // failed streams; the exception itself is discarded.
                try
                {
                    streamReader = null;
                    streamWriter = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Taimerの開始、終了
        /// </summary>
        /// <param name="value"></param>
        public void TimerEventEnabled(bool value)
        {
            // Setting Enabled and calling Start or Stop both turn the same timer on or off. The
            // tick also stops the timer by itself once saveEndFlag is set.
            if (value)
            {
                timerForUpdate.Enabled = true;
                timerForUpdate.Start();
            }
            else
            {
                timerForUpdate.Enabled = false;
                timerForUpdate.Stop();
            }
        }

        /// <summary>
        /// 保存中表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerForUpdate_Tick(Object sender, EventArgs e)
        {
            // Any exception during the title update is swallowed, so a failing tick does not stop
            // later ticks.
            try
            {
                // The tick only refreshes the title until saveEndFlag is set. It then stops the
                // timer, and the next save starts it again.
                if (saveEndFlag == false)
                {
                    // saveRangeFlag picks the display: true means line-by-line work, shown as a
                    // percentage, and false means whole-file copies, shown as saveCounter out of
                    // the file count. In a whole-set save the flag changes per source file, so the
                    // format can switch during one save.
                    if (saveRangeFlag)
                    {
                        if (saveCounter != 0)
                        {
                            // Example: 25,000 lines done out of a totalFileSize of 100,000 gives
                            // 0.25, then Math.Floor(25.0) = 25, shown as 25%.
                            double save = (double)saveCounter / totalFileSize;
                            //パーセント精度を向上
                            save = Math.Floor(save * 100);

                            Main.Instance.SaveDialogTitleChange(LocalizeLibrary.GetLocalizeValue("NowSaveing") + save.ToString() + "%...");
                        }
                        else
                        {
                            // Before the first line is counted, 0% is shown.
                            Main.Instance.SaveDialogTitleChange(LocalizeLibrary.GetLocalizeValue("NowSaveing") + "0%...");
                        }
                    }
                    else
                    {
                        // Example: after copying two of five files, the title shows "2 / 5"
                        // between the two localized texts.
                        Main.Instance.SaveDialogTitleChange(LocalizeLibrary.GetLocalizeValue("NowSaveing") +
                            string.Format("{0} / {1}", saveCounter, Main.fileInfoArray.Count) + LocalizeLibrary.GetLocalizeValue("SavingAll"));
                    }
                }
                else
                {
                    timerForUpdate.Stop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plain storage for stopFlag, which starts as true.
        /// </summary>
        public bool StopFlag
        {
            get
            {
                return stopFlag;
            }
            set
            {
                stopFlag = value;
            }
        }
        /// <summary>
        /// Setting CancelFlag to true makes the FileSave loops stop at their next check. FileSave
        /// clears the flag when it starts.
        /// </summary>
        public bool CancelFlag
        {
            get
            {
                return saveCancelFlag;
            }
            set
            {
                saveCancelFlag = value;
            }
        }
        /// <summary>
        /// Any assignment, even of false, sets saveEndFlag to true, so the next tick stops the
        /// timer. The property has no getter.
        /// </summary>
        public bool SaveEndFlag
        {
            set
            {
                saveEndFlag = true;
            }
        }
    }
}
