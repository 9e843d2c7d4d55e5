/*
 * Shows received CAN records in a list, in two modes. In live mode a background thread wakes every
 * 500 ms and marshals `traceViewUpdate` onto the UI thread, which drains the shared static
 * `MonitorOutStack` (filled elsewhere) into a reusable set of 20 rows. In browse mode the scroll
 * bar position is a global record index; `update` maps it to a file and line in
 * `Main.fileInfoArray`, and `updateDisplay` reads fixed-width records from those files and parses
 * them into list items. Timestamps are microsecond counts, shown either as absolute times or as
 * differences from the previous record, with `beforeTime` carrying the previous raw value between
 * calls. `Start` and `Stop` own the thread, and the single instance is hidden rather than disposed
 * when the user closes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan.Event;
using SA_CAN;

namespace GarriNix.StickAnalyzerForCan.Mdi {
	/// <summary>
	/// トレースView画面
	/// </summary>
	public partial class TraceView : Form {
		#region メンバ変数

		/// <summary>
		/// 表示行固定最大値
		/// </summary>
		const int vScrollBarMax = 300000000;

		/// <summary>
		/// Marker for an overflow record. It is matched against the reception ID in live data and
		/// against the first 10-character field in log lines, and such rows show only this marker.
		/// </summary>
		const string OVER_FLOW = "OverFlow";

		/// <summary>
		/// Factors that split a microsecond count: 3,600,000,000 per hour, 60,000,000 per minute
		/// and 1,000,000 per second.
		/// </summary>
		const long CAL_HOUR = 3600000000;
		const long CAL_MINITES = 60000000;
		const long CAL_SECOND = 1000000;

		/// <summary>
		/// モニタ受信データ出力スタック
		/// </summary>
		public static Stack<PROCESSING_DATA> MonitorOutStack;

		/// <summary>
		/// ロックオブジェクト(実行状態)
		/// </summary>
		private static readonly object START_FLAG_LOCK_OBJECT = new object();

		// 1行表示行数の設定
		public static short lineNumber = 0;
		/// <summary>
		/// Records popped from `MonitorOutStack` for the current live update. Index 0 is the newest
		/// record because the stack pops newest first. The array is replaced on every update.
		/// </summary>
		private PROCESSING_DATA[] stackOut;

		/// <summary>
		/// トレース自動更新スレッド
		/// </summary>
		public Thread traceViewAutoUpdateThread;

		/// <summary>
		/// 一時的な表示リスト
		/// </summary>
		private ListViewItem[] lines;

		/// <summary>
		/// Raw, unformatted timestamps of the rows shown in browse mode, indexed by row. The key,
		/// scroll and wheel handlers pass the entry for the selected row to `EventManager`. The
		/// array is replaced whenever the row count changes.
		/// </summary>
		private long[] timeArray;

		/// <summary>
		/// 現在選択している表示ログファイル番号
		/// </summary>
		private uint nowViewFileNumber;

		/// <summary>
		/// ログ表示のイベント制御
		/// </summary>
		private bool eventAttchFlag;

		/// <summary>
		/// 参照するファイルのPath
		/// </summary>
		public static String filePath;

		/// <summary>
		/// 解析ファイルタイプ
		/// </summary>
		public static ViewFileTypeEnum viewFileTypeEnum;

		/// <summary>
		/// スクロールバーのタイプ
		/// </summary>
		private ScrollBarType scrollBarType;

		/// <summary>
		/// 更新処理の呼び出し回数
		/// </summary>
		private int items;

		/// <summary>
		/// Single instance created lazily by `Instance`, because the constructor is private.
		/// </summary>
		private static TraceView instance;
		/// <summary>
		/// Backing field for `IsStart`; only touched under `START_FLAG_LOCK_OBJECT`.
		/// </summary>
		private bool isStart;
		/// <summary>
		/// Polled once per loop by the update thread. `Stop` sets it and then waits for the thread
		/// to end.
		/// </summary>
		private bool stopRequest;
		/// <summary>
		/// When true, `updateDisplay` colours each log row from the two RGB triplets stored in the
		/// record.
		/// </summary>
		public static bool monitorOutColorFlag = false;
		/// <summary>
		/// Number of rows shown in browse mode: the whole rows that fit in the list, minus one.
		/// </summary>
		private int displayCount;
		private Encoding encodingShiftJis;

		/// <summary>
		/// 拡張子
		/// </summary>
		private string extention = ".txt";
		#endregion

		#region メンバー変数のアクセッサ

		/// <summary>
		/// Log bytes are decoded as Shift_JIS. The encoding is fetched on first use and cached.
		/// </summary>
		private Encoding ShiftJis {
			get {
				if (encodingShiftJis == null) {
					encodingShiftJis = Encoding.GetEncoding("Shift_JIS");
				}
				return encodingShiftJis;
			}
		}

		/// <summary>
		/// Height of one list row, measured in `setRows` and used to compute `displayCount`.
		/// </summary>
		private int rowsHeight { get; set; }
		/// <summary>
		/// Raw time of the record before the one being formatted. It is the base for difference
		/// mode in both `convertToTime` and `DataChange`.
		/// </summary>
		private long beforeTime { get; set; }

		/// <summary>
		///  インスタンスのゲッター
		/// </summary>
		public static TraceView Instance {
			// First access constructs the form, which also creates `MonitorOutStack` and the 20
			// blank rows.
			get {
				if (instance == null) {
					instance = new TraceView();
				}
				return instance;
			}
		}

		/// <summary>
		/// 動作状態を返します。
		/// </summary>
		public bool IsStart {
			// Reads and writes go through the lock because `Start`/`Stop` and other callers may be
			// on different threads.
			get {
				bool result = false;
				lock (START_FLAG_LOCK_OBJECT) {
					result = isStart;
				}
				return result;
			}
			private set {
				lock (START_FLAG_LOCK_OBJECT) {
					isStart = value;
				}
			}
		}

		/// <summary>
		/// 検索を行った水平バーの値でラインを検索
		/// </summary>
		public long CalNumber {
			// Scroll position, which is also the global index of the first row shown, counted
			// across all log files.
			get {
				return this.vScrollBar1.Value;
			}
		}

		/// <summary>
		/// 選択した行を返します。選択されていない場合は0を返します。
		/// </summary>
		public int GetSelectedNumber {
			// One-based, so that 0 can mean "nothing selected". By contrast, `SetSelectedIndex`
			// writes a zero-based index.
			get {
				if (customListView.SelectedItems.Count == 0) {
					return 0;
				}
				return this.customListView.SelectedItems[0].Index + 1;
			}
		}

		/// <summary>
		/// 現在表示しているログファイルの番号を返します。
		/// </summary>
		public uint NowViewFile {
			// Set by `update` while mapping the scroll position, and by `SetSearchResult`.
			get {
				return nowViewFileNumber;
			}
		}

		/// <summary>
		/// 受信数を取得、設定します。
		/// </summary>
		public ulong ReceptionNumber { get; set; }

		/// <summary>
		/// Becomes `VScrollBarExtend` once `setVScrollBar` has run with items present.
		/// </summary>
		public ScrollBarType ScrollBarTypes {
			get {
				return scrollBarType;
			}
		}

		/// <summary>
		/// 拡張子を設定します。
		/// </summary>
		public string Extention {
			// Setting the extension also fixes the record width that every seek and parse depends
			// on: 110 bytes for ".csv" and 95 otherwise. CSV fields each carry one extra separator
			// byte, which `commaNumber` accounts for.
			set {
				extention = value;
				if (extention == ".csv") {
					LineByte = 110;
				}
				else {
					LineByte = 95;
				}
			}
		}

		/// <summary>
		/// ログ一行の文字数
		/// </summary>
		private int LineByte { get; set; }

		#endregion


		#region メソッド開始

		/// <summary>
		/// TraceViewを開始します。
		/// </summary>
		public void Start() {
			// A second `Start` while running does nothing. The list is reset to 20 blank rows and
			// the stack is cleared, so live data starts from an empty view. The scroll bar is
			// hidden because live mode does not use it.
			if (IsStart == false) {
				IsStart = true;
				// A new run measures its first difference from 0, not from the last run's frame.
				this.beforeTime = 0;
				vScrollBar1.SendToBack();
				vScrollBar1.Visible = false;
				// 表示制御初期化
				this.setRows(20);

				// A background thread, so it will not keep the process alive if `Stop` is never
				// called.
				traceViewAutoUpdateThread = new Thread(new ThreadStart(traceViewAutoUpdate)) {
					Name = "TraceViewAutoUpdateThread",
					IsBackground = true
				};
				traceViewAutoUpdateThread.Start();
			}
		}

		/// <summary>
		/// ビューアを停止します。
		/// </summary>
		public void Stop() {
			// The worker calls `customListView.Invoke`, which blocks until the UI thread runs the
			// delegate. Pumping messages here with `Application.DoEvents` lets that delegate run;
			// a plain wait on the UI thread would never see the worker finish. `stopRequest` is
			// cleared afterwards so the next `Start` loop runs.
			if (IsStart == true) {
				this.stopRequest = true;
				while (traceViewAutoUpdateThread != null && traceViewAutoUpdateThread.IsAlive) {
					Thread.Sleep(0);
					Application.DoEvents();
				}
				this.stopRequest = false;
				this.IsStart = false;
			}
		}

		/// <summary>
		/// 受信数を設定し、表示を更新します。
		/// </summary>
		public void SetReadMode(ulong count) {
			// Marshals itself onto the UI thread. The cast to `Action<ulong>` is needed to pass a
			// method group to `Invoke`.
			if (this.InvokeRequired) {
				this.Invoke((Action<ulong>)SetReadMode, count);
				return;
			}
			this.ReceptionNumber = count;
			// A count of 0 leaves the display untouched. Otherwise pending live data is dropped,
			// and the row count, scroll bar and file rows are all recomputed from the new total.
			// Errors are swallowed.
			if (!this.IsDisposed && 0 < ReceptionNumber) {
				try {
					MonitorOutStack.Clear();
					this.updateDisplayItemCount();
				}
				catch {
					// 以外は表示していない状態で何かが起きる可能性を考慮して放置
				}
			}
		}

		/// <summary>
		/// 選択している行を取得する。外部のプロパティから値を読み出すためのメソッド
		/// </summary>
		public void SetSelectedIndex() {
			// Checked before `InvokeRequired`, because invoking on a disposed form throws.
			if (this.IsDisposed) {
				Main.outLineNumber = 0;
				return;
			}
			if (this.InvokeRequired) {
				this.Invoke((Action)SetSelectedIndex);
				return;
			}
			if (customListView.SelectedItems.Count > 0) {
				Main.outLineNumber = this.customListView.SelectedItems[0].Index; // プロパティにより代入単体で処理しない
			}
			else {
				Main.outLineNumber = 0;
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private TraceView() {
			// `InitializeComponent` must run first so the controls exist. The stack must be
			// created before `setRows`, which clears it.
			InitializeComponent();
			this.IsStart = false;
			this.stopRequest = false;
			this.LineByte = 95;
			vScrollBar1.SendToBack();
			vScrollBar1.Visible = false;
			TraceView.MonitorOutStack = new Stack<PROCESSING_DATA>();
			TraceView.viewFileTypeEnum = ViewFileTypeEnum.TmpFile;
			this.timeArray = new long[20];
			// 表示制御初期化
			this.setRows(20);
			this.FormClosing += TraceView_FormClosing;
		}

		#endregion

		#region メソッド定義
		/// <summary>
		/// 時間変換
		/// </summary>
		private string convertToTime(byte[] value) {
			// Parses the 16-byte time field to a long. In difference mode it subtracts the
			// previous row's raw time, then stores this row's raw time as the next base. Rows must
			// therefore be formatted top to bottom, after `updateDisplay` has seeded `beforeTime`
			// with the preceding record.
			int hour = 0;
			int minites = 0;
			int second = 0;
			long time = 0;
			string strtime = string.Empty;
			StringBuilder strTime = new StringBuilder();
			time = Convert.ToInt64(this.ShiftJis.GetString(value));

			// 量産以前の設定に合わせ、差分計算を行うように追加
			if (OptionForm.Instance.OptionStruct.MONITOR_TIME_EXPRESSION == false) { //false:差分 true:時刻
				time -= this.beforeTime;
			}
			this.beforeTime = Convert.ToInt64(this.ShiftJis.GetString(value));

			// 時間変換
			// マイクロ秒表示
			if (time < 1000) {
				return string.Format("{0, 0:D}", time);
			}
			else if (time < CAL_SECOND) {
				strtime = time.ToString();
				strTime.Append(strtime.Substring(0, strtime.Length - 3));
				strTime.Append("," + strtime.Substring(strtime.Length - 3, 3));
				return strTime.ToString();
			}
			// Example: 3,723,004,005 gives hour 1, minute 2, second 3 and a remainder of 4005.
			// That prints as "1:02:03,004,005"; the remainder is padded to six digits and split
			// 3+3.
			hour = (int)(time / CAL_HOUR);
			long tempNumber = time - (CAL_HOUR * hour);
			minites = (int)(tempNumber / CAL_MINITES);
			tempNumber -= CAL_MINITES * minites;
			second = (int)(tempNumber / CAL_SECOND);
			tempNumber -= second * CAL_SECOND;

			if (hour != 0) {
				strTime.Append(string.Format("{0}:", hour) + string.Format("{0, 0:D2}:", minites) + string.Format("{0, 0:D2},", second));
				strtime = string.Format("{0, 0:D6}", tempNumber);
				strTime.Append(strtime.Substring(0, 3));
				strTime.Append("," + strtime.Substring(3, 3));
			}
			else if (minites != 0) {
				strTime.Append(string.Format("{0}:", minites) + string.Format("{0, 0:D2},", second));
				strtime = string.Format("{0, 0:D6}", tempNumber);
				strTime.Append(strtime.Substring(0, 3));
				strTime.Append("," + strtime.Substring(3, 3));
			}
			else {
				strTime.Append(string.Format("{0},", second));
				strtime = string.Format("{0, 0:D6}", tempNumber);
				strTime.Append(strtime.Substring(0, 3));
				strTime.Append("," + strtime.Substring(3, 3));
			}
			return strTime.ToString();
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="count">行数</param>
		private void setRows(int count) {

			//プロパティからアクセスしているz部分があるので使用する。
			TraceView.MonitorOutStack.Clear();
			// Row count used by live mode. It is static and read by `traceViewUpdate` to decide
			// how many records fill the view.
			TraceView.lineNumber = (Int16)count;
			stackOut = new PROCESSING_DATA[count];


			// 一時的な表示リストの確保と0クリア
			customListView.BeginUpdate();
			// Each row gets its text plus nine more subitems, so subitem indexes 0 to 8 can be
			// written directly. Empty text on a row marks it as free for `traceViewUpdate`.
			lines = new ListViewItem[count];
			for (int cnt = 0; cnt < count; cnt++) {
				lines[cnt] = new ListViewItem();
				lines[cnt].Text = "";
				lines[cnt].SubItems.Add("");
				lines[cnt].SubItems.Add("");
				lines[cnt].SubItems.Add("");
				lines[cnt].SubItems.Add("");
				lines[cnt].SubItems.Add("");
				lines[cnt].SubItems.Add("");
				lines[cnt].SubItems.Add("");
				lines[cnt].SubItems.Add("");
				lines[cnt].SubItems.Add("");
			}
			customListView.Items.Clear();
			// The same `ListViewItem` objects stay in `lines`. Live updates edit their subitem
			// text in place instead of re-adding items.
			customListView.Items.AddRange(lines);
			customListView.EndUpdate();

			// `timeArray` is resized to match. The row height is then read from item 0, which
			// exists because `count` rows were just added.
			timeArray = new long[count];

			// 行の高さの取得
			rowsHeight = customListView.GetItemRect(0).Height;

		}

		/// <summary>
		/// Example: a 400-pixel client area with 17-pixel rows gives 23 - 1 = 22 rows. `timeArray`
		/// is replaced only for a positive count. Called on resize and from `SetReadMode`; it then
		/// resets the scroll bar to the last page and reloads rows.
		/// </summary>
		private void updateDisplayItemCount() {
			if (this.IsDisposed == false) {
				// 表示するアイテムの数
				displayCount = (customListView.ClientRectangle.Height / rowsHeight) - 1;
				if (0 < displayCount) {
					timeArray = new long[displayCount];
				}
				setVScrollBar();
				update();
			}
		}

		/// <summary>
		/// 垂直スクロールバーの表示の設定
		/// </summary>
		private void setVScrollBar() {

			// Maximum is the total record count and `LargeChange` is one page. `Value` becomes
			// `Maximum - LargeChange + 1`, the highest value a user can scroll to. Example: 1000
			// records and 22 rows give `LargeChange` 23 and `Value` 978, showing the newest
			// records.
			if (0 < this.customListView.Items.Count) {
				vScrollBar1.Minimum = 0;
				vScrollBar1.Maximum = (int)ReceptionNumber;
				vScrollBar1.LargeChange = displayCount + 1;
				this.vScrollBar1.Value = this.vScrollBar1.Maximum - this.vScrollBar1.LargeChange + 1;

				// The bar is only brought forward and shown when there are at least as many
				// records as visible rows.
				if ((ulong)displayCount <= this.ReceptionNumber) {
					vScrollBar1.BringToFront();
					vScrollBar1.Visible = true;
				}
				else {// Hidden にすると表示されなくなることがある為、Visible で 見えなくするように変更
					vScrollBar1.SendToBack();
					vScrollBar1.Visible = false;
				}
				this.scrollBarType = ScrollBarType.VScrollBarExtend;
			}
		}

		/// <summary>
		/// 更新処理
		/// </summary>
		private void update() {
			try {
				int value = vScrollBar1.Value;
				foreach (FileInfoStruct info in Main.fileInfoArray) {
					if (info.dataNumber <= value) {
						// ２つ以上のファイルがある場合と一つのファイルのみの場合両方対応する
						// (一つのみのファイル（1ファイルあたりの行数の最大値以下）の場合　info.fileNumbedに1が入っている為、1以上かどうかで判定する。)
						if (info.fileNumber - 1 < Main.fileInfoArray.Count) {
							value -= (int)info.dataNumber;
						}
						else {
							nowViewFileNumber = (uint)info.fileNumber;
						}
					}
					else {
						nowViewFileNumber = (uint)info.fileNumber;
						break;
					}
				}

				if (0 < displayCount) {
					updateDisplay((int)nowViewFileNumber, value);
				}
			}
			catch {
				// Any failure in mapping or reading is reported with a localized file-output
				// error.
				MessageBox.Show(LocalizeLibrary.GetLocalizeValue("FileOutErrorText"), LocalizeLibrary.GetLocalizeValue("FileOutError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 行数から垂直スクロールを調整し表示する。
		/// </summary>
		/// <param name="lineNumber">検索結果の行数</param>
		private void setSearchResult(int lineNumber, string text) {
			// The line number is one-based, so subtracting 1 puts the match on the top row.
			// `Value` must be within the bar's `Minimum`..`Maximum` range, or the assignment
			// throws.
			this.vScrollBar1.Value = lineNumber - 1;
			update();

			// 検索結果の値から一致する値を選択表示
			// 検索時に一意検索を行って一致したら行数の数値を取得しそれを使う事で検索が早くなる。
			for (int cnt = 0; cnt < this.customListView.Items.Count; cnt++) {
				// The first column is right-aligned and padded, so it is trimmed before comparing
				// with the search text.
				if (this.customListView.Items[cnt].Text.Trim() == text) {
					this.customListView.Items[cnt].Selected = true;
				}
			}
		}

		/// <summary>
		/// Replaces each record's raw microsecond time string, in place, with its display form.
		/// Overflow records are left as they are.
		/// </summary>
		private PROCESSING_DATA[] DataChange(PROCESSING_DATA[] changeData) {
			long day = 0;
			int hour = 0;
			int minites = 0;
			int second = 0;
			long time = 0;
			Int64 tempTime = this.beforeTime;
			string strtime = string.Empty;
			// 外部設定が時間表示であれば
			if (OptionForm.Instance.OptionStruct.MONITOR_TIME_EXPRESSION == true) { //false:差分 true:時刻
				for (int cnt = 0; cnt < changeData.Length; cnt++) {
					if (changeData[cnt].P_RECEPTION_ID != @"OverFlow") {
						// 時間変換
						time = Convert.ToInt64(changeData[cnt].P_RECEPTION_TIME);
						this.beforeTime = Convert.ToInt64(changeData[cnt].P_RECEPTION_TIME);
						// マイクロ秒表示
						if (time < 1000) {
							changeData[cnt].P_RECEPTION_TIME = string.Format("{0, 0:D}", time);
							continue;
						}
						else if (time < CAL_SECOND) {
							strtime = time.ToString();
							changeData[cnt].P_RECEPTION_TIME = strtime.Substring(0, strtime.Length - 3);
							changeData[cnt].P_RECEPTION_TIME += "," + strtime.Substring(strtime.Length - 3, 3);
							continue;
						}
						// 秒数
						second = (int)(time / CAL_SECOND);
						// The remainder is always under 1,000,000, so the `int` cast is lossless.
						time = (int)(time - (second * CAL_SECOND));
						// 分変換
						minites = second / 60;
						second -= minites * 60;
						// 時変換
						hour = minites / 60;
						minites -= hour * 60;

						if (hour != 0) {
							changeData[cnt].P_RECEPTION_TIME = string.Format("{0}:", hour) + string.Format("{0, 0:D2}:", minites) + string.Format("{0, 0:D2},", second);
							strtime = string.Format("{0, 0:D6}", time);
							changeData[cnt].P_RECEPTION_TIME += strtime.Substring(0, 3);
							changeData[cnt].P_RECEPTION_TIME += "," + strtime.Substring(3, 3);
							continue;
						}
						else if (minites != 0) {
							changeData[cnt].P_RECEPTION_TIME = string.Format("{0}:", minites) + string.Format("{0, 0:D2},", second);
							strtime = string.Format("{0, 0:D6}", time);
							changeData[cnt].P_RECEPTION_TIME += strtime.Substring(0, 3);
							changeData[cnt].P_RECEPTION_TIME += "," + strtime.Substring(3, 3);
							continue;
						}
						// 秒
						changeData[cnt].P_RECEPTION_TIME = string.Format("{0},", second);
						strtime = string.Format("{0, 0:D6}", time);
						changeData[cnt].P_RECEPTION_TIME += strtime.Substring(0, 3);
						changeData[cnt].P_RECEPTION_TIME += "," + strtime.Substring(3, 3);
					}
				}
			}
			else {
				// 差分表示にする
				for (int cnt = changeData.Length - 1; 0 <= cnt; cnt--) {
					if (changeData[cnt].P_RECEPTION_ID != @"OverFlow") {
						time = Convert.ToInt64(changeData[cnt].P_RECEPTION_TIME);
						time -= tempTime;
						// 時間が0になっていたら適当な値を入れておく
						if (time == 0) {
							time = 20;
						}
						// 値を格納
						tempTime = Convert.ToInt64(changeData[cnt].P_RECEPTION_TIME);

						// マイクロ秒表示
						if (time < 1000) {
							changeData[cnt].P_RECEPTION_TIME = string.Format("{0, 0:D}", time);
							continue;
						}
						else if (time < CAL_SECOND) {
							strtime = time.ToString();
							changeData[cnt].P_RECEPTION_TIME = strtime.Substring(0, strtime.Length - 3);
							changeData[cnt].P_RECEPTION_TIME += "," + strtime.Substring(strtime.Length - 3, 3);
							continue;
						}
						// 時間
						hour = (int)(time / CAL_HOUR);
						day = CAL_HOUR * hour;
						// 分数
						time -= day;
						minites = (int)(time / CAL_MINITES);
						day = CAL_MINITES * minites;
						// 秒数
						time -= day;
						second = (int)(time / CAL_SECOND);
						day = second * CAL_SECOND;
						time -= day;
						if (hour != 0) {
							changeData[cnt].P_RECEPTION_TIME = string.Format("{0}:", hour) + string.Format("{0, 0:D2}:", minites) + string.Format("{0, 0:D2},", second);
							strtime = string.Format("{0, 0:D6}", time);
							changeData[cnt].P_RECEPTION_TIME += strtime.Substring(0, 3);
							changeData[cnt].P_RECEPTION_TIME += "," + strtime.Substring(3, 3);
						}
						else if (minites != 0) {
							changeData[cnt].P_RECEPTION_TIME = string.Format("{0}:", minites) + string.Format("{0, 0:D2},", second);
							strtime = string.Format("{0, 0:D6}", time);
							changeData[cnt].P_RECEPTION_TIME += strtime.Substring(0, 3);
							changeData[cnt].P_RECEPTION_TIME += "," + strtime.Substring(3, 3);
						}
						else {
							changeData[cnt].P_RECEPTION_TIME = string.Format("{0},", second);
							strtime = string.Format("{0, 0:D6}", time);
							changeData[cnt].P_RECEPTION_TIME += strtime.Substring(0, 3);
							changeData[cnt].P_RECEPTION_TIME += "," + strtime.Substring(3, 3);
						}
					}
				}
			}
			// Leaves `tempTime` as the next base. In difference mode that is the newest record's
			// raw time, so the next batch continues the chain.
			this.beforeTime = tempTime;
			return changeData;
		}

		/// <summary>
		/// Runs on the UI thread, invoked by the update thread, and handles two cases. If more
		/// records are pending than the view holds, only the newest screenful is shown. Otherwise
		/// all pending records are appended below the existing rows.
		/// </summary>
		public void traceViewUpdate() {
			this.items++;
			try {
				// Stackからデータ取得
				// データ処理処理
				if (lineNumber < TraceView.MonitorOutStack.Count) {
					// 最大行数以上の項目がキャプチャされていた場合
					stackOut = new PROCESSING_DATA[20];

					// The lock guards against the producer pushing while records are popped. The
					// extra pop is safe because `Count` exceeds `lineNumber`. It sets `beforeTime`
					// to the record just older than the shown block, so the oldest shown row gets
					// a proper difference. The remaining older records are discarded.
					lock (TraceView.MonitorOutStack) {
						for (int cnt = 0; cnt < lineNumber; cnt++) {
							stackOut[cnt] = TraceView.MonitorOutStack.Pop();
						}
						PROCESSING_DATA processingData = TraceView.MonitorOutStack.Pop();
						// 最新だけ持っておくと処理が早くなる。
						beforeTime = Convert.ToInt64(processingData.P_RECEPTION_TIME);

						// 再描画完了後に行うこと
						TraceView.MonitorOutStack.Clear();
					}

					stackOut = DataChange(stackOut);

					// データ引き出し
					int listViewing = lineNumber - 1;
					customListView.BeginUpdate();
					for (int i = 0; i < lineNumber; i++) {
						// Overflowメッセージを表示
						if (this.stackOut[listViewing].P_RECEPTION_ID == OVER_FLOW) {
							this.lines[i].SubItems[0].Text = OVER_FLOW;
							this.lines[i].SubItems[1].Text = string.Empty;
							this.lines[i].SubItems[2].Text = string.Empty;
							this.lines[i].SubItems[3].Text = string.Empty;
							this.lines[i].SubItems[4].Text = string.Empty;
							this.lines[i].SubItems[5].Text = string.Empty;
							this.lines[i].SubItems[6].Text = string.Empty;
							this.lines[i].SubItems[7].Text = string.Empty;
							this.lines[i].SubItems[8].Text = string.Empty;
						}
						else {
							this.lines[i].SubItems[0].Text = string.Format("{0, 10}", this.stackOut[listViewing].P_RECEPTION_NUMBER);
							this.lines[i].SubItems[1].Text = this.stackOut[listViewing].P_RECEPTION_TIME;
							this.lines[i].SubItems[2].Text = this.stackOut[listViewing].P_RECEPTION_RX;
							this.lines[i].SubItems[3].Text = this.stackOut[listViewing].P_RECEPTION_FRAME;
							this.lines[i].SubItems[4].Text = this.stackOut[listViewing].P_RECEPTION_IDE;
							this.lines[i].SubItems[5].Text = this.stackOut[listViewing].P_RECEPTION_ID;
							this.lines[i].SubItems[6].Text = this.stackOut[listViewing].P_RECEPTION_DLC;
							this.lines[i].SubItems[7].Text = string.Empty;
							// 2文字ずつ抜き取ってSubItemに入れていく
							while (this.stackOut[listViewing].P_RECEPTION_DATA.Length >= 2) {
								this.lines[i].SubItems[7].Text += this.stackOut[listViewing].P_RECEPTION_DATA.Substring(0, 2) + " ";
								this.stackOut[listViewing].P_RECEPTION_DATA = this.stackOut[listViewing].P_RECEPTION_DATA.Remove(0, 2);
							}
							// 残ったデータは単体
							if (this.stackOut[listViewing].P_RECEPTION_DATA.Length >= 1) {
								this.lines[i].SubItems[7].Text += this.stackOut[listViewing].P_RECEPTION_DATA.Substring(0, 1) + " ";
							}
							this.lines[i].SubItems[8].Text = this.stackOut[listViewing].P_RECEPTION_EXTRA;
						}
						listViewing--;
					}
					customListView.EndUpdate();
				}
				else if (TraceView.MonitorOutStack.Count != 0) {
					int getCount = 0;
					int emptyPoint = (-1);

					lock (TraceView.MonitorOutStack) {
						stackOut = new PROCESSING_DATA[MonitorOutStack.Count];
						int getStackDataCount = 0;
						while (TraceView.MonitorOutStack.Count != 0) {
							stackOut[getStackDataCount] = TraceView.MonitorOutStack.Pop();
							getCount++;
							getStackDataCount++;
						}
					}

					stackOut = DataChange(stackOut);
					// これから入れようとする数と空いている場所が合ってないまたは空いている場所がない場合
					// 空いている場所をさがす
					for (int cnt = 0; cnt < this.lines.Length; cnt++) {
						if (this.lines[cnt].Text == string.Empty) {
							emptyPoint = cnt;
							break;
						}
					}
					customListView.BeginUpdate();
					// Not enough room, or no free row, so rows scroll up. Example with no free row
					// and 5 new records: rows 5..19 move to 0..14 and rows 15..19 get the new
					// ones. Example with free row 15 and 8 new records: 17 rows starting at row 3
					// move up, and rows 12..19 receive the new data.
					if (stackOut.Length + emptyPoint > 20 || emptyPoint == (-1)) {
						//返す必要のあるデータの開始地点
						int dataStart = 0;

						int useDataPoint;
						if (emptyPoint == (-1)) {
							useDataPoint = 20 - stackOut.Length;
							dataStart = stackOut.Length;
						}
						else {
							// 空きがあるが数が超えてしまっている場合
							useDataPoint = 20 - ((stackOut.Length + emptyPoint) - 20);
							dataStart = 20 - useDataPoint;
						}

						// 返す必要のあるデータを先頭に
						int judgeReplace = 0;
						string getData = string.Empty;
						for (judgeReplace = 0; judgeReplace < useDataPoint; judgeReplace++) {
							lines[judgeReplace].SubItems[0].Text = lines[dataStart].SubItems[0].Text;
							lines[judgeReplace].SubItems[1].Text = lines[dataStart].SubItems[1].Text;
							lines[judgeReplace].SubItems[2].Text = lines[dataStart].SubItems[2].Text;
							lines[judgeReplace].SubItems[3].Text = lines[dataStart].SubItems[3].Text;
							lines[judgeReplace].SubItems[4].Text = lines[dataStart].SubItems[4].Text;
							lines[judgeReplace].SubItems[5].Text = lines[dataStart].SubItems[5].Text;
							lines[judgeReplace].SubItems[6].Text = lines[dataStart].SubItems[6].Text;
							lines[judgeReplace].SubItems[7].Text = lines[dataStart].SubItems[7].Text;
							lines[judgeReplace].SubItems[8].Text = lines[dataStart].SubItems[8].Text;
							dataStart++;
						}
						// データを後の方に上書きしていく
						int setData = stackOut.Length - 1;
						if (emptyPoint != (-1)) {
							judgeReplace = 20 - stackOut.Length; //汚いが緊急なので１行まとめにしない
						}
						for (; judgeReplace < 20; judgeReplace++) {
							getData = string.Empty;
							// In this branch overflow rows also keep their time text.
							if (stackOut[setData].P_RECEPTION_ID == OVER_FLOW) {
								lines[judgeReplace].SubItems[0].Text = stackOut[setData].P_RECEPTION_ID;
								lines[judgeReplace].SubItems[1].Text = stackOut[setData].P_RECEPTION_TIME;
								lines[judgeReplace].SubItems[2].Text = string.Empty;
								lines[judgeReplace].SubItems[3].Text = string.Empty;
								lines[judgeReplace].SubItems[4].Text = string.Empty;
								lines[judgeReplace].SubItems[5].Text = string.Empty;
								lines[judgeReplace].SubItems[6].Text = string.Empty;
								lines[judgeReplace].SubItems[7].Text = string.Empty;
								lines[judgeReplace].SubItems[8].Text = string.Empty;
							}
							else {
								lines[judgeReplace].SubItems[0].Text = string.Format("{0, 10}", stackOut[setData].P_RECEPTION_NUMBER);
								lines[judgeReplace].SubItems[1].Text = stackOut[setData].P_RECEPTION_TIME;
								lines[judgeReplace].SubItems[2].Text = stackOut[setData].P_RECEPTION_RX;
								lines[judgeReplace].SubItems[3].Text = stackOut[setData].P_RECEPTION_FRAME;
								lines[judgeReplace].SubItems[4].Text = stackOut[setData].P_RECEPTION_IDE;
								lines[judgeReplace].SubItems[5].Text = stackOut[setData].P_RECEPTION_ID;
								lines[judgeReplace].SubItems[6].Text = stackOut[setData].P_RECEPTION_DLC;
								// 2文字ずつ抜き取ってSubItemに入れていく
								while (stackOut[setData].P_RECEPTION_DATA.Length >= 2) {
									getData += stackOut[setData].P_RECEPTION_DATA.Substring(0, 2) + " ";
									stackOut[setData].P_RECEPTION_DATA = stackOut[setData].P_RECEPTION_DATA.Remove(0, 2);
								}
								// 残ったデータは単体
								if (stackOut[setData].P_RECEPTION_DATA.Length >= 1) {
									getData += stackOut[setData].P_RECEPTION_DATA.Substring(0, 1) + " ";
								}
								else {
									lines[judgeReplace].SubItems[7].Text = getData;
								}
								lines[judgeReplace].SubItems[8].Text = stackOut[setData].P_RECEPTION_EXTRA;
							}
							setData--;
						}
					}
					else {
						// 空いているところに入れる
						// 値をいれている後ろから入れていくので後々入っているデータを入れ替えるために上書かれるデータを逆方向から保存                  
						int tempNumber = 0;
						// Enough free rows: fill downward from the first empty row, oldest record
						// first. Example: free row 3 and four records fill rows 3 to 6.
						for (int i = stackOut.Length - 1; 0 <= i; i--) {
							if (this.stackOut[i].P_RECEPTION_ID == OVER_FLOW) {
								lines[emptyPoint + tempNumber].SubItems[0].Text = stackOut[i].P_RECEPTION_ID;
								lines[emptyPoint + tempNumber].SubItems[1].Text = stackOut[i].P_RECEPTION_TIME;
								lines[emptyPoint + tempNumber].SubItems[2].Text = string.Empty;
								lines[emptyPoint + tempNumber].SubItems[3].Text = string.Empty;
								lines[emptyPoint + tempNumber].SubItems[4].Text = string.Empty;
								lines[emptyPoint + tempNumber].SubItems[5].Text = string.Empty;
								lines[emptyPoint + tempNumber].SubItems[6].Text = string.Empty;
								lines[emptyPoint + tempNumber].SubItems[7].Text = string.Empty;
								lines[emptyPoint + tempNumber].SubItems[8].Text = string.Empty;
							}
							else {
								lines[emptyPoint + tempNumber].SubItems[0].Text = string.Format("{0, 10}", stackOut[i].P_RECEPTION_NUMBER);
								lines[emptyPoint + tempNumber].SubItems[1].Text = stackOut[i].P_RECEPTION_TIME.ToString();
								lines[emptyPoint + tempNumber].SubItems[2].Text = stackOut[i].P_RECEPTION_RX;
								lines[emptyPoint + tempNumber].SubItems[3].Text = stackOut[i].P_RECEPTION_FRAME;
								lines[emptyPoint + tempNumber].SubItems[4].Text = stackOut[i].P_RECEPTION_IDE;
								lines[emptyPoint + tempNumber].SubItems[5].Text = stackOut[i].P_RECEPTION_ID;
								lines[emptyPoint + tempNumber].SubItems[6].Text = stackOut[i].P_RECEPTION_DLC;
								lines[emptyPoint + tempNumber].SubItems[7].Text = string.Empty;
								// 2文字ずつ抜き取ってSubItemに入れていく
								while (this.stackOut[i].P_RECEPTION_DATA.Length >= 2) {
									this.lines[emptyPoint + tempNumber].SubItems[7].Text += this.stackOut[i].P_RECEPTION_DATA.Substring(0, 2) + " ";
									this.stackOut[i].P_RECEPTION_DATA = this.stackOut[i].P_RECEPTION_DATA.Remove(0, 2);
								}
								// 残ったデータは単体
								if (this.stackOut[i].P_RECEPTION_DATA.Length >= 1) {
									this.lines[emptyPoint + tempNumber].SubItems[7].Text += this.stackOut[i].P_RECEPTION_DATA.Substring(0, 1) + " ";
								}
								this.lines[emptyPoint + tempNumber].SubItems[8].Text = this.stackOut[i].P_RECEPTION_EXTRA;
							}
							tempNumber++;
						}
					}
					customListView.EndUpdate();
				}
			}
			catch {
				// Any failure discards all pending live records, so the next tick starts from
				// fresh data.
				lock (TraceView.MonitorOutStack) {
					TraceView.MonitorOutStack.Clear();
				}
			}
		}

		private delegate void TraceViewAutoUpdateDelegate();

		/// <summary>
		/// Each pass sleeps 500 ms, then runs the update on the UI thread. `Invoke` is synchronous,
		/// so updates never overlap. `stopRequest` is checked once per pass, so `Stop` can wait up
		/// to a sleep plus one update. Exceptions are shown in a box and the loop keeps running.
		/// </summary>
		private void traceViewAutoUpdate() {
			TraceViewAutoUpdateDelegate operation = new TraceViewAutoUpdateDelegate(traceViewUpdate);
			while (this.stopRequest == false) {
				try {
					Thread.Sleep(500);

					if (customListView.InvokeRequired) {
						customListView.Invoke(operation);
						continue;
					}
					this.traceViewUpdate();
				}
				catch(Exception e) {
					MessageBox.Show(string.Format("Msg:\n{0}\nSource:\n{1}\nStack:\n{2}", e.Message, e.Source, e.StackTrace), LocalizeLibrary.GetLocalizeValue("UnexpectedError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// 検索結果の水平バーを調整し、検索結果を選択状態にし再表示する。
		/// </summary>
		/// <param name="fileNumber">検索結果で大分類した場合のファイルの番号</param>
		/// <param name="lineNumber">検索結果で大分類した場合のファイルの行番号</param>
		public void SetSearchResult(uint fileNumber, long lineNumber, bool overflowFlag, long seekNumber, string numberString) {
			// The file number is stored before marshalling. An overflow match searches for the
			// overflow marker instead of the record number.
			this.nowViewFileNumber = fileNumber;

			if (overflowFlag == true) {
				numberString = OVER_FLOW;
			}
			if (this.InvokeRequired) {
				this.Invoke((Action<int, string>)setSearchResult, (int)lineNumber, numberString);
				return;
			}
			setSearchResult((int)lineNumber, numberString);
		}

		/// <summary>
		/// イベントの追加
		/// </summary>
		public void TraceViewEventAttch() {
			// The flag prevents double subscription, which would make each event run `update`
			// twice. Detaching with new delegate instances works because delegates compare equal
			// by target and method.
			if (this.eventAttchFlag == false) {
				vScrollBar1.Scroll += new ScrollEventHandler(this.vScrollBar1_Scroll);
				this.customListView.KeyDown += new KeyEventHandler(this.TRACE_RESULT_LIST_VIEW_KeyDown);
				this.customListView.MouseWheel += new MouseEventHandler(this.TRACE_RESULT_LIST_VIEW_MouseWheel);
				this.customListView.SizeChanged += customListView_SizeChanged;
				this.eventAttchFlag = true;
			}
		}

		/// <summary>
		/// イベントの除去
		/// </summary>
		public void TraceViewEventDettch() {
			if (this.eventAttchFlag == true) {
				vScrollBar1.Scroll -= new ScrollEventHandler(this.vScrollBar1_Scroll);
				this.customListView.KeyDown -= new KeyEventHandler(this.TRACE_RESULT_LIST_VIEW_KeyDown);
				this.customListView.MouseWheel -= new MouseEventHandler(this.TRACE_RESULT_LIST_VIEW_MouseWheel);
				this.customListView.SizeChanged -= customListView_SizeChanged;
				this.eventAttchFlag = false;
			}
		}

		private long readTimeData(int fileNumber, int lineNumber) {
			long time = 0;
			//0の場合は、0 I/Oを回避
			byte[] buffer = new byte[LineByte];
			try {
				if (fileNumber != 0 || lineNumber != 0) {
					//ファイルの頭に行くと0になるので、終わり行にしておく
					if (lineNumber == 0) {
						fileNumber--;
						lineNumber = (int)((FileInfoStruct)Main.fileInfoArray[fileNumber]).dataNumber - 1;
					}
					else {
						lineNumber--;
					}
					// One record is read at offset `lineNumber * LineByte`. The 16-byte time field
					// follows the 10-byte number, at offset 10, or 11 in CSV because of the
					// separator. Any failure returns 0.
					using (FileStream fileStream = new FileStream(((FileInfoStruct)Main.fileInfoArray[fileNumber]).filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
						fileStream.Seek(lineNumber * LineByte, System.IO.SeekOrigin.Begin);
						fileStream.Read(buffer, 0, LineByte);
						fileStream.Close();
					}

					//スレッドの関係上、buffer配列サイズ範囲指定なし出し入れする
					byte[] getTime = new byte[16];
					//csvのみdataタグ区切りが","１byte足らないため、
					if (Path.GetExtension(((FileInfoStruct)Main.fileInfoArray[fileNumber]).filePath) == ".csv") {
						System.Buffer.BlockCopy(buffer, 11, getTime, 0, getTime.Length);
					}
					else {
						System.Buffer.BlockCopy(buffer, 10, getTime, 0, getTime.Length);
					}
					time = Convert.ToInt64(this.ShiftJis.GetString(getTime));
				}
			}
			catch {
			}
			return time;
		}

		/// <summary>
		/// 行数からファイルの読み出し位置に変換し、非常に大きな数のファイルを表示リストに使用できるようにする
		/// </summary>
		/// <param name="fileNumber">ファイルの番号</param>
		/// <param name="lineNumber">ファイルの行数</param>
		private void readDisplayData(int fileNumber, int lineNumber, ref byte[] buffer) {
			int cnt = 0;
			long displayByte = LineByte * displayCount;

			bool conversionFlag = true;
			do {
				if (fileNumber < Main.fileInfoArray.Count) {
					FileInfoStruct info = (FileInfoStruct)Main.fileInfoArray[fileNumber];
					using (FileStream fileStream = new FileStream(info.filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
						fileStream.Seek(lineNumber * LineByte, System.IO.SeekOrigin.Begin);
						if (displayByte <= ((long)fileStream.Length - fileStream.Position)) {
							fileStream.Read(buffer, cnt, (int)displayByte);
							//breakすると、ネストから抜けられないので、do while文にしている
							conversionFlag = false;
						}
						else {
							int readNumber = ((int)(fileStream.Length - fileStream.Position) / LineByte) * LineByte;
							fileStream.Read(buffer, cnt, readNumber);
							cnt += readNumber;
							displayByte -= cnt;
							fileNumber++;
							lineNumber = 0;
						}
						fileStream.Close();
					}
				}
				else {
					//データ数を超えた場合はwhile抜ける
					conversionFlag = false;
				}
			} while (conversionFlag);
		}

		/// <summary>
		/// ログ表示用リストの更新処理
		/// </summary>
		/// <param name="fileNumber">検索結果で大分類した場合のファイルの番号</param>
		/// <param name="lineNumber">検索結果で大分類した場合のファイルの行番号</param>
		private void updateDisplay(int fileNumber, int lineNumber) {
			// Builds one list item per buffered record and replaces the list contents. Unlike live
			// mode, it does not edit the rows in `lines` in place.
			int emptyLength = 0;

			//とりあえずの大きさ
			byte[] buffer = new byte[this.LineByte * displayCount];
			try {
				//行での時間を0に初期化
				beforeTime = readTimeData(fileNumber - 1, lineNumber);

				//配列名buffer表示リストに必要な行を格納
				readDisplayData(fileNumber - 1, lineNumber, ref buffer);

				//CSVの場合カンマで区切られているので,1多く使用している
				int commaNumber = 0;
				// The record layout is chosen from the first file's extension only.
				if (Path.GetExtension(((FileInfoStruct)Main.fileInfoArray[0]).filePath) == ".csv") {
					commaNumber = 1;
				}

				string getStringData = string.Empty;
				string listData= string.Empty;
				byte[] convertTimeByte = new byte[16];
				
				// This local `lines` shadows the field used by live mode.
				ListViewItem[] lines = new ListViewItem[displayCount];
				for (int lineCnt = 0; lineCnt < lines.Length; lineCnt++) {//このへんは16ｂｙｔｅでわけないと難しい
					int appointPoint = 0;
					lines[lineCnt] = new ListViewItem();
					// Field layout read in order: a 10-byte number, 16-byte time, widths 2, 6, 2,
					// 8 and 1, 16-byte data, a 10-byte field, then two RGB triplets of 3-digit
					// values. Each field is followed by a separator byte in CSV. These fill the
					// same column positions that live mode fills from RX, FRAME, IDE, ID, DLC,
					// data and extra.
					lines[lineCnt].Text = this.ShiftJis.GetString(buffer, lineCnt * LineByte, 10);
					appointPoint += 10 + commaNumber;
					if (lines[lineCnt].Text.Trim() == OVER_FLOW) {
						lines[lineCnt].SubItems.Clear();
						lines[lineCnt].Text = OVER_FLOW;
					}
					else {
						try {
							// 時刻を直接の値で変換できないためデータを取っておく
							System.Buffer.BlockCopy(buffer, lineCnt * LineByte + appointPoint, convertTimeByte, 0, convertTimeByte.Length);
							// The raw time is stored before `convertToTime` formats it, so
							// `TimeArray` always holds absolute values.
							timeArray[lineCnt] = Convert.ToInt64(this.ShiftJis.GetString(convertTimeByte));
							lines[lineCnt].SubItems.Add(this.convertToTime(convertTimeByte));
							appointPoint += 16 + commaNumber;
							lines[lineCnt].SubItems.Add(this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 2).Trim());
							appointPoint += 2 + commaNumber;
							lines[lineCnt].SubItems.Add(this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 6).Trim());
							appointPoint += 6 + commaNumber;
							lines[lineCnt].SubItems.Add(this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 2).Trim());
							appointPoint += 2 + commaNumber;
							lines[lineCnt].SubItems.Add(this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 8).Trim());
							appointPoint += 8 + commaNumber;
							lines[lineCnt].SubItems.Add(this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 1).Trim());
							appointPoint += 1 + commaNumber;
							// 上の６つと比較してここだけ速度が遅いためまとめてstringで配列を作って1文字ずつ見ていく否好ましくはない・・・
							getStringData = this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 16);
							appointPoint += 16 + commaNumber;
							listData = null;
							// Drops spaces and inserts a space after each character at an odd
							// position. For example, "0A1B" followed by spaces becomes "0A 1B ".
							for (emptyLength = 0; emptyLength < 16; emptyLength++) {
								if (getStringData[emptyLength].CompareTo(' ') != 0) {
									listData += getStringData[emptyLength];
									if (emptyLength > 0 && emptyLength % 2 != 0) {
										listData += " ";
									}
								}
							}
							lines[lineCnt].SubItems.Add(listData);
							getStringData = null;
							listData = null;
							lines[lineCnt].SubItems.Add(this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 10).Trim());
							appointPoint += 10 + commaNumber;
							// 受信色・文字列色を取得する
							string[] array = new string[3];
							array[0] = this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 3);
							appointPoint += 3 + commaNumber;
							array[1] = this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 3);
							appointPoint += 3 + commaNumber;
							array[2] = this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 3);
							appointPoint += 3 + commaNumber;
							// Colours are parsed only when the flag is set. A non-numeric triplet
							// throws, and the inner catch leaves that row partly filled.
							if (monitorOutColorFlag == true)
								lines[lineCnt].BackColor = Color.FromArgb(int.Parse(array[0]), int.Parse(array[1]), int.Parse(array[2]));
							array[0] = this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 3);
							appointPoint += 3 + commaNumber;
							array[1] = this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 3);
							appointPoint += 3 + commaNumber;
							array[2] = this.ShiftJis.GetString(buffer, lineCnt * LineByte + appointPoint, 3);
							appointPoint += 3 + commaNumber;
							if (monitorOutColorFlag == true)
								lines[lineCnt].ForeColor = Color.FromArgb(int.Parse(array[0]), int.Parse(array[1]), int.Parse(array[2]));
						}
						catch {
						}
					}
				}

				// The update is batched so the list redraws once.
				customListView.BeginUpdate();
				customListView.Items.Clear();
				customListView.Items.AddRange(lines);
				customListView.EndUpdate();
				customListView.Invalidate();
			}
			catch (IOException e) {
				// File I/O errors are reported with the message. All other failures leave the
				// current list unchanged.
				MessageBox.Show(LocalizeLibrary.GetLocalizeValue("FileOpenErrorExplanationText") + "\n" + e.Message, LocalizeLibrary.GetLocalizeValue("FileOpenError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch {
			}
		}
		/// <summary>
		/// キー入力の処理
		/// </summary>
		/// <param name="sender">イベントのオブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void TRACE_RESULT_LIST_VIEW_KeyDown(object sender, KeyEventArgs e) {
			//リストのアイテムが0個ならエラーになるので防止
			if (0 < this.customListView.Items.Count) {
				// Moving past the top or bottom row scrolls by one record and reselects the edge
				// row. The down move stops at the last-page value set by `setVScrollBar`. Either
				// move then sends that row's raw timestamp to `EventManager`. Other keys keep the
				// list's default behaviour.
				switch (e.KeyData) {
					case Keys.Up:
						if (0 < this.customListView.SelectedItems.Count && this.customListView.SelectedItems[0].Index == 0) {
							if (this.vScrollBar1.Minimum < this.vScrollBar1.Value) {
								this.vScrollBar1.Value -= 1;
								this.update();
								this.customListView.Items[0].Selected = true;
								this.SetSelectedIndex();
								EventManager.Instance.LoadTimeStamp(timeArray[Main.outLineNumber]);
							}
						}
						break;
					case Keys.Down:
						if (0 < customListView.SelectedItems.Count && customListView.SelectedItems[0].Index == (this.customListView.Items.Count - 1)) {
							if (this.vScrollBar1.Value < (this.vScrollBar1.Maximum - this.vScrollBar1.LargeChange + 1)) {
								this.vScrollBar1.Value += 1;
								this.update();
								this.customListView.Items[this.customListView.Items.Count - 1].Selected = true;
								this.customListView.Items[this.customListView.Items.Count - 1].Focused = true;
								this.SetSelectedIndex();
								EventManager.Instance.LoadTimeStamp(TimeArray[Main.outLineNumber]);
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// 画面をクローズされた時にイベントを除去して　リソースを解放する
		/// </summary>
		/// <param name="sender">イベントのオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void TraceView_FormClosing(object sender, FormClosingEventArgs e) {
			// Closing by the user only hides the form, so the single instance and its thread
			// survive for reuse. Other close reasons, such as application exit, proceed normally.
			switch (e.CloseReason) {
				case CloseReason.UserClosing:
					e.Cancel = true;
					this.Visible = false;
					break;
			}
		}
		/// <summary>
		/// スクロールが発生した時の処理
		/// </summary>
		/// <param name="sender">イベントのオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void vScrollBar1_Scroll(object sender, ScrollEventArgs e) {
			// Reloads rows for the bar position, records the selection index and sends the
			// selected row's timestamp.
			this.update();
			this.SetSelectedIndex();
			EventManager.Instance.LoadTimeStamp(TimeArray[Main.outLineNumber]);
		}
		/// <summary>
		/// マウスホイールが回転した時の処理
		/// </summary>
		/// <param name="sender">イベントのオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void TRACE_RESULT_LIST_VIEW_MouseWheel(object sender, MouseEventArgs e) {
			// Wheel input is counted in notches of 120, and a positive delta scrolls toward
			// earlier records. Example: a delta of -240 moves the value down the list by 2. The
			// value is clamped between `Minimum` and the last-page value.
			if (this.eventAttchFlag == true) {
				int delta = e.Delta / 120;
				if (0 < delta) {
					if (this.vScrollBar1.Value - delta < this.vScrollBar1.Minimum) {
						this.vScrollBar1.Value = vScrollBar1.Minimum;
					}
					else {
						this.vScrollBar1.Value -= delta;
					}
				}
				else {
					if (this.vScrollBar1.Value - delta > this.vScrollBar1.Maximum - this.vScrollBar1.LargeChange) {
						this.vScrollBar1.Value = this.vScrollBar1.Maximum - this.vScrollBar1.LargeChange + 1;
					}
					else {
						this.vScrollBar1.Value -= delta;
					}
				}
				this.update();
				this.SetSelectedIndex();
				EventManager.Instance.LoadTimeStamp(TimeArray[Main.outLineNumber]);
			}
		}
		/// <summary>
		/// ListVewサイズが変更されたときの処理
		/// </summary>
		/// <param name="sender">イベントのオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void customListView_SizeChanged(object sender, EventArgs e) {
			// A resize changes how many rows fit, so the row count, scroll bar and rows are all
			// recomputed.
			this.updateDisplayItemCount();
		}

		/// <summary>
		/// 表示している行の時刻の配列を返します。
		/// </summary>
		public long[] TimeArray {
			// Returns the live array, which is replaced whenever the row count changes.
			get {
				return timeArray;
			}
		}
		#endregion
	}
}
