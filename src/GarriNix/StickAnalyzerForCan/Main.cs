/*
 * Main is the single MDI parent window of the analyzer. It builds the menus and the status bar,
 * shows the child windows, loads settings when it starts and saves them when it closes, and runs
 * monitoring sessions on a CAN device. MonitorStart sets up the device step by step, resets
 * EventManager and the trace, and starts a 100 ms timer. Each tick pulls a batch from
 * MonitorDataGetter, converts it with ToRealData and passes it to EventManager.DataChenge.
 * MonitorStop flushes the last batch, closes the device and rebuilds fileInfoArray from the
 * logger's temporary files, so the trace can read the recorded run back. Public static fields and
 * the lazily created Instance let other classes share this state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan.Device;
using GarriNix.StickAnalyzerForCan.Device.Monitor;
using GarriNix.StickAnalyzerForCan.Event;
using GarriNix.StickAnalyzerForCan.Event.SendEvent;
using GarriNix.StickAnalyzerForCan.Mdi;
using GarriNix.StickAnalyzerForCan.Resources;
using GarriNix.StickAnalyzerForCan.Setting;
using GarriNix.StickAnalyzerForCan.Setting.Can;
using SA_CAN;

namespace GarriNix.StickAnalyzerForCan
{
    /// <summary>
    /// メインウィンドウ(MDI親)
    /// </summary>
    public class Main : Form
    {
        #region フィールド

        /// <summary>表示・保存対象のログファイル情報(FileInfoStruct)</summary>
        public static ArrayList fileInfoArray = new ArrayList();
        /// <summary>開いたログの先頭ファイルのパス</summary>
        public static string filePathName;
        /// <summary>トレースで選択中の行(0から)</summary>
        public static int outLineNumber;
        /// <summary>統計情報</summary>
        public static STATISTICS_STRUCT statistics_struct;

        /// <summary>ログファイル管理</summary>
        public LogFileManagemnt logFileManagement;

        /// <summary>
        /// Assigned as the first step of the constructor. Instance creates a new Main only while
        /// this is null, so every caller after that gets the same window.
        /// </summary>
        private static Main instance;
        /// <summary>
        /// Relative name only; SettingFilePath joins it to TemporyFilePathBase.
        /// </summary>
        private static readonly string SETTING_FILE_NAME = "StickAnalyzerForCan.ini";
        private static readonly string CAN_FILE_FILTER = "CAN setting (*.sco)|*.sco";
        private static readonly string EVENT_FILE_FILTER = "Event setting (*.sev)|*.sev";
        private const int SLOT_COUNT = 16;
        /// <summary>LogFileManagemnt.FileOpenの戻り値 ファイル名・拡張子の不一致</summary>
        private const int READ_FILE_UNCORRESPONDENCE_ERROR = -13;

        /// <summary>
        /// Monitor while a session runs. MonitorStart and MonitorStop each return early depending
        /// on this value, which is why calling either one twice does nothing the second time.
        /// </summary>
        private MonitorStatus status = MonitorStatus.Stop;
        private CanSetting canSetting;
        private CanSettingForm canSettingForm;
        private Search search;
        private SaveFile saveFile;
        /// <summary>
        /// Set only after the device has accepted StartMonitor, so GetStartTime reflects a session
        /// that really began.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// These two paths preset the file dialogs. They change only when a read or write through a
        /// dialog succeeds, and SaveExitSettings persists them.
        /// </summary>
        private string latestCanPath = string.Empty;
        private string latestEventPath = string.Empty;
        /// <summary>
        /// Stays false when the settings file is missing or the window-state read fails; Main_Load
        /// then tiles the children instead.
        /// </summary>
        private bool windowStatesLoaded;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread. This is the same thread that
        /// checks reflecting in MonitorStop.
        /// </summary>
        private readonly Timer monitorTimer = new Timer();
        /// <summary>DataChenge中ならtrue</summary>
        private bool reflecting;
        private readonly StatusBar statusBar = new StatusBar();
        private readonly StatusBarPanel statusPanel = new StatusBarPanel();
        private readonly StatusBarPanel overFlowPanel = new StatusBarPanel();
        private readonly StatusBarPanel eventCountPanel = new StatusBarPanel();
        /// <summary>
        /// Kept as fields so that MonitorMenuEnabled can switch Start and Stop in opposite
        /// directions.
        /// </summary>
        private MenuItem startMenuItem, stopMenuItem;
        /// <summary>モニター中は使えないメニュー</summary>
        private readonly List<MenuItem> stopOnlyMenuItems = new List<MenuItem>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private Main()
        {
            // LogFileManagemnt reads Main.Instance in its constructor.
            instance = this;
            // Must be set before ShowChild assigns children to this form as MdiParent.
            IsMdiContainer = true;
            Text = "Stick Analyzer for CAN";
            Width = 1024;
            Height = 740;
            // With KeyPreview, this form's KeyDown and KeyUp see keys even while a child control
            // has focus; SendKeyEvent depends on that.
            KeyPreview = true;
            // Used until a CAN setting file or the setting dialog replaces it.
            canSetting = DefaultCanSetting();

            MenuItem fileMenu = new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuFile"));
            // Items wrapped in StopOnly are disabled while monitoring. Unwrapped items stay usable
            // during a session: saving settings, the window commands, Exit and Stop.
            fileMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuOpenLog"), (s, e) => OpenLog())));
            fileMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuSaveLog"), (s, e) => SaveLog())));
            fileMenu.MenuItems.Add(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuSimpleViewer"), (s, e) => new SimplicityViewer(logFileManagement).Show()));
            fileMenu.MenuItems.Add("-");
            fileMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuOpenCanSetting"), (s, e) => OpenCanSettingFile())));
            fileMenu.MenuItems.Add(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuSaveCanSetting"), (s, e) => SaveCanSettingFile()));
            fileMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuOpenEventSetting"), (s, e) => OpenEventSettingFile())));
            fileMenu.MenuItems.Add(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuSaveEventSetting"), (s, e) => SaveEventSettingFile()));
            fileMenu.MenuItems.Add("-");
            fileMenu.MenuItems.Add(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuExit"), (s, e) => Close()));

            MenuItem settingMenu = new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuSetting"));
            settingMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("CommunicationSettingText"), (s, e) => ShowCanSetting())));
            settingMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("EffectWindowTitle"), (s, e) => ShowReceiveIdSetting())));
            settingMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("ReceptionEventList"), (s, e) => EventManager.Instance.RxListViewShow(this))));
            settingMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("TransmissionEventMaking"), (s, e) => EventManager.Instance.TxListTxMessageNewMaking())));
            // SendListTxMessageEdit and TxListTxMessageRemove return an int, and a result of -1
            // makes EventNotSelectedMessage show an error.
            settingMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("TransmissionEventEdit"), (s, e) => EventNotSelectedMessage(EventManager.Instance.SendListTxMessageEdit(), "EditEventNotSelected"))));
            settingMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("TransmissionEventDelete"), (s, e) => EventNotSelectedMessage(EventManager.Instance.TxListTxMessageRemove(), "DeleteEventNotSelected"))));
            settingMenu.MenuItems.Add("-");
            settingMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuOption"), (s, e) => ShowOption())));

            MenuItem monitorMenu = new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuMonitor"));
            // Start is stop-only and Stop begins disabled, so at startup only Start can be chosen.
            startMenuItem = StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuMonitorStart"), (s, e) => MonitorStart()));
            stopMenuItem = new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuMonitorStop"), (s, e) => MonitorStop());
            stopMenuItem.Enabled = false;
            monitorMenu.MenuItems.Add(startMenuItem);
            monitorMenu.MenuItems.Add(stopMenuItem);
            monitorMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("SearchText"), (s, e) => ShowSearch())));

            MenuItem windowMenu = new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuWindow"));
            windowMenu.MenuItems.Add(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuTrace"), (s, e) => ShowChild(TraceView.Instance)));
            windowMenu.MenuItems.Add(new MenuItem(LocalizeLibrary.GetLocalizeValue("BusLoad"), (s, e) => EventManager.Instance.GraphWindowVisible()));
            windowMenu.MenuItems.Add(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuStatistics"), (s, e) => ShowChild(StatisticsInformationForm.Instance)));
            windowMenu.MenuItems.Add(new MenuItem(LocalizeLibrary.GetLocalizeValue("TxSettingText"), (s, e) => ShowChild(EventManager.Instance.txList)));
            windowMenu.MenuItems.Add(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuGraphReset"), (s, e) => EventManager.Instance.GraphWindowReWindow()));
            // MdiList makes Windows Forms append the open MDI children to this menu.
            windowMenu.MdiList = true;

            MenuItem helpMenu = new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuHelp"));
            helpMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuVersion"), (s, e) => DeviceDialog(new VersionWindow()))));
            helpMenu.MenuItems.Add(StopOnly(new MenuItem(LocalizeLibrary.GetLocalizeValue("MenuFirmwareUpdate"), (s, e) => DeviceDialog(new UpdateWindow()))));

            Menu = new MainMenu(new MenuItem[] { fileMenu, settingMenu, monitorMenu, windowMenu, helpMenu });

            // Spring lets the status text take the width left over, while the overflow and
            // event-count panels size to their text.
            statusPanel.AutoSize = StatusBarPanelAutoSize.Spring;
            overFlowPanel.AutoSize = StatusBarPanelAutoSize.Contents;
            eventCountPanel.AutoSize = StatusBarPanelAutoSize.Contents;
            statusBar.ShowPanels = true;
            statusBar.Panels.AddRange(new StatusBarPanel[] { statusPanel, overFlowPanel, eventCountPanel });
            Controls.Add(statusBar);

            // Monitor data is pulled and reflected at most every 100 ms.
            monitorTimer.Interval = 100;
            monitorTimer.Tick += (s, e) => MonitorDataReflect();
            // BeginInvoke posts MonitorStop to this form's message loop, so it runs on the UI
            // thread after the current message instead of inside the code that raised the event.
            MonitorDataGetter.Instance.GetMonitorError += (s, e) => BeginInvoke((Action)MonitorStop);
            // A logger that ends while monitoring (not through MonitorStop) stops the monitoring.
            MonitorDataLogger.Instance.LoggerEnd += (s, e) => BeginInvoke((Action)MonitorStop);

            // Created only after instance is set (see above). Reading TemporyFilePathBase also
            // creates the folder if it is missing.
            logFileManagement = new LogFileManagemnt(TemporyFilePathBase);
            Load += Main_Load;
            FormClosing += Main_FormClosing;
            // KeyDown sends EventStart and KeyUp sends EventStop. Holding a key repeats KeyDown,
            // so several EventStart calls can come before one EventStop.
            KeyDown += (s, e) => SendKeyEvent(e, TxEventStatus.EventStart);
            KeyUp += (s, e) => SendKeyEvent(e, TxEventStatus.EventStop);
        }

        #endregion

        #region プロパティ

        /// <summary>インスタンス</summary>
        public static Main Instance
        {
            // new Main() stores itself in instance, so the result of the expression does not need
            // to be kept.
            get
            {
                if (instance == null)
                {
                    new Main();
                }
                return instance;
            }
        }

        /// <summary>アプリケーションの状態</summary>
        public MonitorStatus Status
        {
            get { return status; }
            // The setter changes only the field; the timer, device and menus stay as they were.
            set { status = value; }
        }

        /// <summary>一時ファイルを消去したか(ロガースレッドから設定)</summary>
        public bool TmpSaveFlag { private get; set; }

        /// <summary>設定ファイルを置くフォルダ</summary>
        public string TemporyFilePathBase
        {
            get
            {
                // Lives under the roaming application-data folder. CreateDirectory returns without
                // error when the folder already exists, so each read guarantees the folder is
                // there.
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Example Vendor", "Stick Analyzer for CAN");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>開いたログの拡張子</summary>
        public string Extention
        {
            set
            {
                // There is no getter; the value is only passed on to the trace view and the event
                // manager.
                TraceView.Instance.Extention = value;
                EventManager.Instance.Extension = value;
            }
        }

        /// <summary>モニター開始時刻</summary>
        public DateTime GetStartTime
        {
            get { return startTime; }
        }

        /// <summary>他の検索ウィンドウが開いていなければtrue</summary>
        public bool SearchInstanceCheck
        {
            // search is null before the first search and disposed once its window closes; either
            // case counts as "no open window".
            get { return search == null || search.IsDisposed; }
        }

        /// <summary>現在のCAN設定</summary>
        public CanSetting CanSetting
        {
            get { return canSetting; }
            set { canSetting = value; }
        }

        #endregion

        #region 起動・終了

        /// <summary>
        /// Runs after the main window's handle exists, so children shown here can be attached as
        /// MDI children.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // The setting manager and its dialog are built on the UI thread.
            SettingManager manager = SettingManager.Instance;
            // ShowChild attaches each child to this form the first time it is shown.
            ShowChild(TraceView.Instance);
            ShowChild(EventManager.Instance.graphWindow);
            ShowChild(StatisticsInformationForm.Instance);
            ShowChild(EventManager.Instance.txList);
            // The saved window states are applied to the shown children, so their own resize
            // handlers (e.g. the statistics columns) run.
            LoadStartupSettings();
            // The default tiled layout is used only when no saved layout was applied.
            if (!windowStatesLoaded)
            {
                LayoutMdi(MdiLayout.TileHorizontal);
            }
            // Runs after the layout is settled. The event counts shown next may already include
            // events auto-loaded by LoadStartupSettings.
            EventManager.Instance.GraphWindowInitialize();
            EventCountLabelChange();
        }

        /// <summary>
        /// The order matters. MonitorStop fills fileInfoArray with the session's .tmp files, so
        /// AskLogSave can offer to save them. The settings are written next, and the temporary
        /// files are deleted last, after any save dialog has returned.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            MonitorStop();
            if (OptionForm.Instance.OptionStruct.MONITOR_EXIT_LOG_SAVE)
            {
                AskLogSave();
            }
            SaveExitSettings();
            MonitorDataLogger.Instance.DeleteTemporaryFile();
        }

        /// <summary>
        /// When the settings file is missing, nothing is read: the defaults stay, no setting files
        /// are auto-loaded, and windowStatesLoaded remains false.
        /// </summary>
        private void LoadStartupSettings()
        {
            string settingFile = SettingFilePath;
            if (!File.Exists(settingFile))
            {
                return;
            }
            SettingManager manager = SettingManager.Instance;
            // option also drives the two auto-load checks at the end, whether or not ReadOption
            // succeeded.
            Option option = OptionForm.Instance.OptionStruct;
            if (manager.ReadOption(settingFile, ref option) == SettingFileResult.Success)
            {
                OptionForm.Instance.OptionStruct = option;
                // The trace colour flag is a static on TraceView and has to be copied from the
                // option separately.
                TraceView.monitorOutColorFlag = option.MONOTOR_OUT_COLOR;
            }
            string temporaryPath = null;
            if (manager.ReadTemporary(settingFile, ref temporaryPath) == SettingFileResult.Success)
            {
                MonitorDataLogger.Instance.TemporaryFolderPath = temporaryPath;
            }
            manager.ReadLatestCanPath(settingFile, ref latestCanPath);
            manager.ReadLatestEventPath(settingFile, ref latestEventPath);
            // Four slots, in WindowStateForms order (trace, graph, send list, statistics). Null
            // entries are skipped, so each of those windows keeps its current bounds.
            MdiWindowsState[] states = new MdiWindowsState[4];
            if (manager.ReadMdiWindowState(settingFile, ref states) == SettingFileResult.Success)
            {
                windowStatesLoaded = true;
                Form[] forms = WindowStateForms;
                for (int i = 0; i < forms.Length; i++)
                {
                    if (states[i] != null)
                    {
                        // Manual placement stops the stored Location from being replaced by a
                        // system-chosen position.
                        forms[i].StartPosition = FormStartPosition.Manual;
                        forms[i].Location = states[i].Location;
                        forms[i].Size = new System.Drawing.Size(states[i].Width, states[i].Height);
                        // The window state is applied after the location and size have been set.
                        forms[i].WindowState = states[i].WindowState;
                    }
                }
            }
            // Each auto-load runs only when its option flag is on and its file exists. The read
            // results are not checked, so a failed load leaves the earlier values in place.
            if (option.CAN_SETTING_AUTO_SAVE_LOAD && File.Exists(manager.AutoSaveCanFilePath))
            {
                ReadCanSettingFile(manager.AutoSaveCanFilePath);
            }
            if (option.EVENT_SETTING_AUTO_SAVE_LOAD && File.Exists(manager.AutoSaveEventFilePath))
            {
                ReadEventSettingFile(manager.AutoSaveEventFilePath);
            }
        }

        /// <summary>
        /// Writes the option, the temporary folder, the last-used paths and the window states to
        /// the one settings file. The auto-save and backup flags are independent, so one exit can
        /// write the CAN setting both to the auto-save path and to the backup file.
        /// </summary>
        private void SaveExitSettings()
        {
            SettingManager manager = SettingManager.Instance;
            Option option = OptionForm.Instance.OptionStruct;
            string settingFile = SettingFilePath;
            manager.WriteOption(settingFile, option);
            manager.WriteTemporary(settingFile, MonitorDataLogger.Instance.TemporaryFolderPath);
            manager.WriteLatestCanPath(settingFile, latestCanPath);
            // The event path is written together with the manager's IdSelection.
            manager.WriteLatestEventPath(settingFile, latestEventPath, manager.IdSelection);
            Form[] forms = WindowStateForms;
            MdiWindowsState[] states = new MdiWindowsState[forms.Length];
            for (int i = 0; i < forms.Length; i++)
            {
                states[i] = new MdiWindowsState { WindowState = forms[i].WindowState, Location = forms[i].Location, Width = forms[i].Width, Height = forms[i].Height };
            }
            manager.WriteMdiWindowState(settingFile, states);
            if (option.CAN_SETTING_AUTO_SAVE_LOAD)
            {
                WriteCanSettingFile(manager.AutoSaveCanFilePath);
            }
            if (option.EVENT_SETTING_AUTO_SAVE_LOAD)
            {
                WriteEventSettingFile(manager.AutoSaveEventFilePath);
            }
            if (option.SETTING_AND_RECEPTION_BACKUP)
            {
                WriteCanSettingFile(Path.Combine(TemporyFilePathBase, manager.BackupCanFileName));
            }
            if (option.EVENT_BACKUP)
            {
                WriteEventSettingFile(Path.Combine(TemporyFilePathBase, manager.BackupEventFileName));
            }
        }

        /// <summary>
        /// Every read goes through TemporyFilePathBase, which also creates the folder.
        /// </summary>
        private string SettingFilePath
        {
            get { return Path.Combine(TemporyFilePathBase, SETTING_FILE_NAME); }
        }

        /// <summary>トレース、グラフ、送信リスト、統計の順</summary>
        private Form[] WindowStateForms
        {
            // LoadStartupSettings and SaveExitSettings match states to windows by index, so both
            // read this one array and its order must stay fixed.
            get { return new Form[] { TraceView.Instance, EventManager.Instance.graphWindow, EventManager.Instance.txList, StatisticsInformationForm.Instance }; }
        }

        /// <summary>
        /// Worked numbers: the Priscara value 2 gives the divide-by-3 of the comment below, and 24
        /// MHz / 3 = 8 MHz; 8 MHz / 16 Tq = 500,000, which matches BaudRate. The four composition
        /// entries add up to 16, the same as DataBitTime, and the first three add up to 12, so
        /// 12/16 = 75 %, which matches SamplePoint.
        /// </summary>
        private static CanSetting DefaultCanSetting()
        {
            // 500 kbps: 24 MHz / 3 / 16 Tq, sample point 75 %.
            CanSetting setting = new CanSetting();
            setting.Speed = 0;
            setting.Mode = 1;
            setting.BaudRate = "500000";
            setting.Baudrate.DataBitTime = 16;
            setting.Baudrate.DataBitTimeCompostion = new short[] { 1, 7, 4, 4 };
            setting.Baudrate.Priscara = 2;
            setting.Baudrate.SamplePoint = 75;
            setting.Baudrate.SynchronizJampWidth = 1;
            return setting;
        }

        #endregion

        #region 子ウィンドウ

        /// <summary>
        /// MdiParent is assigned only once per form. Show and Activate also bring a hidden or
        /// covered child to the front, which the Window menu uses.
        /// </summary>
        private void ShowChild(Form form)
        {
            if (form.MdiParent == null)
            {
                form.MdiParent = this;
            }
            form.Show();
            form.Activate();
        }

        /// <summary>
        /// Only the constructor calls this, so the list is fixed once construction finishes.
        /// </summary>
        private MenuItem StopOnly(MenuItem item)
        {
            stopOnlyMenuItems.Add(item);
            return item;
        }

        /// <summary>デバイスを使うダイアログ(モニター停止中のみ)</summary>
        private void DeviceDialog(Form dialog)
        {
            // The menus are already disabled during monitoring, and this check refuses the dialog
            // in that state too.
            if (status == MonitorStatus.Monitor)
            {
                return;
            }
            dialog.ShowDialog(this);
        }

        #endregion

        #region 設定

        /// <summary>
        /// The dialog and its update handler are created once and reused, so the handler is
        /// attached only once. Each time the dialog opens, it starts from the current canSetting.
        /// </summary>
        private void ShowCanSetting()
        {
            if (canSettingForm == null)
            {
                canSettingForm = new CanSettingForm();
                canSettingForm.CanSettingUpdateEvent += (s, e) =>
                {
                    // An update replaces canSetting and writes the auto-save file right away if
                    // that option is on.
                    canSetting = e.CanSetting;
                    if (OptionForm.Instance.OptionStruct.CAN_SETTING_AUTO_SAVE_LOAD)
                    {
                        WriteCanSettingFile(SettingManager.Instance.AutoSaveCanFilePath);
                    }
                };
            }
            canSettingForm.CanSettingStaruct = canSetting;
            canSettingForm.ShowDialog(this);
        }

        /// <summary>送信イベント未選択(-1)なら送信リストの右クリックメニューと同じメッセージを表示</summary>
        private static void EventNotSelectedMessage(int result, string key)
        {
            // Only -1 counts as "nothing selected"; any other result is ignored here.
            if (result == -1)
            {
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue(key), LocalizeLibrary.GetLocalizeValue("SelectedEventError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowReceiveIdSetting()
        {
            // The receive IDs are copied to EventManager after the dialog closes, whatever the
            // dialog returned.
            SettingManager.Instance.ShowReceiveIdSettingDialog();
            EventManager.Instance.ReceptionIdStruct = SettingManager.Instance.ReceiveIds;
        }

        private void ShowOption()
        {
            OptionForm.Instance.FilePath = MonitorDataLogger.Instance.TemporaryFolderPath;
            // Mono keeps the last DialogResult of a form that is shown again.
            OptionForm.Instance.DialogResult = DialogResult.None;
            // Any result other than OK leaves the trace as it is.
            if (OptionForm.Instance.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The trace is drawn again with the new time expression and colours.
            if (fileInfoArray.Count > 0)
            {
                // Redrawing is skipped when no log is loaded. Otherwise the trace is reset to the
                // total line count of all log files.
                TraceView.Instance.SetReadMode((ulong)FileInfoStructArrayTotalDataNumberGet());
            }
        }

        private void OpenCanSettingFile()
        {
            // && short-circuits, so nothing is read after Cancel, and latestCanPath changes only
            // when the read succeeds.
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = CAN_FILE_FILTER, FileName = latestCanPath })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && ReadCanSettingFile(dialog.FileName))
                {
                    latestCanPath = dialog.FileName;
                }
            }
        }

        private void SaveCanSettingFile()
        {
            // Same pattern as opening: the remembered path changes only when the dialog returns OK
            // and the write succeeds.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = CAN_FILE_FILTER, FileName = latestCanPath })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && WriteCanSettingFile(dialog.FileName))
                {
                    latestCanPath = dialog.FileName;
                }
            }
        }

        private void OpenEventSettingFile()
        {
            // Remembers the event file only after ReadEventSettingFile reports success.
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = EVENT_FILE_FILTER, FileName = latestEventPath })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && ReadEventSettingFile(dialog.FileName))
                {
                    latestEventPath = dialog.FileName;
                }
            }
        }

        private void SaveEventSettingFile()
        {
            // Remembers the event file only after WriteEventSettingFile reports success.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = EVENT_FILE_FILTER, FileName = latestEventPath })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && WriteEventSettingFile(dialog.FileName))
                {
                    latestEventPath = dialog.FileName;
                }
            }
        }

        /// <summary>CAN設定と受信ID(16)を読み込む</summary>
        public bool ReadCanSettingFile(string path)
        {
            // Reads the CAN block and then every receive ID, using 1-based indexes in the file.
            // The first failure returns false without reassigning canSetting or updating
            // EventManager.
            SettingManager manager = SettingManager.Instance;
            CanSetting setting = canSetting;
            if (manager.ReadCanSetting(path, ref setting) != SettingFileResult.Success)
            {
                return false;
            }
            ReceiveId[] ids = manager.ReceiveIds;
            for (int i = 0; i < ids.Length; i++)
            {
                if (manager.ReadReceiveId(path, i + 1, ref ids[i]) != SettingFileResult.Success)
                {
                    return false;
                }
            }
            // Reached only when every read succeeded; the new IDs are then also given to
            // EventManager.
            canSetting = setting;
            manager.ReceiveIds = ids;
            EventManager.Instance.ReceptionIdStruct = manager.ReceiveIds;
            return true;
        }

        /// <summary>CAN設定と受信ID(16)を書き込む</summary>
        public bool WriteCanSettingFile(string path)
        {
            // Stops at the first failed write and returns false; sections written before that stay
            // in the file.
            SettingManager manager = SettingManager.Instance;
            if (manager.WriteCanSetting(path, canSetting) != SettingFileResult.Success)
            {
                return false;
            }
            ReceiveId[] ids = manager.ReceiveIds;
            for (int i = 0; i < ids.Length; i++)
            {
                if (manager.WriteReceiveId(path, i + 1, ids[i]) != SettingFileResult.Success)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>受信・送信イベントを読み込む</summary>
        public bool ReadEventSettingFile(string path)
        {
            // The totals are read first and size the arrays. The events use 1-based indexes in the
            // file, e.g. a receive total of 3 reads events 1, 2 and 3.
            SettingManager manager = SettingManager.Instance;
            int rxTotal = 0;
            int txTotal = 0;
            if (manager.ReadReceiveEventTotal(path, ref rxTotal) != SettingFileResult.Success
                || manager.ReadSendEventTotal(path, ref txTotal) != SettingFileResult.Success)
            {
                return false;
            }
            ReceiveEventStruct[] rxEvents = new ReceiveEventStruct[rxTotal];
            for (int i = 0; i < rxTotal; i++)
            {
                if (manager.ReadReceiveEvent(path, i + 1, ref rxEvents[i]) != SettingFileResult.Success)
                {
                    return false;
                }
            }
            SendEventStruct[] txEvents = new SendEventStruct[txTotal];
            for (int i = 0; i < txTotal; i++)
            {
                if (manager.ReadSendEvent(path, i + 1, ref txEvents[i]) != SettingFileResult.Success)
                {
                    return false;
                }
            }
            // EventManager is updated only when every event was read. Totals of 0 give empty
            // arrays, which still replace the current events.
            EventManager.Instance.ReceiveEvents = rxEvents;
            EventManager.Instance.SendEvents = txEvents;
            EventCountLabelChange();
            return true;
        }

        /// <summary>受信・送信イベントを書き込む</summary>
        public bool WriteEventSettingFile(string path)
        {
            // Writes the totals first, because ReadEventSettingFile reads them back to size its
            // arrays; the event indexes in the file are 1-based.
            SettingManager manager = SettingManager.Instance;
            ReceiveEventStruct[] rxEvents = EventManager.Instance.ReceiveEvents;
            SendEventStruct[] txEvents = EventManager.Instance.SendEvents;
            if (manager.WriteReceiveEventTotal(path, rxEvents.Length) != SettingFileResult.Success
                || manager.WriteSendEventTotal(path, txEvents.Length) != SettingFileResult.Success)
            {
                return false;
            }
            for (int i = 0; i < rxEvents.Length; i++)
            {
                if (manager.WriteReceiveEvent(path, i + 1, rxEvents[i]) != SettingFileResult.Success)
                {
                    return false;
                }
            }
            for (int i = 0; i < txEvents.Length; i++)
            {
                if (manager.WriteSendEvent(path, i + 1, txEvents[i]) != SettingFileResult.Success)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region モニター

        /// <summary>モニター開始</summary>
        public void MonitorStart()
        {
            // Does nothing while monitoring is already running.
            if (status == MonitorStatus.Monitor)
            {
                return;
            }
            // Asks before fileInfoArray is cleared further down, while it still lists the previous
            // session's .tmp files.
            if (OptionForm.Instance.OptionStruct.MONITOR_START_LOG_SAVE)
            {
                AskLogSave();
            }
            // When the drive check fails, monitoring does not start.
            if (!MonitorDataLogger.Instance.CheckDriveAvailable())
            {
                // A drive that is not fixed has already shown the logger's message.
                if (MonitorDataLogger.Instance.CheckUseDrive(MonitorDataLogger.Instance.TemporaryFolderPath))
                {
                    // This warning appears only when CheckUseDrive accepts the temporary folder's
                    // drive.
                    MessageBox.Show(this, LocalizeLibrary.GetLocalizeValue("MenuCapacityStopText"), StickAnalyzerForCanMessageResources.MonitorLoggerErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            DeviceManager device = DeviceManager.Instance;
            EventManager eventManager = EventManager.Instance;
            ReceiveId[] receiveIds = SettingManager.Instance.ReceiveIds;
            byte[] receive = null;
            // Each step runs only if every step before it returned Ok, so result holds the first
            // failure. For example, if SetOperateMode fails, the receive-ID and send-event steps
            // are skipped, the device is closed, and that result appears in the message.
            ActionResult result = device.Open();
            if (result == ActionResult.Ok) result = device.SetCommunicate(canSetting, ref receive);
            // canSetting.Mode is stored as a number and cast to OperateMode here.
            if (result == ActionResult.Ok) result = device.SetOperateMode((OperateMode)canSetting.Mode, ref receive);
            if (result == ActionResult.Ok) result = device.SetReceiveRemoteFrame(receiveIds, ref receive);
            if (result == ActionResult.Ok) result = device.SetSendEvent(eventManager.SendEvents, ref receive);
            if (result != ActionResult.Ok)
            {
                device.Close();
                MessageBox.Show(this, StickAnalyzerForCanMessageResources.FtdiAccessError + " (" + result + ")", StickAnalyzerForCanMessageResources.FtdiAccessErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // EventManager is reset before any data arrives. RxEventFlag is true only when at
            // least one receive event exists.
            eventManager.ReceptionIdStruct = receiveIds;
            eventManager.RxEventFlag = eventManager.RxEventTotal > 0;
            eventManager.RxEventPreparation();
            // The baud rate is stored as text and parsed here; the default "500000" gives 500000.
            eventManager.BaudRate = uint.Parse(canSetting.BaudRate);
            eventManager.MaxBusShare = 0;
            eventManager.BusCounterClear();
            eventManager.ReceptionNumber = 1;
            statistics_struct = new STATISTICS_STRUCT();
            eventManager.GraphWindowInitialize();
            eventManager.GraphArrayInit();
            Option option = OptionForm.Instance.OptionStruct;
            // Worked values for TIMER_NUMBER n, giving ((n+1)/2, (n+1)%2): 0 gives (0,1), 1 gives
            // (1,0), 2 gives (1,1), 3 gives (2,0). A negative n or an unchecked option removes the
            // auto-stop timer.
            if (option.AUTO_STOP_TIMER_CHECKED && option.TIMER_NUMBER >= 0)
            {
                eventManager.AutoStoptimerSet((option.TIMER_NUMBER + 1) / 2, (option.TIMER_NUMBER + 1) % 2);
            }
            else
            {
                eventManager.AutoStopTimerDel();
            }
            // During monitoring, no log file is listed and the extension is ".txt". The trace's
            // events are detached here and attached again by MonitorStop or OpenLog.
            fileInfoArray.Clear();
            Extention = ".txt";
            TraceView.Instance.TraceViewEventDettch();
            // The trace is started before the device starts monitoring. If StartMonitor fails, the
            // trace is stopped again and the device is closed.
            TraceView.Instance.Start();
            result = device.StartMonitor(ref receive);
            if (result != ActionResult.Ok)
            {
                TraceView.Instance.Stop();
                device.Close();
                MessageBox.Show(this, StickAnalyzerForCanMessageResources.FtdiAccessError + " (" + result + ")", StickAnalyzerForCanMessageResources.FtdiAccessErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Records that the getter queued after the last run's final reflect belong to no run.
            MonitorDataGetter.Instance.GetData();
            MonitorManager.Instance.Start();
            startTime = DateTime.Now;
            // The status changes, the menus are locked and the timer starts only after every
            // device step succeeded, so no tick can reflect data for a session that failed to
            // start.
            status = MonitorStatus.Monitor;
            MonitorMenuEnabled(false);
            monitorTimer.Start();
        }

        /// <summary>モニター停止(何度呼んでもよい)</summary>
        public void MonitorStop()
        {
            // When GetMonitorError and LoggerEnd both post MonitorStop, the second call finds the
            // status already at Stop and returns.
            if (status != MonitorStatus.Monitor)
            {
                return;
            }
            // reflecting is true only while MonitorDataReflect is inside DataChenge on the UI
            // thread. Posting again means the stop runs after DataChenge returns and the flag has
            // been cleared.
            if (reflecting)
            {
                // Auto-stop inside DataChenge: the batch is finished first, so none of its frames
                // are lost or left in the stopped logger's queue.
                BeginInvoke((Action)MonitorStop);
                return;
            }
            // Setting Stop first makes any nested or queued call return at the top of this method,
            // and it also stops SendKeyEvent from sending.
            status = MonitorStatus.Stop;
            monitorTimer.Stop();
            byte[] receive = null;
            // The device stops capturing before the final reflect, so the last batch holds
            // everything the getter received.
            DeviceManager.Instance.StopMonitor(ref receive);
            // The last frames go to the trace and the logger before the logger drains and stops.
            MonitorDataReflect();
            MonitorManager.Instance.Stop();
            DeviceManager.Instance.Close();
            TraceView.Instance.Stop();

            // The log list is rebuilt from the files "1.tmp" up to the logger's file count;
            // missing numbers are skipped. dataNumber uses integer division of the length by 95,
            // so 9,550 bytes gives 100.
            fileInfoArray.Clear();
            MonitorDataLogger logger = MonitorDataLogger.Instance;
            for (uint i = 1; i <= logger.TemporaryFileNumber; i++)
            {
                FileInfo info = new FileInfo(Path.Combine(logger.TemporaryFolderPath, i + ".tmp"));
                if (info.Exists)
                {
                    fileInfoArray.Add(new FileInfoStruct { dataNumber = info.Length / 95, extention = ".tmp", fileNumber = (int)i, filePath = info.FullName });
                }
            }
            Extention = ".tmp";
            // After the list is rebuilt, the trace switches to reading the temporary files, its
            // events are attached again, the statistics grid is refreshed and the menus are
            // unlocked.
            EventManager.Instance.TimeTableCreate(true);
            TraceView.Instance.SetReadMode((ulong)FileInfoStructArrayTotalDataNumberGet());
            TraceView.Instance.TraceViewEventAttch();
            StatisticsInformationForm.Instance.StatisticsDataGridViewUpdata();
            MonitorMenuEnabled(true);
        }

        /// <summary>
        /// true unlocks the stop-only items, disables Stop and turns on the send list's context
        /// menu; false does the opposite.
        /// </summary>
        private void MonitorMenuEnabled(bool stopped)
        {
            foreach (MenuItem item in stopOnlyMenuItems)
            {
                item.Enabled = stopped;
            }
            stopMenuItem.Enabled = !stopped;
            EventManager.Instance.txList.ContextMenuEnabled(stopped);
        }

        /// <summary>取得したモニターデータをEventManagerへ渡す</summary>
        private void MonitorDataReflect()
        {
            // Called by each timer tick and once by MonitorStop. An empty batch leaves
            // EventManager untouched and never sets reflecting.
            List<MonitorData> list = MonitorDataGetter.Instance.GetData();
            if (list.Count > 0)
            {
                reflecting = true;
                EventManager.Instance.DataChenge(ToRealData(list));
                reflecting = false;
            }
        }

        /// <summary>MonitorDataをEventManagerの入力形式に変換する</summary>
        public static REAL_DATA[] ToRealData(List<MonitorData> list)
        {
            // Converts one to one and keeps the order; an empty list gives an empty array. R_DLC
            // is the payload length, so an 8-byte payload gives 8, and the enums are stored as
            // their int values.
            REAL_DATA[] rec = new REAL_DATA[list.Count];
            for (int i = 0; i < rec.Length; i++)
            {
                MonitorData data = list[i];
                rec[i].R_RX = (int)data.DataType;
                rec[i].R_FRAME = (int)data.FrameType;
                rec[i].R_IDE = (int)data.IdType;
                rec[i].R_ID = data.Id;
                rec[i].R_DLC = data.Data.Length;
                rec[i].Data = data.Data;
                rec[i].R_DATA = data.DataString;
                rec[i].R_TIME_STAMP = data.MicroSecond;
                rec[i].errorFrame = (int)data.ErrorType;
            }
            return rec;
        }

        private void SendKeyEvent(KeyEventArgs e, TxEventStatus txEventStatus)
        {
            // Only while monitoring, and only for A–Z and the top-row digits 0–9 (numeric keypad
            // keys are not in this range).
            if (status == MonitorStatus.Monitor && (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z || e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
            {
                // These Keys values equal their characters, e.g. Keys.A is 65 ('A') and Keys.D0 is
                // 48 ('0'), so the cast gives the upper-case letter or the digit.
                EventManager.Instance.KeyPressEventChack((char)e.KeyCode, txEventStatus);
            }
        }

        /// <summary>送信イベント開始(0xffffは全て)</summary>
        public void EventStart(int number)
        {
            // The number is passed to the device as an unsigned value. The device result is not
            // checked, so a failed start is not reported.
            byte[] receive = null;
            DeviceManager.Instance.StartSendEvent((uint)number, ref receive);
        }

        /// <summary>送信イベント停止(0xffffは全て)</summary>
        public void EventStop(int number)
        {
            // Same as EventStart: the value is cast to uint, and the result in receive is ignored.
            byte[] receive = null;
            DeviceManager.Instance.StopSendEvent((uint)number, ref receive);
        }

        #endregion

        #region ログ

        private void OpenLog()
        {
            // 0 means the log opened, and the trace switches to reading it. -13 shows the
            // name-mismatch message; any other nonzero result shows nothing here.
            int result = logFileManagement.FileOpen();
            if (result == 0)
            {
                TraceView.Instance.SetReadMode((ulong)FileInfoStructArrayTotalDataNumberGet());
                TraceView.Instance.TraceViewEventAttch();
            }
            else if (result == READ_FILE_UNCORRESPONDENCE_ERROR)
            {
                // The name is not "<stem>_<n>" or "<stem>_1" of the chosen type is missing.
                MessageBox.Show(this, LocalizeLibrary.GetLocalizeValue("FileOpenErrorExplanationText"), LocalizeLibrary.GetLocalizeValue("FileOpenError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveLog()
        {
            // Nothing is saved when no log file is listed.
            if (fileInfoArray.Count == 0)
            {
                return;
            }
            // A new dialog is created each time and kept in saveFile, where LogFileSave and
            // SaveDialogTitleChange find it.
            saveFile = new SaveFile(this);
            saveFile.ShowDialog(this);
        }

        /// <summary>画面のモニターデータ(一時ファイル)を保存するか尋ねる</summary>
        private void AskLogSave()
        {
            // Asks only when the first listed file is a .tmp from a monitoring session rather than
            // an opened log, and when that data has at least one line.
            if (fileInfoArray.Count > 0 && ((FileInfoStruct)fileInfoArray[0]).extention == ".tmp" && FileInfoStructArrayTotalDataNumberGet() > 0
                && MessageBox.Show(this, LocalizeLibrary.GetLocalizeValue("MenuLogSaveQuestion"), LocalizeLibrary.GetLocalizeValue("SaveFileDialogTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SaveLog();
            }
        }

        /// <summary>ログ保存(SaveFileの保存スレッドから呼ばれる)</summary>
        public void LogFileSave(string path, long start, long end, string extension)
        {
            // The dialog is captured locally, so the close below targets the dialog this save
            // belongs to. Invoke enables the timer on the UI thread and waits for that before
            // FileSave runs on the calling thread.
            SaveFile dialog = saveFile;
            Invoke((Action)(() => logFileManagement.TimerEventEnabled(true)));
            logFileManagement.FileSave(path, start, end, extension);
            // Cancel has already closed the dialog.
            BeginInvoke((Action)(() => { if (!dialog.IsDisposed) dialog.Close(); }));
        }

        /// <summary>保存中止</summary>
        public void SaveCancel()
        {
            // Only raises the flag; logFileManagement reads it during FileSave.
            logFileManagement.CancelFlag = true;
        }

        /// <summary>保存ダイアログのタイトルに進捗を表示</summary>
        public void SaveDialogTitleChange(string text)
        {
            // Does nothing when no save dialog exists or it has already been closed.
            if (saveFile != null && !saveFile.IsDisposed)
            {
                saveFile.Text = text;
            }
        }

        /// <summary>全ログファイルの行数</summary>
        public long FileInfoStructArrayTotalDataNumberGet()
        {
            // Adds up dataNumber over every listed file; an empty list gives 0.
            long total = 0;
            foreach (FileInfoStruct info in fileInfoArray)
            {
                total += info.dataNumber;
            }
            return total;
        }

        /// <summary>ログと統計を読み込んだ後の反映</summary>
        public void StatisticsReflection()
        {
            // Refreshes the statistics grid, builds the time table for a loaded log (false, unlike
            // MonitorStop's true), then loads the time stamp at position 0.
            StatisticsInformationForm.Instance.StatisticsDataGridViewUpdata();
            EventManager.Instance.TimeTableCreate(false);
            EventManager.Instance.LoadTimeStamp(0);
        }

        private void ShowSearch()
        {
            // A search window that is already open is brought to the front instead of creating a
            // second one.
            if (!SearchInstanceCheck)
            {
                search.Activate();
                return;
            }
            // 簡易ビューアの検索ウィンドウが開いていれば開かない(検索ウィンドウは一つ)
            foreach (Form form in Application.OpenForms)
            {
                SimplicityViewer viewer = form as SimplicityViewer;
                if (viewer != null && !viewer.SearchClassIsDispose)
                {
                    MessageBox.Show(this, LocalizeLibrary.GetLocalizeValue("SearchAlreadyMainCall"), LocalizeLibrary.GetLocalizeValue("SearchAlreadyError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // A search needs loaded log files, so with an empty list nothing opens.
            if (fileInfoArray.Count == 0)
            {
                return;
            }
            search = new Search(this, fileInfoArray);
            // BeginInvoke posts each search hit to the UI thread before it is passed to the trace
            // view.
            search.SearchDiscoveryEvent += (s, e) => BeginInvoke((Action)(() =>
                TraceView.Instance.SetSearchResult(e.DiscoveryFileNumber, e.DiscoveryIndex, e.OverflowFlag, e.SeekNumber, e.DiscoveryData)));
            search.Show(this);
        }

        #endregion

        #region ステータスバー

        /// <summary>受信・送信イベント数の表示</summary>
        public void EventCountLabelChange()
        {
            // The localized format receives the receive-event total as its first argument and the
            // send-event total as its second.
            eventCountPanel.Text = string.Format(LocalizeLibrary.GetLocalizeValue("MenuEventCount"), EventManager.Instance.RxEventTotal, EventManager.Instance.TxEvenTotal);
        }

        /// <summary>オーバーフロー表示</summary>
        public void OverFlowTextLabel(string text)
        {
            // Sets the middle panel, which sizes itself to this text.
            overFlowPanel.Text = text;
        }

        /// <summary>ステータス表示</summary>
        public void StatusBarText(string text)
        {
            // Sets the first panel, which takes the remaining width of the status bar.
            statusPanel.Text = text;
        }

        #endregion
    }
}
