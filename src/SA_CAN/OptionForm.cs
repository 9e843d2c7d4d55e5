/*
 * Builds and runs the options dialog, moving settings between an Option value and the dialog's
 * controls. The constructor fills option_struct with defaults and fills and localizes the
 * controls. Option_Load copies option_struct into the controls and shows the size of the drive
 * named by FilePath. The OK handler copies the controls back and validates the disk-space stop
 * size, and it sets DialogResult.OK and closes only when that value is in range. Callers read the
 * result through OptionStruct, so FilePath, and OptionStruct if wanted, must be set before the
 * form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using GarriNix.StickAnalyzerForCan.Mdi;

namespace SA_CAN
{
    /// <summary>オプションウインドウ</summary>
    public partial class OptionForm : Form
    {

        #region フィールド

        /// <summary>オプションフォームのインスタンス</summary>
        private static OptionForm instance;

        /// <summary>オプションデータ保存用</summary>
        private Option option_struct;

        /// <summary>各ドライブの情報を持つ</summary>
        private DriveInfo driveInfo;

        /// <summary>ファイル保存場所のパス</summary>
        private string filePath;

        #endregion

        #region コンストラクタ
        /// <summary>オプションウィンドウインスタンス生成メソッド</summary>
        public OptionForm()
        {

            // Must run first, because every later line in the constructor reads or changes
            // controls that this call creates; the designer texts it sets are replaced by
            // localized ones further down.
            InitializeComponent();

            //フォーム境界線のスタイルを変更
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            // 構造体のインスタンスを生成
            option_struct = new Option();

            //時間表示設定チェック
            option_struct.MONITOR_TIME_EXPRESSION = false;

            //通信、受信/送信イベント設定の自動保存/自動読込チェック
            option_struct.CAN_SETTING_AUTO_SAVE_LOAD = false;

            //モニタリング開始後のログファイル保存チェック
            option_struct.MONITOR_START_LOG_SAVE = false;

            //SACAN終了後のログファイル保存チェック
            option_struct.MONITOR_EXIT_LOG_SAVE = false;

            //ファイルのバックアップ作成チェック
            option_struct.LOGFILE_BACKUP = false;

            //送信メッセージ＆受信IDのバックアップ作成チェック
            option_struct.SETTING_AND_RECEPTION_BACKUP = false;

            //受信イベントのバックアップ作成チェック
            option_struct.EVENT_BACKUP = false;


            //AutoStopタイマーチェック
            option_struct.AUTO_STOP_TIMER_CHECKED = false;

            //タイマー時間
            option_struct.TIMER_NUMBER = -1;


            // ハードディスク空容量停止設定
            option_struct.AUTO_STOP_HD_CAPACITY_CHECKED = false;

            // ユーザー入力で停止サイズを指定
            option_struct.CAPACITY_STOP_TYPE = true;

            //停止サイズ
            option_struct.STOP_SIZE = 1024;

            //テキストボックスに入力できる文字数を制限
            CAPACITY_INPUT_TEXT_BOX1.MaxLength = 20;
            // 20 characters allows any MByte figure to be typed, but OK rejects text that does not
            // fit in a uint; the percent box takes at most 3 digits (up to 999), which OK narrows
            // to 1..80.
            CAPACITY_INPUT_TEXT_BOX2.MaxLength = 3;

            //コンボボックスに選択できるアイテムを追加
            AUTO_STOP_TIME_COMBO_BOX.Items.AddRange(new object[]
            {
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0030"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0100"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0130"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0200"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0230"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0300"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0330"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0400"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0430"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0500"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0530"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0600"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0630"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0700"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0730"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0800"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0830"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0900"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime0930"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1000"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1030"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1100"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1130"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1200"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1230"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1300"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1330"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1400"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1430"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1500"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1530"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1600"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1630"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1700"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1730"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1800"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1830"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1900"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime1930"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime2000"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime2030"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime2100"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime2130"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime2200"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime2230"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime2300"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime2330"),
                LocalizeLibrary.GetLocalizeValue("AutoStopTime2400"),
            });

            //コンボボックスのスタイルをドロップダウンリストにする
            AUTO_STOP_TIME_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;

            // These localized strings replace the Japanese texts set in InitializeComponent, so
            // this block decides what the user actually sees.
            DISPLY_OUT_SETTING_GROUP_BOX.Text = LocalizeLibrary.GetLocalizeValue("DisplayOutSettingGroupBoxText");
            SETTING_FILE_SAVE_SETTING_GROUP_SETTING.Text = LocalizeLibrary.GetLocalizeValue("SettingFileSaveSettingGroupBoxText");
            BACKUP_SETTING_GROUP_BOX.Text = LocalizeLibrary.GetLocalizeValue("BackUpSettingGroupBoxText");
            MONITOR_AUTO_STOP_GROUP_BOX.Text = LocalizeLibrary.GetLocalizeValue("MonitorAutoStopGroupBox");
            MONITOR_OUT_COLOR_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("MonitorOutColorCheckBoxText");
            CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("CanAutoSaveLoadCheckBoxText");
            EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("EventAutoSaveLoadCheckBoxText");
            MONITOR_START_SAVE_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("MonitorStartSaveText");
            SACAN_EXIT_SAVE_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("SacanExitSaveCheckBoxText");
            LOGFILE_BACKUP_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("LogFileBackupCheckBox");
            SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("SettingAndReceptionBackupCheckBox");
            EVENT_BACKUP_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("EventBackupCheckBox");
            AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("AutoStopTimerText");
            AUTO_STOP_HD_CANPACITY_GROUP_BOX.Text = LocalizeLibrary.GetLocalizeValue("AutoStopHCCapacity");
            TIMER_LABE.Text = LocalizeLibrary.GetLocalizeValue("TimerLabel");
            CAPACITY_USER_INPUT_RADIO_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("CapacityUserInputRadioButtonText");
            CAPACITY_PERCNET_INPUT_RADIO_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("CapacityPercnetInputRadioButtonText");
            MONITOR_TIME_EXPRESSION_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("MonitorTimeExpressionCheckBoxText");

            //イベントハンドラ
            CAPACITY_INPUT_TEXT_BOX1.KeyPress += new KeyPressEventHandler(CAPACITY_INPUT_TEXT_BOX_KeyPress);
            // Both boxes filter keys the same way, each through its own handler, so a change to
            // the allowed characters must be made in both.
            CAPACITY_INPUT_TEXT_BOX2.KeyPress += new KeyPressEventHandler(CAPACITY_INPUT_TEXT_BOX2_KeyPress);
            // Only the MByte radio button has a handler. Both buttons sit in the same group box,
            // so checking either one flips the other, and this single handler runs for both
            // choices.
            CAPACITY_USER_INPUT_RADIO_BUTTON.CheckedChanged += new EventHandler(CAPACITY_USER_INPUT_RADIO_BUTTON_CheckedChanged);
            // Option_Load sets this check box's Checked, which fires the handler whenever the
            // value changes, so the handler and Load together decide the combo box state.
            AUTO_STOP_TIMER_CONTROL_CHECK_BOX.CheckedChanged += new EventHandler(AUTO_STOP_TIMER_CONTROL_CHECK_BOX_CheckedChanged);
        }
        #endregion

        #region イベント
        /// <summary>Loadイベント(ウィンドウ表示前の初期化)</summary>
        /// <param name="sender">呼び出し元情報</param>
        /// <param name="e">EventArgs情報</param>
        private void Option_Load(object sender, EventArgs e)
        {
            // Used only in the else-if tests below; since a bool has two values, each else-if
            // branch runs exactly when its first test fails.
            bool TRUE = true;

            // 表示形式
            MONITOR_TIME_EXPRESSION_CHECK_BOX.Checked = option_struct.MONITOR_TIME_EXPRESSION;

            // モニタ画面の色指定
            MONITOR_OUT_COLOR_CHECK_BOX.Checked = option_struct.MONOTOR_OUT_COLOR;

            // 通信設定終了時の自動保存、起動時の自動読み込み
            CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Checked = option_struct.CAN_SETTING_AUTO_SAVE_LOAD;

            // 通信、受信/送信イベント設定の起動時の自動保存、起動時の自動読み込み
            EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Checked = option_struct.EVENT_SETTING_AUTO_SAVE_LOAD;

            // モニタリング開始時のLogファイル保存
            MONITOR_START_SAVE_CHECK_BOX.Checked = option_struct.MONITOR_START_LOG_SAVE;

            // SA-CAN終了時のLogファイル保存
            SACAN_EXIT_SAVE_CHECK_BOX.Checked = option_struct.MONITOR_EXIT_LOG_SAVE;

            // Logファイルのバックアップ作成
            LOGFILE_BACKUP_CHECK_BOX.Checked = option_struct.LOGFILE_BACKUP;

            // 送信メッセージ＆受信IDのバックアップ作成
            SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.Checked = option_struct.SETTING_AND_RECEPTION_BACKUP;

            // 受信イベントのバックアップ作成
            EVENT_BACKUP_CHECK_BOX.Checked = option_struct.EVENT_BACKUP;

            //現在使用しているドライブ情報を生成 
            driveInfo = new DriveInfo(filePath);
            // Example: TotalSize 1,073,741,824 formats as "1,073,741,824.00" with N, Remove drops
            // the last three characters ".00", and the label shows "1,073,741,824Byte"; the MByte
            // figure is cut (not rounded) to one decimal, so 1,600,000,000 bytes gives 15258.789
            // after ×10, floored to 15258, then 1525.8.
            string string_size;

            //文字列フォーマットNを使用して、総容量を文字列に変換
            string_size = String.Format("{0 :N}", driveInfo.TotalSize);

            //文字列の末尾から3文字削除
            string_size = string_size.Remove(string_size.Length - 3);

            //バイトを追加
            string_size += "Byte";

            //総容量
            double sum_size = driveInfo.TotalSize;

            //バイト->Mbyte
            sum_size = Math.Floor((sum_size / 1048576) * 10) / 10;

            //総容量表示
            TOTAL_SIZE_LABEL.Text = LocalizeLibrary.GetLocalizeValue("TotalSizeLabel") + string_size + " (" + sum_size.ToString() + "MByte)";

            //文字列フォーマットNを使用して、使用可能領域を文字列に変換
            string_size = String.Format("{0 :N}", driveInfo.TotalFreeSpace);

            //文字列の末尾から3文字削除
            string_size = string_size.Remove(string_size.Length - 3);

            //バイトを追加
            string_size += "Byte";

            //使用可能領域
            sum_size = driveInfo.TotalFreeSpace;

            //バイト->Mbyte
            sum_size = Math.Floor((sum_size / 1048576) * 10) / 10;

            //使用可能領域表示
            FREE_SPACE_LABEL.Text = LocalizeLibrary.GetLocalizeValue("FreeSpeceLabel") + string_size + " (" + sum_size.ToString() + "MByte)";

            //タイマーストップの設定
            bool timerChk = option_struct.AUTO_STOP_TIMER_CHECKED;

            // Setting AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Checked here fires its CheckedChanged
            // handler only if the value changes. In the true branch the handler then runs after
            // SelectedIndex is set, so a TIMER_NUMBER of -1 ends up as index 1 rather than -1.
            if (timerChk == false)
            {
                //設定した時間でモニタを停止するを非活動
                TIMER_LABE.Enabled = false;

                //コンボボックスのインデックスを-1(初期化)
                AUTO_STOP_TIME_COMBO_BOX.SelectedIndex = -1;

                //使用不可
                AUTO_STOP_TIME_COMBO_BOX.Enabled = false;

                //AutoStopタイマーをfalse
                AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Checked = false;
            }
            else if(timerChk == TRUE)
            {

                //設定した時間でモニタを停止するを活動
                TIMER_LABE.Enabled = true;

                //コンボボックスのインデックスにデータの値を入れる
                AUTO_STOP_TIME_COMBO_BOX.SelectedIndex = option_struct.TIMER_NUMBER;

                //使用可能
                AUTO_STOP_TIME_COMBO_BOX.Enabled = true;

                //AutoStopタイマーをTRUE
                AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Checked = true;
            }


            //容量停止の指定方法
            bool capacPerFill;

            //ユーザー入力を活性
            CAPACITY_INPUT_TEXT_BOX1.Enabled = true;

            //パーセント入力を活性
            CAPACITY_INPUT_TEXT_BOX2.Enabled = true;

            //ユーザー入力を活性
            CAPACITY_USER_INPUT_RADIO_BUTTON.Enabled = true;

            //パーセント入力を活性
            CAPACITY_PERCNET_INPUT_RADIO_BUTTON.Enabled = true;

            // true means the limit is typed in MByte into CAPACITY_INPUT_TEXT_BOX1, and false
            // means it is a percent typed into CAPACITY_INPUT_TEXT_BOX2; with the constructor
            // defaults (true, 1024) the MByte box shows 1024.
            capacPerFill = option_struct.CAPACITY_STOP_TYPE;

            // Each branch checks a radio button first and fills a text box afterwards, because the
            // radio handler empties the box it disables; the Enabled settings just above cover the
            // case where Checked does not change and the handler does not run.
            if (capacPerFill == false)
            {
            
                //パーセントの指定にチェック
                CAPACITY_PERCNET_INPUT_RADIO_BUTTON.Checked = true;

                //ユーザー入力を非活性
                CAPACITY_INPUT_TEXT_BOX1.Enabled = false;

                //入力した総容量をパーセントの値に代入
                CAPACITY_INPUT_TEXT_BOX2.Text = option_struct.STOP_SIZE.ToString();
            }
            else if (capacPerFill == TRUE)
            {
                //ユーザー入力にチェック
                CAPACITY_USER_INPUT_RADIO_BUTTON.Checked = true;

                //入力した総容量をユーザー入力値に代入
                CAPACITY_INPUT_TEXT_BOX1.Text = option_struct.STOP_SIZE.ToString();

                 //パーセント入力を非活性
                CAPACITY_INPUT_TEXT_BOX2.Enabled = false;

                //パーセント入力の値を初期化
                CAPACITY_INPUT_TEXT_BOX2.Text = string.Empty;
            }

        }

        /// <summary>OKボタンクリックイベント(入力してメインウィンドウに戻る)</summary>
        /// <param name="sender">呼び出し元情報</param>
        /// <param name="e">EventArgs情報</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // 入力前の設定を保持
            Option previousOption = option_struct;

            // 表示形式
            option_struct.MONITOR_TIME_EXPRESSION = MONITOR_TIME_EXPRESSION_CHECK_BOX.Checked;

            // モニタ画面の色指定
            option_struct.MONOTOR_OUT_COLOR = MONITOR_OUT_COLOR_CHECK_BOX.Checked;

            // 通信設定、受信/送信イベントの終了時の自動保存、起動時の自動読み込み
            option_struct.CAN_SETTING_AUTO_SAVE_LOAD = CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Checked;

            // 通信、受信/送信イベント設定の終了時の自動保存、起動時の自動読み込み
            option_struct.EVENT_SETTING_AUTO_SAVE_LOAD = EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Checked;

            // モニタリング開始時のLogファイル保存
            option_struct.MONITOR_START_LOG_SAVE = MONITOR_START_SAVE_CHECK_BOX.Checked;

            // SA-CAN終了時のLogファイル保存
            option_struct.MONITOR_EXIT_LOG_SAVE = SACAN_EXIT_SAVE_CHECK_BOX.Checked;

            // Logファイルのバックアップ作成
            option_struct.LOGFILE_BACKUP = LOGFILE_BACKUP_CHECK_BOX.Checked;

            // 送信メッセージ＆受信IDのバックアップ作成
            option_struct.SETTING_AND_RECEPTION_BACKUP = SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.Checked;

            // 受信イベントのバックアップ作成
            option_struct.EVENT_BACKUP = EVENT_BACKUP_CHECK_BOX.Checked;


            // Autostopタイマーチェック
            option_struct.AUTO_STOP_TIMER_CHECKED = AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Checked;

            //保存時間
            option_struct.TIMER_NUMBER = (short)AUTO_STOP_TIME_COMBO_BOX.SelectedIndex;


            //ユーザー入力を指定
            if (CAPACITY_USER_INPUT_RADIO_BUTTON.Checked == true)
            {
                //ユーザー入力のフィールドを活性
                option_struct.CAPACITY_STOP_TYPE = true;
            }
            else
            {
                //パーセントのフィールドを活性
                option_struct.CAPACITY_STOP_TYPE = false;
            }

            //ハードディスクストップサイズ
            uint hdStop = 0;

            //パーセント入力
            double percentDrive = 0;

            /*ユーザー入力のパーセント処理*/

            //ユーザー入力のパーセント
            uint userPercent;

            // The MByte limit is accepted only when 30 <= value < free space in whole MByte. For
            // example, with 1,073,741,824 bytes free, percentDrive is 1024, so 30..1023 pass. All
            // check boxes above are already stored in option_struct before this check and are put
            // back if it fails; STOP_SIZE and closing the form depend on it.
            if (CAPACITY_USER_INPUT_RADIO_BUTTON.Checked == true)
            {
                //パーセント入力の値を初期化
                userPercent = 0;

                //ドライブ情報の使用可能展領域を取得
                percentDrive = driveInfo.TotalFreeSpace;

                //１バイトごとにMbyteへ変換する
                percentDrive = Math.Floor(percentDrive / 1048576); 

                //ユーザー入力フィールドの値をuint型に変換し、
                //tryParseメソッドにてハードディスクストップサイズの範囲に入っているか
                if (uint.TryParse(CAPACITY_INPUT_TEXT_BOX1.Text, out userPercent))
                {

                    //ハードディスクストップサイズに、ユーザー入力の値を代入
                    hdStop = uint.Parse(CAPACITY_INPUT_TEXT_BOX1.Text);

                    //ハードディスクストップサイズが、30以上及びドライブ情報の使用可能領域未満の場合
                    if (hdStop >= 30 && hdStop < percentDrive)
                    {

                        //ハードディスクストップサイズに、ハードディスク停止サイズの値を代入
                        option_struct.STOP_SIZE = hdStop;

                        //モニタ画面の色付け
                        TraceView.monitorOutColorFlag = option_struct.MONOTOR_OUT_COLOR;

                        // OK tells the caller that the options were accepted.
                        this.DialogResult = DialogResult.OK;

                        //フォームを閉じる
                        this.Close();
                    }

                    //範囲外の場合
                    else
                    {
                        // The dialog stays open after this message, so the user can correct the
                        // value and press OK again.
                        option_struct = previousOption;
                        // The message ends with percentDrive, the free space in whole MByte, which
                        // is the exclusive upper limit the check above used.
                        MessageBox.Show(LocalizeLibrary.GetLocalizeValue("CapacityErrorUserMessage1")
                            + "\n" + LocalizeLibrary.GetLocalizeValue("CapacityErrorUserMessage2") + string.Format("{0}", percentDrive)
                            , LocalizeLibrary.GetLocalizeValue("CapacityError")
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                    }

                }

                //数値に変換できない場合
                else
                {
                    // Reached when the text is empty or is not a whole number that fits in a uint,
                    // for example more than 10 digits.
                    option_struct = previousOption;
                    // Shows the same text as the out-of-range case, including the whole-MByte
                    // free-space limit, and the form stays open.
                    MessageBox.Show(LocalizeLibrary.GetLocalizeValue("CapacityErrorUserMessage1")
                        + "\n" + LocalizeLibrary.GetLocalizeValue("CapacityErrorUserMessage2") + string.Format("{0}", percentDrive)
                        , LocalizeLibrary.GetLocalizeValue("CapacityError")
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Error);

                }

                // Ends the handler in the MByte case whether or not validation passed, so the
                // percent checks below run only when the percent radio button is selected.
                return;
            }

            /*ユーザー入力以外の場合処理*/

            //パーセント入力の値を初期化
            uint percentage = 0;

            //パーセント入力フィールドの値をuint型に変換し、
            //tryParseメソッドにてハードディスクストップサイズの範囲に入っているか
            if (uint.TryParse(CAPACITY_INPUT_TEXT_BOX2.Text, out percentage))
            {

                //ハードディスクストップサイズに、ユーザー入力の値を代入
                hdStop = uint.Parse(CAPACITY_INPUT_TEXT_BOX2.Text);

                //ドライブ情報の総容量を取得
                percentDrive = driveInfo.TotalSize;

                //１バイトごとにMbyteへ変換する
                percentDrive = Math.Floor(percentDrive / 1048576);


                //ハードディスクストップサイズが1以上80以下の場合
                if (hdStop >= 1 && hdStop <= 80)
                {

                    //ハードディスクストップサイズに、ハードディスク停止サイズの値を代入
                    option_struct.STOP_SIZE = hdStop;

                    //モニタ画面の色付け
                    TraceView.monitorOutColorFlag = option_struct.MONOTOR_OUT_COLOR;

                    // OK tells the caller that the options were accepted.
                    this.DialogResult = DialogResult.OK;

                    //フォームを閉じる
                    this.Close();
                }

                //範囲外の場合
                else
                {
                    // In the percent case only 1 to 80 is accepted; for example 85 or 0 lands
                    // here, and the form stays open.
                    option_struct = previousOption;
                    // The percent message takes no number, unlike the MByte message, and the
                    // total-size figure computed above is not shown in it.
                    MessageBox.Show(LocalizeLibrary.GetLocalizeValue("CapacityErrorPercentMessage")
                        , LocalizeLibrary.GetLocalizeValue("CapacityError")
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Error);
                }

            }

            //数値に変換できない場合
            else
            {
                // Reached when the percent box is empty or its text does not parse as a uint.
                option_struct = previousOption;
                // Shows the same percent error as the out-of-range case, and the dialog is not
                // closed.
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("CapacityErrorPercentMessage")
                    , LocalizeLibrary.GetLocalizeValue("CapacityError")
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
            }

        }

        /// <summary>Cancelボタンクリックイベント(入力を破棄してメインウィンドウに戻る)</summary>
        /// <param name="sender">呼び出し元情報</param>
        /// <param name="e">EventArgs情報</param>
        private void button2_Click(object sender, EventArgs e)
        {
            //フォームを閉じる
            this.Close();
        }

        /// <summary>ユーザーの入力を受け取るキーイベント</summary>
        /// <param name="sender">呼び出し元情報</param>
        /// <param name="e">KeyPressEventArgs情報</param>
        private void CAPACITY_INPUT_TEXT_BOX_KeyPress(object sender, KeyPressEventArgs e)
        {
            //数字以外であれば、イベントをキャンセルする
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {

                // Backspace ('\b') is let through so the user can still delete characters; digits
                // pass the outer test and are never blocked.
                if (e.KeyChar != '\b')
                {
                    // Setting Handled stops the text box from inserting the character, so typing
                    // only ever adds 0-9. OK still parses the text and rejects it if it is empty
                    // or too large.
                    e.Handled = true;
                }
            }
        }

        /// <summary>パーセント入力を受け取るキーイベント</summary>
        /// <param name="sender">呼び出し元情報</param>
        /// <param name="e">KeyPressEventArgs情報</param>
        private void CAPACITY_INPUT_TEXT_BOX2_KeyPress(object sender, KeyPressEventArgs e)
        {
            //数字以外であれば、イベントをキャンセルする
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {

                // Same filter as the MByte box: digits and backspace pass, and the 1..80 range is
                // checked only when OK is pressed.
                if (e.KeyChar != '\b')
                {
                    // Any other character is dropped before it reaches CAPACITY_INPUT_TEXT_BOX2.
                    e.Handled = true;
                }
            }
        }

        /// <summary>ユーザー入力チェックされたら活性化</summary>
        /// <param name="sender">呼び出し元情報</param>
        /// <param name="e">EventArgs情報</param>
        private void CAPACITY_USER_INPUT_RADIO_BUTTON_CheckedChanged(object sender, EventArgs e)
        {
            //Trueを定義
            bool TRUE = true;

            // Runs when either radio button is clicked, because checking the percent button
            // unchecks the MByte button and so fires this event.
            bool stop;

            //ユーザー入力の選択状態を取得
            stop = CAPACITY_USER_INPUT_RADIO_BUTTON.Checked;

            //ユーザー入力が選択されていない場合
            if (stop == false)
            {
                 //ユーザー入力フィールドを非活性化
                CAPACITY_INPUT_TEXT_BOX1.Enabled = false;

                 //パーセント入力フィールドを活性化
                CAPACITY_INPUT_TEXT_BOX2.Enabled = true;

                //ユーザー入力フィールドの値を初期化
                CAPACITY_INPUT_TEXT_BOX1.Text = string.Empty;
            }
                //ユーザー入力が選択された場合
            else  if(stop == TRUE)
            {
                //ユーザー入力フィールドを活性化
                CAPACITY_INPUT_TEXT_BOX1.Enabled = true;

                //パーセント入力フィールドを非活性化
                CAPACITY_INPUT_TEXT_BOX2.Enabled = false;

                //パーセント入力フィールドの値を初期化
                CAPACITY_INPUT_TEXT_BOX2.Text = string.Empty;
            }
        }

        /// <summary>AutoStopタイマーチェックされたら活性化</summary>
        /// <param name="sender">呼び出し元情報</param>
        /// <param name="e">EventArgs情報</param>
        private void AUTO_STOP_TIMER_CONTROL_CHECK_BOX_CheckedChanged(object sender, EventArgs e)
        {
            //Trueを定義
            bool TRUE = true;

            // Runs when the user ticks the check box and also when Option_Load changes its Checked
            // value.
            bool timerStop;

            // When unchecked, SelectedIndex -1 leaves no time selected, and OK then stores -1 in
            // TIMER_NUMBER. When checked with TIMER_NUMBER at -1, index 1, the second entry added
            // in the constructor, becomes the default choice.
            timerStop = AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Checked;

            //設定した時間でモニタを停止するがFALSEの場合
            if (timerStop == false)
            {
                //タイマー停止ラベルを非活性化
                TIMER_LABE.Enabled = false;

                //コンボボックスのインデックスを初期値にする
                AUTO_STOP_TIME_COMBO_BOX.SelectedIndex = -1;

                //コンボボックスを使用不可にする
                AUTO_STOP_TIME_COMBO_BOX.Enabled = false;
            }

            //TRUEの場合
            else if (timerStop == TRUE)
            {
                //タイマー停止ラベルを活性化
                TIMER_LABE.Enabled = true;

                //タイマー時間が-1(初期化状態) かどうかチェック
                if (option_struct.TIMER_NUMBER == -1)
                {
                    //コンボボックスのインデックスにデフォルト値を代入
                    AUTO_STOP_TIME_COMBO_BOX.SelectedIndex = 1;
                }
                else
                {
                    //チェックされていたら、コンボボックスのインデックスを現在の状態で設定する。
                    AUTO_STOP_TIME_COMBO_BOX.SelectedIndex = option_struct.TIMER_NUMBER;
                }

                //コンボボックスを活性化
                AUTO_STOP_TIME_COMBO_BOX.Enabled = true;
            }

        }
        #endregion

        #region プロパティ
        /// <summary>外部から参照可能なOptionFormのインスタンスを返す</summary>
        public static OptionForm Instance
        {
            // Creates the form on first access and returns that same object afterwards, so the
            // constructor defaults are applied only once and later uses keep the option_struct
            // left by earlier OK clicks.
            get
            {
                //OptionFormのインスタンスが未生成の場合
                if (instance == null)
                {
                    //OptionFormのインスタンスを生成
                    instance = new OptionForm();
                }
                //OptionFormのインスタンスを返す
                return instance;
            }
        }


        /// <summary>オプション設定の構造体</summary>
        public Option OptionStruct
        {
            // Callers should read this after the dialog returns DialogResult.OK, since the OK
            // handler writes the control values into option_struct before it validates the stop
            // size.
            get
            {
                // Returns the field that Option_Load reads and button1_Click updates.
                return option_struct;
            }
            // Set this before showing the form so that Option_Load fills the controls from the
            // given settings instead of the constructor defaults.
            set
            {
                // Replaces all defaults at once, including TIMER_NUMBER and STOP_SIZE, which
                // Option_Load uses for SelectedIndex and the text box.
                option_struct = value;
            }
        }


        /// <summary>ファイル保存場所をセットする</summary>
        public string FilePath
        {
            // Write-only: there is no getter, and the value is used only when Option_Load builds
            // the DriveInfo for the size labels and for the OK limits.
            set
            {
                // Must be set before the form loads; Option_Load passes it to new DriveInfo, and
                // both the displayed sizes and the MByte upper limit come from that drive.
                filePath = value;
            }

        }
        #endregion
    }
    //namespace
}
