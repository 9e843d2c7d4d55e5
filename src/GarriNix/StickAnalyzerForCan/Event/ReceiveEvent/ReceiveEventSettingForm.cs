/*
 * Collects one receive-side CAN matching rule and passes it to the owning ReceiveEventList. A rule
 * holds event content, frame type, IDE, ID, DLC, up to eight data bytes, extra text and two
 * colours. The constructor localises and configures the controls and wires every handler. The
 * owner then calls one RxSettingViewSet overload to start either an add or an edit. Key filters
 * keep typed ID and data entry to hex and DLC to 0–8, and focus hops between the data boxes.
 * ADD_BUTTON_Click rebuilds rx_event_struct from the controls, gathers problems in errorPoint and
 * asks the owner for a duplicate check; only when both pass does it raise RxEventAddEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SA_CAN;

namespace GarriNix.StickAnalyzerForCan.Event.ReceiveEvent
{
    /// <summary>
    /// 取得したCANデータの判定フレームの設定フォーム
    /// </summary>
    public partial class ReceiveEventSettingForm : Form
    {
        /// <summary>
        /// 設定値格納配列
        /// </summary>
        private ReceiveEventStruct rx_event_struct;
        /// <summary>色選択ダイアログ</summary>
        private ColorDialog colorDialog;
        /// <summary><para>概要 : RX設定待ち受け画面に表示されたイベントコンテンツの編集作業かをチェックするフラグ</para>
        /// <para>フラグの意味</para>
        /// <para>true  :  受信イベントコンテンツが編集作業中</para>
        /// <para>false :  受信イベントコンテンツが編集作業中ではない</para>
        private bool rxEventEditFlag;
        /// <summary>RXページイベントコンテンツ内容に誤りがあるかを判定するフラグ変数</summary>
        private bool rxEventContentErrorFlag;
        /// <summary>RXページイベントコンテンツ内容の誤りの内容格納用の変数</summary>
        private string errorPoint;
        /// <summary>文字列入力用テキストボックス格納リスト</summary>
        private List<TextBox> dataInputTextBoxList;
        /// <summary><para>RXイベント追加用イベント</para>RXイベント追加用イベントその１ : RX編集画面に格納したイベントコントエントの内容をRX待ち受け画面にて使用するイベントコンテンツ格納用配列に格納する
        /// </summary>
        public event RxEventAddCall RxEventAddEvent;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReceiveEventSettingForm()
        {
            //各コントロールの初期設定
            this.InitializeComponent();

            //フォームのタイトルをローカライズ
            this.Text = LocalizeLibrary.GetLocalizeValue("RxEventSetting");

            //データ入力用のテキストボックスをリストへ格納
            this.dataInputTextBoxList = new List<TextBox>();
            // Holds the eight data-byte boxes in byte order, so index 0 is the first data byte and
            // index 7 the eighth. This is the same left-to-right order in which ADD_BUTTON_Click
            // joins the bytes into Data.
            this.dataInputTextBoxList.Add(this.RX_DATA_TEXT_BOX1);
            this.dataInputTextBoxList.Add(this.RX_DATA_TEXT_BOX2);
            this.dataInputTextBoxList.Add(this.RX_DATA_TEXT_BOX3);
            this.dataInputTextBoxList.Add(this.RX_DATA_TEXT_BOX4);
            this.dataInputTextBoxList.Add(this.RX_DATA_TEXT_BOX5);
            this.dataInputTextBoxList.Add(this.RX_DATA_TEXT_BOX6);
            this.dataInputTextBoxList.Add(this.RX_DATA_TEXT_BOX7);
            this.dataInputTextBoxList.Add(this.RX_DATA_TEXT_BOX8);

            //設定値格納配列の初期化
            this.rx_event_struct = new ReceiveEventStruct();
            // The colour arrays are created before RxEventStructInitialize because that method
            // resets only the other fields and never allocates BackColor or FontColor. A few lines
            // below, the arrays are replaced again and filled with the default white and black
            // values.
            this.rx_event_struct.BackColor = new Byte[3];
            this.rx_event_struct.FontColor = new Byte[3];
            // Sets Content, Frame, Ide and Dlc to -1, Id to 0, and Data and Extra to empty
            // strings. ADD_BUTTON_Click performs the same reset at the end of every click.
            this.RxEventStructInitialize();

            //イベントコンテントラベルをローカライズ
            this.EVENT_CONTENT_LABEL.Text = LocalizeLibrary.GetLocalizeValue("ReceptEventContentLabel");

            //バックカラーラベルをローカライズ
            this.BACK_COLOR_LABEL.Text = LocalizeLibrary.GetLocalizeValue("ReceptEventBackcolor");

            //フォントカラーイベントをローカライズ
            this.FONT_COLOR_EVENT.Text = LocalizeLibrary.GetLocalizeValue("ReceptEventFontcolor");

            //ユーザ入力ラベルをローカライズ
            this.USER_INPUT_LABEL.Text = LocalizeLibrary.GetLocalizeValue("ReceptEventUserInput");

            //入力上限ラベルをローカライズ
            this.INPUT_UPPER_BOUND_LABEL.Text = LocalizeLibrary.GetLocalizeValue("ReceptEventInputUpperBound");

            //枠を立体的に描画
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;

            //初期値
            this.rx_event_struct.BackColor = new byte[3];
            // The default colours are background 255,255,255 (white) and font 0,0,0 (black). Both
            // previews are painted from these values below, and RxSettingViewSet() paints the same
            // pair with Color.White and Color.Black when it prepares a new entry.
            this.rx_event_struct.BackColor[0] = 255;
            this.rx_event_struct.BackColor[1] = 255;
            this.rx_event_struct.BackColor[2] = 255;
            this.rx_event_struct.FontColor = new byte[3];
            this.rx_event_struct.FontColor[0] = 0;
            this.rx_event_struct.FontColor[1] = 0;
            this.rx_event_struct.FontColor[2] = 0;
            //色選択ダイアログのインスタンス生成
            this.colorDialog = new ColorDialog();

            //イベントコンテント一覧格納
            this.RX_EVENT_CONTENT_COMBO_BOX.Items.AddRange(new object[] {LocalizeLibrary.GetLocalizeValue("MonitorStart"),
                                                                        LocalizeLibrary.GetLocalizeValue("MonitorStop"),
                                                                        LocalizeLibrary.GetLocalizeValue("LogingStart"),
                                                                        LocalizeLibrary.GetLocalizeValue("LogingStop"),
                                                                        LocalizeLibrary.GetLocalizeValue("SelectedOutput"),
                                                                        LocalizeLibrary.GetLocalizeValue("ExtendOutput")});
            //フレーム一覧格納
            this.RX_FRAME_COMBO_BOX.Items.AddRange(new object[] {LocalizeLibrary.GetLocalizeValue("NonSelectedText"),
                                                                 LocalizeLibrary.GetLocalizeValue("DataText"),
                                                                 LocalizeLibrary.GetLocalizeValue("RemoteText")});
            //IDE一覧格納
            this.RX_IDE_COMBO_BOX.Items.AddRange(new object[]{ LocalizeLibrary.GetLocalizeValue("StButtonText"),
                                                                LocalizeLibrary.GetLocalizeValue("ExButtonText")});
            //シレクテッド時ドロップダウンスタイルをドロップダウンリスト化
            this.RX_EVENT_CONTENT_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList limits each combo box to its listed items, so SelectedIndex is either
            // -1 or a valid position in the lists filled above: content 0 to 5, frame 0 to 2, IDE
            // 0 or 1. The switch statements in ADD_BUTTON_Click and in the SelectedIndexChanged
            // handlers rely on exactly these ranges.
            this.RX_IDE_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;
            this.RX_FRAME_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;

            //RX追加分の入力欄初期設定
            this.RX_EXTRA_TEXT_BOX.ImeMode = ImeMode.Disable;
            // With ShortcutsEnabled false, the extra text box ignores keyboard shortcuts such as
            // Ctrl+V and shows no context menu. ImeMode.Disable turns off IME composition. Its
            // MaxLength of 10 is set further down.
            this.RX_EXTRA_TEXT_BOX.ShortcutsEnabled = false;
            this.RX_EVENT_CONTENT_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;
            // This limit is overwritten by the next assignment of 10, which stays in force until
            // an IDE is chosen. RX_IDE_COMBO_BOX_SelectedIndexChanged then narrows it to 3 for IDE
            // index 0 or to 8 for index 1.
            this.RX_ID_TEXT_BOX.MaxLength = 8;
            //入力文字数を制限
            //ID
            this.RX_ID_TEXT_BOX.MaxLength = 10;
            // One character is enough for a DLC, since RX_DLC_TEXT_BOX_KeyPress lets only the
            // digits 0 to 8 and backspace through. ADD_BUTTON_Click parses this text with
            // Int16.Parse or Byte.Parse, depending on the frame branch.
            this.RX_DLC_TEXT_BOX.MaxLength = 1;
            // Two characters hold one byte in hex, and ADD_BUTTON_Click pads a single character
            // with a leading '0', so "A" is stored as "0A". The limit of 2 is also the length at
            // which the TextChanged handlers move focus to the next box.
            this.RX_DATA_TEXT_BOX1.MaxLength = 2;
            this.RX_DATA_TEXT_BOX1.TabStop = true;
            this.RX_DATA_TEXT_BOX2.MaxLength = 2;
            this.RX_DATA_TEXT_BOX2.TabStop = true;
            this.RX_DATA_TEXT_BOX3.MaxLength = 2;
            this.RX_DATA_TEXT_BOX3.TabStop = true;
            this.RX_DATA_TEXT_BOX4.MaxLength = 2;
            this.RX_DATA_TEXT_BOX4.TabStop = true;
            this.RX_DATA_TEXT_BOX5.MaxLength = 2;
            this.RX_DATA_TEXT_BOX5.TabStop = true;
            this.RX_DATA_TEXT_BOX6.MaxLength = 2;
            this.RX_DATA_TEXT_BOX6.TabStop = true;
            this.RX_DATA_TEXT_BOX7.MaxLength = 2;
            this.RX_DATA_TEXT_BOX7.TabStop = true;
            this.RX_DATA_TEXT_BOX8.MaxLength = 2;
            this.RX_DATA_TEXT_BOX8.TabStop = true;

            //バックカラー文字列ボックスの編集不可
            this.RX_BACK_COLOR_TEXT_BOX.ReadOnly = true;
            // The colour boxes are previews only: they are read-only and skipped by Tab, while the
            // select buttons stay reachable. ADD_BUTTON_Click reads the font colour back from
            // RX_FONT_COLOR_TEXT_BOX.ForeColor and the background from
            // RX_BACK_COLOR_TEXT_BOX.BackColor. Keeping these previews current is therefore what
            // carries a colour choice into the stored entry.
            this.RX_BACK_COLOR_TEXT_BOX.TabStop = false;
            this.RX_BACK_COLOR_SELECT_BUTTON.TabStop = true;
            //文字列設定
            this.RX_BACK_COLOR_TEXT_BOX.Text = LocalizeLibrary.GetLocalizeValue("BackColorExplanationText");
            //文字列背景を設定色に変更
            this.RX_BACK_COLOR_TEXT_BOX.BackColor = System.Drawing.Color.FromArgb(rx_event_struct.BackColor[0], rx_event_struct.BackColor[1], rx_event_struct.BackColor[2]);
            // Both previews get the same pair of colours, a background fill and a text colour, so
            // either one shows how an entry will look. ColorChenge and
            // RxSettingViewSet(setContent) repeat this painting later.
            this.RX_BACK_COLOR_TEXT_BOX.ForeColor = System.Drawing.Color.FromArgb(rx_event_struct.FontColor[0], rx_event_struct.FontColor[1], rx_event_struct.FontColor[2]);

            //フォント文字列ボックス編集不可
            this.RX_FONT_COLOR_TEXT_BOX.ReadOnly = true;
            this.RX_FONT_COLOR_TEXT_BOX.TabStop = false;
            this.RX_FONT_COLOR_SELECT_BUTTON.TabStop = true;
            //文字列設定
            this.RX_FONT_COLOR_TEXT_BOX.Text = LocalizeLibrary.GetLocalizeValue("FontColorExplanationText");
            //文字列背景を設定色に変更
            this.RX_FONT_COLOR_TEXT_BOX.BackColor = System.Drawing.Color.FromArgb(rx_event_struct.BackColor[0], rx_event_struct.BackColor[1], rx_event_struct.BackColor[2]);
            this.RX_FONT_COLOR_TEXT_BOX.ForeColor = System.Drawing.Color.FromArgb(rx_event_struct.FontColor[0], rx_event_struct.FontColor[1], rx_event_struct.FontColor[2]);

            //入力文字数を制限
            this.RX_EXTRA_TEXT_BOX.MaxLength = 10;
            //取得したCANデータの判定イベント数（16個まで読み込み可能）
            RX_EVENT_NUMBER_LABEL.Text = "0:" + LocalizeLibrary.GetLocalizeValue("RxEventNumberText");
            //このフォーム内での各コンポーネントのイベント発生時の動作を宣言
            this.RX_FRAME_COMBO_BOX.SelectedIndexChanged += new System.EventHandler(this.RX_FRAME_COMBO_BOX_SelectedIndexChanged);
            this.RX_IDE_COMBO_BOX.SelectedIndexChanged += new System.EventHandler(this.RX_IDE_COMBO_BOX_SelectedIndexChanged);
            this.RX_ID_TEXT_BOX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_ID_TEXT_BOX_KeyPress);
            this.RX_DLC_TEXT_BOX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_DLC_TEXT_BOX_KeyPress);
            this.ADD_BUTTON.Click += new System.EventHandler(this.ADD_BUTTON_Click);
            this.EXIT_BUTTON.Click += new System.EventHandler(this.EXIT_BUTTON_Click);
            this.RX_BACK_COLOR_SELECT_BUTTON.Click += new System.EventHandler(this.RX_BACK_COLOR_SELECT_BUTTON_Click);
            this.RX_FONT_COLOR_SELECT_BUTTON.Click += new System.EventHandler(this.RX_FONT_COLOR_SELECT_BUTTON_Click);
            // Every data box filters typed characters to hex digits and backspace. Boxes 2 to 8
            // also return focus to the previous box when backspace is pressed while they are
            // empty.
            this.RX_DATA_TEXT_BOX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_DATA_TEXT_BOX1_KeyPress);
            this.RX_DATA_TEXT_BOX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_DATA_TEXT_BOX2_KeyPress);
            this.RX_DATA_TEXT_BOX3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_DATA_TEXT_BOX3_KeyPress);
            this.RX_DATA_TEXT_BOX4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_DATA_TEXT_BOX4_KeyPress);
            this.RX_DATA_TEXT_BOX5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_DATA_TEXT_BOX5_KeyPress);
            this.RX_DATA_TEXT_BOX6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_DATA_TEXT_BOX6_KeyPress);
            this.RX_DATA_TEXT_BOX7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_DATA_TEXT_BOX7_KeyPress);
            this.RX_DATA_TEXT_BOX8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_DATA_TEXT_BOX8_KeyPress);
            // TextChanged is raised for assignments from code as well as typing. The auto-advance
            // handlers therefore also run when RxSettingViewSet(setContent) writes two-character
            // bytes into these boxes.
            this.RX_DATA_TEXT_BOX1.TextChanged += new System.EventHandler(this.RX_DATA_TEXT_BOX1_TextChanged);
            this.RX_DATA_TEXT_BOX2.TextChanged += new System.EventHandler(this.RX_DATA_TEXT_BOX2_TextChanged);
            this.RX_DATA_TEXT_BOX3.TextChanged += new System.EventHandler(this.RX_DATA_TEXT_BOX3_TextChanged);
            this.RX_DATA_TEXT_BOX4.TextChanged += new System.EventHandler(this.RX_DATA_TEXT_BOX4_TextChanged);
            this.RX_DATA_TEXT_BOX5.TextChanged += new System.EventHandler(this.RX_DATA_TEXT_BOX5_TextChanged);
            this.RX_DATA_TEXT_BOX6.TextChanged += new System.EventHandler(this.RX_DATA_TEXT_BOX6_TextChanged);
            this.RX_DATA_TEXT_BOX7.TextChanged += new System.EventHandler(this.RX_DATA_TEXT_BOX7_TextChanged);
        }

        /// <summary>
        /// 文字色色または背景色を変更するメソッド
        /// </summary>
        private void ColorChenge()
        {
            //文字列背景を設定色に変更
            this.RX_BACK_COLOR_TEXT_BOX.BackColor = System.Drawing.Color.FromArgb(rx_event_struct.BackColor[0], rx_event_struct.BackColor[1], rx_event_struct.BackColor[2]);
            // Repaints both previews from rx_event_struct.BackColor and FontColor, so the
            // colour-select handlers call it only after writing the chosen R, G and B values. Each
            // array must hold at least three bytes.
            this.RX_BACK_COLOR_TEXT_BOX.ForeColor = System.Drawing.Color.FromArgb(rx_event_struct.FontColor[0], rx_event_struct.FontColor[1], rx_event_struct.FontColor[2]);
            this.RX_FONT_COLOR_TEXT_BOX.BackColor = System.Drawing.Color.FromArgb(rx_event_struct.BackColor[0], rx_event_struct.BackColor[1], rx_event_struct.BackColor[2]);
            this.RX_FONT_COLOR_TEXT_BOX.ForeColor = System.Drawing.Color.FromArgb(rx_event_struct.FontColor[0], rx_event_struct.FontColor[1], rx_event_struct.FontColor[2]);
        }

        /// <summary>
        /// 取得したCAN分析対象データの検出条件設定数を表示しているラベルの表示内容を更新するメソッド
        /// </summary>
        /// <param name="rxEventCounter">検出条件設定数</param>
        public void LabelUpdate(Byte rxEventCounter)
        {
            // The count is formatted with no separator before the localized suffix, so
            // rxEventCounter 3 gives "3" followed directly by the RxEventNumberText value.
            RX_EVENT_NUMBER_LABEL.Text = String.Format("{0}",rxEventCounter) + LocalizeLibrary.GetLocalizeValue("RxEventNumberText");
        }

        /// <summary>
        /// IDEとIDの妥当性をチェックするメソッド
        /// </summary>
        private void RxIdeIdCheck()
        {
            // Called from each frame branch of ADD_BUTTON_Click. Problems are not returned: they
            // are appended to errorPoint and flagged in rxEventContentErrorFlag, which the caller
            // inspects after all checks. On success it stores Ide and Id; with no IDE and an empty
            // ID it stores the markers Ide -1 and Id 0.
            if(RX_IDE_COMBO_BOX.SelectedIndex!=-1)
            {
                // The IDE list has only two items and this block runs only when one is selected.
                // One of the two cases below therefore always sets the message before it can be
                // appended.
                String errorMessage = String.Empty;
                //選択されているIDEによって入力可能な値が異なる
                rx_event_struct.Ide = (Int16)RX_IDE_COMBO_BOX.SelectedIndex;
                //最大値設定
                uint IDLimit = 0x7FF;
                // The ID limit follows the IDE. Index 0 keeps 0x7FF (2047, an 11-bit identifier);
                // index 1 raises it to 0x1FFFFFFF (536870911, a 29-bit identifier).
                switch(RX_IDE_COMBO_BOX.SelectedIndex)
                {
                    case 0:
                        errorMessage = LocalizeLibrary.GetLocalizeValue("EventIdText") + " " + LocalizeLibrary.GetLocalizeValue("IdStError") + '\n';
                        break;
                    case 1:
                        IDLimit = 0x1FFFFFFF;
                        errorMessage = LocalizeLibrary.GetLocalizeValue("EventIdText") + " " + LocalizeLibrary.GetLocalizeValue("IdExError") + '\n';
                        break;
                    default:
                        break;
                }
                //入力欄が空ではないかチェック
                if (!String.IsNullOrEmpty(RX_ID_TEXT_BOX.Text))
                {
                    // AllowHexSpecifier reads the text as hex without a 0x prefix: "7FF" gives
                    // 2047 and passes for index 0, while "800" gives 2048 and fails. Text that is
                    // not hex, or that overflows uint, makes TryParse return false and takes the
                    // same error branch as an out-of-range value.
                    uint tempID;
                    //入力値が指定範囲内かチェック
                    if (UInt32.TryParse(RX_ID_TEXT_BOX.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out tempID) && tempID <= IDLimit)
                    {
                        // The cast to int is lossless because the largest accepted value,
                        // 0x1FFFFFFF, is below int.MaxValue.
                        rx_event_struct.Id = (int)tempID;
                    }
                    else
                    {
                        // The message is appended rather than assigned, so several problems from
                        // one click appear together in a single message box. errorPoint starts out
                        // null, and string concatenation treats null as empty, so the first append
                        // works.
                        errorPoint += errorMessage;
                        rxEventContentErrorFlag = true;
                    }
                }
                else
                {
                    // An empty ID with an IDE chosen is reported with the same range message as an
                    // invalid value.
                    errorPoint += errorMessage;
                    rxEventContentErrorFlag = true;
                }
            }
            else
            {
                // Without an IDE the allowed range is unknown, so any typed ID is an error.
                // Leaving both empty is accepted and stores the "no ID" markers below.
                if(RX_ID_TEXT_BOX.Text!="")
                {
                    errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("EventIdText") + " " + LocalizeLibrary.GetLocalizeValue("IdeUnselectedText") + '\n';
                    rxEventContentErrorFlag = true;
                }
                else
                {
                    // Ide -1 with Id 0 is the same pair RxEventStructInitialize uses.
                    // RxSettingViewSet(setContent) turns this pair back into an empty IDE
                    // selection and an empty ID box.
                    rx_event_struct.Ide = (Int16)(-1);
                    rx_event_struct.Id = 0;
                }
            }
        }

        /// <summary>
        /// RxSettingFormの表示内容を初期化するメソッド
        /// </summary>
        public void RxSettingViewSet()
        {
            // Prepares the form for a new entry: it leaves edit mode, restores the Add caption and
            // blanks every input. Only the controls are reset here; ADD_BUTTON_Click rebuilds
            // rx_event_struct from them on the next click.
            rxEventEditFlag = false;
            //追加ボタンの文字をローカライズ
            this.ADD_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("AddText");
            //設定値格納配列初期化
            this.RX_EVENT_CONTENT_COMBO_BOX.SelectedIndex = -1;
            // Assigning -1 raises SelectedIndexChanged when the index actually changes. Both
            // handlers match no case for -1, so the enabled state of the inputs and the ID
            // MaxLength stay as they were. Data boxes disabled by an earlier choice of frame index
            // 2 remain disabled until another frame is picked.
            this.RX_FRAME_COMBO_BOX.SelectedIndex = -1;
            this.RX_IDE_COMBO_BOX.SelectedIndex = -1;
            this.RX_ID_TEXT_BOX.Text = String.Empty;
            // SelectionProtected applies to the RichTextBox's current selection. It is cleared
            // here and again after an accepted click, so the ID box stays editable.
            this.RX_ID_TEXT_BOX.SelectionProtected = false;
            this.RX_DLC_TEXT_BOX.Text = String.Empty;
            // Clearing the data boxes raises TextChanged, but the auto-advance handlers act only
            // at length 2, so focus does not jump during the reset.
            this.RX_DATA_TEXT_BOX1.Text = String.Empty;
            this.RX_DATA_TEXT_BOX2.Text = String.Empty;
            this.RX_DATA_TEXT_BOX3.Text = String.Empty;
            this.RX_DATA_TEXT_BOX4.Text = String.Empty;
            this.RX_DATA_TEXT_BOX5.Text = String.Empty;
            this.RX_DATA_TEXT_BOX6.Text = String.Empty;
            this.RX_DATA_TEXT_BOX7.Text = String.Empty;
            this.RX_DATA_TEXT_BOX8.Text = String.Empty;
            // Only the previews are reset to black on white; the colour arrays in rx_event_struct
            // are left alone. Because ADD_BUTTON_Click reads colours from the previews, a new
            // entry starts as black on white.
            this.RX_BACK_COLOR_TEXT_BOX.BackColor = System.Drawing.Color.White;
            this.RX_BACK_COLOR_TEXT_BOX.ForeColor = System.Drawing.Color.Black;
            this.RX_FONT_COLOR_TEXT_BOX.BackColor = System.Drawing.Color.White;
            this.RX_FONT_COLOR_TEXT_BOX.ForeColor = System.Drawing.Color.Black;
            this.RX_EXTRA_TEXT_BOX.Text = String.Empty;
        }

        /// <summary>
        /// 待ち受けFormから編集用に投げられた値を反映
        /// </summary>
        public void RxSettingViewSet(ReceiveEventStruct setContent)
        {
            //設定値格納配列の複製
            rx_event_struct = setContent;
            //編集モードに移行
            rxEventEditFlag = true;
            //内容を表示するLabel
            ADD_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("EditText");
            // Each stored index must be -1 or a valid position in its combo list as filled in the
            // constructor. A value of -1 leaves the combo with no selection.
            this.RX_EVENT_CONTENT_COMBO_BOX.SelectedIndex = rx_event_struct.Content;
            // Order matters here. Selecting frame 0 runs RX_FRAME_COMBO_BOX_SelectedIndexChanged,
            // which clears the IDE selection and the ID box, so the IDE and ID are written only
            // after the frame.
            this.RX_FRAME_COMBO_BOX.SelectedIndex = rx_event_struct.Frame;
            // Selecting the IDE runs RX_IDE_COMBO_BOX_SelectedIndexChanged, which sets the ID
            // box's MaxLength to 3 or 8 before the ID text below is written.
            this.RX_IDE_COMBO_BOX.SelectedIndex = rx_event_struct.Ide;
            switch(rx_event_struct.Ide)
            {
                case 0:
                    // The ID is written as zero-padded hex: three digits for IDE index 0 and eight
                    // for index 1, so Id 0x12 becomes "012" or "00000012". Both forms fit the
                    // MaxLength just set, and RxIdeIdCheck parses them back to the same value.
                    this.RX_ID_TEXT_BOX.Text = String.Format("{0, 0:X3}", rx_event_struct.Id).ToUpper();
                    break;
                case 1:
                    this.RX_ID_TEXT_BOX.Text = String.Format("{0, 0:X8}", rx_event_struct.Id).ToUpper();
                    break;
                default:
                    // Any other Ide value, including the -1 "no ID" marker, clears both the IDE
                    // selection and the ID box.
                    this.RX_IDE_COMBO_BOX.SelectedIndex = -1;
                    this.RX_ID_TEXT_BOX.Text = String.Empty;
                    break;
            }
            // Dlc -1 means no DLC was stored. In that case, and for frame index 2, the DLC box and
            // all eight data boxes are emptied rather than filled.
            if (rx_event_struct.Dlc != -1)
            {
                // (byte)2 is frame index 2, the third item in the frame list.
                if(rx_event_struct.Frame != (byte)2)
                {
                    // Only boxes 1 to Dlc are written; any boxes after the DLC keep whatever text
                    // they had before this call.
                    this.RX_DLC_TEXT_BOX.Text = rx_event_struct.Dlc.ToString();
                    // Data holds two-digit hex bytes separated by single spaces, as
                    // ADD_BUTTON_Click builds it, so splitting on ' ' yields one element per byte.
                    // For example, "0A FF 10" with Dlc 3 fills boxes 1 to 3 with "0A", "FF" and
                    // "10". The split must yield at least Dlc elements for the indexing below to
                    // work.
                    String[] tempData = rx_event_struct.Data.Split(' ');
                    switch (rx_event_struct.Dlc)
                    {
                        // DLC 0 carries no bytes, so no data box is written; Data is empty for
                        // such entries.
                        case 0:
                            break;
                        case 1:
                            // ToUpper puts stored letters into the same upper case that the
                            // KeyPress handlers produce for typed input.
                            this.RX_DATA_TEXT_BOX1.Text = tempData[0].ToUpper();
                            break;
                        case 2:
                            this.RX_DATA_TEXT_BOX1.Text = tempData[0].ToUpper();
                            this.RX_DATA_TEXT_BOX2.Text = tempData[1].ToUpper();
                            break;
                        // Each case n writes boxes 1 to n from split elements 0 to n-1.
                        case 3:
                            RX_DATA_TEXT_BOX1.Text = tempData[0].ToUpper();
                            RX_DATA_TEXT_BOX2.Text = tempData[1].ToUpper();
                            RX_DATA_TEXT_BOX3.Text = tempData[2].ToUpper();
                            break;
                        case 4:
                            RX_DATA_TEXT_BOX1.Text = tempData[0].ToUpper();
                            RX_DATA_TEXT_BOX2.Text = tempData[1].ToUpper();
                            RX_DATA_TEXT_BOX3.Text = tempData[2].ToUpper();
                            RX_DATA_TEXT_BOX4.Text = tempData[3].ToUpper();
                            break;
                        case 5:
                            RX_DATA_TEXT_BOX1.Text = tempData[0].ToUpper();
                            RX_DATA_TEXT_BOX2.Text = tempData[1].ToUpper();
                            RX_DATA_TEXT_BOX3.Text = tempData[2].ToUpper();
                            RX_DATA_TEXT_BOX4.Text = tempData[3].ToUpper();
                            RX_DATA_TEXT_BOX5.Text = tempData[4].ToUpper();
                            break;
                        case 6:
                            RX_DATA_TEXT_BOX1.Text = tempData[0].ToUpper();
                            RX_DATA_TEXT_BOX2.Text = tempData[1].ToUpper();
                            RX_DATA_TEXT_BOX3.Text = tempData[2].ToUpper();
                            RX_DATA_TEXT_BOX4.Text = tempData[3].ToUpper();
                            RX_DATA_TEXT_BOX5.Text = tempData[4].ToUpper();
                            RX_DATA_TEXT_BOX6.Text = tempData[5].ToUpper();
                            break;
                        case 7:
                            RX_DATA_TEXT_BOX1.Text = tempData[0].ToUpper();
                            RX_DATA_TEXT_BOX2.Text = tempData[1].ToUpper();
                            RX_DATA_TEXT_BOX3.Text = tempData[2].ToUpper();
                            RX_DATA_TEXT_BOX4.Text = tempData[3].ToUpper();
                            RX_DATA_TEXT_BOX5.Text = tempData[4].ToUpper();
                            RX_DATA_TEXT_BOX6.Text = tempData[5].ToUpper();
                            RX_DATA_TEXT_BOX7.Text = tempData[6].ToUpper();
                            break;
                        case 8:
                            RX_DATA_TEXT_BOX1.Text = tempData[0].ToUpper();
                            RX_DATA_TEXT_BOX2.Text = tempData[1].ToUpper();
                            RX_DATA_TEXT_BOX3.Text = tempData[2].ToUpper();
                            RX_DATA_TEXT_BOX4.Text = tempData[3].ToUpper();
                            RX_DATA_TEXT_BOX5.Text = tempData[4].ToUpper();
                            RX_DATA_TEXT_BOX6.Text = tempData[5].ToUpper();
                            RX_DATA_TEXT_BOX7.Text = tempData[6].ToUpper();
                            RX_DATA_TEXT_BOX8.Text = tempData[7].ToUpper();
                            break;
                        // A Dlc above 8 writes no data box, although the DLC box above still shows
                        // the number.
                        default:
                            break;
                    }
                }
                //フレーム設定がリモートの場合
                else
                {
                    // Frame index 2 has no data bytes, so the DLC and data boxes are emptied even
                    // when a DLC was stored for the entry.
                    this.RX_DLC_TEXT_BOX.Text = String.Empty;
                    this.RX_DATA_TEXT_BOX1.Text = String.Empty;
                    this.RX_DATA_TEXT_BOX2.Text = String.Empty;
                    this.RX_DATA_TEXT_BOX3.Text = String.Empty;
                    this.RX_DATA_TEXT_BOX4.Text = String.Empty;
                    this.RX_DATA_TEXT_BOX5.Text = String.Empty;
                    this.RX_DATA_TEXT_BOX6.Text = String.Empty;
                    this.RX_DATA_TEXT_BOX7.Text = String.Empty;
                    this.RX_DATA_TEXT_BOX8.Text = String.Empty;
                }
            }
            else
            {
                //フレーム一覧にセレクトされていない時の初期設定
                this.RX_DLC_TEXT_BOX.Text = String.Empty;
                // With no DLC stored, every data box is blanked for frames 0 and 1 too, since
                // bytes are only kept together with a DLC.
                this.RX_DATA_TEXT_BOX1.Text = String.Empty;
                this.RX_DATA_TEXT_BOX2.Text = String.Empty;
                this.RX_DATA_TEXT_BOX3.Text = String.Empty;
                this.RX_DATA_TEXT_BOX4.Text = String.Empty;
                this.RX_DATA_TEXT_BOX5.Text = String.Empty;
                this.RX_DATA_TEXT_BOX6.Text = String.Empty;
                this.RX_DATA_TEXT_BOX7.Text = String.Empty;
                this.RX_DATA_TEXT_BOX8.Text = String.Empty;
            }
            //文字列背景を設定色に変更
            this.RX_BACK_COLOR_TEXT_BOX.BackColor = System.Drawing.Color.FromArgb(rx_event_struct.BackColor[0], rx_event_struct.BackColor[1], rx_event_struct.BackColor[2]);
            // The previews are repainted from the passed colour arrays, and ADD_BUTTON_Click later
            // reads the colours back from these previews. An edit therefore keeps the entry's
            // colours unless the user picks new ones.
            this.RX_BACK_COLOR_TEXT_BOX.ForeColor = System.Drawing.Color.FromArgb(rx_event_struct.FontColor[0], rx_event_struct.FontColor[1], rx_event_struct.FontColor[2]);
            //文字列背景を設定色に変更
            this.RX_FONT_COLOR_TEXT_BOX.BackColor = System.Drawing.Color.FromArgb(rx_event_struct.BackColor[0], rx_event_struct.BackColor[1], rx_event_struct.BackColor[2]);
            this.RX_FONT_COLOR_TEXT_BOX.ForeColor = System.Drawing.Color.FromArgb(rx_event_struct.FontColor[0], rx_event_struct.FontColor[1], rx_event_struct.FontColor[2]);
            //前方一致表示能力追加分
            this.RX_EXTRA_TEXT_BOX.Text = rx_event_struct.Extra;
        }

        /// <summary>
        /// 設定値格納配列の初期化定メソッド
        /// </summary>
        private void RxEventStructInitialize()
        {
            // -1 marks "not chosen" for the index fields and for Dlc; RxSettingViewSet(setContent)
            // and the Dlc reset in ADD_BUTTON_Click test or use the same marker. The colour arrays
            // are not touched here, so the arrays allocated during the last click stay in place.
            rx_event_struct.Content = -1;
            rx_event_struct.Frame = -1;
            rx_event_struct.Ide = -1;
            rx_event_struct.Id = 0;
            rx_event_struct.Data = "";
            rx_event_struct.Dlc = -1;
            rx_event_struct.Extra = "";
        }

        /// <summary>
        /// RXページイベント追加イベント用デリゲートへの格納メソッド
        /// </summary>
        /// <param name="rex">RXページイベントコンテンツ</param>
        /// <param name="flag">イベント追加か変更作業か判定用のフラグ変数</param>
        private void RxEventAddNotification(ReceiveEventStruct rex,bool flag)
        {
            // Wraps the entry and the edit flag (false for a new entry, true for a replacement)
            // and raises RxEventAddEvent synchronously with this form as sender. The event is
            // invoked directly, so a subscriber must be attached before the first accepted click.
            RxEventAddEventArgs e = new RxEventAddEventArgs(rex, flag);
            RxEventAddEvent(this, e);
        }

        //以下、イベントハンドラ
        /// <summary>
        /// ADD_Buttonボタンが押された際の処理
        /// </summary>
        private void ADD_BUTTON_Click(object sender, EventArgs e)
        {
            // editFlag is only compared with rxEventEditFlag further down. Owner must be a
            // ReceiveEventList, because it is cast for the entry count and for the duplicate
            // check. A new entry is accepted while the owner reports 15 or fewer, allowing 16 in
            // total; edits skip the count check.
            const bool editFlag = true;
            //取得したイベント15個まで
            if (((ReceiveEventList)this.Owner).RxEventCounter <= 15 || rxEventEditFlag)
            {
                //入力されたIDの重複チェックの際に使用するint;
                Int16 repetitionResult = 0;
                // Dlc and Data are reset at the start of every click. A branch that stores no DLC,
                // such as one with an empty DLC box, therefore sends Dlc -1 and empty Data rather
                // than values left over from an edited entry or an earlier click.
                rx_event_struct.Dlc = -1;
                rx_event_struct.Data = "";

                //条件設定
                if (RX_EVENT_CONTENT_COMBO_BOX.SelectedIndex != -1)
                {
                    // Content is stored only when chosen. Otherwise the final else reports it, and
                    // no frame, ID or data check runs.
                    rx_event_struct.Content = (Int16)RX_EVENT_CONTENT_COMBO_BOX.SelectedIndex;

                    // Frame is stored even when no frame is chosen (-1); the default case of the
                    // switch below then reports the missing selection.
                    rx_event_struct.Frame = (Int16)RX_FRAME_COMBO_BOX.SelectedIndex;

                    // Frame index 0 is the first list entry (NonSelectedText), 1 the data frame
                    // and 2 the remote frame. Cases 0 and 1 assemble DLC and data the same way,
                    // but case 0 also demands an IDE or an ID. Case 2 stores a DLC but never data.
                    switch (RX_FRAME_COMBO_BOX.SelectedIndex)
                    {
                        //フレーム一覧が選択されていない場合
                        case 0:
                            // RxIdeIdCheck runs first, so ID messages come before data messages in
                            // errorPoint.
                            RxIdeIdCheck();
                            // When neither IDE nor ID is given, RxIdeIdCheck reports nothing, so
                            // this branch is where a frame-index-0 rule with no ID is rejected.
                            if(RX_IDE_COMBO_BOX.SelectedIndex==-1 && RX_ID_TEXT_BOX.Text=="")
                            {
                                errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("IdeSelectedError") + '\n';
                                rxEventContentErrorFlag = true;
                            }
                            //Dlcが入力されている時
                            if (RX_DLC_TEXT_BOX.Text != "")
                            {
                                // Int16.Parse relies on the KeyPress filter leaving one digit from
                                // 0 to 8. For example, "8" gives Dlc 8 and selects the eight-box
                                // case, while "0" falls to the default case.
                                rx_event_struct.Dlc = Int16.Parse(RX_DLC_TEXT_BOX.Text);
                                // Each case requires boxes 1 to Dlc to be non-empty and joins them
                                // as two-digit hex with single spaces; boxes beyond the DLC are
                                // ignored even if filled. Example: Dlc 3 with "1", "AB" and "C"
                                // gives "01 AB 0C".
                                switch (rx_event_struct.Dlc)
                                {
                                    // Dlc 1 needs only box 1.
                                    case 1:
                                        //全てのテキストボックスに入力があるかチェック
                                        if (RX_DATA_TEXT_BOX1.Text != "")
                                        {
                                            // A one-digit entry is padded and a two-digit entry
                                            // copied, so "5" becomes "05". MaxLength 2 allows no
                                            // other non-empty length from typing.
                                            switch (RX_DATA_TEXT_BOX1.Text.Length)
                                            {
                                                case 1:
                                                    // A char plus a string concatenates as text, so '0'
                                                    // + "5" yields "05" rather than a numeric sum.
                                                    rx_event_struct.Data = '0'+RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // The DLC/data message is added once, however many of
                                            // the required boxes are empty.
                                            errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                            rxEventContentErrorFlag = true;
                                        }
                                        break;
                                    case 2:
                                        if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "")
                                        {
                                            switch (RX_DATA_TEXT_BOX1.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                            }
                                            // A space is appended before each following byte and
                                            // never after the last, so two bytes give "0A 1B" with
                                            // no trailing separator. RxSettingViewSet(setContent)
                                            // relies on this shape when it splits on spaces.
                                            rx_event_struct.Data+= ' ';
                                            switch (RX_DATA_TEXT_BOX2.Text.Length)
                                            {
                                                case 1:
                                                    // Evaluated left to right, this is Data + "0" +
                                                    // text, so "0A " + '0' + "7" gives "0A 07".
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                            rxEventContentErrorFlag = true;
                                        }
                                        break;
                                    case 3:
                                        // Three bytes: boxes "A", "B" and "CD" give "0A 0B CD".
                                        if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "")
                                        {
                                            switch (RX_DATA_TEXT_BOX1.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX2.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX3.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0'+RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                            rxEventContentErrorFlag = true;
                                        }
                                        break;
                                    case 4:
                                        // Four bytes produce 4×2 digits plus 3 spaces, an
                                        // 11-character string such as "00 11 22 33".
                                        if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "")
                                        {
                                            switch (RX_DATA_TEXT_BOX1.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX2.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX3.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX4.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                            rxEventContentErrorFlag = true;
                                        }
                                        break;
                                    case 5:
                                        // If any of boxes 1 to 5 is empty, nothing is assembled
                                        // and only the error is recorded. Data then stays the
                                        // empty string set at the start of the click.
                                        if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "" && RX_DATA_TEXT_BOX5.Text != "")
                                        {
                                            switch (RX_DATA_TEXT_BOX1.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX2.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX3.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX4.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX5.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX5.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX5.Text;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                            rxEventContentErrorFlag = true;
                                        }
                                        break;
                                    case 6:
                                        // Six bytes typed one digit each, "1" to "6", give "01 02
                                        // 03 04 05 06".
                                        if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "" && RX_DATA_TEXT_BOX5.Text != "" && RX_DATA_TEXT_BOX6.Text != "")
                                        {
                                            switch (RX_DATA_TEXT_BOX1.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX2.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX3.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX4.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX5.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX5.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX5.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX6.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX6.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX6.Text;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                            rxEventContentErrorFlag = true;
                                        }
                                        break;
                                    case 7:
                                        // Seven bytes; box 8 is not read even if it holds text.
                                        if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "" && RX_DATA_TEXT_BOX5.Text != "" && RX_DATA_TEXT_BOX6.Text != "" && RX_DATA_TEXT_BOX7.Text != "")
                                        {
                                            switch (RX_DATA_TEXT_BOX1.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX2.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX3.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX4.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX5.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX5.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX5.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX6.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX6.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX6.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX7.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX7.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX7.Text;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                            rxEventContentErrorFlag = true;
                                        }
                                        break;
                                    case 8:
                                        // Eight bytes give 8×2 digits plus 7 spaces, a
                                        // 23-character string such as "01 02 03 04 05 06 07 08".
                                        if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "" && RX_DATA_TEXT_BOX5.Text != "" && RX_DATA_TEXT_BOX6.Text != "" && RX_DATA_TEXT_BOX7.Text != "" && RX_DATA_TEXT_BOX8.Text != "")
                                        {
                                            switch (RX_DATA_TEXT_BOX1.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX2.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX3.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX4.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX5.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX5.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX5.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX6.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX6.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX6.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX7.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX7.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX7.Text;
                                                    break;
                                            }
                                            rx_event_struct.Data += ' ';
                                            switch (RX_DATA_TEXT_BOX8.Text.Length)
                                            {
                                                case 1:
                                                    rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX8.Text;
                                                    break;
                                                case 2:
                                                    rx_event_struct.Data += RX_DATA_TEXT_BOX8.Text;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                            rxEventContentErrorFlag = true;
                                        }
                                        break;
                                    // DLC 0 lands here and leaves Data as the empty string
                                    // set at the start of the click.
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                //DataFrameが選択されもしくはもともと用意されているのにDlcのみ入力されていない
                                if (RX_DATA_TEXT_BOX1.Text != "")
                                {
                                    // Data typed in box 1 without a DLC is rejected. Only box 1 is
                                    // examined, so text in later boxes with box 1 empty is neither
                                    // reported nor stored, and Dlc stays -1.
                                    errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DlcError") + '\n';
                                    rxEventContentErrorFlag = true;
                                }
                            }
                            break;
                        //フレームがデータフレームの時
                        case 1:
                            // Data frame branch: the ID is checked by RxIdeIdCheck, but unlike
                            // case 0 an entry with neither IDE nor ID is accepted. The DLC and
                            // bytes are assembled in the same way as in case 0.
                            RxIdeIdCheck();
                            //Dlcが入力されている時
                            if (RX_DLC_TEXT_BOX.Text != "")
                            {
                                //Dlcの確認
                                if (RX_DLC_TEXT_BOX.Text != "")
                                {
                                    // As above, the DLC digit selects how many boxes must be
                                    // filled. A DLC of 0 falls to the default case and keeps Data
                                    // empty.
                                    rx_event_struct.Dlc = Int16.Parse(RX_DLC_TEXT_BOX.Text);
                                    switch (rx_event_struct.Dlc)
                                    {
                                        case 1:
                                            // One byte: "F" becomes "0F".
                                            if (RX_DATA_TEXT_BOX1.Text != "")
                                            {
                                                switch (RX_DATA_TEXT_BOX1.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                                rxEventContentErrorFlag = true;
                                            }
                                            break;
                                        case 2:
                                            // Two bytes: "1" and "23" give "01 23".
                                            if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "")
                                            {
                                                switch (RX_DATA_TEXT_BOX1.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX2.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                                rxEventContentErrorFlag = true;
                                            }
                                            break;
                                        case 3:
                                            // Three bytes in a data frame: "10", "2" and "3" give
                                            // "10 02 03".
                                            if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "")
                                            {
                                                switch (RX_DATA_TEXT_BOX1.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX2.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX3.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                                rxEventContentErrorFlag = true;
                                            }
                                            break;
                                        case 4:
                                            // Four bytes; boxes 5 to 8 are not read here even if
                                            // they hold text.
                                            if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "")
                                            {
                                                switch (RX_DATA_TEXT_BOX1.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX2.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX3.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX4.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                                rxEventContentErrorFlag = true;
                                            }
                                            break;
                                        case 5:
                                            // Five bytes: "12", "34", "5", "6" and "78" give "12
                                            // 34 05 06 78".
                                            if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "" && RX_DATA_TEXT_BOX5.Text != "")
                                            {
                                                switch (RX_DATA_TEXT_BOX1.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX2.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX3.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX4.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX5.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX5.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX5.Text;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                                rxEventContentErrorFlag = true;
                                            }
                                            break;
                                        case 6:
                                            // Six bytes in a data frame; here the step for box 2
                                            // is wrapped in the try below.
                                            if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "" && RX_DATA_TEXT_BOX5.Text != "" && RX_DATA_TEXT_BOX6.Text != "")
                                            {
                                                switch (RX_DATA_TEXT_BOX1.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                }
                                                // Only the box-2 step sits inside this try. If it
                                                // throws, the message is shown and assembly
                                                // continues with box 3.
                                                try
                                                {
                                                    rx_event_struct.Data += ' ';
                                                    switch (RX_DATA_TEXT_BOX2.Text.Length)
                                                    {
                                                        case 1:
                                                            rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                            break;
                                                        case 2:
                                                            rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                            break;
                                                    }
                                                    rx_event_struct.Data += ' ';
                                                }
                                                catch(Exception except)
                                                {
                                                    MessageBox.Show(except.Message);
                                                }
                                                switch (RX_DATA_TEXT_BOX3.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX4.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX5.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX5.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX5.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                
                                                switch (RX_DATA_TEXT_BOX6.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX6.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX6.Text;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                                rxEventContentErrorFlag = true;
                                            }
                                            break;
                                        case 7:
                                            // Seven bytes produce 7×2 digits plus 6 spaces, a
                                            // 20-character Data string.
                                            if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "" && RX_DATA_TEXT_BOX5.Text != "" && RX_DATA_TEXT_BOX6.Text != "" && RX_DATA_TEXT_BOX7.Text != "")
                                            {
                                                switch (RX_DATA_TEXT_BOX1.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX2.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX3.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX4.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX5.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX5.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX5.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX6.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX6.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX6.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX7.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX7.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX7.Text;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                                rxEventContentErrorFlag = true;
                                            }
                                            break;
                                        case 8:
                                            // With all eight boxes filled, the result has the same
                                            // 23-character shape as in case 0, such as "FF FF FF
                                            // FF FF FF FF FF".
                                            if (RX_DATA_TEXT_BOX1.Text != "" && RX_DATA_TEXT_BOX2.Text != "" && RX_DATA_TEXT_BOX3.Text != "" && RX_DATA_TEXT_BOX4.Text != "" && RX_DATA_TEXT_BOX5.Text != "" && RX_DATA_TEXT_BOX6.Text != "" && RX_DATA_TEXT_BOX7.Text != "" && RX_DATA_TEXT_BOX8.Text != "")
                                            {
                                                switch (RX_DATA_TEXT_BOX1.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = '0' + RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data = RX_DATA_TEXT_BOX1.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX2.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX2.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX3.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX3.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX4.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX4.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX5.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX5.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX5.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX6.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX6.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX6.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX7.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX7.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX7.Text;
                                                        break;
                                                }
                                                rx_event_struct.Data += ' ';
                                                switch (RX_DATA_TEXT_BOX8.Text.Length)
                                                {
                                                    case 1:
                                                        rx_event_struct.Data = rx_event_struct.Data + '0' + RX_DATA_TEXT_BOX8.Text;
                                                        break;
                                                    case 2:
                                                        rx_event_struct.Data += RX_DATA_TEXT_BOX8.Text;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DataAndDlcError") + '\n';
                                                rxEventContentErrorFlag = true;
                                            }
                                            break;
                                        // In the data-frame branch too, DLC 0 comes here and sends
                                        // Dlc 0 with empty Data.
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    //DataFrameが選択されまもしくはもともと用意されているのにDlcのみ入力されていない
                                    if (RX_DATA_TEXT_BOX1.Text != "")
                                    {
                                        errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DlcError") + '\n';
                                        rxEventContentErrorFlag = true;
                                    }
                                }
                            }
                            else
                            {
                                //DataFrameが選択されているのにDlcのみ入力されていない
                                if (RX_DATA_TEXT_BOX1.Text != "")
                                {
                                    errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("DlcError") + '\n';
                                    rxEventContentErrorFlag = true;
                                }
                            }
                            break;
                        //フレームがリモートフレームの時
                        case 2:
                            // Remote frame branch: the ID is checked, and a typed DLC is stored
                            // with empty Data. RX_FRAME_COMBO_BOX_SelectedIndexChanged disables
                            // and clears the data boxes when frame 2 is chosen, and this branch
                            // reads none of them. Byte.Parse yields 0 to 8 for the digits the
                            // filter admits.
                            RxIdeIdCheck();
                            if (RX_DLC_TEXT_BOX.Text != "")
                            {
                                //Dlcの確認
                                rx_event_struct.Dlc = Byte.Parse(RX_DLC_TEXT_BOX.Text);
                                rx_event_struct.Data = "";
                            }
                            break;
                        // Only -1 reaches here, since the frame list has three items.
                        default:
                            //対象フレームが選択されていない場合
                            errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("FrameUnselectedError") + '\n';
                            rxEventContentErrorFlag = true;
                            break;
                    }
                }
                else
                {
                    //条件設定内容が選択されていない場合
                    errorPoint = errorPoint + LocalizeLibrary.GetLocalizeValue("RxEventContentUnselectedError") + '\n';
                    // With no content chosen, the frame, ID and data checks are skipped, so this
                    // message appears alone.
                    rxEventContentErrorFlag = true;
                }
                //追加設定項目
                rx_event_struct.Extra = RX_EXTRA_TEXT_BOX.Text;

                //色
                // New arrays, because the old ones may be shared with a stored event (a struct
                // copy keeps the array references).
                rx_event_struct.FontColor = new Byte[3];
                rx_event_struct.BackColor = new Byte[3];
                // Colours come from the previews, not from the arrays the select buttons filled:
                // FontColor from the font preview's ForeColor and BackColor from the background
                // preview's BackColor. Only R, G and B are kept; alpha is dropped.
                rx_event_struct.FontColor[0] = RX_FONT_COLOR_TEXT_BOX.ForeColor.R;
                rx_event_struct.FontColor[1] = RX_FONT_COLOR_TEXT_BOX.ForeColor.G;
                rx_event_struct.FontColor[2] = RX_FONT_COLOR_TEXT_BOX.ForeColor.B;
                rx_event_struct.BackColor[0] = RX_BACK_COLOR_TEXT_BOX.BackColor.R;
                rx_event_struct.BackColor[1] = RX_BACK_COLOR_TEXT_BOX.BackColor.G;
                rx_event_struct.BackColor[2] = RX_BACK_COLOR_TEXT_BOX.BackColor.B;
                //テキストボックスへの入力に間違いがなかった時のみ待ち受けForm側で設定したデリゲートを編集
                //重複チェック
                repetitionResult = ((ReceiveEventList)this.Owner).RxEventRepetitionChack(rx_event_struct, rxEventEditFlag);
                // The owner's duplicate check runs even when input errors were found, but its
                // result counts only when there are none. 0 means no conflict; -1 and -2 get their
                // own messages in the error branch below. The edit flag is passed along with the
                // entry.
                if (!rxEventContentErrorFlag && repetitionResult == 0)
                {
                    //編集中かをチェック
                    if (!rxEventEditFlag)
                    {
                        //イベント追加通知
                        RxEventAddNotification(rx_event_struct, rxEventEditFlag);
                    }
                    //編集中なら編集後の結果を反映
                    else if (rxEventEditFlag == editFlag)
                    {
                        //イベント編集通知
                        RxEventAddNotification(rx_event_struct, rxEventEditFlag);
                        //ボタンの文字を追加にし、編集終了
                        ADD_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("AddText");
                        // Leaving edit mode here means the next click adds a new entry, unless the
                        // owner calls RxSettingViewSet(setContent) again.
                        rxEventEditFlag = false;
                    }
                    RX_ID_TEXT_BOX.SelectionProtected = false;
                }
                //テキストボックスに入力に誤りがあった場合
                else
                {
                    //入力値に誤りがあった場合メッセージを表示
                    if (rxEventContentErrorFlag)
                    {
                        // errorPoint holds one line per problem found during this click, all shown
                        // together under a localized title.
                        MessageBox.Show(errorPoint, LocalizeLibrary.GetLocalizeValue("RxEventContentIllegalError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else //設定値重複エラー
                    {
                        // A non-zero result other than -1 or -2 shows no message, and the entry is
                        // not passed on.
                        switch (repetitionResult)
                        {
                            case -1:
                                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("RxEventRepetitionError"), LocalizeLibrary.GetLocalizeValue("RxEventSettingRepetitionError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case -2:
                                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("ConflictingErrorText"), LocalizeLibrary.GetLocalizeValue("ConflictingError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                    }
                }
            }
            else
            {
                //もし、受信イベントコンテント格納数が16の場合
                //上限エラー
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("RxEventMaxErrorText"), LocalizeLibrary.GetLocalizeValue("RxEventMaxError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The error state is cleared after every click, accepted or not, so messages never
            // carry into the next click. RxEventStructInitialize then resets the entry fields but
            // keeps the colour arrays allocated above.
            rxEventContentErrorFlag = false;
            errorPoint = "";
            //設定値格納配列初期化
            RxEventStructInitialize();
        }
        /// <summary>
        /// EXITボタン押下の際の処理
        /// </summary>
        private void EXIT_BUTTON_Click(object sender,EventArgs e)
        {
            // Closes the form without sending anything; an entry reaches the owner only through
            // ADD_BUTTON_Click.
            this.Close();
        }
        /// <summary>
        /// ColorSelectボタンが押された際の処理
        /// </summary>
        private void RX_BACK_COLOR_SELECT_BUTTON_Click(object sender,EventArgs e)
        {
            //初期選択カラー
            this.colorDialog.Color = System.Drawing.Color.Blue;
            //ユーザー定義色の表示
            this.colorDialog.FullOpen = true;
            //色格納用配列の初期化
            this.rx_event_struct.BackColor = new Byte[] { RX_BACK_COLOR_TEXT_BOX.BackColor.R, RX_BACK_COLOR_TEXT_BOX.BackColor.G, RX_BACK_COLOR_TEXT_BOX.BackColor.B };
            //ダイアログ表示
            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                //色の格納
                this.rx_event_struct.BackColor[0] = this.colorDialog.Color.R;
                // The array was rebuilt from the background preview just before the dialog opened,
                // so Cancel keeps the current colour and OK overwrites it. ColorChenge then
                // repaints both previews, which ADD_BUTTON_Click reads. The dialog opens on blue
                // each time, not on the current colour.
                this.rx_event_struct.BackColor[1] = this.colorDialog.Color.G;
                this.rx_event_struct.BackColor[2] = this.colorDialog.Color.B;

                //色の変更
                ColorChenge();
            }
        }

        /// <summary>
        /// ColorSelectボタンが押された際の処理
        /// </summary>
        private void RX_FONT_COLOR_SELECT_BUTTON_Click(object sender, EventArgs e)
        {
            //初期選択カラー
            this.colorDialog.Color = System.Drawing.Color.Blue;
            //ユーザー定義色の表示
            this.colorDialog.FullOpen = true;
            //色格納用配列の初期化
            this.rx_event_struct.FontColor = new Byte[] { RX_FONT_COLOR_TEXT_BOX.ForeColor.R, RX_FONT_COLOR_TEXT_BOX.ForeColor.G, RX_FONT_COLOR_TEXT_BOX.ForeColor.B };
            //ダイアログ表示
            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                //色の格納
                this.rx_event_struct.FontColor[0] = this.colorDialog.Color.R;
                // Same flow as the background button, but the choice goes into FontColor and so
                // changes the text colour of both previews.
                this.rx_event_struct.FontColor[1] = this.colorDialog.Color.G;
                this.rx_event_struct.FontColor[2] = this.colorDialog.Color.B;

                //色の変更
                ColorChenge();
            }
        }

        /// <summary>
        /// RX_FRAME_COMBO_BOXの入力内容がかわった際の処理
        /// </summary>
        private void RX_FRAME_COMBO_BOX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Frames 0 and 1 enable every input. Frame 2 disables and empties the data boxes but
            // keeps IDE, ID and DLC enabled. -1, as set by RxSettingViewSet(), matches no case and
            // changes nothing. Only frame 0 also clears the IDE selection and the ID text.
            switch (RX_FRAME_COMBO_BOX.SelectedIndex)
            {
                case 0:
                    RX_IDE_COMBO_BOX.Enabled = true;
                    RX_ID_TEXT_BOX.Enabled = true;
                    RX_DLC_TEXT_BOX.Enabled = true;
                    RX_DATA_TEXT_BOX1.Enabled = true;
                    RX_DATA_TEXT_BOX2.Enabled = true;
                    RX_DATA_TEXT_BOX3.Enabled = true;
                    RX_DATA_TEXT_BOX4.Enabled = true;
                    RX_DATA_TEXT_BOX5.Enabled = true;
                    RX_DATA_TEXT_BOX6.Enabled = true;
                    RX_DATA_TEXT_BOX7.Enabled = true;
                    RX_DATA_TEXT_BOX8.Enabled = true;
                    //IDEの初期化
                    RX_IDE_COMBO_BOX.SelectedIndex = -1;
                    //入力欄の初期化
                    RX_ID_TEXT_BOX.Text = String.Empty;
                    break;
                // Choosing frame 1 keeps the current IDE selection and ID text, unlike frame 0.
                case 1:
                    RX_IDE_COMBO_BOX.Enabled = true;
                    RX_ID_TEXT_BOX.Enabled = true;
                    RX_DLC_TEXT_BOX.Enabled = true;
                    RX_DATA_TEXT_BOX1.Enabled = true;
                    RX_DATA_TEXT_BOX2.Enabled = true;
                    RX_DATA_TEXT_BOX3.Enabled = true;
                    RX_DATA_TEXT_BOX4.Enabled = true;
                    RX_DATA_TEXT_BOX5.Enabled = true;
                    RX_DATA_TEXT_BOX6.Enabled = true;
                    RX_DATA_TEXT_BOX7.Enabled = true;
                    RX_DATA_TEXT_BOX8.Enabled = true;
                    break;
                case 2:
                    RX_IDE_COMBO_BOX.Enabled = true;
                    RX_ID_TEXT_BOX.Enabled = true;
                    RX_DLC_TEXT_BOX.Enabled = true;
                    // Disabling the data boxes for frame 2 matches ADD_BUTTON_Click, whose remote
                    // branch never reads them.
                    RX_DATA_TEXT_BOX1.Enabled = false;
                    RX_DATA_TEXT_BOX2.Enabled = false;
                    RX_DATA_TEXT_BOX3.Enabled = false;
                    RX_DATA_TEXT_BOX4.Enabled = false;
                    RX_DATA_TEXT_BOX5.Enabled = false;
                    RX_DATA_TEXT_BOX6.Enabled = false;
                    RX_DATA_TEXT_BOX7.Enabled = false;
                    RX_DATA_TEXT_BOX8.Enabled = false;
                    //入力欄の初期化
                    RX_DATA_TEXT_BOX1.Text = String.Empty;
                    RX_DATA_TEXT_BOX2.Text = String.Empty;
                    RX_DATA_TEXT_BOX3.Text = String.Empty;
                    RX_DATA_TEXT_BOX4.Text = String.Empty;
                    RX_DATA_TEXT_BOX5.Text = String.Empty;
                    RX_DATA_TEXT_BOX6.Text = String.Empty;
                    RX_DATA_TEXT_BOX7.Text = String.Empty;
                    RX_DATA_TEXT_BOX8.Text = String.Empty;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// RX_IDE_COMBO_BOXの入力内容がかわった際の処理
        /// </summary>
        private void RX_IDE_COMBO_BOX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ID length follows the IDE's range: 3 hex digits cover 0x7FF and 8 cover
            // 0x1FFFFFFF. -1 leaves the current limit in place.
            switch (RX_IDE_COMBO_BOX.SelectedIndex)
            {
                case 0:
                    RX_ID_TEXT_BOX.MaxLength = 3;
                    break;
                case 1:
                    RX_ID_TEXT_BOX.MaxLength = 8;
                    break;
                default:
                    break;
            }
            //選択しているIDEによって文字数が異なるので選択しているIDEの最大文字数以上の文字数をRX_ID_TEXT_BOXに入力していたら取り除く
            //文字数が多い時（最大8文字）
            //限られた文字数通りの場合
            if (this.RX_ID_TEXT_BOX.MaxLength < RX_ID_TEXT_BOX.Text.Length)
            {
                // MaxLength limits only new typing, so existing longer text is trimmed by
                // selecting from the limit to the end and replacing the selection with nothing.
                // For example, "12345678" becomes "123" when switching to IDE index 0.
                RX_ID_TEXT_BOX.Select(RX_ID_TEXT_BOX.MaxLength, RX_ID_TEXT_BOX.Text.Length);
                RX_ID_TEXT_BOX.SelectedText = String.Empty;
            }
        }

        //大文字変換の処理
        /// <summary>
        /// RX_IDが変更された時
        /// </summary>
        private void RX_ID_TEXT_BOX_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Accepted keys are hex digits and backspace (code 8); any other key is swallowed by
            // setting Handled. Accepted lower-case letters are shown in upper case.
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar < 'a' || 'f' < e.KeyChar) && (e.KeyChar < 'A' || 'F' < e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            //小文字を大文字変換
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// RX_DLC_TEXT_BOXが変更された時
        /// </summary>
        private void RX_DLC_TEXT_BOX_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only the digits 0 to 8 and backspace (code 8) get through, matching the byte counts
            // the DLC switches in ADD_BUTTON_Click handle; with MaxLength 1, a single digit fits.
            if ((e.KeyChar < '0' || '8' < e.KeyChar)　&& e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// RX_DATA_TEXT_BOX1が変更された時
        /// </summary>
        private void RX_DATA_TEXT_BOX1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same hex-and-backspace filter as the ID box. Box 1 has no step back on backspace
            // because no box comes before it.
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar < 'a' || 'f' < e.KeyChar) && (e.KeyChar < 'A' || 'F' < e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            //小文字を大文字変換
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// RX_DATA_TEXT_BOX2が変更された時
        /// </summary>
        private void RX_DATA_TEXT_BOX2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Every data box uses this filter: a lower-case a to f is accepted and shown in upper
            // case, so typing "ab" shows "AB".
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar < 'a' || 'f' < e.KeyChar) && (e.KeyChar < 'A' || 'F' < e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            // Backspace in an already empty box moves focus to the previous box and selects its
            // text, so the next keystroke replaces that byte. The backspace key itself is not
            // marked handled.
            if (RX_DATA_TEXT_BOX2.Text == String.Empty && e.KeyChar == 8)
            {
                ActiveControl = RX_DATA_TEXT_BOX1;
                RX_DATA_TEXT_BOX1.SelectAll();
            }
            //小文字を大文字変換
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// RX_DATA_TEXT_BOX3が変更された時
        /// </summary>
        private void RX_DATA_TEXT_BOX3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar < 'a' || 'f' < e.KeyChar) && (e.KeyChar < 'A' || 'F' < e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            if (RX_DATA_TEXT_BOX3.Text == String.Empty && e.KeyChar == 8)
            {
                ActiveControl = RX_DATA_TEXT_BOX2;
                RX_DATA_TEXT_BOX2.SelectAll();
            }
            //小文字を大文字変換
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// RX_DATA_TEXT_BOX4が変更された時
        /// </summary>
        private void RX_DATA_TEXT_BOX4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar < 'a' || 'f' < e.KeyChar) && (e.KeyChar < 'A' || 'F' < e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            if (RX_DATA_TEXT_BOX4.Text == String.Empty && e.KeyChar == 8)
            {
                ActiveControl = RX_DATA_TEXT_BOX3;
                RX_DATA_TEXT_BOX3.SelectAll();
            }
            //小文字を大文字変換
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// RX_DATA_TEXT_BOX5が変更された時
        /// </summary>
        private void RX_DATA_TEXT_BOX5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar < 'a' || 'f' < e.KeyChar) && (e.KeyChar < 'A' || 'F' < e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            if (RX_DATA_TEXT_BOX5.Text == String.Empty && e.KeyChar == 8)
            {
                ActiveControl = RX_DATA_TEXT_BOX4;
                RX_DATA_TEXT_BOX4.SelectAll();
            }
            //小文字を大文字変換
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// RX_DATA_TEXT_BOX6が変更された時
        /// </summary>
        private void RX_DATA_TEXT_BOX6_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar < 'a' || 'f' < e.KeyChar) && (e.KeyChar < 'A' || 'F' < e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            if (RX_DATA_TEXT_BOX6.Text == String.Empty && e.KeyChar == 8)
            {
                ActiveControl = RX_DATA_TEXT_BOX5;
                RX_DATA_TEXT_BOX5.SelectAll();
            }
            //小文字を大文字変換
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// RX_DATA_TEXT_BOX7が変更された時
        /// </summary>
        private void RX_DATA_TEXT_BOX7_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar < 'a' || 'f' < e.KeyChar) && (e.KeyChar < 'A' || 'F' < e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            if (RX_DATA_TEXT_BOX7.Text == String.Empty && e.KeyChar == 8)
            {
                ActiveControl = RX_DATA_TEXT_BOX6;
                RX_DATA_TEXT_BOX6.SelectAll();
            }
            //小文字を大文字変換
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// RX_DATA_TEXT_BOX8が変更された時
        /// </summary>
        private void RX_DATA_TEXT_BOX8_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar < 'a' || 'f' < e.KeyChar) && (e.KeyChar < 'A' || 'F' < e.KeyChar) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
            // Box 8 steps back to box 7 like the others, but it has no TextChanged handler, so
            // focus stays here once it reaches two characters.
            if (RX_DATA_TEXT_BOX8.Text == String.Empty && e.KeyChar == 8)
            {
                ActiveControl = RX_DATA_TEXT_BOX7;
                RX_DATA_TEXT_BOX7.SelectAll();
            }
            //小文字を大文字変換
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// 指定した文字数のみ入力可能とし、スムーズに入力項目を移動するための処理
        /// </summary>
        private void RX_DATA_TEXT_BOX1_TextChanged(object sender,EventArgs e)
        {
            // Reaching the two-character MaxLength moves focus onward, so bytes can be typed as
            // one continuous hex string: typing "0AFF" fills box 1 with "0A" and box 2 with "FF".
            // SelectAll makes the next keystrokes overwrite any value already in the target box.
            if (RX_DATA_TEXT_BOX1.Text.Length==2)
            {
                RX_DATA_TEXT_BOX2.Focus();
                RX_DATA_TEXT_BOX2.SelectAll();
            }
        }

        /// <summary>
        /// 指定した文字数のみ入力可能とし、スムーズに入力項目を移動するための処理
        /// </summary>
        private void RX_DATA_TEXT_BOX2_TextChanged(object sender, EventArgs e)
        {
            // Same hop from box 2 to box 3. Together with the backspace handlers, this lets the
            // eight boxes behave like one hex field.
            if (RX_DATA_TEXT_BOX2.Text.Length == 2)
            {
                RX_DATA_TEXT_BOX3.Focus();
                RX_DATA_TEXT_BOX3.SelectAll();
            }
        }

        /// <summary>
        /// 指定した文字数のみ入力可能とし、スムーズに入力項目を移動するための処理
        /// </summary>
        private void RX_DATA_TEXT_BOX3_TextChanged(object sender, EventArgs e)
        {
            if (RX_DATA_TEXT_BOX3.Text.Length == 2)
            {
                RX_DATA_TEXT_BOX4.Focus();
                RX_DATA_TEXT_BOX4.SelectAll();
            }
        }

        /// <summary>
        /// 指定した文字数のみ入力可能とし、スムーズに入力項目を移動するための処理
        /// </summary>
        private void RX_DATA_TEXT_BOX4_TextChanged(object sender, EventArgs e)
        {
            if (RX_DATA_TEXT_BOX4.Text.Length == 2)
            {
                RX_DATA_TEXT_BOX5.Focus();
                RX_DATA_TEXT_BOX5.SelectAll();
            }
        }

        /// <summary>
        /// 指定した文字数のみ入力可能とし、スムーズに入力項目を移動するための処理
        /// </summary>
        private void RX_DATA_TEXT_BOX5_TextChanged(object sender, EventArgs e)
        {
            if (RX_DATA_TEXT_BOX5.Text.Length == 2)
            {
                RX_DATA_TEXT_BOX6.Focus();
                RX_DATA_TEXT_BOX6.SelectAll();
            }
        }

        /// <summary>
        /// 指定した文字数のみ入力可能とし、スムーズに入力項目を移動するための処理
        /// </summary>
        private void RX_DATA_TEXT_BOX6_TextChanged(object sender, EventArgs e)
        {
            if (RX_DATA_TEXT_BOX6.Text.Length == 2)
            {
                RX_DATA_TEXT_BOX7.Focus();
                RX_DATA_TEXT_BOX7.SelectAll();
            }
        }

        /// <summary>
        /// 指定した文字数のみ入力可能とし、スムーズに入力項目を移動するための処理
        /// </summary>
        private void RX_DATA_TEXT_BOX7_TextChanged(object sender, EventArgs e)
        {
            // Box 7 hands focus to box 8, the last hop in the chain.
            if (RX_DATA_TEXT_BOX7.Text.Length == 2)
            {
                RX_DATA_TEXT_BOX8.Focus();
                RX_DATA_TEXT_BOX8.SelectAll();
            }
        }
    }
}
