/*
 * A fixed-size dialog lets the user choose a log output path and a line-number range, then hands
 * the save to the owning Main form. On load it scans the first file in Main.fileInfoArray forward
 * and the last one backward for lines whose leading 10-character field is neither "OverFlow" nor
 * blank. It fills the two range boxes with those values and keeps the last one as the upper bound
 * for the start line. The Save button starts a worker thread that reads the controls through
 * Invoke, validates them, normalises the extension and calls Main.LogFileSave. Cancel calls
 * Main.SaveCancel only once a save has passed validation.
 */
using System;
using System.IO;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan;

namespace SA_CAN
{
  /// <summary>
  /// ログを保存するダイアログのクラス
  /// </summary>
  public class SaveFile : Form
    {
        /// <summary>
        /// This value is assigned to extension for csv input, and SaveFile_Load compares the stored
        /// file extension against it to pick the line width.
        /// </summary>
        const string CSV_EXTENSION_O = ".csv";
        const string CSV_EXTENSION_K = ".CSV";
        /// <summary>
        /// Lines whose leading 10-character field trims to this value are skipped when the range
        /// ends are looked up.
        /// </summary>
        const string OVER_FLOW = "OverFlow";
        const string TXT_EXTENSION = "txt";
        const string CSV_EXTENSION = "csv";
        const string TMP_EXTENSION = "tmp";

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// リソースの解放
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region メンバ変数
        private System.Windows.Forms.TextBox SAVE_FILE_TEXT_BOX;//!<ファイルの場所指定用テキストボックス
        private System.Windows.Forms.TextBox SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX;//!<行数指定用テキストボックス
        private System.Windows.Forms.Button REFERENCE_BUTTON;//!<ファイル参照用ボタン
        private System.Windows.Forms.TextBox SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX;
        private System.Windows.Forms.Button SAVE_BUTTON;
        private System.Windows.Forms.Label SAVE_RANGE_HINT_LABEL;
        private System.Windows.Forms.Label label2;
        private Button CANCEL_BUTTON;
        private Thread saveThread;
        /// <summary>
        /// Holds the Main form passed to the constructor; every use casts it to Main.
        /// </summary>
        private object sender;
        /// <summary>
        /// Reset to false on load and set to true once LogSavePreparation accepts the input; it
        /// decides whether Cancel must call Main.SaveCancel.
        /// </summary>
        private bool saveFlag;
        /// <summary>
        /// Holds the last valid line number found on load, and the start line may not exceed it. If
        /// loading fails it stays 0, so every start value is rejected (start &gt; 0 and start &lt;=
        /// 0 cannot both hold).
        /// </summary>
        private long receptionNumber;
        #endregion

        #region メソッド
        /// <summary>
        /// ダイアログのコンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.SAVE_FILE_TEXT_BOX = new System.Windows.Forms.TextBox();
            this.SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX = new System.Windows.Forms.TextBox();
            this.REFERENCE_BUTTON = new System.Windows.Forms.Button();
            this.SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX = new System.Windows.Forms.TextBox();
            this.SAVE_BUTTON = new System.Windows.Forms.Button();
            this.SAVE_RANGE_HINT_LABEL = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CANCEL_BUTTON = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SAVE_FILE_TEXT_BOX
            // 
            this.SAVE_FILE_TEXT_BOX.Location = new System.Drawing.Point(14, 62);
            this.SAVE_FILE_TEXT_BOX.Name = "SAVE_FILE_TEXT_BOX";
            this.SAVE_FILE_TEXT_BOX.Size = new System.Drawing.Size(281, 19);
            this.SAVE_FILE_TEXT_BOX.TabIndex = 0;
            // 
            // SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX
            // 
            this.SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX.Location = new System.Drawing.Point(14, 12);
            this.SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX.Name = "SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX";
            this.SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX.Size = new System.Drawing.Size(126, 19);
            this.SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX.TabIndex = 1;
            this.SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX.Text = "12345678901234567890";
            // 
            // REFERENCE_BUTTON
            // 
            this.REFERENCE_BUTTON.Location = new System.Drawing.Point(299, 62);
            this.REFERENCE_BUTTON.Name = "REFERENCE_BUTTON";
            this.REFERENCE_BUTTON.Size = new System.Drawing.Size(78, 19);
            this.REFERENCE_BUTTON.TabIndex = 3;
            this.REFERENCE_BUTTON.Text = "参照";
            this.REFERENCE_BUTTON.UseVisualStyleBackColor = true;
            // 
            // SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX
            // 
            this.SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX.Location = new System.Drawing.Point(169, 12);
            this.SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX.Name = "SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX";
            this.SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX.Size = new System.Drawing.Size(126, 19);
            this.SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX.TabIndex = 4;
            this.SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX.Text = "12345678901234567890";
            // 
            // SAVE_BUTTON
            // 
            this.SAVE_BUTTON.Location = new System.Drawing.Point(299, 12);
            this.SAVE_BUTTON.Name = "SAVE_BUTTON";
            this.SAVE_BUTTON.Size = new System.Drawing.Size(78, 19);
            this.SAVE_BUTTON.TabIndex = 5;
            this.SAVE_BUTTON.Text = "参照";
            this.SAVE_BUTTON.UseVisualStyleBackColor = true;
            // 
            // SAVE_RANGE_HINT_LABEL
            // 
            this.SAVE_RANGE_HINT_LABEL.AutoSize = true;
            this.SAVE_RANGE_HINT_LABEL.Location = new System.Drawing.Point(14, 34);
            this.SAVE_RANGE_HINT_LABEL.Name = "SAVE_RANGE_HINT_LABEL";
            this.SAVE_RANGE_HINT_LABEL.Size = new System.Drawing.Size(215, 12);
            this.SAVE_RANGE_HINT_LABEL.TabIndex = 6;
            this.SAVE_RANGE_HINT_LABEL.Text = "※保存する範囲を行番号から指定可能です";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(146, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "～";
            // 
            // CANCEL_BUTTON
            // 
            this.CANCEL_BUTTON.Location = new System.Drawing.Point(299, 37);
            this.CANCEL_BUTTON.Name = "CANCEL_BUTTON";
            this.CANCEL_BUTTON.Size = new System.Drawing.Size(78, 19);
            this.CANCEL_BUTTON.TabIndex = 8;
            this.CANCEL_BUTTON.Text = "Cancel";
            this.CANCEL_BUTTON.UseVisualStyleBackColor = true;
            // 
            // SaveFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 88);
            this.Controls.Add(this.CANCEL_BUTTON);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SAVE_RANGE_HINT_LABEL);
            this.Controls.Add(this.SAVE_BUTTON);
            this.Controls.Add(this.SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX);
            this.Controls.Add(this.REFERENCE_BUTTON);
            this.Controls.Add(this.SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX);
            this.Controls.Add(this.SAVE_FILE_TEXT_BOX);
            this.Name = "SaveFile";
            this.Text = "aaaaaaaaaaaaaaaaaaaaaaa";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// One tooltip instance is shared by both range boxes.
        /// </summary>
        ToolTip saveFileToolTip = new ToolTip();
        //メソッド本体
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveFile(object sender)
        {
            // Must run first, because the following lines set properties on the controls it
            // creates.
            InitializeComponent();
            this.sender = sender;
            
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = LocalizeLibrary.GetLocalizeValue("SaveFileDialogTitle");
            // Twenty digits can still exceed long.MaxValue (19 digits), so long.Parse in
            // LogSavePreparation throws and that save ends in its catch branch.
            SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX.MaxLength = 20;
            SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX.MaxLength = 20;

            Control toolTipControl = new Control();
            toolTipControl = SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX;
            saveFileToolTip.SetToolTip(toolTipControl, LocalizeLibrary.GetLocalizeValue("SaveStartLineNumberToolTipText"));
            toolTipControl = SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX;
            saveFileToolTip.SetToolTip(toolTipControl,LocalizeLibrary.GetLocalizeValue("SaveEndLineNumberToolTipText"));
            SAVE_RANGE_HINT_LABEL.Text = LocalizeLibrary.GetLocalizeValue("SaveRangeHintLabeText");
            REFERENCE_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("Reference");
            SAVE_BUTTON.Text= LocalizeLibrary.GetLocalizeValue("Save");
            // The prompt text doubles as a placeholder: LogSavePreparation treats a box holding
            // exactly this text as having no file name.
            SAVE_FILE_TEXT_BOX.Text = LocalizeLibrary.GetLocalizeValue("SaveFilePointInputPath");
            CANCEL_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("ApplicationEndText");

            // SaveFile_Load fills the range boxes before the dialog is first shown.
            Load += new System.EventHandler(this.SaveFile_Load);//フォームが読み込まれたとき
            SAVE_BUTTON.Click += new System.EventHandler(this.SAVE_BUTTON_Click);//保存ボタンが押されたとき
            CANCEL_BUTTON.Click += new System.EventHandler(this.CANCEL_BUTTON_Click);//キャンセルボタンが押されたとき
            REFERENCE_BUTTON.Click += new EventHandler(REFERENCE_BUTTON_Click);
            // These three path-box handlers keep the placeholder and the tooltip in step with the
            // typed text.
            SAVE_FILE_TEXT_BOX.KeyUp += new KeyEventHandler(SAVE_FILE_TEXT_BOX_KeyUp);
            SAVE_FILE_TEXT_BOX.KeyPress += new KeyPressEventHandler(SAVE_FILE_TEXT_BOX_KeyPress);
            SAVE_FILE_TEXT_BOX.TextChanged += new EventHandler(SAVE_FILE_TEXT_BOX_TextChanged);
            SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX.KeyPress += new KeyPressEventHandler(SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX_KeyPress);
            SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX.KeyPress += new KeyPressEventHandler(SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX_KeyPress);
        }
        /// <summary>
        /// Runs on the worker thread started by SAVE_BUTTON_Click, so controls are read through
        /// GetText and written through Invoke or BeginInvoke. Both numbers are parsed first, so an
        /// empty or non-numeric range box throws and goes to the catch branch before the path is
        /// checked.
        /// </summary>
        private void LogSavePreparation()
        {
            try
            {
                long startRange;
                long endRange;
                string[] extensionTmp;
                string inputExtension;
                startRange = long.Parse(GetText(SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX));
                endRange = long.Parse(GetText(SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX));
                if ((GetText(SAVE_FILE_TEXT_BOX) != string.Empty) && (GetText(SAVE_FILE_TEXT_BOX) != LocalizeLibrary.GetLocalizeValue("SaveFilePointInputPath")))
                {
                    // With receptionNumber 500, start 1 and end 800 pass, because the end has no
                    // upper bound here. Start 0, start 501, or start 10 with end 5 are all
                    // rejected.
                    if ((startRange > 0) && (startRange <= receptionNumber) && (startRange <= endRange))
                    {
                        saveFlag = true;
                        // The extension is the text after the last dot. "out.CSV" gives "CSV",
                        // which equals "csv".ToUpper() and maps to ".csv". "out.Csv" matches no
                        // branch and becomes "out.Csv.txt".
                        extensionTmp = GetText(SAVE_FILE_TEXT_BOX).Split(new char[] { '.' });
                        inputExtension = extensionTmp[extensionTmp.Length - 1];
                        if ((inputExtension == CSV_EXTENSION) || (inputExtension == CSV_EXTENSION.ToUpper()))
                        {
                            extension = CSV_EXTENSION_O;
                        }
                        else if ((inputExtension == TXT_EXTENSION) || (inputExtension == TXT_EXTENSION.ToUpper()))
                        {
                            extension = ".txt";
                        }
                        else if ((inputExtension == TMP_EXTENSION) || (inputExtension == TMP_EXTENSION.ToUpper()))
                        {
                            extension = ".tmp";
                        }
                        else
                        {
                            // Invoke is synchronous, so the box already holds the appended ".txt"
                            // when GetText reads it for LogFileSave.
                            this.Invoke(new myDelegate(delegate { SAVE_FILE_TEXT_BOX.Text = (SAVE_FILE_TEXT_BOX.Text + ".txt"); }));
                            extension = ".txt";
                        }
                        ((Main)sender).LogFileSave(GetText(SAVE_FILE_TEXT_BOX), startRange, endRange, extension);
                        ((Main)sender).logFileManagement.SaveEndFlag = true;
                        ((Main)sender).logFileManagement.StreamDeleter();
                    }
                    else
                    {
                        // The message box is shown from the worker thread. BeginInvoke then
                        // re-enables on the UI thread the controls that SAVE_BUTTON_Click
                        // disabled.
                        MessageBox.Show(LocalizeLibrary.GetLocalizeValue("SaveFileInputError"), LocalizeLibrary.GetLocalizeValue("WriteError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.BeginInvoke(new myDelegate(delegate {
                            ControlBox = true;
                            SAVE_BUTTON.Enabled = true;
                            REFERENCE_BUTTON.Enabled = true;            
                        }));
                    }
                }
                else
                {
                    MessageBox.Show(LocalizeLibrary.GetLocalizeValue("FileNameUninputErrorText"), LocalizeLibrary.GetLocalizeValue("FileNameUninputError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.BeginInvoke(new myDelegate(delegate {
                        ControlBox = true;
                        SAVE_BUTTON.Enabled = true;
                        REFERENCE_BUTTON.Enabled = true;
                    }));
                }
            }
            catch
            {

                ((Main)sender).logFileManagement.SaveEndFlag = true;
                ((Main)sender).logFileManagement.StreamDeleter();
                // This is reached by a parse failure in either range box, including overflow, or
                // by any exception thrown from LogFileSave.
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("FileSaveMissText"), LocalizeLibrary.GetLocalizeValue("UnexpectedError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Only digits and Backspace (0x08) get through; any other typed character is marked
        /// handled and dropped.
        /// </summary>
        private void SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != (char)0x08)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Applies the same digit-and-Backspace filter as the end box.
        /// </summary>
        private void SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != (char)0x08)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// フォームが読み込まれたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void SaveFile_Load(object sender, EventArgs e)
        {
            try
            {
                // If a line is shorter than 10 characters, or the file ends early, Substring
                // throws. The empty catch then leaves the designer digits in the boxes and
                // receptionNumber at 0.
                FileInfoStruct tmp = (FileInfoStruct)Main.fileInfoArray[0];
                StreamReader reader = new StreamReader(tmp.filePath, Encoding.GetEncoding("Shift_JIS"));
                string oneLine = string.Empty;
                saveFlag = false;
                
                for (int i = 0; i < tmp.dataNumber; i++)
                {
                    oneLine = reader.ReadLine();
                    // If no line qualifies, oneLine keeps the last line read, and its leading
                    // field is used anyway.
                    if ((oneLine.Substring(0, 10).Trim() != OVER_FLOW) && (oneLine.Substring(0, 10).Trim() != string.Empty))
                    {
                        break;
                    }
                }
                reader.Close();
                SAVE_RANGE_START_LINE_NUMBER_TEXT_BOX.Text = oneLine.Substring(0, 10).Trim();

                // The last file is read backwards using fixed-width offsets, so the first
                // qualifying line found is the highest valid line number.
                tmp = (FileInfoStruct)Main.fileInfoArray[Main.fileInfoArray.Count - 1];
                FileStream fs = new FileStream(tmp.filePath, FileMode.Open, FileAccess.Read);
                for (int i = 1; i <= tmp.dataNumber; i++)
                {
                    if (tmp.extention != CSV_EXTENSION_O)
                    {
                        // The offset assumes fixed-width lines of 95 bytes, or 110 for CSV, line
                        // break included. With dataNumber 1000 and i = 1 this seeks to 999 * 95 =
                        // 94905, the start of the last line, and each further pass steps one line
                        // back, down to offset 0.
                        fs.Seek((tmp.dataNumber - i) * 95L, SeekOrigin.Begin);
                    }
                    else
                    {
                        fs.Seek((tmp.dataNumber - i) * 110L, SeekOrigin.Begin);
                    }
                    // A fresh reader is created after each Seek, because a reader holding buffered
                    // data would not follow the new stream position. Closing the last reader also
                    // closes fs.
                    reader = new StreamReader(fs, Encoding.GetEncoding("Shift_JIS"));
                    oneLine = reader.ReadLine();
                    if ((oneLine.Substring(0, 10).Trim() != OVER_FLOW) && (oneLine.Substring(0, 10).Trim() != string.Empty))
                    {
                        break;
                    }
                }
                reader.Close();
                SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX.Text = oneLine.Substring(0, 10).Trim();
                // If the found field is not numeric, Parse throws, and receptionNumber keeps its
                // earlier value.
                receptionNumber = long.Parse(SAVE_RANGE_END_LINE_NUMBER_TEXT_BOX.Text);
            }
            catch
            {
            }
        }
        private void CANCEL_BUTTON_Click(object sender, System.EventArgs e)
        {
            // Main is told to cancel only after a save has passed validation; otherwise the dialog
            // just closes.
            if (saveFlag)
            {
                ((Main)this.sender).SaveCancel();
                Close();
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// 保存ボタンが押されたときの処理
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void SAVE_BUTTON_Click(object sender, System.EventArgs e)
        {
            // The worker's first GetText uses Invoke, which must wait for this handler to return.
            // So the three disabling lines below always take effect before the worker can
            // re-enable anything.
            saveThread = new Thread(new ThreadStart(LogSavePreparation));
            saveThread.Start();
            ControlBox = false;
            SAVE_BUTTON.Enabled = false;
            REFERENCE_BUTTON.Enabled = false;
        }

        private delegate void myDelegate();

        /// <summary>
        /// Invoke blocks until the UI thread has run the delegate, so text is already assigned when
        /// it is returned. On the UI thread itself the delegate runs directly.
        /// </summary>
        private string GetText(TextBox box)
        {
            string text = null;
            this.Invoke(new myDelegate(delegate { text = box.Text; }));
            return text;
        }

        /// <summary>
        /// Stores the dotted extension passed to LogFileSave; LogSavePreparation assigns it from
        /// the typed file name before each save.
        /// </summary>
        string extension;
        void REFERENCE_BUTTON_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFilePath = new SaveFileDialog();
            saveFilePath.Title = LocalizeLibrary.GetLocalizeValue("SavePointSelected");
            saveFilePath.Filter = LocalizeLibrary.GetLocalizeValue("FileFilter");
            saveFilePath.OverwritePrompt = true;
            saveFilePath.CheckPathExists = true;

            if (saveFilePath.ShowDialog() == DialogResult.OK)
            {
                SAVE_FILE_TEXT_BOX.Text = saveFilePath.FileName;
                // FilterIndex is 1-based. Index 1 maps to ".txt" and 2 to ".csv"; any other index
                // leaves extension unchanged.
                switch (saveFilePath.FilterIndex)
                {
                    case 1:
                        extension = ".txt";
                        break;
                    case 2:
                        extension = ".csv";
                        break;
                }
                // The tooltip shows the full path, which can be longer than the 281-pixel box can
                // display.
                Control tmpControl = SAVE_FILE_TEXT_BOX;
                ToolTip tmpToolTip = new ToolTip();
                tmpToolTip.SetToolTip(tmpControl,SAVE_FILE_TEXT_BOX.Text);
            }
            
        }
        void SAVE_FILE_TEXT_BOX_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box, for example by deleting a selection, puts the prompt text back, so
            // the box never stays empty.
            if (SAVE_FILE_TEXT_BOX.Text == string.Empty)
            {
                SAVE_FILE_TEXT_BOX.Text = LocalizeLibrary.GetLocalizeValue("SaveFilePointInputPath");
            }
        }
        /// <summary>
        /// Refreshes the tooltip after each key so it matches the typed path.
        /// </summary>
        void SAVE_FILE_TEXT_BOX_KeyUp(object sender, KeyEventArgs e)
        {
            Control tmpControl = SAVE_FILE_TEXT_BOX;
            ToolTip tmpToolTip = new ToolTip();
            tmpToolTip.SetToolTip(tmpControl,SAVE_FILE_TEXT_BOX.Text);
        }
        //何か文字が入力されたとき
        void SAVE_FILE_TEXT_BOX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The box shows a placeholder. The first key other than Escape (0x1b) replaces it with
            // that character (Backspace leaves the placeholder) and moves the caret to the end.
            if ((e.KeyChar != (char)0x1b) && (SAVE_FILE_TEXT_BOX.Text == LocalizeLibrary.GetLocalizeValue("SaveFilePointInputPath")))
            {
                SAVE_FILE_TEXT_BOX.Text = (e.KeyChar == (char)0x08) ? string.Empty : e.KeyChar.ToString();
                //キャレットの位置を変える
                SAVE_FILE_TEXT_BOX.Select(SAVE_FILE_TEXT_BOX.Text.Length, SAVE_FILE_TEXT_BOX.Text.Length);
                // Without this, the key would also be inserted after the replacement, giving a
                // doubled first character such as "cc".
                e.Handled = true;
            }
        }
    #endregion
  }
}
