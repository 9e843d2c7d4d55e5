/*
 * Shows live bus statistics as a two-column item/value grid bound to a DataTable. initialize
 * builds seventeen rows in a fixed order (two bus-load rows, a blank, four frame counters, an
 * error total, five error kinds, a blank, subtotal, TX total, grand total) from
 * Main.statistics_struct. StatisticsDataGridViewUpdata then rewrites only the value cells by row
 * index, computing the totals itself. While it runs, the suspend flag makes WndProc drop the
 * form's WM_PAINT messages. The lazily created single instance is hidden rather than closed when
 * the user closes it, so later calls keep using the same form and table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using GarriNix.StickAnalyzerForCan.Resources;
using GarriNix.StickAnalyzerForCan.Device;

namespace GarriNix.StickAnalyzerForCan.Mdi
{
	/// <summary>
	/// 統計情報を表示するフォーム
	/// </summary>
	public class StatisticsInformationForm : System.Windows.Forms.Form
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.DataGridView statisticsDataGridView;		// Statisticsのデータグリッドビュー

		/// <summary>
		/// Appends a percent sign to whatever is formatted: BUS_MAX 42 gives "42%", secondBusLoad
		/// 12.5 gives "12.5%" with the current culture's decimal separator.
		/// </summary>
		private readonly static string BUS_LOAD_FORMAT = "{0}%";				// バス負荷率の表示フォーマット
		private static readonly int WM_PAINT = 0x000F;

		/// <summary>
		/// Public and static, so any caller can set it; this class only reads it, into row 1, at
		/// each update. Its initial value is zero.
		/// </summary>
		public static float secondBusLoad = 0;		// バス負荷率

		private static StatisticsInformationForm instance = null;

		/// <summary>
		/// StatisticsInformationFormクラスのインスタンスを取得する
		/// </summary>
		public static StatisticsInformationForm Instance
		{
			// Creates the form on first access and returns that same object afterwards; the
			// private constructor makes this the only way to get one.
			get
			{
				if (StatisticsInformationForm.instance == null)
				{
					instance = new StatisticsInformationForm();
				}
				return StatisticsInformationForm.instance;
			}
		}
		
		

		private System.Data.DataTable statisticsDataTable;	// 表示するデータテーブル
		/// <summary>
		/// Value-column name read from resources; the update addresses cells by this name, so it
		/// must equal the name given to the value column in initialize.
		/// </summary>
		private string valueHeaderText;						// 値列のヘッダー文字列
		
		/// <summary>
		/// 描画を停止するかどうかを設定、または取得する値
		/// </summary>
		private bool suspend;

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticsInformationForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.statisticsDataGridView = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.statisticsDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// statisticsDataGridView
			// 
			this.statisticsDataGridView.AllowUserToAddRows = false;
			this.statisticsDataGridView.AllowUserToDeleteRows = false;
			this.statisticsDataGridView.AllowUserToResizeColumns = false;
			this.statisticsDataGridView.AllowUserToResizeRows = false;
			this.statisticsDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.statisticsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.statisticsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			resources.ApplyResources(this.statisticsDataGridView, "statisticsDataGridView");
			this.statisticsDataGridView.Name = "statisticsDataGridView";
			this.statisticsDataGridView.ReadOnly = true;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.statisticsDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.statisticsDataGridView.RowHeadersVisible = false;
			this.statisticsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.statisticsDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.statisticsDataGridView.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
			this.statisticsDataGridView.RowTemplate.Height = 21;
			this.statisticsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.statisticsDataGridView.Resize += new System.EventHandler(this.gridViewResize);
			// 
			// StatisticsInformationForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.statisticsDataGridView);
			this.MaximizeBox = false;
			this.Name = "StatisticsInformationForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formClosing);
			((System.ComponentModel.ISupportInitialize)(this.statisticsDataGridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private StatisticsInformationForm()
		{
			// Runs before the table is built, so the grid exists with no columns until initialize
			// binds the table.
			InitializeComponent();

			// データテーブルを作成する
			statisticsDataTable = new System.Data.DataTable();

			// 初期化
			this.suspend = false;
			this.initialize();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void initialize()
		{
			// Looks up the form's own resources; the "ItemColumn" and "ValueColumn" strings become
			// the column names and are reused below as keys for every row cell.
			System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(StatisticsInformationForm));

			// 文字列を取得
			this.valueHeaderText = res.GetString("ValueColumn");

			// 項目列の作成
			System.Data.DataColumn itemHeaderColumn = new System.Data.DataColumn(res.GetString("ItemColumn"));
			// The item column is added first, so after binding it becomes grid column 0 and the
			// value column becomes column 1, which is what the index-based settings below rely on.
			statisticsDataTable.Columns.Add(itemHeaderColumn);

			// 値列の作成
			System.Data.DataColumn valueHeaderColumn = new System.Data.DataColumn(valueHeaderText);
			statisticsDataTable.Columns.Add(valueHeaderColumn);
			// Bound once both columns exist: Mono's grid makes its columns only when the source is set.
			this.statisticsDataGridView.DataSource = statisticsDataTable;

			// ヘッダーサイズ設定
			this.statisticsDataGridView.ColumnHeadersHeight = 23;

			// グリッドビューの初期化
			this.statisticsDataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
			// Sorting is off for both columns so the blank separator rows and the totals stay
			// where initialize put them.
			this.statisticsDataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

			// 幅設定
			this.statisticsDataGridView.Columns[0].Width = 140;
			// Column 0 is fixed at 140 pixels; gridViewResize subtracts this width when sizing
			// column 1.
			this.statisticsDataGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// 最大バス負荷
			System.Data.DataRow maximumBusLoadRow = statisticsDataTable.NewRow();
			// Row 0: item text comes from the localization lookup by key, value from BUS_MAX
			// formatted as a percentage.
			maximumBusLoadRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("MaximumBusLoad");
			maximumBusLoadRow[res.GetString("ValueColumn")] = string.Format(BUS_LOAD_FORMAT, Main.statistics_struct.BUS_MAX);
			statisticsDataTable.Rows.Add(maximumBusLoadRow);

			// 秒間バス負荷
			System.Data.DataRow secondBusLoadRow = statisticsDataTable.NewRow();
			secondBusLoadRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("SecondBusLoad");
			// Row 1 starts at "0%" rather than reading secondBusLoad; the first update replaces
			// it.
			secondBusLoadRow[res.GetString("ValueColumn")] = string.Format(BUS_LOAD_FORMAT, 0);
			statisticsDataTable.Rows.Add(secondBusLoadRow);

			// 空行
			System.Data.DataRow emptyRow0 = statisticsDataTable.NewRow();
			// Row 2 is a blank separator with both cells left null; the update never writes it,
			// but it keeps the counter rows at indices 3 to 6.
			statisticsDataTable.Rows.Add(emptyRow0);

			// STデータフレーム
			System.Data.DataRow stDataFrameRow = statisticsDataTable.NewRow();
			stDataFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("StDataFrame");
			stDataFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.ST_DATA.ToString();
			statisticsDataTable.Rows.Add(stDataFrameRow);

			// EXデータフレーム
			System.Data.DataRow exDataFrameRow = statisticsDataTable.NewRow();
			exDataFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExDataFrame");
			exDataFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.EX_DATA.ToString();
			statisticsDataTable.Rows.Add(exDataFrameRow);

			// STリモートフレーム
			System.Data.DataRow stRemoteFrameRow = statisticsDataTable.NewRow();
			stRemoteFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("StRemoteFrame");
			stRemoteFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.ST_REMOTE.ToString();
			statisticsDataTable.Rows.Add(stRemoteFrameRow);

			// EXリモートフレーム
			System.Data.DataRow exRemoteFrameRow = statisticsDataTable.NewRow();
			exRemoteFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExRemoteFrame");
			exRemoteFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.EX_REMOTE.ToString();
			statisticsDataTable.Rows.Add(exRemoteFrameRow);

			// エラー合計
			System.Data.DataRow errorTotalFrameRow = statisticsDataTable.NewRow();
			errorTotalFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("ErrorFrameTotal");
			// Row 7 first shows the struct's ERROR_TOTAL; each update overwrites it with the sum
			// of the five error counters in rows 8 to 12.
			errorTotalFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.ERROR_TOTAL.ToString();
			statisticsDataTable.Rows.Add(errorTotalFrameRow);

			// ビットエラー
			System.Data.DataRow bitErrorFrameRow = statisticsDataTable.NewRow();
			bitErrorFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("BitError");
			bitErrorFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.BIT_ERROR.ToString();
			statisticsDataTable.Rows.Add(bitErrorFrameRow);

			// スタッフエラー
			System.Data.DataRow stafErrorFrameRow = statisticsDataTable.NewRow();
			stafErrorFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("StafError");
			stafErrorFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.STAF_ERROR.ToString();
			statisticsDataTable.Rows.Add(stafErrorFrameRow);

			// CRCエラー
			System.Data.DataRow crcErrorFrameRow = statisticsDataTable.NewRow();
			crcErrorFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("CRCError");
			crcErrorFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.CRC_ERROR.ToString();
			statisticsDataTable.Rows.Add(crcErrorFrameRow);

			// フォームエラー
			System.Data.DataRow formErrorFrameRow = statisticsDataTable.NewRow();
			formErrorFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("FormError");
			formErrorFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.FORM_ERROR.ToString();
			statisticsDataTable.Rows.Add(formErrorFrameRow);

			// ACKエラー
			System.Data.DataRow ackErrorFrameRow = statisticsDataTable.NewRow();
			ackErrorFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("ACKError");
			ackErrorFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.ACK_ERROR.ToString();
			statisticsDataTable.Rows.Add(ackErrorFrameRow);

			// 空行
			System.Data.DataRow emptyRow1 = statisticsDataTable.NewRow();
			// Row 13, the second blank separator, is also skipped by the update.
			statisticsDataTable.Rows.Add(emptyRow1);

			// フレーム小計
			System.Data.DataRow frameSubTotalFrameRow = statisticsDataTable.NewRow();
			frameSubTotalFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("FrameSubtotal");
			// Row 14 shows "0" until the first update computes the subtotal.
			frameSubTotalFrameRow[res.GetString("ValueColumn")] = "0";
			statisticsDataTable.Rows.Add(frameSubTotalFrameRow);

			// TXメッセージフレーム
			System.Data.DataRow txMessageTotalFrameRow = statisticsDataTable.NewRow();
			txMessageTotalFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("TxMessageTotal");
			txMessageTotalFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.TX_MESSAGE_TOTAL.ToString();
			statisticsDataTable.Rows.Add(txMessageTotalFrameRow);

			// フレーム合計
			System.Data.DataRow frameTotalFrameRow = statisticsDataTable.NewRow();
			frameTotalFrameRow[res.GetString("ItemColumn")] = SA_CAN.LocalizeLibrary.GetLocalizeValue("FrameTotal");
			// Row 16 first shows FRAME_TOTAL; the update replaces it with the TX total plus the
			// frame subtotal.
			frameTotalFrameRow[res.GetString("ValueColumn")] = Main.statistics_struct.FRAME_TOTAL.ToString();
			statisticsDataTable.Rows.Add(frameTotalFrameRow);
		}

		/// <summary>
		/// STATISTICS情報を更新する
		/// </summary>
		public void StatisticsDataGridViewUpdata()
		{
			// Any exception from a row lookup or cell write lands in the empty catch below,
			// leaving the remaining cells with their previous text.
			try
			{
				// Set before the cells are rewritten one at a time so WndProc skips WM_PAINT for
				// the form while the values are half updated.
				this.suspend = true;

				// 統計情報構造体を取得する
				STATISTICS_STRUCT statisticsStruct = new STATISTICS_STRUCT();
				// The new instance from the line above is replaced at once; every row below reads
				// this one local value, so the computed totals use the same counters that are
				// shown.
				statisticsStruct = Main.statistics_struct;

				// データ取得
				System.Data.DataRow busMaxRow = statisticsDataTable.Rows[0];
				busMaxRow[valueHeaderText] = string.Format(BUS_LOAD_FORMAT, statisticsStruct.BUS_MAX);

				System.Data.DataRow secondBusRow = statisticsDataTable.Rows[1];
				// Row 1 is the only row whose value comes from the static field instead of the
				// statistics struct.
				secondBusRow[valueHeaderText] = string.Format(BUS_LOAD_FORMAT, secondBusLoad);

				System.Data.DataRow stDataRow = statisticsDataTable.Rows[3];
				stDataRow[valueHeaderText] = statisticsStruct.ST_DATA.ToString();

				System.Data.DataRow exDataRow = statisticsDataTable.Rows[4];
				exDataRow[valueHeaderText] = statisticsStruct.EX_DATA.ToString();

				System.Data.DataRow stRemoteRow = statisticsDataTable.Rows[5];
				stRemoteRow[valueHeaderText] = statisticsStruct.ST_REMOTE.ToString();

				System.Data.DataRow exRemoteRow = statisticsDataTable.Rows[6];
				exRemoteRow[valueHeaderText] = statisticsStruct.EX_REMOTE.ToString();

				System.Data.DataRow bitRow = statisticsDataTable.Rows[8];
				bitRow[valueHeaderText] = statisticsStruct.BIT_ERROR.ToString();

				System.Data.DataRow stafRow = statisticsDataTable.Rows[9];
				stafRow[valueHeaderText] = statisticsStruct.STAF_ERROR.ToString();

				System.Data.DataRow crcRow = statisticsDataTable.Rows[10];
				crcRow[valueHeaderText] = statisticsStruct.CRC_ERROR.ToString();

				System.Data.DataRow formRow = statisticsDataTable.Rows[11];
				formRow[valueHeaderText] = statisticsStruct.FORM_ERROR.ToString();

				System.Data.DataRow ackRow = statisticsDataTable.Rows[12];
				ackRow[valueHeaderText] = statisticsStruct.ACK_ERROR.ToString();

				// Row 7 sits above the individual errors in the grid but is filled after them
				// because its value is their sum.
				System.Data.DataRow errorTotalRow = statisticsDataTable.Rows[7];
				// Worked example: ACK 1, BIT 2, CRC 0, FORM 0, STAF 3 gives an error total of 6.
				ulong errorTotal = statisticsStruct.ACK_ERROR + statisticsStruct.BIT_ERROR + statisticsStruct.CRC_ERROR + statisticsStruct.FORM_ERROR +
					statisticsStruct.STAF_ERROR;
				errorTotalRow[valueHeaderText] = errorTotal.ToString();

				System.Data.DataRow frameSubTotalRow = statisticsDataTable.Rows[14];
				// Continuing the example: ST_DATA 100, EX_DATA 50, ST_REMOTE 4, EX_REMOTE 0 plus
				// the 6 errors gives a subtotal of 160.
				ulong frameSubTotal = statisticsStruct.EX_DATA + statisticsStruct.EX_REMOTE + statisticsStruct.ST_DATA + statisticsStruct.ST_REMOTE +
					errorTotal;
				frameSubTotalRow[valueHeaderText] = frameSubTotal.ToString();

				System.Data.DataRow txTotalRow = statisticsDataTable.Rows[15];
				txTotalRow[valueHeaderText] = statisticsStruct.TX_MESSAGE_TOTAL.ToString();

				System.Data.DataRow frameTotalRow = statisticsDataTable.Rows[16];
				// With TX_MESSAGE_TOTAL 10 and the subtotal 160, row 16 shows 170.
				frameTotalRow[valueHeaderText] = string.Format("{0}", statisticsStruct.TX_MESSAGE_TOTAL + frameSubTotal);
				// Painting resumes only after every row has been written.
				this.suspend = false;
			}
			catch
			{

			}
		}

		/// <summary>
		/// Formの状態が遷移しようとした時に呼ばれるメソッド
		/// </summary>
		/// <param name="sender">被操作okjへくと</param>
		/// <param name="e">System.FormClosingEventArgs</param>
		private void formClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only a user-initiated close is intercepted; other close reasons go through to the
			// normal close.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Cancelling and hiding keeps the single instance and its table alive, so showing
				// it again needs no rebuild.
				e.Cancel = true;
				this.Visible = false;
			}
		}

		/// <summary>
		/// OSのイベントメッセージを取得する
		/// </summary>
		/// <param name="m">Systemのメッセージ</param>
		protected override void WndProc(ref Message m)
		{
			// 更新中は、描画を中断
			if (suspend == true && m.Msg == WM_PAINT)
			{
				// Returning without calling the base handler discards this paint message for the
				// form's window while suspend is true.
				return;
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// MDI/グリッドのリサイズイベントを処理する
		/// </summary>
		/// <param name="sender">イベントを発生</param>
		/// <param name="e">イベント</param>
		private void gridViewResize(object sender, System.EventArgs e)
		{
			// Any exception, such as when column 1 does not exist yet because the grid resizes
			// before initialize binds the table, is swallowed and the width is left as it was.
			// Example: client width 300 gives 300 - 140 - 3 = 157 for the value column.
			try
			{
				// 値列のサイズ設定
				this.statisticsDataGridView.Columns[1].Width = this.ClientRectangle.Width - this.statisticsDataGridView.Columns[0].Width - 3;
			}
			catch { }
		}
	}
}
