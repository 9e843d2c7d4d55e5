/*
 * Lets the user create or edit one send event: a start trigger (key press, elapsed time or a
 * matching received frame), an interval with its unit, a repeat count and the frame to send. Two
 * FrameInput instances build and validate the frame fields, one for the trigger and one for the
 * sent message. On Add, ReadSendEvent gathers input errors. ADD_BUTTON_Click then checks the slot
 * limit, duplicate receive triggers and the remote-ID plus receive-trigger count against a copy of
 * EventManager.Instance.txList. Only after those checks does it rebuild SettingManager's remote-ID
 * selection, adjust the public per-trigger counters and raise SendEventAdd. The two
 * TxSettingViewSet overloads switch the form between add and edit mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using SA_CAN;
using GarriNix.StickAnalyzerForCan.Setting;
using GarriNix.StickAnalyzerForCan.Resources;

namespace GarriNix.StickAnalyzerForCan.Event.SendEvent
{
    /// <summary>送信イベントの登録・編集フォーム(旧TxSetting)</summary>
    /// <remarks>
    /// SendEventListが1つだけ生成し、オーナーなしのShowDialog()で使い回す。
    /// そのため送信イベントリストにはEventManager.Instance.txListから到達する。
    /// </remarks>
    internal class SendEventSettingForm : Form
    {
        /// <summary>デバイスのスロット数。送信イベントの総数と、(リモートID数 + 受信トリガーのイベント数)の上限</summary>
        private const int EVENT_SLOT_MAX = 16;
        /// <summary>送信間隔の上限(単位 0:ms 1:s 2:min 3:h、いずれも8時間)。SettingFileLoaderと同じ範囲</summary>
        private static readonly int[] INTERVAL_MAX = { 28800000, 28800, 480, 8 };
        /// <summary>経過時間の上限(単位 0:秒 1:分 2:時、いずれも24時間)。SettingFileLoaderと同じ範囲</summary>
        private static readonly int[] START_TIME_MAX = { 86400, 1440, 24 };
        /// <summary>送信間隔の単位の表記</summary>
        private static readonly string[] INTERVAL_UNIT_TEXT = { "ms", "s", "min", "h" };
        /// <summary>経過時間の単位の表記</summary>
        private static readonly string[] START_TIME_UNIT_TEXT = { "s", "min", "h" };
        /// <summary>フレーム種別 リモートフレーム</summary>
        private const short REMOTE_FRAME = 1;
        /// <summary>フレーム種別 エラーフレーム(受信トリガーのみ)</summary>
        private const short ERROR_FRAME = 2;

        /// <summary>開始トリガーがキー入力の送信イベント数</summary>
        public byte txTriggerEventNumber;
        /// <summary>開始トリガーが時間経過の送信イベント数</summary>
        public byte txTimePassageEventNumber;
        /// <summary>開始トリガーがメッセージ受信の送信イベント数</summary>
        public byte txReceptionEventNumber;

        /// <summary>送信イベントの追加(IsUpdate=false)・編集(IsUpdate=true)の通知</summary>
        public event EventHandler<SendEventAddEventArgs> SendEventAdd;

        /// <summary>編集中ならtrue。編集対象はEventManager.Instance.txList.editNumber</summary>
        private bool isEdit;
        /// <summary>開始条件 キー入力</summary>
        private RadioButton KEY_RADIO_BUTTON;
        /// <summary>開始条件 時間経過</summary>
        private RadioButton TIME_RADIO_BUTTON;
        /// <summary>開始条件 メッセージ受信</summary>
        private RadioButton RECEIVE_RADIO_BUTTON;
        /// <summary>トリガーキー(英数字1文字)</summary>
        private TextBox KEY_TEXT_BOX;
        /// <summary>経過時間</summary>
        private NumericUpDown START_TIME_NUMERIC;
        /// <summary>経過時間の単位(秒/分/時)</summary>
        private ComboBox START_TIME_UNIT_COMBO_BOX;
        /// <summary>トリガーとなる受信メッセージの入力欄</summary>
        private FrameInput triggerFrameInput;
        /// <summary>送信間隔</summary>
        private NumericUpDown INTERVAL_NUMERIC;
        /// <summary>送信間隔の単位(ms/s/min/h)</summary>
        private ComboBox INTERVAL_UNIT_COMBO_BOX;
        /// <summary>送信回数(0は連続送信)</summary>
        private NumericUpDown FREQUENCY_NUMERIC;
        /// <summary>送信メッセージの入力欄</summary>
        private FrameInput sendFrameInput;
        /// <summary>登録数ラベル</summary>
        private Label EVENT_NUMBER_LABEL;
        /// <summary>追加/編集ボタン</summary>
        private Button ADD_BUTTON;
        /// <summary>閉じるボタン</summary>
        private Button EXIT_BUTTON;

        /// <summary>コンストラクタ</summary>
        /// <remarks>EventManagerのコンストラクタ内(SendEventList経由)で呼ばれるため、ここでEventManager.Instanceに触れてはならない</remarks>
        public SendEventSettingForm()
        {
            // The controls must exist before the handlers below are attached and before
            // TxSettingViewSet writes to them.
            this.InitializeComponent();

            // 開始条件の選択で、その条件の入力欄だけを有効にする
            this.KEY_RADIO_BUTTON.CheckedChanged += (sender, e) => this.UpdateTriggerEnabled();
            this.TIME_RADIO_BUTTON.CheckedChanged += (sender, e) => this.UpdateTriggerEnabled();
            this.RECEIVE_RADIO_BUTTON.CheckedChanged += (sender, e) => this.UpdateTriggerEnabled();
            this.KEY_TEXT_BOX.KeyPress += new KeyPressEventHandler(this.KEY_TEXT_BOX_KeyPress);
            this.ADD_BUTTON.Click += new EventHandler(this.ADD_BUTTON_Click);
            // 閉じる(未追加の入力は破棄する)
            this.EXIT_BUTTON.Click += (sender, e) => this.Close();

            // Starts in add mode: no trigger selected, interval 100 in the first unit (ms), count
            // 1, empty frame fields.
            this.TxSettingViewSet();
            // Nothing has set the counters yet, so the label first reads Key 0 / Time 0 / Rx 0
            // (0/16).
            this.LabelUpdate();
        }

        /// <summary>開始条件ごとの登録数ラベルを更新する</summary>
        public void LabelUpdate()
        {
            // The byte counters are promoted to int before adding, so the total does not wrap; for
            // example, 3 key, 2 time and 4 receive events show (9/16).
            int total = this.txTriggerEventNumber + this.txTimePassageEventNumber + this.txReceptionEventNumber;
            this.EVENT_NUMBER_LABEL.Text = String.Format("Key {0} / Time {1} / Rx {2}  ({3}/{4})",
                this.txTriggerEventNumber, this.txTimePassageEventNumber, this.txReceptionEventNumber, total, EVENT_SLOT_MAX);
        }

        /// <summary>入力欄を初期化し、追加モードにする</summary>
        public void TxSettingViewSet()
        {
            // With isEdit false, the next Add appends a new event instead of overwriting the one
            // at txList.editNumber.
            this.isEdit = false;
            this.ADD_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("AddText");

            // Leaving all three radio buttons unchecked means pressing Add before choosing a
            // trigger gives the not-selected error in ReadSendEvent.
            this.KEY_RADIO_BUTTON.Checked = false;
            this.TIME_RADIO_BUTTON.Checked = false;
            this.RECEIVE_RADIO_BUTTON.Checked = false;
            this.KEY_TEXT_BOX.Text = String.Empty;
            this.START_TIME_UNIT_COMBO_BOX.SelectedIndex = 0;
            // SetNumericValue clamps, so these defaults never throw; 100 lies within the interval
            // control's 1 to 28800000 range.
            SetNumericValue(this.START_TIME_NUMERIC, 0);
            this.triggerFrameInput.Clear();

            this.INTERVAL_UNIT_COMBO_BOX.SelectedIndex = 0;
            SetNumericValue(this.INTERVAL_NUMERIC, 100);
            SetNumericValue(this.FREQUENCY_NUMERIC, 1);
            this.sendFrameInput.Clear();

            // A radio button that was already unchecked raises no CheckedChanged, so the enabled
            // state is refreshed explicitly rather than left as the previous event set it.
            this.UpdateTriggerEnabled();
        }

        /// <summary>編集する送信イベントを入力欄に反映し、編集モードにする</summary>
        /// <param name="sendEvent">編集する送信イベント</param>
        public void TxSettingViewSet(SendEventStruct sendEvent)
        {
            // isEdit makes ADD_BUTTON_Click replace the entry at txList.editNumber instead of
            // appending.
            this.isEdit = true;
            this.ADD_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("EditText");

            // StartTrigger以外の値(ファイル上はあり得ない)は、SendEventListと同じくメッセージ受信として扱う
            this.KEY_RADIO_BUTTON.Checked = sendEvent.EventStartTrigger == (short)StartTrigger.PutKey;
            this.TIME_RADIO_BUTTON.Checked = sendEvent.EventStartTrigger == (short)StartTrigger.TimePassage;
            // When the stored trigger matches neither PutKey nor TimePassage, neither of the first
            // two buttons is checked, so this one is, and the trigger frame fields are loaded
            // below.
            this.RECEIVE_RADIO_BUTTON.Checked = !this.KEY_RADIO_BUTTON.Checked && !this.TIME_RADIO_BUTTON.Checked;

            // SendTriggerButton holds a character code, with 0 meaning none; for example, 65 is
            // shown as A.
            this.KEY_TEXT_BOX.Text = (sendEvent.SendTriggerButton != 0) ? Convert.ToChar(sendEvent.SendTriggerButton).ToString() : String.Empty;
            // Units outside 0 to 2 fall back to seconds, because assigning an out-of-range
            // SelectedIndex would throw.
            this.START_TIME_UNIT_COMBO_BOX.SelectedIndex = (0 <= sendEvent.StartTimeUnit && sendEvent.StartTimeUnit <= 2) ? sendEvent.StartTimeUnit : 0;
            // Clamped to the control's range of 0 to 86400, which covers every unit.
            SetNumericValue(this.START_TIME_NUMERIC, sendEvent.StartTime);
            // Only a receive trigger has meaningful Selection fields; events built by
            // ReadSendEvent hold -1 there for the other triggers, so the inputs are cleared
            // instead.
            if (this.RECEIVE_RADIO_BUTTON.Checked)
            {
                this.triggerFrameInput.Load(sendEvent.SelectionFrame, sendEvent.SelectionIde, sendEvent.SelectionId, sendEvent.SelectionDlc, sendEvent.SelectionData);
            }
            else
            {
                this.triggerFrameInput.Clear();
            }

            // Interval units outside 0 to 3 fall back to ms.
            this.INTERVAL_UNIT_COMBO_BOX.SelectedIndex = (0 <= sendEvent.SendIntervalUnit && sendEvent.SendIntervalUnit <= 3) ? sendEvent.SendIntervalUnit : 0;
            // Clamped to 1 to 28800000; the per-unit limit is checked again in ReadSendEvent.
            SetNumericValue(this.INTERVAL_NUMERIC, sendEvent.SendInterval);
            // The count control's 0 to 255 range matches the byte-sized SendFrequency.
            SetNumericValue(this.FREQUENCY_NUMERIC, sendEvent.SendFrequency);
            this.sendFrameInput.Load(sendEvent.Frame, sendEvent.Ide, sendEvent.Id, sendEvent.Dlc, sendEvent.Data);

            this.UpdateTriggerEnabled();
        }

        /// <summary>入力欄から送信イベントを作成する。入力誤りはerrorsに追加する</summary>
        /// <param name="errors">エラーメッセージの格納先</param>
        /// <returns>送信イベント</returns>
        private SendEventStruct ReadSendEvent(List<string> errors)
        {
            SendEventStruct sendEvent = new SendEventStruct();

            // 開始条件(キー/時間経過以外の欄は「なし」の値にする)
            sendEvent.StartTimeUnit = -1;
            // -1 in SelectionFrame and SelectionIde marks that there is no trigger frame; a
            // receive trigger overwrites both through triggerFrameInput.Read.
            sendEvent.SelectionFrame = -1;
            sendEvent.SelectionIde = -1;
            sendEvent.SelectionData = String.Empty;
            // A key trigger counts only with exactly one character. A checked key button with an
            // empty box falls through to the not-selected error.
            if (this.KEY_RADIO_BUTTON.Checked && this.KEY_TEXT_BOX.Text.Length == 1)
            {
                sendEvent.EventStartTrigger = (short)StartTrigger.PutKey;
                // SendEventList.TxEventChackが大文字で比較するため、大文字の文字コードで保存する
                sendEvent.SendTriggerButton = (byte)Char.ToUpperInvariant(this.KEY_TEXT_BOX.Text[0]);
            }
            else if (this.TIME_RADIO_BUTTON.Checked)
            {
                sendEvent.EventStartTrigger = (short)StartTrigger.TimePassage;
                // Both TxSettingViewSet overloads set this index, and the drop-down list style
                // keeps it at a list position, so it indexes START_TIME_MAX directly.
                sendEvent.StartTimeUnit = (short)this.START_TIME_UNIT_COMBO_BOX.SelectedIndex;
                // GetNumericValue also picks up digits typed but not yet committed to the control.
                sendEvent.StartTime = (int)GetNumericValue(this.START_TIME_NUMERIC);
                // 上限は単位ごと(24時間)
                if (START_TIME_MAX[sendEvent.StartTimeUnit] < sendEvent.StartTime)
                {
                    // For example, 30 with unit h exceeds START_TIME_MAX[2] = 24 and the message
                    // quotes 24 and h, while 30 with unit min passes.
                    errors.Add(String.Format(LocalizeLibrary.GetLocalizeValue("TxStartTimeRangeError"), START_TIME_MAX[sendEvent.StartTimeUnit], START_TIME_UNIT_TEXT[sendEvent.StartTimeUnit]));
                }
            }
            else if (this.RECEIVE_RADIO_BUTTON.Checked)
            {
                sendEvent.EventStartTrigger = (short)StartTrigger.ReceiveMessage;
                sendEvent.SecetionMessage = true;
                // Read overwrites the -1 placeholders; for an error-frame trigger it leaves ID,
                // DLC and data at 0 and empty.
                this.triggerFrameInput.Read(errors, out sendEvent.SelectionFrame, out sendEvent.SelectionIde, out sendEvent.SelectionId, out sendEvent.SelectionDlc, out sendEvent.SelectionData);
            }
            else
            {   // 開始条件が未選択、またはキーが未入力
                errors.Add(LocalizeLibrary.GetLocalizeValue("TransmissionConditionText") + ": " + LocalizeLibrary.GetLocalizeValue("NotSelectedItemError"));
            }

            // 送信間隔・回数(下限と回数の範囲はNumericUpDownが保証する。間隔の上限は単位ごと(8時間))
            sendEvent.SendIntervalUnit = (short)this.INTERVAL_UNIT_COMBO_BOX.SelectedIndex;
            // The control allows up to 28800000 in every unit, so the value can exceed the limit
            // of the chosen unit.
            sendEvent.SendInterval = (int)GetNumericValue(this.INTERVAL_NUMERIC);
            // For example, 600 min fails (limit 480) while 600 ms passes. Errors accumulate so
            // that every problem is shown together.
            if (INTERVAL_MAX[sendEvent.SendIntervalUnit] < sendEvent.SendInterval)
            {
                errors.Add(String.Format(LocalizeLibrary.GetLocalizeValue("TxIntervalRangeError"), INTERVAL_MAX[sendEvent.SendIntervalUnit], INTERVAL_UNIT_TEXT[sendEvent.SendIntervalUnit]));
            }
            // The cast fits because the control's maximum is 255; 0 means continuous sending.
            sendEvent.SendFrequency = (byte)GetNumericValue(this.FREQUENCY_NUMERIC);

            // 送信メッセージ(データ/リモートのみ)
            this.sendFrameInput.Read(errors, out sendEvent.Frame, out sendEvent.Ide, out sendEvent.Id, out sendEvent.Dlc, out sendEvent.Data);

            // Returned even when errors were added, so the caller checks errors before using the
            // result.
            return sendEvent;
        }

        /// <summary>リモートフレーム応答用のリモートIDリストと、受信トリガーのイベント数を求める(SendEventList.SetSendEventsと同じ規則)</summary>
        /// <param name="sendEvents">登録後の送信イベント一覧</param>
        /// <param name="receiveCount">開始トリガーがメッセージ受信のイベント数</param>
        /// <returns>重複のないリモートIDリスト</returns>
        private static List<ReceiveId> CreateRemoteIdList(List<SendEventStruct> sendEvents, out int receiveCount)
        {
            List<ReceiveId> remoteIdList = new List<ReceiveId>();
            receiveCount = 0;
            foreach (SendEventStruct sendEvent in sendEvents)
            {
                // Any trigger other than key or time is counted as a receive trigger, the same
                // split that CountEvent uses.
                if (sendEvent.EventStartTrigger != (short)StartTrigger.PutKey && sendEvent.EventStartTrigger != (short)StartTrigger.TimePassage)
                {
                    receiveCount++;
                }
                // Only events that send a remote frame contribute remote IDs.
                if (sendEvent.Frame != REMOTE_FRAME)
                {
                    continue;
                }
                // The cast to int fits, since Read limits extended IDs to 0x1FFFFFFF.
                ReceiveId remoteId = new ReceiveId { RemoteId = (int)sendEvent.Id, RemoteIde = sendEvent.Ide, RemoteDlc = sendEvent.Dlc };
                // 同じリモートフレームの受信をトリガーとするイベントがあれば、リモートIDとして登録しない
                bool answered = sendEvents.Exists(ev => ev.EventStartTrigger == (short)StartTrigger.ReceiveMessage && ev.SelectionFrame == REMOTE_FRAME
                    && (long)ev.SelectionId == remoteId.RemoteId && ev.SelectionIde == remoteId.RemoteIde && ev.SelectionDlc == remoteId.RemoteDlc);
                // Entries match on ID, IDE and DLC together. Two events sending remote ID 0x100
                // with DLC 2 add one entry, but DLC 2 and DLC 4 add two.
                bool exists = remoteIdList.Exists(r => r.RemoteId == remoteId.RemoteId && r.RemoteIde == remoteId.RemoteIde && r.RemoteDlc == remoteId.RemoteDlc);
                if (!answered && !exists)
                {
                    remoteIdList.Add(remoteId);
                }
            }
            return remoteIdList;
        }

        /// <summary>開始条件ごとの登録数を増減する(キー入力/時間経過以外はメッセージ受信として数える)</summary>
        /// <param name="startTrigger">開始トリガー</param>
        /// <param name="delta">増減数</param>
        private void CountEvent(short startTrigger, int delta)
        {
            // An unknown trigger value lands in txReceptionEventNumber, in step with the
            // receiveCount in CreateRemoteIdList.
            if (startTrigger == (short)StartTrigger.PutKey)
            {
                this.txTriggerEventNumber = (byte)(this.txTriggerEventNumber + delta);
            }
            else if (startTrigger == (short)StartTrigger.TimePassage)
            {
                this.txTimePassageEventNumber = (byte)(this.txTimePassageEventNumber + delta);
            }
            else
            {
                this.txReceptionEventNumber = (byte)(this.txReceptionEventNumber + delta);
            }
        }

        /// <summary>エラーメッセージを表示する</summary>
        private static void ShowError(string text, string caption)
        {
            // Used for every rejection except the slot limit, which shows a warning icon instead.
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>追加/編集ボタン押下時の処理</summary>
        /// <remarks>ReceiveEventSettingFormと同じく、成功後もフォームは閉じない(編集後は追加モードに戻る)</remarks>
        private void ADD_BUTTON_Click(object sender, EventArgs e)
        {
            List<string> errors = new List<string>();
            SendEventStruct sendEvent = this.ReadSendEvent(errors);
            string errorTitle = StickAnalyzerForCanMessageResources.SendEventAddErrorTitle;
            if (errors.Count != 0)
            {
                // All field errors are shown in one box, one per line, and nothing is registered.
                ShowError(String.Join("\n", errors.ToArray()), errorTitle);
                return;
            }
            // 送信回数0(連続送信)のリモートフレームは送信できない
            if (sendEvent.Frame == REMOTE_FRAME && sendEvent.SendFrequency == 0)
            {
                ShowError(StickAnalyzerForCanMessageResources.SendEventRemoteFrameNotDefineError, errorTitle);
                return;
            }

            SendEventList txList = EventManager.Instance.txList;
            // The checks work on a copy of the list, so a rejected entry leaves txList untouched.
            List<SendEventStruct> sendEvents = new List<SendEventStruct>(txList.GetSendEvents());
            int editNumber = txList.editNumber;
            // The old entry is replaced only when editNumber indexes the copy. In edit mode with
            // editNumber -1, the event is appended to the copy and no old trigger count is
            // removed.
            bool hasOldEvent = this.isEdit && 0 <= editNumber && editNumber < sendEvents.Count;

            // 送信スロットは16個まで(DeviceManager.SetSendEventは17個目以降を送らない)。TxEventMaxError*は送信用に追加したキー
            if (!this.isEdit && EVENT_SLOT_MAX <= sendEvents.Count)
            {
                // An edit does not grow the list, so only additions are limited; with 16 events
                // stored, a 17th is refused.
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("TxEventMaxErrorText"), LocalizeLibrary.GetLocalizeValue("TxEventMaxError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 同じ受信メッセージ(エラーフレームは1つだけ)をトリガーとするイベントは登録できない
            if (sendEvent.EventStartTrigger == (short)StartTrigger.ReceiveMessage && txList.SendEventReceiveMessageCheck(sendEvent, this.isEdit))
            {
                ShowError(LocalizeLibrary.GetLocalizeValue("TxEventRepetitionError"), errorTitle);
                return;
            }

            // 登録後の一覧で、リモートID数 + 受信トリガーのイベント数 が16以下か(SendEventList.SetSendEventsと同じ上限)
            SendEventStruct oldEvent = new SendEventStruct();
            // oldEvent is kept so that its trigger's count can be moved in the counters below.
            if (hasOldEvent)
            {
                oldEvent = sendEvents[editNumber];
                sendEvents[editNumber] = sendEvent;
            }
            else
            {
                sendEvents.Add(sendEvent);
            }
            int receiveCount;
            // For example, 10 receive-triggered events plus 7 distinct unanswered remote IDs make
            // 17 and are refused, while 16 in total passes.
            List<ReceiveId> remoteIdList = CreateRemoteIdList(sendEvents, out receiveCount);
            if (EVENT_SLOT_MAX < remoteIdList.Count + receiveCount)
            {
                // Returning here drops only the copy; SettingManager, the counters and the list
                // are still unchanged.
                ShowError(StickAnalyzerForCanMessageResources.SendEventRemoteFrameOverError, errorTitle);
                return;
            }

            // リモートIDの登録。登録後の一覧から作り直すので、編集前のイベントのIDは(他で使われていなければ)外れる
            SettingManager.Instance.ClearSelectionRemoteMessage();
            // Every check has passed before the selection is cleared above, so a rejected entry
            // cannot leave the selection empty.
            foreach (ReceiveId remoteId in remoteIdList)
            {
                SettingManager.Instance.AddSelectionRemoteMessage(remoteId);
            }

            // 開始条件ごとの登録数(編集で開始条件が変わった場合は移す)
            if (hasOldEvent)
            {
                // Removing the old trigger's count before adding the new one moves a single count
                // when an edit changes the trigger, for example Key -1 and Time +1; with the same
                // trigger, the totals stay as they were.
                this.CountEvent(oldEvent.EventStartTrigger, -1);
            }
            this.CountEvent(sendEvent.EventStartTrigger, 1);
            this.LabelUpdate();

            // 一覧へ通知(SendEventList.sendEventAddが追加、または選択行を上書きする)
            EventHandler<SendEventAddEventArgs> handler = this.SendEventAdd;
            if (handler != null)
            {
                // isEdit is still set at this point, so subscribers learn whether to append or
                // overwrite.
                handler(this, new SendEventAddEventArgs(sendEvent, this.isEdit));
            }

            if (this.isEdit)
            {
                // 編集終了。一覧側もeditNumberを-1に戻している
                this.isEdit = false;
                this.ADD_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("AddText");
            }
        }

        /// <summary>選択された開始条件の入力欄だけを有効にする</summary>
        private void UpdateTriggerEnabled()
        {
            this.KEY_TEXT_BOX.Enabled = this.KEY_RADIO_BUTTON.Checked;
            this.START_TIME_NUMERIC.Enabled = this.TIME_RADIO_BUTTON.Checked;
            this.START_TIME_UNIT_COMBO_BOX.Enabled = this.TIME_RADIO_BUTTON.Checked;
            // FrameInput stores this flag so its own frame and DLC handlers reapply it.
            this.triggerFrameInput.UpdateEnabled(this.RECEIVE_RADIO_BUTTON.Checked);
        }

        /// <summary>トリガーキーは英数字1文字(大文字で表示)</summary>
        private void KEY_TEXT_BOX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-casing before the test lets lowercase letters pass the A to Z check.
            char key = Char.ToUpperInvariant(e.KeyChar);
            // Backspace is allowed so the single character can be deleted.
            if ((key < '0' || '9' < key) && (key < 'A' || 'Z' < key) && key != '\b')
            {
                e.Handled = true;
            }
            // Assigning the upper-cased character inserts a capital; for rejected keys, Handled
            // already stops the insertion.
            e.KeyChar = key;
        }

        /// <summary>範囲内に丸めて値を設定する(範囲外の設定による例外を防ぐ)</summary>
        private static void SetNumericValue(NumericUpDown numeric, decimal value)
        {
            // For example, 100000 into START_TIME_NUMERIC (maximum 86400) is stored as 86400,
            // where setting Value directly would throw ArgumentOutOfRangeException.
            numeric.Value = Math.Min(numeric.Maximum, Math.Max(numeric.Minimum, value));
        }

        /// <summary>入力途中の文字列も含めてNumericUpDownの値を取得する(範囲内に丸めて確定する)</summary>
        /// <remarks>フォーカスを移さずに追加ボタンを押した場合や、Monoで値が未確定のまま残る場合に備える</remarks>
        private static decimal GetNumericValue(NumericUpDown numeric)
        {
            decimal value;
            // Integer style with invariant culture means text with a decimal point or separator
            // fails to parse, and the last committed Value is returned.
            if (Decimal.TryParse(numeric.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                SetNumericValue(numeric, value);
            }
            return numeric.Value;
        }

        /// <summary>位置とサイズを指定してコントロールを配置する</summary>
        private static T Place<T>(Control parent, T control, int x, int y, int width, int height) where T : Control
        {
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            parent.Controls.Add(control);
            // Returns the control as its own type so callers can keep setting its properties.
            return control;
        }

        /// <summary>選択肢を設定したドロップダウンリストを作成する</summary>
        private static ComboBox CreateComboBox(params string[] items)
        {
            ComboBox comboBox = new ComboBox();
            // A drop-down list accepts no typed text, so the selection is always one of the given
            // items or none.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(items);
            return comboBox;
        }

        /// <summary>コントロールの生成と配置</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // --- 開始条件
            GroupBox triggerGroupBox = Place(this, new GroupBox(), 10, 8, 530, 152);
            triggerGroupBox.Text = LocalizeLibrary.GetLocalizeValue("TransmissionConditionText");
            // キー入力: [○] [A] 押下
            this.KEY_RADIO_BUTTON = Place(triggerGroupBox, new RadioButton(), 12, 20, 20, 22);
            this.KEY_TEXT_BOX = Place(triggerGroupBox, new TextBox(), 36, 20, 30, 21);
            this.KEY_TEXT_BOX.MaxLength = 1;
            this.KEY_TEXT_BOX.CharacterCasing = CharacterCasing.Upper;
            this.KEY_TEXT_BOX.ImeMode = ImeMode.Disable;
            this.KEY_TEXT_BOX.ShortcutsEnabled = false;
            Place(triggerGroupBox, new Label(), 72, 23, 200, 18).Text = LocalizeLibrary.GetLocalizeValue("PressingText");
            // 時間経過: [○] [10] [秒経過]
            this.TIME_RADIO_BUTTON = Place(triggerGroupBox, new RadioButton(), 12, 46, 20, 22);
            this.START_TIME_NUMERIC = Place(triggerGroupBox, new NumericUpDown(), 36, 46, 90, 21);
            this.START_TIME_NUMERIC.Maximum = START_TIME_MAX[0];
            this.START_TIME_UNIT_COMBO_BOX = Place(triggerGroupBox, CreateComboBox(LocalizeLibrary.GetLocalizeValue("SecondPassageText"),
                LocalizeLibrary.GetLocalizeValue("MinitesPassageText"), LocalizeLibrary.GetLocalizeValue("HourPassageText")), 132, 46, 120, 21);
            // メッセージ受信: [○] 受信メッセージ + フレーム構成
            this.RECEIVE_RADIO_BUTTON = Place(triggerGroupBox, new RadioButton(), 12, 72, 300, 22);
            this.RECEIVE_RADIO_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("ReceptMessageText");
            this.triggerFrameInput = new FrameInput(triggerGroupBox, 12, 98, LocalizeLibrary.GetLocalizeValue("TransmissionConditionText"),
                LocalizeLibrary.GetLocalizeValue("DataText"), LocalizeLibrary.GetLocalizeValue("RemoteText"), LocalizeLibrary.GetLocalizeValue("ErrorRectptText"));

            // --- 送信メッセージ
            GroupBox messageGroupBox = Place(this, new GroupBox(), 10, 166, 530, 104);
            messageGroupBox.Text = LocalizeLibrary.GetLocalizeValue("TransmissionMessageText");
            Place(messageGroupBox, new Label(), 12, 23, 100, 18).Text = LocalizeLibrary.GetLocalizeValue("TransmissionIntervalText");
            this.INTERVAL_NUMERIC = Place(messageGroupBox, new NumericUpDown(), 114, 20, 90, 21);
            this.INTERVAL_NUMERIC.Minimum = 1;
            this.INTERVAL_NUMERIC.Maximum = INTERVAL_MAX[0];
            this.INTERVAL_UNIT_COMBO_BOX = Place(messageGroupBox, CreateComboBox(INTERVAL_UNIT_TEXT), 210, 20, 60, 21);
            Place(messageGroupBox, new Label(), 286, 23, 90, 18).Text = LocalizeLibrary.GetLocalizeValue("TransimissionFrequencyText");
            this.FREQUENCY_NUMERIC = Place(messageGroupBox, new NumericUpDown(), 378, 20, 60, 21);
            this.FREQUENCY_NUMERIC.Maximum = 255;
            Place(messageGroupBox, new Label(), 442, 23, 80, 18).Text = LocalizeLibrary.GetLocalizeValue("FrequencyText") + " (0:∞)";
            this.sendFrameInput = new FrameInput(messageGroupBox, 12, 50, LocalizeLibrary.GetLocalizeValue("TransmissionMessageText"),
                LocalizeLibrary.GetLocalizeValue("DataText"), LocalizeLibrary.GetLocalizeValue("RemoteText"));

            // --- 登録数とボタン
            this.EVENT_NUMBER_LABEL = Place(this, new Label(), 12, 284, 320, 18);
            this.ADD_BUTTON = Place(this, new Button(), 348, 279, 92, 26);
            this.EXIT_BUTTON = Place(this, new Button(), 448, 279, 92, 26);
            this.EXIT_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("ApplicationEndText");

            // --- SendEventSettingForm
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(550, 314);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.CancelButton = this.EXIT_BUTTON;
            this.Name = "TxSetting";
            this.ResumeLayout(false);
        }

        /// <summary>フレーム・IDE・ID・DLC・データの入力欄一式(送信メッセージとトリガーの受信メッセージで共用)</summary>
        private sealed class FrameInput
        {
            /// <summary>フレーム(0:データ 1:リモート 2:エラー)</summary>
            private readonly ComboBox frameComboBox;
            /// <summary>IDE(0:標準 1:拡張)</summary>
            private readonly ComboBox ideComboBox;
            /// <summary>ID(16進)</summary>
            private readonly TextBox idTextBox;
            /// <summary>DLC(0～8)</summary>
            private readonly TextBox dlcTextBox;
            /// <summary>データ(16進2桁×8)</summary>
            private readonly TextBox[] dataTextBoxes = new TextBox[8];
            /// <summary>エラーメッセージの先頭に付ける項目名</summary>
            private readonly string caption;
            /// <summary>入力欄全体が有効か</summary>
            private bool active = true;

            /// <summary>見出しと入力欄をparentの(x, y)から配置する</summary>
            public FrameInput(Control parent, int x, int y, string caption, params string[] frames)
            {
                // The caption prefixes every error that Read adds, telling the trigger input apart
                // from the send input.
                this.caption = caption;
                string[] headers = { "Frame", LocalizeLibrary.GetLocalizeValue("IDEText"), "ID", "DLC", "Data" };
                // Header offsets line up with the fields placed below: frame at 0, IDE at 96, ID
                // at 172, DLC at 250, data from 282.
                int[] headerX = { 0, 96, 172, 250, 282 };
                int[] headerWidth = { 92, 72, 74, 30, 222 };
                for (int i = 0; i < headers.Length; i++)
                {
                    Place(parent, new Label(), x + headerX[i], y, headerWidth[i], 16).Text = headers[i];
                }
                // The frames argument supplies the items, so the send input offers data and remote
                // while the trigger input also offers error; Load and Read use the index as the
                // frame type.
                this.frameComboBox = Place(parent, CreateComboBox(frames), x, y + 18, 90, 21);
                this.ideComboBox = Place(parent, CreateComboBox(LocalizeLibrary.GetLocalizeValue("StButtonText"), LocalizeLibrary.GetLocalizeValue("ExButtonText")), x + 96, y + 18, 70, 21);
                this.idTextBox = Place(parent, new TextBox(), x + 172, y + 18, 72, 21);
                this.dlcTextBox = Place(parent, new TextBox(), x + 250, y + 18, 26, 21);
                // One character, together with the key filter, keeps DLC within 0 to 8.
                this.dlcTextBox.MaxLength = 1;
                // ID digits pass through the shared hex filter; their MaxLength is set by the IDE
                // handler.
                this.idTextBox.KeyPress += new KeyPressEventHandler(HexTextBox_KeyPress);
                this.dlcTextBox.KeyPress += new KeyPressEventHandler(this.dlcTextBox_KeyPress);
                this.dlcTextBox.TextChanged += new EventHandler(this.dlcTextBox_TextChanged);
                this.frameComboBox.SelectedIndexChanged += new EventHandler(this.frameComboBox_SelectedIndexChanged);
                this.ideComboBox.SelectedIndexChanged += new EventHandler(this.ideComboBox_SelectedIndexChanged);
                for (int i = 0; i < this.dataTextBoxes.Length; i++)
                {
                    // Data boxes are 28 px apart, so box i sits at x + 282 + 28·i, and the last (i
                    // = 7) at x + 478.
                    TextBox dataTextBox = Place(parent, new TextBox(), x + 282 + i * 28, y + 18, 26, 21);
                    dataTextBox.MaxLength = 2;
                    // Tag holds the index so the shared handlers can find the neighbouring boxes.
                    dataTextBox.Tag = i;
                    dataTextBox.KeyPress += new KeyPressEventHandler(this.dataTextBox_KeyPress);
                    dataTextBox.TextChanged += new EventHandler(this.dataTextBox_TextChanged);
                    this.dataTextBoxes[i] = dataTextBox;
                }
                // The list is built from the eight data boxes with the ID and DLC boxes appended,
                // so all ten show upper case and disable the IME.
                List<TextBox> textBoxes = new List<TextBox>(this.dataTextBoxes) { this.idTextBox, this.dlcTextBox };
                textBoxes.ForEach(textBox => { textBox.CharacterCasing = CharacterCasing.Upper; textBox.ImeMode = ImeMode.Disable; });
            }

            /// <summary>入力欄を初期化する(データフレーム、標準ID、空欄)</summary>
            public void Clear()
            {
                // Load with ID 0 and DLC 0 would show 000 and 0, so both texts are blanked
                // afterwards.
                this.Load(0, 0, 0, 0, String.Empty);
                this.idTextBox.Text = String.Empty;
                this.dlcTextBox.Text = String.Empty;
            }

            /// <summary>値を入力欄に反映する。データは空白区切りの16進文字列</summary>
            public void Load(short frame, short ide, uint id, byte dlc, string data)
            {
                // Out-of-range frame values, such as the -1 placeholder, show as the first item.
                this.frameComboBox.SelectedIndex = (0 <= frame && frame < this.frameComboBox.Items.Count) ? frame : 0;
                // IDEの設定でIDの桁数が切り詰められるため、IDより先に設定する(-1などはIDの大きさで判断)
                this.ideComboBox.SelectedIndex = (ide == 0 || ide == 1) ? ide : ((0x7FF < id) ? 1 : 0);
                // For example, ID 0x1A shows as 01A with standard IDE and as 0000001A with
                // extended IDE.
                this.idTextBox.Text = id.ToString((this.ideComboBox.SelectedIndex == 0) ? "X3" : "X8");
                // A DLC above 8 is left blank, which Read then reports as a DLC error.
                this.dlcTextBox.Text = (dlc <= 8) ? dlc.ToString() : String.Empty;
                // Tokens beyond the eighth are ignored, and fewer tokens leave the trailing boxes
                // empty.
                string[] tokens = (data ?? String.Empty).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < this.dataTextBoxes.Length; i++)
                {
                    this.dataTextBoxes[i].Text = (i < tokens.Length) ? tokens[i].ToUpperInvariant() : String.Empty;
                }
                // The stored active flag is reapplied because the frame and DLC just loaded change
                // which fields are enabled.
                this.UpdateEnabled(this.active);
            }

            /// <summary>入力欄の値を読み取る。入力誤りはerrorsに追加する</summary>
            public void Read(List<string> errors, out short frame, out short ide, out uint id, out byte dlc, out string data)
            {
                frame = (short)this.frameComboBox.SelectedIndex;
                // These defaults give defined out values on every early return.
                ide = 0;
                id = 0;
                dlc = 0;
                data = String.Empty;
                if (frame == ERROR_FRAME)
                {   // エラーフレームはID・DLC・データを持たない
                    return;
                }

                ide = (short)this.ideComboBox.SelectedIndex;
                // Standard IDs are 11 bits (at most 0x7FF) and extended IDs 29 bits; for example,
                // 800 fails as standard but passes as extended.
                uint limit = (ide == 0) ? 0x7FFu : 0x1FFFFFFFu;
                uint value;
                // Empty text fails the parse, so a blank ID is reported as an error.
                if (UInt32.TryParse(this.idTextBox.Text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value) && value <= limit)
                {
                    id = value;
                }
                else
                {
                    errors.Add(this.caption + ": " + LocalizeLibrary.GetLocalizeValue((ide == 0) ? "IdStError" : "IdExError"));
                }

                // A DLC error ends the read because the data count depends on it, whereas an ID
                // error does not.
                int dlcValue = this.DlcValue;
                if (dlcValue < 0)
                {
                    errors.Add(this.caption + ": " + LocalizeLibrary.GetLocalizeValue("DlcError"));
                    return;
                }
                dlc = (byte)dlcValue;

                // Remote frames keep an empty data string but still carry their DLC.
                if (frame != REMOTE_FRAME)
                {   // データはDLCの数だけ、2桁の大文字16進を空白1つで区切る("11 22 33")
                    // For example, DLC 3 with boxes 11, 2 and 33 gives "11 02 33"; boxes beyond
                    // the DLC are ignored.
                    string[] bytes = new string[dlc];
                    for (int i = 0; i < dlc; i++)
                    {
                        byte b;
                        if (!Byte.TryParse(this.dataTextBoxes[i].Text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out b))
                        {
                            errors.Add(this.caption + ": " + LocalizeLibrary.GetLocalizeValue("DataAndDlcError"));
                            // Reading stops at the first unparsable box, so at most one data error
                            // is reported.
                            return;
                        }
                        bytes[i] = b.ToString("X2");
                    }
                    data = String.Join(" ", bytes);
                }
            }

            /// <summary>入力欄の有効無効を更新する。データ欄はデータフレームでDLCの数だけ有効</summary>
            /// <param name="active">入力欄全体を有効にするか</param>
            public void UpdateEnabled(bool active)
            {
                this.active = active;
                // Error frames have no ID, so IDE, ID and DLC are disabled for them.
                bool hasId = active && this.frameComboBox.SelectedIndex != ERROR_FRAME;
                this.frameComboBox.Enabled = active;
                this.ideComboBox.Enabled = hasId;
                this.idTextBox.Enabled = hasId;
                this.dlcTextBox.Enabled = hasId;
                // For example, a data frame with DLC 3 enables boxes 0 to 2, while a blank DLC
                // gives -1 and disables them all.
                int dataCount = (hasId && this.frameComboBox.SelectedIndex != REMOTE_FRAME) ? this.DlcValue : 0;
                for (int i = 0; i < this.dataTextBoxes.Length; i++)
                {
                    this.dataTextBoxes[i].Enabled = i < dataCount;
                }
            }

            /// <summary>入力されたDLC(未入力・範囲外は-1)</summary>
            private int DlcValue
            {
                get
                {
                    string text = this.dlcTextBox.Text;
                    // The character check means 9, a letter or two characters all give -1 instead
                    // of being parsed.
                    return (text.Length == 1 && '0' <= text[0] && text[0] <= '8') ? text[0] - '0' : -1;
                }
            }

            /// <summary>フレーム変更時の処理</summary>
            private void frameComboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                this.UpdateEnabled(this.active);
            }

            /// <summary>IDE変更時にIDの最大桁数(標準3桁/拡張8桁)を変更し、超える桁を取り除く</summary>
            private void ideComboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                // Standard IDs fit in 3 hex digits and extended IDs in 8.
                this.idTextBox.MaxLength = (this.ideComboBox.SelectedIndex == 1) ? 8 : 3;
                // Changing MaxLength does not shorten existing text, so the extra digits are cut
                // here; for example, 1ABCDEF0 switched to standard becomes 1AB.
                if (this.idTextBox.MaxLength < this.idTextBox.Text.Length)
                {
                    this.idTextBox.Text = this.idTextBox.Text.Substring(0, this.idTextBox.MaxLength);
                }
            }

            /// <summary>DLCは0～8のみ入力可</summary>
            private void dlcTextBox_KeyPress(object sender, KeyPressEventArgs e)
            {
                if ((e.KeyChar < '0' || '8' < e.KeyChar) && e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }

            /// <summary>DLC変更時にデータ欄の有効数を更新し、入力中なら最初のデータ欄へ移動する</summary>
            private void dlcTextBox_TextChanged(object sender, EventArgs e)
            {
                // The data boxes are enabled for the new DLC first, so the focus move below checks
                // the updated state.
                this.UpdateEnabled(this.active);
                // Focused limits the jump to user typing, so values set by Load leave focus where
                // it was.
                if (this.dlcTextBox.Focused && this.dataTextBoxes[0].Enabled)
                {
                    this.dataTextBoxes[0].Focus();
                }
            }

            /// <summary>データ欄は16進のみ入力可。空欄でBackSpaceなら前の欄へ戻る</summary>
            private void dataTextBox_KeyPress(object sender, KeyPressEventArgs e)
            {
                TextBox textBox = (TextBox)sender;
                int index = (int)textBox.Tag;
                // Only an empty box with a predecessor jumps back; the first box stays put.
                if (e.KeyChar == '\b' && textBox.Text.Length == 0 && 0 < index)
                {
                    this.dataTextBoxes[index - 1].Focus();
                    this.dataTextBoxes[index - 1].SelectAll();
                }
                // The hex filter then decides whether the key itself is inserted.
                HexTextBox_KeyPress(sender, e);
            }

            /// <summary>2桁入力したら次のデータ欄へ移動する</summary>
            private void dataTextBox_TextChanged(object sender, EventArgs e)
            {
                TextBox textBox = (TextBox)sender;
                int next = (int)textBox.Tag + 1;
                // The next box must be enabled, so automatic advancing stops at the last box the
                // DLC allows.
                if (textBox.Focused && textBox.Text.Length == 2 && next < this.dataTextBoxes.Length && this.dataTextBoxes[next].Enabled)
                {
                    this.dataTextBoxes[next].Focus();
                }
            }

            /// <summary>16進数字とBackSpaceのみ入力可(大文字で表示)</summary>
            private static void HexTextBox_KeyPress(object sender, KeyPressEventArgs e)
            {
                char key = Char.ToUpperInvariant(e.KeyChar);
                // Uri.IsHexDigit accepts 0 to 9 and A to F in either case; assigning the
                // upper-cased key stores capitals.
                if (!Uri.IsHexDigit(key) && key != '\b')
                {
                    e.Handled = true;
                }
                e.KeyChar = key;
            }
        }
    }
}
