/*
 * Shows a CAN frame log file in a list view, 30 rows at a time, reading only the bytes for the
 * page on screen from a file stream opened on the current file. When the form loads, the object
 * passed to the constructor is cast to LogFileManagemnt, and its FileOpen fills the array of file
 * entries and the opened path; the matching entry becomes fileInfoStruct, the current-file state
 * shared by every handler. Each file change sets fileInfoStruct, then calls ScrollSet(true) to
 * reopen the stream, size the scroll bar and load the first page, then LabelChange to show "n /
 * total". After that the page position is kept only in the scroll bar's Value: the arrow keys at
 * the edge rows, the mouse wheel and the search form all move it, and its ValueChanged handler
 * reloads the page through LogFileLoad. Fixed-width .txt records and comma-separated .csv records
 * are both located by record size and spread over the same ten cells per row.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections;
using System.Drawing;
using GarriNix.StickAnalyzerForCan;
using GarriNix.StickAnalyzerForCan.Mdi;

namespace SA_CAN
{
    /// <summary>
    /// SimplicityViewer クラスです。
    /// </summary>
    public class SimplicityViewer : Form
    {
        #region 定数
        /// <summary>
        /// Values that LogFileLoad compares with fileInfoStruct.extention to choose the fixed-width
        /// parser or the comma-split parser; any other value leaves the rows unchanged.
        /// </summary>
        private const string TXT_EXTENSION = ".txt";    // .txt
        private const string CSV_EXTENSION = ".csv";    // .csv
        /// <summary>
        /// Compared with the trimmed Number field of each record, in both the .txt and the .csv
        /// format.
        /// </summary>
        private const string OVER_FLOW = "OverFlow";    // 指定ファイルにオーバーフローがあったとき他の文字列は表示しなくする
        /// <summary>
        /// Bytes per record in a .txt log; a seek offset is a record index times this, so record 39
        /// starts at byte 39 x 95 = 3705.
        /// </summary>
        private const int TXT_LINE_SIZE = 95;
        /// <summary>
        /// Bytes per record in a .csv log; record 39 starts at byte 39 x 110 = 4290.
        /// </summary>
        private const int CSV_LINE_SIZE = 110;
        private const int NO_ERROR = 0;
        /// <summary>
        /// Result of LogFileManagemnt.FileOpen that makes the load handler close the viewer without
        /// opening a file.
        /// </summary>
        private const int CANCEL = 1;
        private const int READ_FILE_UNCORRESPONDENCE_ERROR = -13;
        /// <summary>
        /// Rows shown at once; it sizes the row array and the page read by LogFileLoad, and it sets
        /// the scroll limit Maximum - 30 used by the key and wheel handlers.
        /// </summary>
        private const int LIST_VIEW_LINE_NUMBER = 30;
        /// <summary>
        /// Microseconds per hour, minute and second (3600 x 1,000,000, 60 x 1,000,000 and
        /// 1,000,000), used by DataChange to split a microsecond count into its parts.
        /// </summary>
        private const long CAL_HOUR = 3600000000L;
        private const long CAL_MINITES = 60000000;
        private const long CAL_SECOND = 1000000;
        #endregion

        // 使用しているコントロール
        private System.ComponentModel.IContainer components;
        
        // 上はツールバー
        private ToolStrip SIMPLICITY_VIEWER_TOOL_BAR;
        /// <summary>
        /// Reassigned in the constructor to a CustomListView, and every later access goes to that
        /// instance.
        /// </summary>
        private ListView SIMPLICITY_VIEWER_LIST_VIEW;
        /// <summary>
        /// Its Value is the page position: LogFileLoad reads from record Value - 1. Values 0 and 1
        /// both mean record 0, and any Value from Maximum - 30 up means the last full page.
        /// </summary>
        private VScrollBar vScrollBar1;
        /// <summary>
        /// Back and Ahead are Items[1] and Items[2] of the tool strip, by their order in AddRange,
        /// and ToolBarEnabled relies on those indices.
        /// </summary>
        private ToolStripButton FILE_BACK_BUTTON;
        private ToolStripButton FILE_AHED_BUTTON;
        /// <summary>
        /// Holds the 1-based file number typed for a jump. It starts with a localized prompt that
        /// the first click clears.
        /// </summary>
        private ToolStripTextBox FILE_NUMBER_INPUT_TEXT_BOX;
        private ToolStripButton FILE_JAMP_BUTTON;
        private ToolStripLabel SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL;
        private ToolStripButton FILE_SEARCH_BUTTON;

        // 自分で作成した構造体
        private FileInfoStruct fileInfoStruct;
        /// <summary>
        /// fileInfoStruct is the entry for the file on screen, and this array holds every entry
        /// from FileOpen. The code expects entry i to carry fileNumber i + 1, since Back and Ahead
        /// index the array with fileNumber - 2 and fileNumber.
        /// </summary>
        private FileInfoStruct[] fileInfoStructArray;

        // ファイルインスタンス
        private FileStream fileStreamReader;

        // 検索フォームインスタンス
        private Search search;

        // メインフォームモジュールのメソッドを呼ぶための
        private Object sender;

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only the components the designer registers; the log stream and the
            // search form are released in the FormClosed handler instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region アプリケーション生成時に呼び出されるメソッド
        /// <summary>
        /// SimplicityViewerクラスの内部共用メソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimplicityViewer));
            this.SIMPLICITY_VIEWER_TOOL_BAR = new System.Windows.Forms.ToolStrip();
            this.FILE_SEARCH_BUTTON = new System.Windows.Forms.ToolStripButton();
            this.FILE_BACK_BUTTON = new System.Windows.Forms.ToolStripButton();
            this.FILE_AHED_BUTTON = new System.Windows.Forms.ToolStripButton();
            this.FILE_NUMBER_INPUT_TEXT_BOX = new System.Windows.Forms.ToolStripTextBox();
            this.FILE_JAMP_BUTTON = new System.Windows.Forms.ToolStripButton();
            this.SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL = new System.Windows.Forms.ToolStripLabel();
            this.SIMPLICITY_VIEWER_LIST_VIEW = new System.Windows.Forms.ListView();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.SIMPLICITY_VIEWER_TOOL_BAR.SuspendLayout();
            this.SuspendLayout();
            // 
            // SIMPLICITY_VIEWER_TOOL_BAR
            // 
            this.SIMPLICITY_VIEWER_TOOL_BAR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FILE_SEARCH_BUTTON,
            this.FILE_BACK_BUTTON,
            this.FILE_AHED_BUTTON,
            this.FILE_NUMBER_INPUT_TEXT_BOX,
            this.FILE_JAMP_BUTTON,
            this.SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL});
            this.SIMPLICITY_VIEWER_TOOL_BAR.Location = new System.Drawing.Point(0, 0);
            this.SIMPLICITY_VIEWER_TOOL_BAR.Name = "SIMPLICITY_VIEWER_TOOL_BAR";
            this.SIMPLICITY_VIEWER_TOOL_BAR.Size = new System.Drawing.Size(462, 25);
            this.SIMPLICITY_VIEWER_TOOL_BAR.TabIndex = 0;
            this.SIMPLICITY_VIEWER_TOOL_BAR.Text = "toolStrip1";
            // 
            // FILE_SEARCH_BUTTON
            // 
            this.FILE_SEARCH_BUTTON.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FILE_SEARCH_BUTTON.Image = ((System.Drawing.Image)(resources.GetObject("FILE_SEARCH_BUTTON.Image")));
            this.FILE_SEARCH_BUTTON.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FILE_SEARCH_BUTTON.Name = "FILE_SEARCH_BUTTON";
            this.FILE_SEARCH_BUTTON.Size = new System.Drawing.Size(23, 22);
            this.FILE_SEARCH_BUTTON.Text = "toolStripButton1";
            this.FILE_SEARCH_BUTTON.ToolTipText = "検索画面を呼び出します";
            // 
            // FILE_BACK_BUTTON
            // 
            this.FILE_BACK_BUTTON.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FILE_BACK_BUTTON.Image = ((System.Drawing.Image)(resources.GetObject("FILE_BACK_BUTTON.Image")));
            this.FILE_BACK_BUTTON.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FILE_BACK_BUTTON.Name = "FILE_BACK_BUTTON";
            this.FILE_BACK_BUTTON.Size = new System.Drawing.Size(23, 22);
            this.FILE_BACK_BUTTON.ToolTipText = "一つ前のファイルを表示します";
            // 
            // FILE_AHED_BUTTON
            // 
            this.FILE_AHED_BUTTON.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FILE_AHED_BUTTON.Image = ((System.Drawing.Image)(resources.GetObject("FILE_AHED_BUTTON.Image")));
            this.FILE_AHED_BUTTON.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FILE_AHED_BUTTON.Name = "FILE_AHED_BUTTON";
            this.FILE_AHED_BUTTON.Size = new System.Drawing.Size(23, 22);
            this.FILE_AHED_BUTTON.Text = "toolStripButton2";
            this.FILE_AHED_BUTTON.ToolTipText = "次のファイルを表示します";
            // 
            // FILE_NUMBER_INPUT_TEXT_BOX
            // 
            this.FILE_NUMBER_INPUT_TEXT_BOX.Name = "FILE_NUMBER_INPUT_TEXT_BOX";
            this.FILE_NUMBER_INPUT_TEXT_BOX.Size = new System.Drawing.Size(200, 25);
            this.FILE_NUMBER_INPUT_TEXT_BOX.ToolTipText = "表示したいファイルの番号を入力します";
            // 
            // FILE_JAMP_BUTTON
            // 
            this.FILE_JAMP_BUTTON.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FILE_JAMP_BUTTON.Image = ((System.Drawing.Image)(resources.GetObject("FILE_JAMP_BUTTON.Image")));
            this.FILE_JAMP_BUTTON.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FILE_JAMP_BUTTON.Name = "FILE_JAMP_BUTTON";
            this.FILE_JAMP_BUTTON.Size = new System.Drawing.Size(23, 22);
            this.FILE_JAMP_BUTTON.Text = "toolStripButton1";
            this.FILE_JAMP_BUTTON.ToolTipText = "入力されている番号のファイルを表示します";
            // 
            // SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL
            // 
            this.SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL.Name = "SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL";
            this.SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL.Size = new System.Drawing.Size(81, 22);
            this.SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL.Text = "toolStripLabel1";
            // 
            // SIMPLICITY_VIEWER_LIST_VIEW
            // 
            this.SIMPLICITY_VIEWER_LIST_VIEW.Location = new System.Drawing.Point(0, 28);
            this.SIMPLICITY_VIEWER_LIST_VIEW.Name = "SIMPLICITY_VIEWER_LIST_VIEW";
            this.SIMPLICITY_VIEWER_LIST_VIEW.Size = new System.Drawing.Size(292, 243);
            this.SIMPLICITY_VIEWER_LIST_VIEW.TabIndex = 1;
            this.SIMPLICITY_VIEWER_LIST_VIEW.UseCompatibleStateImageBehavior = false;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(262, 28);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(21, 243);
            this.vScrollBar1.TabIndex = 2;
            // 
            // SimplicityViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 364);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.SIMPLICITY_VIEWER_LIST_VIEW);
            this.Controls.Add(this.SIMPLICITY_VIEWER_TOOL_BAR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SimplicityViewer";
            this.Text = "SimplicityViewer";
            this.SIMPLICITY_VIEWER_TOOL_BAR.ResumeLayout(false);
            this.SIMPLICITY_VIEWER_TOOL_BAR.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region リストビュー設定

        /// <summary>
        /// リストビューの中身のアイテム
        /// </summary>
        private ListViewItem[] listViewItems = new ListViewItem[LIST_VIEW_LINE_NUMBER];

        #endregion

        #region デリゲート宣言

        /// <summary>
        /// クロスオーバー対策のデリゲート
        /// </summary>
        private delegate void myDelegate();

        #endregion

        #region アプリケーション
        /// <summary>
        /// SimplicityViewerクラスコンストラクタ
        /// </summary>
        public SimplicityViewer(Object sender)
        {
            // InitializeComponent must run first because the code below reconfigures the controls
            // it creates. The sender argument is stored and used only by the Load handler, so the
            // constructor opens no file.
            InitializeComponent();

            // 外部メソッドを呼ぶために
            this.sender = sender;

            // フォーム設定
            Size formSize = new Size(900,605);
            this.Height = 605;
            this.Width = 900;
            // A MaximumSize equal to the starting size means the window can be shrunk but never
            // made larger than 900 x 605.
            this.MaximumSize = formSize;

            // Twenty characters lets digit strings too large for int reach the jump handler, where
            // int.TryParse rejects them and the jump error dialog appears.
            FILE_NUMBER_INPUT_TEXT_BOX.MaxLength = 20;

            // 作ったスクロールを表示
            vScrollBar1.Dock = DockStyle.Right;
            vScrollBar1.Visible = true;


            // リストビュー作成
            SIMPLICITY_VIEWER_LIST_VIEW = new CustomListView();

            // リストビューをフォームに貼ってウインドウいっぱいに表示
            this.Controls.Add( SIMPLICITY_VIEWER_LIST_VIEW );
            // The designer-built list view stays in Controls. This new instance is docked to fill
            // the client area and brought to front, and all later code reaches it through the
            // field.
            SIMPLICITY_VIEWER_LIST_VIEW.Dock = DockStyle.Fill;
            SIMPLICITY_VIEWER_LIST_VIEW.BringToFront();
            
            // リストビューのフォント設定
            System.Drawing.FontFamily listViewFontFamily = new FontFamily("Courier New");
            // A fixed-width font keeps digits and hex data in the same character positions from
            // row to row.
            SIMPLICITY_VIEWER_LIST_VIEW.Font = new System.Drawing.Font( listViewFontFamily, 10.0f );

            // 作ったスクロールをフォームに貼ってもうちょこっと右に表示する
            vScrollBar1.BringToFront();

            // 行全体を選択するように設定する
            SIMPLICITY_VIEWER_LIST_VIEW.FullRowSelect = true;

            // リストビューの見た目をDetailsにする
            SIMPLICITY_VIEWER_LIST_VIEW.View = View.Details;

            // グリッド線を付けない
            SIMPLICITY_VIEWER_LIST_VIEW.GridLines = false;
            
            // 単一選択モードにする
            SIMPLICITY_VIEWER_LIST_VIEW.MultiSelect = false;


            //リストビューに列を作って行を作る
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "", 0);
            // Column 0 has width 0 and shows the item's Text, which LogFileLoad sets to empty.
            // Visible data starts at subitem 1, so subitem n sits under the nth header added here.
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "Number", 90, HorizontalAlignment.Right);
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "Time(usec)", 140, HorizontalAlignment.Right );
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "Rx/Tx", 60, HorizontalAlignment.Center );
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "Frame", 60, HorizontalAlignment.Center );
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "IDE", 40, HorizontalAlignment.Center );
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "ID", 80, HorizontalAlignment.Left );
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "DLC", 40, HorizontalAlignment.Center );
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "Data", 210, HorizontalAlignment.Left );
            SIMPLICITY_VIEWER_LIST_VIEW.Columns.Add( "Extra", 150, HorizontalAlignment.Left );
            
            // リストビューに30行空行を作る
            listViewItems = new ListViewItem[LIST_VIEW_LINE_NUMBER];
            // Each row gets Text plus nine subitems, ten cells in all, matching the SubItems[0] to
            // [9] indices that LogFileLoad writes. LogFileLoad overwrites these cells for each
            // page rather than adding rows, so the list always holds 30 rows.
            for ( int i = 0; i < listViewItems.Length; i++ )
            {
                listViewItems[ i ] = new ListViewItem();
                listViewItems[ i ].Text = string.Empty;
                listViewItems[ i ].SubItems.Add( string.Empty );
                listViewItems[ i ].SubItems.Add( string.Empty );
                listViewItems[ i ].SubItems.Add( string.Empty );
                listViewItems[ i ].SubItems.Add( string.Empty );
                listViewItems[ i ].SubItems.Add( string.Empty );
                listViewItems[ i ].SubItems.Add( string.Empty );
                listViewItems[ i ].SubItems.Add( string.Empty );
                listViewItems[ i ].SubItems.Add( string.Empty );
                listViewItems[ i ].SubItems.Add( string.Empty );
            }

            // Itemを追加
	        SIMPLICITY_VIEWER_LIST_VIEW.Items.AddRange( listViewItems );

            // textBoxの初期値に"ジャンプ先を入力して下さい。半角のみ"を入れておく
            FILE_NUMBER_INPUT_TEXT_BOX.Text = LocalizeLibrary.GetLocalizeValue( "FileNumberInputUserInterfaceText" );

            #region イベント宣言
            // フォームが生成されたときのイベント
            this.Load += new EventHandler( this.SimplicityViewer_Load );
            // The first file open happens in the Load handler, when the form is shown. The scroll
            // bar, key-down and mouse-wheel handlers are not attached here; ScrollSet attaches
            // them only for files with 30 or more records.
            this.FormClosed += new FormClosedEventHandler( this.SimplicityViewer_FormClosed );
            FILE_BACK_BUTTON.Click += new EventHandler( this.FILE_BACK_BUTTON_Click );
            FILE_AHED_BUTTON.Click += new EventHandler( this.FILE_AHED_BUTTON_Click );
            FILE_JAMP_BUTTON.Click += new EventHandler( this.FILE_JAMP_BUTTON_Click );
            FILE_SEARCH_BUTTON.Click += new EventHandler( this.FILE_SEARCH_BUTTON_Click );
            // KeyPress filters only typed characters, so the jump handler still validates the
            // whole text with int.TryParse.
            FILE_NUMBER_INPUT_TEXT_BOX.KeyPress += new KeyPressEventHandler( this.FILE_NUMBER_INPUT_TEXT_BOX_KeyPress );
            // This handler removes itself after its first run, so only the first click clears the
            // prompt.
            FILE_NUMBER_INPUT_TEXT_BOX.Click += new EventHandler( this.FILE_NUMBER_INPUT_TEXT_BOX_Click );
            // Restores the hidden column 0 to width 0 whenever its width changes.
            SIMPLICITY_VIEWER_LIST_VIEW.ColumnWidthChanged += new ColumnWidthChangedEventHandler( this.SIMPLICITY_VIEWER_LIST_VIEW_ColumnWidthChanged );

            #endregion
        }
        #endregion

        #region 内部メソッド

        #region ラベルフォーマット変更メソッド
        /// <summary>
        /// ファイル名を更新するメソッド
        /// </summary>
        private void LabelChange()
        {
            //ファイル名を更新
            SIMPLICITY_VIEWER_FILE_NUMBER_INFO_LABEL.Text =
                string.Format( " {0} / {1}", fileInfoStruct.fileNumber, fileInfoStructArray.Length );
        }
        #endregion

        #region データフォーマット修正メソッド

        /// <summary>
        /// Timeの値を変換するメソッド
        /// </summary>
        /// <param name="changeData">変換したいデータ</param>
        /// <returns>※はいぷー、,付きで帰る</returns>
        public string DataChange(byte[] changeData)
        {

            //時間、分、秒を求めるための変数
            int hour = 0;
            // Parses the bytes as Shift_JIS text into a microsecond count and formats it, with
            // colons between hours, minutes and seconds and commas between seconds, milliseconds
            // and microseconds. Convert.ToInt64 accepts whitespace around the digits. Empty or
            // non-digit text throws to the caller, and LogFileLoad's catch then shows the
            // unexpected-error dialog.
            int minutes = 0;
            int second = 0;
            long mServo = 0;
            string m_servoString = string.Empty;

            // 返却したいデータ
            StringBuilder returnValue = new StringBuilder();

            // バイトデータをlongに変換
            mServo = Convert.ToInt64( System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( changeData ) );

            // Below 1000 the value is printed as it is; for example, 999 gives "999".
            if (mServo < 1000)
            {
                return string.Format( "{0, 0:D}", mServo );
            }
            else if ( mServo < CAL_SECOND )
            {
                // From 1000 up to 999,999 a comma goes before the last three digits; for example,
                // 123456 gives "123,456".
                m_servoString = mServo.ToString();
                returnValue.Append(m_servoString.Substring(0, m_servoString.Length - 3));
                returnValue.Append(","+m_servoString.Substring(m_servoString.Length - 3 , 3));
            }
            else
            {
                //ミリ秒、秒、分、時を個々に変数に格納(時間を算出)
                hour = ( int ) ( mServo / CAL_HOUR );
                // Each step subtracts what the previous division took. Worked example:
                // 3,723,456,789 gives hour 1 and leaves 123,456,789, then minutes 2 leaving
                // 3,456,789, then second 3 leaving 456,789 microseconds.
                mServo = mServo - CAL_HOUR * hour;
                minutes = ( int ) ( mServo / CAL_MINITES );
                mServo -= CAL_MINITES * minutes;
                second = ( int ) ( mServo / CAL_SECOND );
                mServo -= second * CAL_SECOND;

                // 時間表記
                if ( hour != 0 )
                {
                    // With a nonzero hour the result is the hours, two-digit minutes and two-digit
                    // seconds, then the six remaining digits split 3 + 3. The example above
                    // becomes "1:02:03,456,789".
                    returnValue.Append( string.Format( "{0}:", hour ) + string.Format( "{0, 0:D2}:", minutes ) + string.Format( "{0, 0:D2},", second ) );
                    //時間表記をふたけた、ゼロ文字埋めのかたちで詰める
                    m_servoString = string.Format( "{0, 0:D6}", mServo );
                    // D6 zero-pads the remainder, so Substring(0, 3) is always the millisecond
                    // part; a remainder of 5000 gives "005" and then "000".
                    returnValue.Append( m_servoString.Substring( 0, 3 ) );
                    //残りの3文字も詰める
                    returnValue.Append( "," + m_servoString.Substring( m_servoString.Length - 3, 3 ) );
                }
                //分以下の時間、1分以上なので時と秒を表記
                else if ( minutes != 0 )
                {
                    // Under an hour but at least a minute: 62,500,000 gives minutes 1, second 2
                    // and a remainder of 500,000, so the result is "1:02,500,000".
                    returnValue.Append( string.Format( "{0}:", minutes ) + string.Format( "{0, 0:D2},", second ) );
                    //時間表記をふたけた、ゼロ文字埋めのかたちで詰める
                    m_servoString = string.Format( "{0, 0:D6}", mServo );
                    returnValue.Append( m_servoString.Substring( 0, 3 ) );
                    //残りの3文字も詰める
                    returnValue.Append( "," + m_servoString.Substring( m_servoString.Length - 3, 3 ) );
                }
                //1分以下の時間のなので秒以下の時間を表現
                else
                {
                    // Under a minute the seconds are not padded: 1,500,000 gives "1,500,000" and
                    // 1,000,005 gives "1,000,005".
                    returnValue.Append( string.Format( "{0},", second ) );
                    m_servoString = string.Format( "{0, 0:D6}", mServo );
                    returnValue.Append( m_servoString.Substring( 0, 3 ) );
                    returnValue.Append( "," + m_servoString.Substring( m_servoString.Length - 3, 3 ) );
                }
            }

            return returnValue.ToString();
        }
        #endregion

        // スクロールバーの最大、最小値を設定するメソッド
        private void ScrollSet( bool display )
        {
            // Opens fileInfoStruct.filePath as the shared fileStreamReader, replacing any stream
            // from an earlier file. With display true it also prepares the scroll bar and loads
            // the first page. Any exception here, such as a missing file, shows the open-error
            // dialog and closes the whole viewer.
            try
            {
                // The display path ends by calling LogFileLoad directly rather than through
                // ValueChanged. Setting Value to 0 when it is already 0 raises no event, and a
                // small file has no handler attached at all.
                if ( display )
                {
                    //前に開いていたファイルを閉じる
                    if ( fileStreamReader != null )
                    {
                        // The previous file's handle is released before the field points at the
                        // new stream.
                        fileStreamReader.Close();
                    }

                    //ファイルを読み込みモードで開く
                    fileStreamReader = new FileStream( fileInfoStruct.filePath, FileMode.Open, FileAccess.Read ) ;

                    // スクロールバーが動かない時AdvancedServoクラスに渡すときのような小細工
                    if ( fileInfoStruct.dataNumber < LIST_VIEW_LINE_NUMBER )
                    {
                        // With fewer than 30 records the whole file fits on one page, so the bar
                        // is hidden and the scrolling handlers are detached. Removing a handler
                        // that was never added does nothing.
                        vScrollBar1.Visible = false;
                        vScrollBar1.ValueChanged -= new EventHandler( vScrollBar1_ValueChanged );
                        SIMPLICITY_VIEWER_LIST_VIEW.KeyDown -= new KeyEventHandler( SIMPLICITY_VIEWER_LIST_VIEW_KeyDown );
                        SIMPLICITY_VIEWER_LIST_VIEW.MouseWheel -= new MouseEventHandler( SIMPLICITY_VIEWER_LIST_VIEW_MouseWheel );

                    }
                    else
                    {
                        vScrollBar1.Visible = true;
                        // Value is set to 0 before Maximum changes, so the new Maximum is applied
                        // to a bar already at the top.
                        vScrollBar1.Value = 0;
                        // Maximum is the record count. For example, 100 records give Maximum 100,
                        // and the key and wheel handlers stop at 100 - 30 = 70, the first record
                        // of the last page.
                        vScrollBar1.Maximum = ( int ) fileInfoStruct.dataNumber;

                        // 二重登録を防ぐため一度外してから登録する
                        vScrollBar1.ValueChanged -= new EventHandler( vScrollBar1_ValueChanged );
                        SIMPLICITY_VIEWER_LIST_VIEW.KeyDown -= new KeyEventHandler( SIMPLICITY_VIEWER_LIST_VIEW_KeyDown );
                        SIMPLICITY_VIEWER_LIST_VIEW.MouseWheel -= new MouseEventHandler( SIMPLICITY_VIEWER_LIST_VIEW_MouseWheel );
                        vScrollBar1.ValueChanged += new EventHandler( vScrollBar1_ValueChanged );
                        SIMPLICITY_VIEWER_LIST_VIEW.KeyDown += new KeyEventHandler( SIMPLICITY_VIEWER_LIST_VIEW_KeyDown );
                        SIMPLICITY_VIEWER_LIST_VIEW.MouseWheel += new MouseEventHandler( SIMPLICITY_VIEWER_LIST_VIEW_MouseWheel );
                    }

                    // 最大100そろえで下から30だったら0
                    vScrollBar1.Value = 0;

                    //ログファイルを読み込んだバイト列をリストに書いていく
                    LogFileLoad();

                    // ボタンのイネーブルオンオフチェック
                    ToolBarEnabled();
                }
                //ファイル情報を表示しないとき
                else
                {
                    //前に開いていたファイルを閉じる
                    if ( fileStreamReader != null )
                    {
                        // Without display only the stream and Maximum change; the scroll position,
                        // handlers, rows and buttons stay as they were.
                        fileStreamReader.Close();
                    }

                    //ファイルを読み込みモードで開く
                    fileStreamReader = new FileStream( fileInfoStruct.filePath, FileMode.Open, FileAccess.Read );
                    //スクロールの最大値を設定する
                    vScrollBar1.Maximum = ( int ) fileInfoStruct.dataNumber;
                }
            }
            // 指定されたログファイルがオープン出来なかった場合
            catch
            {
                // 内部エラーです
                System.Windows.Forms.MessageBox.Show( LocalizeLibrary.GetLocalizeValue( "OpenFileErrorText" )
                    , LocalizeLibrary.GetLocalizeValue( "OpenFileError" ), MessageBoxButtons.OK, MessageBoxIcon.Error );

                // 今開いているフォームを閉じる
                this.Close();
            }            
        }


        #endregion

        #region ボタン系の制御を行うメソッド

        // ツールのどのボタンをEnableにするか制御するメソッド
        private void ToolBarEnabled()
        {
            // fileNumber is 1-based. With 3 files, file 1 disables Back and enables Ahead, file 2
            // enables both, and file 3 enables Back only. These match the bounds the Back and
            // Ahead click handlers check before loading entry fileNumber - 2 or fileNumber. Any
            // exception is swallowed and the buttons keep their previous state.
            try
            {
                // ファイル番号が1より大きかったら戻るボタンをEnable
                if ( fileInfoStruct.fileNumber > 1 )
                {
                    this.SIMPLICITY_VIEWER_TOOL_BAR.Items[1].Enabled = true;
                }
                else
                {
                    // 1だったりしたら戻るボタンをDisable
                    this.SIMPLICITY_VIEWER_TOOL_BAR.Items[1].Enabled = false;
                }
                //(ファイル番号 < ファイル数)だったら進むボタンをEnable
                if ( fileInfoStruct.fileNumber < fileInfoStructArray.Length )
                {
                    this.SIMPLICITY_VIEWER_TOOL_BAR.Items[2].Enabled = true;
                }
                else
                {
                    // 最後のファイルだったら進むボタンをDisable
                    this.SIMPLICITY_VIEWER_TOOL_BAR.Items[2].Enabled = false;
                }
            }
            // Iternalエラー
            catch
            {

            }
        }

        #endregion

        #region ショートカット取得

        /// <summary>
        /// ショートカットキー受け取りイベント
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
        {
            // ここで受け取ったキーを識別して
            if ( keyData == ( Keys.F | Keys.Control ) )
            {
                // Fの場合は検索フォームを呼び出すメソッドを呼ぶ
                SearchInstract();
            }

            // Ctrl+F opens or activates the search form, and the key is still passed to the base
            // class, whose result is returned. This method does not mark the key as handled
            // itself.
            return base.ProcessCmdKey( ref msg, keyData );
        }

        #endregion

        #region 検索機能メソッド

        /// <summary>
        /// 検索フォームを呼び出すメソッド
        /// </summary>
        private void SearchInstract()
        {
            // main側でのここでの使用許可がおりているのならば
            if ( Main.Instance.SearchInstanceCheck )
            {
                // 検索用フォームがnullかDispose済みならば
                if ( ( this.search == null ) || ( this.search.IsDisposed ) )
                {
                    //オープンされているlogファイルの情報も格納する
                    ArrayList tempArray = new ArrayList();
                    // A new search form is created only when Main.Instance.SearchInstanceCheck is
                    // true and this viewer has no live one. The form receives every entry of
                    // fileInfoStructArray, in order, in an ArrayList.
                    for ( int i = 0; i < fileInfoStructArray.Length; i++ )
                    {
                        tempArray.Add( fileInfoStructArray[ i ] );
                    }

                    // 検索するフォームを作る
                    this.search = new Search( this, tempArray );
                    // The FormClosed handler detaches the found-event handler again. The found
                    // event brings back a file number, a seek value and a record number for this
                    // viewer to show.
                    this.search.FormClosed += new FormClosedEventHandler( search_FormClosed );

                    //サーチで見つかったのでここで見に行くよーっというイベント
                    this.search.SearchDiscoveryEvent += new SearchDiscoveryCall( search_SearchDiscoveryEvent );

                    // オプションをこっちで実装する
                    this.search.ShowInTaskbar = false;
                    this.search.MaximizeBox = false;
                    this.search.Text = LocalizeLibrary.GetLocalizeValue( "SearchText" );

                    // Show is non-modal, so the viewer stays usable while the search form is open;
                    // the return skips the activation and warning below.
                    this.search.Show();
                    return;
                }
            }

            // サーチクラスインスタンスがnullでなければ前面表示に呼び出す
            if ( ( this.search != null ) && !this.search.IsDisposed )
            {
                // Reached whenever an open search form exists and no new form was created above.
                this.search.Activate();
                // Falling past this return means SearchInstanceCheck was false and this viewer has
                // no live search form, which leads to the already-searching warning.
                return;
            }

            // どちからでもなければ　すでに他のフォームでサーチが呼ばれている
            // エラーダイアログを吐く
            System.Windows.Forms.MessageBox.Show( LocalizeLibrary.GetLocalizeValue( "SearchAlreadyMainCall" )
                , LocalizeLibrary.GetLocalizeValue( "SearchAlreadyError" ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
        }

        #endregion

        #region ツールバーボタンクリック

        /// <summary>
        /// SimplicityViewer上でジャンプを押した場合のメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FILE_JAMP_BUTTON_Click( object sender, EventArgs e )
        {
            // Jumps to the file whose 1-based fileNumber equals the typed number, then reloads
            // through ScrollSet and LabelChange. An empty box does nothing. Text that is not an
            // int, such as the initial prompt or a 20-digit number, shows the jump error dialog,
            // as does a number above the file count. An exception reaching this catch shows the
            // same dialog and closes the viewer.
            try
            {
                //TextBoxがnullでなかったら
                if ( FILE_NUMBER_INPUT_TEXT_BOX.Text != string.Empty )
                {
                    int numberValue = 0;

                    //文字入力の場合は0を返す
                    if ( int.TryParse( FILE_NUMBER_INPUT_TEXT_BOX.Text, out numberValue) )
                    {
                        numberValue = int.Parse( FILE_NUMBER_INPUT_TEXT_BOX.Text );

                        // 現存するファイル数より大きければなにもしない。
                        if ( numberValue <= fileInfoStructArray.Length )
                        {
                            //指定された数だった場合その情報を構造体へ格納する
                            for ( int i = 0; i < fileInfoStructArray.Length; i++ )
                            {
                                // The loop stops at the first entry with the typed number; if none
                                // matches, fileInfoStruct stays at the last entry visited.
                                this.fileInfoStruct = this.fileInfoStructArray[ i ];
                                if ( this.fileInfoStruct.fileNumber == numberValue )
                                {
                                    break;
                                }
                            }

                            //ログファイルを読み込んだバイト列に書いていく
                            ScrollSet( true );

                            //ファイル名を更新
                            LabelChange();
                        }
                        else
                        {
                            // エラーダイアログをだす
                            System.Windows.Forms.MessageBox.Show( LocalizeLibrary.GetLocalizeValue("OpenFileJampErrorText"), LocalizeLibrary.GetLocalizeValue("OpenFileError"), MessageBoxButtons.OK, MessageBoxIcon.Error );
                        }
                    }
                    else
                    {
                        // エラーダイアログをだす
                        System.Windows.Forms.MessageBox.Show( LocalizeLibrary.GetLocalizeValue("OpenFileJampErrorText"), LocalizeLibrary.GetLocalizeValue("OpenFileError"), MessageBoxButtons.OK, MessageBoxIcon.Error );
                    }
                }

            }
            // 内部エラー
            catch
            {
                // Iternalエラー
                 System.Windows.Forms.MessageBox.Show( LocalizeLibrary.GetLocalizeValue("OpenFileJampErrorText"), LocalizeLibrary.GetLocalizeValue("OpenFileError"), MessageBoxButtons.OK, MessageBoxIcon.Error );

                 // Closing ends the viewer, and its FormClosed handler releases the stream and the
                 // search form.
                 this.Close();
           }
        }


        /// <summary>
        /// ツールバーで戻るボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FILE_BACK_BUTTON_Click( object sender, EventArgs e )
        {
            //現在のファイル番号が1以上ならbackボタンが起動できる
            if ( fileInfoStruct.fileNumber > 1 )
            {
                //構造体更新
                fileInfoStruct = fileInfoStructArray[ fileInfoStruct.fileNumber - 2 ];

                //ログファイルを読み込んだバイト列をリストに書いていく
                ScrollSet( true );
                
                //ファイル名を更新
                LabelChange();
            }
        }


        /// <summary>
        /// 次のファイルへボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FILE_AHED_BUTTON_Click( object sender, EventArgs e )
        {
            //現在のファイル番号がファイル数より小さいならaheadボタンが起動できる
            if ( fileInfoStruct.fileNumber < fileInfoStructArray.Length )
            {
                //構造体更新
                fileInfoStruct = fileInfoStructArray[ fileInfoStruct.fileNumber ];

                //ログファイルを読み込んだバイト列をリストに書いていく
                ScrollSet( true );
                //ファイル名を更新
                LabelChange();
            }
        }

        /// <summary>
        /// 検索ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FILE_SEARCH_BUTTON_Click( object sender, EventArgs e )
        {
            // 検索
            SearchInstract();
        }

        #endregion

        #region サブフォーム制御メソッド

        /// <summary>
        /// SimplicityViewerクラスのロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimplicityViewer_Load( object sender, EventArgs e )
        {
            // Runs when the form is first shown. FileOpen fills the entry array and the opened
            // path through ref parameters. CANCEL closes the viewer at once. Otherwise the entry
            // whose filePath equals the opened path becomes current, and if none matches, the last
            // entry is used. A failure anywhere, including a constructor argument that is not a
            // LogFileManagemnt, shows the open-error dialog and closes the form.
            try
            {
                //渡すファイル一覧を初期化
                fileInfoStructArray = new FileInfoStruct[ 1 ];

                //mainから、現在オープンしているファイルの情報を受け取る
                string openFilePath = string.Empty;
                int fileOpenResult = ( ( LogFileManagemnt ) this.sender ).FileOpen( ref fileInfoStructArray, ref openFilePath );
                if ( fileOpenResult == CANCEL )
                {
                    // The return after Close keeps the rest of the handler from opening a file
                    // after a cancel.
                    this.Close();
                    return;
                }

                //オープンしたファイルの構造体を探す
                for ( int i = 0; i < fileInfoStructArray.Length; i++ )
                {
                    this.fileInfoStruct = this.fileInfoStructArray[ i ];
                    if ( this.fileInfoStruct.filePath == openFilePath )
                    {
                        break;
                    }
                }

                // ファイルをオープンして必要な情報を取得する
                ScrollSet( true );

                //ツールバーのボタン周りのイネーブル変更
                ToolBarEnabled();

                //ラベル更新
                LabelChange();
            }
            // 指定されたログファイルがオープン出来なかった場合
            catch
            {
                // 内部エラーです
                System.Windows.Forms.MessageBox.Show( LocalizeLibrary.GetLocalizeValue( "OpenFileErrorText" )
                    , LocalizeLibrary.GetLocalizeValue( "OpenFileError" ), MessageBoxButtons.OK, MessageBoxIcon.Error );

                this.Close();
            }            

        }

        #endregion

        #region イベント制御

        /// <summary>
        /// Searchクラス内でテキスト検索して見つけた場合に指令で発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void search_SearchDiscoveryEvent( object sender, SearchEventArgs e )
        {
            // ここでクロスオーバー対策をやる
            myDelegate delegateMethod = null;
            // The work is posted with BeginInvoke, so it runs on this form's UI thread, whichever
            // thread raised the event, and only after this handler has returned. This try covers
            // building and posting the delegate; the delegate body runs later.
            myDelegate errorDelegateMethod = null;

            try
            {
                // タスク指示用のデリゲートがnullかどうか
                if ( delegateMethod == null )
                {
                    // デリゲート代入
                    delegateMethod =
                        () =>
                        {
                            //見つかったファイルを読み込む
                            this.fileInfoStruct = this.fileInfoStructArray[ e.DiscoveryFileNumber - 1 ];

                            //ログファイルを読み込んだバイト列をスクロールありで表示する
                            ScrollSet( true );

                            //ツールバーのボタン周りのイネーブル変更
                            ToolBarEnabled();

                            //ラベル更新
                            LabelChange();

                            //VScrollの値を代入し表示させる
                            vScrollBar1.Value = ( int ) e.SeekNumber;

                            // Inside the delegate, DiscoveryFileNumber is 1-based, so file 2 loads
                            // entry 1. ScrollSet resets Value to 0 and shows the first page.
                            // Setting Value to SeekNumber then raises ValueChanged, which reloads
                            // the page at that position when the file has 30 or more records.
                            this.Activate();

                            // リストビューのインデックス番号とサーチクラスでとってきた見つけた行番号
                            // が至っていればonFocusをあてる
                            for ( int i = 0; i < SIMPLICITY_VIEWER_LIST_VIEW.Items.Count; i++ )
                            {
                                // Rows are matched on the Number column, subitem 1, against
                                // DiscoveryData's text. The row is found only if that record lies
                                // on the page now loaded; the first match is selected and the list
                                // view gets focus.
                                if ( this.SIMPLICITY_VIEWER_LIST_VIEW.Items[ i ].SubItems[ 1 ].Text == e.DiscoveryData.ToString() )
                                {
                                    SIMPLICITY_VIEWER_LIST_VIEW.Items[ i ].Selected = true;
                                    this.ActiveControl = SIMPLICITY_VIEWER_LIST_VIEW;
                                    break;
                                }
                            }
                        };
                }
                // 見つかったことをサブフォームに知らせるために
                this.BeginInvoke( delegateMethod );
            }
            // 指定されたログファイルがオープン出来なかった場合
            catch
            {
                // 内部エラーです
                System.Windows.Forms.MessageBox.Show( LocalizeLibrary.GetLocalizeValue("OpenFileErrorText"), LocalizeLibrary.GetLocalizeValue("OpenFileError"), MessageBoxButtons.OK, MessageBoxIcon.Error );

                // 今開いているフォームを閉じる
                if ( errorDelegateMethod == null )
                {
                    // Only the Close is posted; the dialog above is shown directly on the thread
                    // that ran this handler.
                    errorDelegateMethod =
                        () =>
                        {
                            this.Close();
                        };
                }
                
                this.BeginInvoke( errorDelegateMethod );

            }            
        }


        /// <summary>
        /// SimplicityViewerクローズ時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimplicityViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases what this viewer holds: the search form is disposed, and the log stream is
            // closed and set to null. Errors while releasing are ignored.
            try
            {
                // サーチクラスを呼び出していてnullでないとき
                if ( this.search != null )
                {
                    // サーチクラスを破棄する
                    this.search.Dispose();
                }
                // ログファイルがnullでないとき
                if( fileStreamReader != null )
                {
                    //ファイルをクローズ
                    fileStreamReader.Close();
                    fileStreamReader = null;
                }
            }
            // Iternalエラー
            catch
            {
            }
        }

        /// <summary>
        /// ファイル番号テキストボックスにキーが押されたとき時に呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FILE_NUMBER_INPUT_TEXT_BOX_KeyPress(object sender, KeyPressEventArgs e)
        {
            //数字のみの入力を受け付ける
            if ( ( e.KeyChar < 0x30 ) || ( e.KeyChar > 0x39 ) )
            {
                // Characters below '0' (0x30) or above '9' (0x39) are rejected, except backspace
                // (0x08), so only digits can be typed or deleted.
                if ( e.KeyChar != 0x08 )
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 検索クラスがFormからクローズされた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void search_FormClosed( object sender, FormClosedEventArgs e )
        {
            // サーチィ・ベント内容破棄
            this.search.SearchDiscoveryEvent -= new SearchDiscoveryCall( search_SearchDiscoveryEvent );
        }


        /// <summary>
        /// リストビューに入力があった場合に
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SIMPLICITY_VIEWER_LIST_VIEW_KeyDown( object sender, KeyEventArgs e )
        {
            // 選択行がなければ何もしない
            if ( SIMPLICITY_VIEWER_LIST_VIEW.SelectedItems.Count == 0 )
            {
                // The arrow keys move the selection within the 30 rows on their own. This handler
                // acts only at the edges, turning Down on the last row into one record forward and
                // Up on the first row into one record back, both through Value and its
                // ValueChanged reload.
                return;
            }

            //下に進む
            if ( ( e.KeyCode == Keys.Down ) && ( SIMPLICITY_VIEWER_LIST_VIEW.SelectedItems[ 0 ].Index == SIMPLICITY_VIEWER_LIST_VIEW.Items.Count - 1 ) )
            {
                // With Maximum 100, Down raises Value from 69 to 70 and then stops, since 70
                // already shows the last page.
                if ( vScrollBar1.Value < vScrollBar1.Maximum - LIST_VIEW_LINE_NUMBER )
                {
                    vScrollBar1.Value += 1;
                }
            }

            //上に進む
            else if ( ( e.KeyCode == Keys.Up ) && ( SIMPLICITY_VIEWER_LIST_VIEW.SelectedItems[ 0 ].Index == 0 ) )
            {
                // Value 0 is the top, so Up on the first row at Value 0 changes nothing.
                if ( vScrollBar1.Value != 0 )
                {
                    vScrollBar1.Value -= 1;
                }
            }
        }


        /// <summary>
        /// マウスホイールが操作されたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SIMPLICITY_VIEWER_LIST_VIEW_MouseWheel( object sender, MouseEventArgs e )
        {
            // 走行距離
            int moveDistance = e.Delta / 120;

            // 両立しないフラグ
            if ( ( vScrollBar1.Value - moveDistance ) < 0 )
            {
                // One wheel notch is a Delta of 120 and moves one record, and wheel up (positive
                // Delta) lowers Value. Deltas smaller than 120 round to 0 by integer division.
                // Moving past the top clamps to 0: Value 1 with Delta 360 would give -2 and
                // becomes 0.
                vScrollBar1.Value = 0;
                return;
            }

            // 上と同じく
            if ( vScrollBar1.Value - moveDistance > ( vScrollBar1.Maximum - LIST_VIEW_LINE_NUMBER ) )
            {
                // Moving past the last page clamps to Maximum - 30: with Maximum 100, Value 69 and
                // Delta -240 would give 71, so Value becomes 70.
                vScrollBar1.Value = ( vScrollBar1.Maximum - LIST_VIEW_LINE_NUMBER );
                return;
            }

            // Otherwise the move is applied, and ValueChanged reloads the page.
            vScrollBar1.Value -= moveDistance;
        }


        /// <summary>
        /// 縦スクロールバーの値からログを書き出すメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar1_ValueChanged( object sender, EventArgs e )
        {
            // Every change of Value, whether from the bar, the keys, the wheel or the search form,
            // rereads the page from the file, since the list holds only 30 records at a time.
            LogFileLoad();
        }


        /// <summary>
        /// リストビューのカラム表示をいじれないように
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SIMPLICITY_VIEWER_LIST_VIEW_ColumnWidthChanged( object sender, EventArgs e )
        {
            // Writing the width back to 0 raises this event again, but the width is then already
            // 0, so it does not repeat.
            if ( SIMPLICITY_VIEWER_LIST_VIEW.Columns[ 0 ].Width != 0 )
            {
                SIMPLICITY_VIEWER_LIST_VIEW.Columns[ 0 ].Width = 0;
            }
        }
        #endregion

        #region ログファイル書き出し
        /// <summary>
        /// ログファイル読み込み・リスト書き出しの準備をするメソッド
        /// </summary>
        private void LogFileLoad()
        {
            // Reads one page of records at the scroll position from fileStreamReader and writes
            // them into the existing rows, choosing the parser by extension. A read covers 30
            // records, or every record when the file has fewer than 30. BeginUpdate holds
            // repainting while the cells change. An IOException shows the file-open error with its
            // message, and any other exception shows the unexpected-error dialog; the form stays
            // open in both cases.
            try
            {
                // 独自変数に用意したもの
                int spaceNumber = 0;

                //CANのID読み込み用(Shoft-JIS)のバイト配列(byte型に直すことに注意)
                byte[] mServo = new byte[ 16 ];

                //ファイル読み込み用のバイトバッファを用意
                //このログ出力メソッドの一つ前のメソッドでログの総文字数が分かっているはずなのでそれを入れる
                byte[] fileLogByte = new byte[ 2850 ];
                string tabString = string.Empty;

                //リストビューの更新を止める
                SIMPLICITY_VIEWER_LIST_VIEW.BeginUpdate();

                // The switch compares strings exactly, so case matters and ".TXT" falls to
                // default.
                switch ( ( fileInfoStruct.extention ) )
                {
                    case TXT_EXTENSION:

                        // A file of 12 .txt records reads 12 x 95 = 1140 bytes and fills rows 0 to
                        // 11; rows 12 to 29 keep whatever they held before.
                        if ( fileInfoStruct.dataNumber < LIST_VIEW_LINE_NUMBER )
                        {
                            fileLogByte = new byte[ fileInfoStruct.dataNumber * TXT_LINE_SIZE ];
                        }
                        else
                        {
                            // A full page is 95 x 30 = 2850 bytes.
                            fileLogByte = new byte[ TXT_LINE_SIZE * SIMPLICITY_VIEWER_LIST_VIEW.Items.Count ];
                        }

                        //VScrollの値が範囲外に出なかったらその位置を先頭にシークを設定する
                        if ( vScrollBar1.Value > 1 && vScrollBar1.Value < vScrollBar1.Maximum - LIST_VIEW_LINE_NUMBER )
                        {
                            // For example, Value 40 with Maximum 100 seeks to record 39, byte 39 x
                            // 95 = 3705, so the rows show records 39 to 68.
                            fileStreamReader.Seek( ( vScrollBar1.Value - 1 ) * TXT_LINE_SIZE, SeekOrigin.Begin );
                        }

                        //MAX値を超えていたときその最大からの位置を先頭にシークを設定する
                        else if ( vScrollBar1.Value > 1 )
                        {
                            // From Maximum - 30 up, the last full page is shown: Maximum 100 and
                            // Value 85 seek to record 70, byte 6650, and show records 70 to 99.
                            fileStreamReader.Seek( ( vScrollBar1.Maximum - LIST_VIEW_LINE_NUMBER ) * TXT_LINE_SIZE, SeekOrigin.Begin );
                        }
                        //全て範囲外だったらファイルの先頭にシークを設定する
                        else
                        {
                            // Values 0 and 1 both read from the start of the file. This branch
                            // also covers files of fewer than 30 records, whose bar stays at 0.
                            fileStreamReader.Seek( 0, SeekOrigin.Begin );
                        }

                        //ファイルを読み込む
                        fileStreamReader.Read( fileLogByte, 0, fileLogByte.Length );

                        //ファイルの文字数を1行分で割った回数がループできるのでそれだけループ
                        for ( int stringCount = 0; stringCount < ( fileLogByte.Length / TXT_LINE_SIZE ); stringCount++ )
                        {
                            // Record layout, as byte offsets within the 95-byte record: Number
                            // 0-9, time 10-25, then fields of 2, 6, 2, 8 and 1 bytes at 26, 28,
                            // 34, 36 and 44, Data 45-60 and Extra 61-70; bytes 71 to 94 are not
                            // read. spaceNumber carries the running offset and restarts for each
                            // record.
                            spaceNumber = 0;

                            // 1列目はNumber
                            // "％9l%2cx"
                            tabString = System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( fileLogByte, stringCount * TXT_LINE_SIZE, 10 ).Trim();
                            //スペース数カウント
                            spaceNumber += 10;

                            //ログファイル数出力データがオーバーフローだったら先頭にオーバーフー文字を入れる
                            if ( tabString == OVER_FLOW )
                            {
                                //オーバーフローエラーを入れ込む
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 0 ].Text = "";
                                // An overflow record blanks every other cell, so nothing from the
                                // previous page is left on that row.
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 1 ].Text = tabString;
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 2 ].Text = "";
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 3 ].Text = "";
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 4 ].Text = "";
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 5 ].Text = "";
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 6 ].Text = "";
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 7 ].Text = "";
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 8 ].Text = "";
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 9 ].Text = "";
                            }
                            else
                            {
                                //2列目はNumberData
                                // "%lu%2cx"
                                //まずはナンバーを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 0 ].Text = "";
                                // This Number text was trimmed when it was read, so surrounding
                                // spaces do not show.
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 1 ].Text = tabString;

                                //次に時間のデータを入れる
                                // "%15.3f%2cx"
                                for ( int dataCount = 0; dataCount < mServo.Length; dataCount++ )
                                {
                                    // The 16 time bytes are copied into the reusable mServo
                                    // buffer, which DataChange parses as a decimal microsecond
                                    // count.
                                    mServo[ dataCount ] = fileLogByte[ stringCount * TXT_LINE_SIZE + spaceNumber + dataCount ];
                                }

                                //時間を入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 2 ].Text = DataChange( mServo );

                                //次にIdetifierを入れる
                                // "%4s%2cx"
                                spaceNumber += 16;

                                //Idetifierを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 3 ].Text = System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( fileLogByte, ( stringCount * TXT_LINE_SIZE + spaceNumber ), 2 );
                                // The fields from here on are shown untrimmed. Subitems 3 to 7 sit
                                // under the Rx/Tx, Frame, IDE, ID and DLC headers, in that order.
                                spaceNumber += 2;

                                //次にDirectionを入れる
                                // "%6s%2cx"
                                //Directionを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 4 ].Text = System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( fileLogByte, ( stringCount * TXT_LINE_SIZE + spaceNumber ), 6 ); ;
                                spaceNumber += 6;

                                //次にFrameを入れる
                                // "%3s%2cx"
                                //Frameを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 5 ].Text = System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( fileLogByte, ( stringCount * TXT_LINE_SIZE + spaceNumber ), 2 ); ;
                                spaceNumber += 2;

                                //次にIdを入れる
                                // "%8s%2cx"
                                //Idを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 6 ].Text = System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( fileLogByte, ( stringCount * TXT_LINE_SIZE + spaceNumber ), 8 );
                                spaceNumber += 8;

                                //次にDlcを入れる
                                // "%1lu%2cx"
                                //Dlcを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 7 ].Text = System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( fileLogByte, ( stringCount * TXT_LINE_SIZE + spaceNumber ), 1 ); ;
                                spaceNumber += 1;

                                //次にDataを入れる
                                // "%16s%2cx"
                                //Dataを入れる
                                tabString = System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( fileLogByte, ( stringCount * TXT_LINE_SIZE + spaceNumber ), 16 ); ;
                                spaceNumber += 16;

                                //Dataの%15sを一つづつにしていたのを二つづつ配列に入れるように方針変更
                                string Data = null;
                                // Spaces in the 16-character Data field are dropped, and a space
                                // follows each kept character at an odd position. So
                                // "0102030405060708" becomes "01 02 03 04 05 06 07 08 ", and
                                // "0102" followed by 12 spaces becomes "01 02 ". The pairing
                                // follows position in the field, not the count of kept characters.
                                for ( int i = 0; i < 16; i++ )
                                {
                                    //空値の際は入れ込まない(始めから入れ込まれない)
                                    if ( tabString[ i ].CompareTo( ' ' ) != 0 )
                                    {
                                        Data += tabString[ i ];
                                        //2文字ごとに切る
                                        if ( ( i >= 1 ) && ( i % 2 != 0 ) )
                                        {
                                            Data += " ";
                                        }
                                    }
                                }

                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 8 ].Text = Data;
                                tabString = null;
                                Data = null;

                                //最後にExtraを入れる
                                // "%10s%2cx\n"
                                //Extraを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 9 ].Text = System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( fileLogByte, ( stringCount * TXT_LINE_SIZE + spaceNumber ), 10 ); ;
                                // spaceNumber ends at 71 here and is reset at the start of the
                                // next record.
                                spaceNumber += 10;
                            }
                        }
                        break;

                    // Each .csv record takes a fixed 110 bytes holding comma-separated fields, so
                    // it is paged exactly like .txt, with the larger record size.
                    case CSV_EXTENSION:
                        //分割するための引数格納変数
                        string[] spiltString = new string[ 16 ];

                        if ( fileInfoStruct.dataNumber < LIST_VIEW_LINE_NUMBER )
                        {
                            // For example, 12 records read 12 x 110 = 1320 bytes; a full page is
                            // 3300 bytes.
                            fileLogByte = new byte[ fileInfoStruct.dataNumber * CSV_LINE_SIZE ];
                        }
                        else
                        {
                            fileLogByte = new byte[ CSV_LINE_SIZE * SIMPLICITY_VIEWER_LIST_VIEW.Items.Count ];
                        }

                        //VScrollの値が範囲外に出なかったらその位置を先頭にシークを設定する
                        if ( vScrollBar1.Value > 1 && vScrollBar1.Value < vScrollBar1.Maximum - LIST_VIEW_LINE_NUMBER )
                        {
                            // For example, Value 40 with Maximum 100 seeks to byte 39 x 110 =
                            // 4290.
                            fileStreamReader.Seek( ( vScrollBar1.Value - 1 ) * CSV_LINE_SIZE, SeekOrigin.Begin );
                        }

                        //MAX値を超えていたときその最大からの位置を先頭にシークを設定する
                        else if ( vScrollBar1.Value > 1 )
                        {
                            fileStreamReader.Seek( ( vScrollBar1.Maximum - LIST_VIEW_LINE_NUMBER ) * CSV_LINE_SIZE, SeekOrigin.Begin );
                        }
                        //全て範囲外だったらファイルの先頭にシークを設定する
                        else
                        {
                            fileStreamReader.Seek( 0, SeekOrigin.Begin );
                        }

                        //ファイルを読み込む
                        fileStreamReader.Read( fileLogByte, 0, fileLogByte.Length );

                        //ファイルの文字数を1行分で割った回数がループできるのでそれだけループ
                        for ( int stringCount = 0; stringCount < ( fileLogByte.Length / CSV_LINE_SIZE ); stringCount++ )
                        {
                            //文字列分割
                            spaceNumber = 0;
                            // All 110 bytes of the record are decoded and split on commas. At
                            // least nine fields are needed for the indices 0 to 8 used below, and
                            // field 7 must hold at least 16 characters for the Data loop.
                            tabString = System.Text.Encoding.GetEncoding( "Shift_JIS" ).GetString( fileLogByte, stringCount * CSV_LINE_SIZE, CSV_LINE_SIZE );
                            spiltString = tabString.Split( ',' );

                            // 1列目はNumber
                            // "％9l%2cx"
                            //ログファイル数出力データがオーバーフローだったら先頭にオーバーフー文字を入れる
                            if ( spiltString[ 0 ].Trim() == OVER_FLOW )
                            {
                                //オーバーフローエラーを入れ込む
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ] = new ListViewItem( new string[ 10 ] );
                                // The overflow row is replaced by a new item built from a
                                // ten-element string array, which clears its other cells; only the
                                // Number cell is then set, and it keeps the field untrimmed.
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 0 ].Text = "";
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 1 ].Text = spiltString[ 0 ];
                            }
                            else
                            {
                                //2列目はNumberData
                                // "%lu%2cx"
                                //まずはナンバーを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 0 ].Text = "";
                                // Fields 0 to 8 fill columns 1 to 9 in order. Only the Number
                                // field is trimmed; the time field is re-encoded to Shift_JIS
                                // bytes for DataChange, and the others are shown as split.
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 1 ].Text = spiltString[ 0 ].Trim();

                                //次に時間のデータを入れる

                                // "％9l%2cx"
                                //時間を入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 2 ].Text = DataChange( Encoding.GetEncoding( "Shift_JIS" ).GetBytes( spiltString[ 1 ] ) );

                                //次にIdetifierを入れる
                                // "%4s%2cx"
                                //Idetifierを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 3 ].Text = spiltString[ 2 ];

                                //次にDirectionを入れる
                                // "%6s%2cx"
                                //Directionを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 4 ].Text = spiltString[ 3 ];

                                //次にFrameを入れる
                                // "%3s%2cx"
                                //Frameを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 5 ].Text = spiltString[ 4 ];

                                //次にIdを入れる
                                // "%8s%2cx"
                                //Idを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 6 ].Text = spiltString[ 5 ];

                                //次にDlcを入れる
                                // "%1lu%2cx"
                                //Dlcを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 7 ].Text = spiltString[ 6 ];

                                //次にDataを入れる
                                // "%16s%2cx"
                                //Dataを入れる
                                tabString = spiltString[ 7 ];

                                //Dataの%15sを一つづつにしていたのを二つづつ配列に入れるように方針変更
                                string Data = null;
                                // Same pairing rule as the .txt Data column, applied to field 7:
                                // "0102" plus spaces gives "01 02 ".
                                for ( int i = 0; i < 16; i++ )
                                {
                                    //空値の際は入れ込まない(始めから入れ込まれない)
                                    if ( tabString[ i ].CompareTo( ' ' ) != 0 )
                                    {
                                        Data += tabString[ i ];
                                        //2文字ごとに切る
                                        if ( ( i >= 1 ) && ( i % 2 != 0 ) )
                                        {
                                            Data += " ";
                                        }
                                    }
                                }

                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 8 ].Text = Data;
                                tabString = null;
                                Data = null;

                                //最後にExtraを入れる
                                // "%10s%2cx\n"
                                //Extraを入れる
                                SIMPLICITY_VIEWER_LIST_VIEW.Items[ stringCount ].SubItems[ 9 ].Text = spiltString[ 8 ];
                            }
                        }
                        break;

                    // Any other extension leaves every row as it was, apart from the BeginUpdate
                    // and EndUpdate pair.
                    default:
                        break;
                }

                //リストビューの更新を止めるのを終了する
                SIMPLICITY_VIEWER_LIST_VIEW.EndUpdate();
            }
            // 指定されたファイルがオープン出来なかった場合
            catch ( IOException ex )
            {
                //内部エラーです
                System.Windows.Forms.MessageBox.Show( LocalizeLibrary.GetLocalizeValue( "FileOpenErrorExplanationText" ) + "\n" + ex.Message
                    , LocalizeLibrary.GetLocalizeValue( "FileOpenError" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            //その他メソッド内で例外が発生した場合
            catch
            {
                //内部エラーです
                System.Windows.Forms.MessageBox.Show( LocalizeLibrary.GetLocalizeValue( "UnexpectedErrorText" )
                    , LocalizeLibrary.GetLocalizeValue( "UnexpectedError" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        #endregion

        #region FILE_NUMBER_INPUT_TEXT

        /// <summary>
        /// FILE_NUMBER_INPUT_TEXT_BOX上をクリックされたときのメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FILE_NUMBER_INPUT_TEXT_BOX_Click( object sender, EventArgs e )
        {
            //初期状態で書かれているUser文字を消してしまう
            FILE_NUMBER_INPUT_TEXT_BOX.Text = string.Empty;

            //一回きりでいいので初期化を消してしまう
            FILE_NUMBER_INPUT_TEXT_BOX.Click -= new EventHandler( FILE_NUMBER_INPUT_TEXT_BOX_Click );
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// FileInfoStruct返却プロパティ
        /// </summary>
        public FileInfoStruct FileInfoStructGet
        {
            get
            {
                // Returns the entry for the file on screen, as last set by the load, jump, Back,
                // Ahead or search path.
                return fileInfoStruct;
            }
        }

        /// <summary>
        /// Searchクラスが生成されているかどうか「
        /// (TrueだったらPopupフォームを開ける フォームがあったら開かない)
        /// </summary>
        public bool SearchClassIsDispose
        {
            get
            {
                // PopupフォームがnullならTrue
                if ( ( this.search == null ) || ( search.IsDisposed ) )
                {
                    // True when no search form exists or the last one has been disposed, the same
                    // test SearchInstract makes before creating a new form.
                    return true;
                }

                return false;
            }
        }


        /// <summary>
        /// SimplicityViewerでスクロールした値を返す
        /// </summary>
        public long VScrollBarValue
        {
            get
            {
                if ( SIMPLICITY_VIEWER_LIST_VIEW.SelectedItems.Count == 0 )
                {
                    // With no row selected, the raw scroll value is returned, without the Value -
                    // 1 and last-page adjustments applied when a row is selected.
                    return vScrollBar1.Value;
                }
                else
                {
                    // The record after the selected row. The top row is record Value - 1, or 0 for
                    // Value 0 and 1, or Maximum - 30 on the last page (as LogFileLoad reads). For
                    // example, Value 40 with the third row selected gives 42.
                    long top = ( vScrollBar1.Value <= 1 ) ? 0
                        : ( vScrollBar1.Value < vScrollBar1.Maximum - LIST_VIEW_LINE_NUMBER ) ? vScrollBar1.Value - 1 : vScrollBar1.Maximum - LIST_VIEW_LINE_NUMBER;
                    return top + SIMPLICITY_VIEWER_LIST_VIEW.SelectedItems[ 0 ].Index + 1;
                }
            }
        }

        #endregion
    }
}
