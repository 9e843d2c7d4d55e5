/*
 * Shows a list of CAN send events in a details list view and keeps a backing List<SendEventStruct>
 * in step with it, so that index i of the list and row i of the view always describe the same
 * event. Events come in through the owned settings dialog's SendEventAdd event (append or
 * overwrite), arrive all at once through SetSendEvents, leave through SendEventRemoveAt, and are
 * reordered by context menu handlers that swap both the list and the view rows. Removal and bulk
 * loading also keep the dialog's per-trigger counters and the remote-frame IDs registered with
 * SettingManager up to date. TxEventChack walks the same list and hands list indexes to Main as
 * event numbers to start or stop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using GarriNix.StickAnalyzerForCan.Mdi;
using GarriNix.StickAnalyzerForCan.Setting;
using GarriNix.StickAnalyzerForCan.Resources;

namespace GarriNix.StickAnalyzerForCan.Event.SendEvent
{
    /// <summary>
    /// 送信イベント登録画面のリストビュー表示部
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form"/>
    internal class SendEventList : Form
    {
        /// <summary>
        /// Lowercase hex, zero-padded to three digits, used as the ID prefix of a reception trigger
        /// on a standard frame; for example, 0x7E becomes "ID 07e".
        /// </summary>
        private static readonly string STANDARD_ID_FORMAT = "ID {0, 0:x3}";
        /// <summary>
        /// Uppercase hex, zero-padded to eight digits, used for an extended frame; for example,
        /// 0x1ABCDE becomes "ID 001ABCDE".
        /// </summary>
        private static readonly string EXTEND_ID_FORMAT = "ID {0, 0:X8}";

        /// <summary>
        /// 編集するイベント番号
        /// </summary>
        public int editNumber = 99;
        /// <summary>
        /// 送信イベント設定フォームのインスタンス
        /// </summary>
        public SendEventSettingForm txSetting;

        /// <summary>
        /// 送信イベントリスト
        /// </summary>
        private List<SendEventStruct> sendEventList;
        /// <summary>
        /// 送信イベント構造体
        /// </summary>
        private SendEventStruct tempSendEventStruct;

        /// <summary>
        /// カスタムリストビュー
        /// </summary>
        private CustomListView sendEventListView;
        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        private ContextMenu contextMenu;
        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// リモートIDのリストに追加する
        /// </summary>
        /// <param name="remoteIdList">リモートIDのリスト</param>
        /// <param name="remoteId">追加するリモートID</param>
        private void addRemoteIdList(List<ReceiveId> remoteIdList, ReceiveId remoteId)
        {
            // Adds remoteId unless an entry with the same RemoteId, RemoteIde and RemoteDlc is
            // already present, so the list stays free of duplicates. The empty-list branch gives
            // the same result the loop would give on zero items.
            if (0 < remoteIdList.Count)
            {   //リモートフレームリストが空でない場合
                // Stays true until an existing entry matches on all three fields.
                bool RemoteSearch = true;
                foreach (ReceiveId remoteId0 in remoteIdList)
                {
                    // All three fields must match. The same ID with a different DLC counts as a
                    // different remote message and is added as its own entry.
                    if ((remoteId0.RemoteId == remoteId.RemoteId) && (remoteId0.RemoteIde == remoteId.RemoteIde) && (remoteId0.RemoteDlc == remoteId.RemoteDlc))
                    {
                        RemoteSearch = false;
                        break;
                    }
                }
                if (RemoteSearch)
                {   //リスト存在しない
                    remoteIdList.Add(remoteId);
                }
            }
            else
            {   //空の時
                remoteIdList.Add(remoteId);
            }
        }
        /// <summary>
        /// リモート送受信イベントリスト削除
        /// </summary>
        private void removeRemoteId(SendEventStruct sendEvent)
        {
            // Only remote-frame events (Frame == 1) have a remote ID. For any other frame,
            // oldRemoteId stays null and the method does nothing. The caller must remove the event
            // from sendEventList first, otherwise the loop below finds the event itself and never
            // unregisters it.
            ReceiveId? oldRemoteId = null;
            if (sendEvent.Frame == 1) //！送信フレーム
            {
                // Builds the key from the sent frame's ID, IDE and DLC. The ID is narrowed to int
                // to match ReceiveId.RemoteId.
                oldRemoteId = new ReceiveId { RemoteId = (int)sendEvent.Id, RemoteIde = sendEvent.Ide, RemoteDlc = sendEvent.Dlc };
            }
            if (oldRemoteId != null)
            {
                bool remote = true;
                // The remote ID is kept while any remaining remote-frame event has a matching
                // sent ID, IDE and DLC. It is unregistered only when none match.
                foreach (SendEventStruct ev in this.sendEventList)
                {
                    if ((ev.Frame == 1) && ((int)ev.Id == oldRemoteId.Value.RemoteId) && (ev.Ide == oldRemoteId.Value.RemoteIde) && (ev.Dlc == oldRemoteId.Value.RemoteDlc))
                    {
                        remote = false;
                        break;
                    }
                }
                if (remote)
                {
                    // No remaining remote-frame event uses this ID/IDE/DLC, so it is dropped from
                    // SettingManager's selection set.
                    SettingManager.Instance.RemoveSelectionRemoteMessage(oldRemoteId.Value);
                }
            }
        }        

        /// <summary>
        /// 送信イベントを指定したインデックスから削除する
        /// </summary>
        /// <param name="index">削除するイベントのインデックス</param>
        public void SendEventRemoveAt(int index)
        {
            // Reduces the dialog's counter for this event's start trigger. Any trigger other than
            // PutKey or TimePassage is counted as message reception, the same split SetSendEvents
            // uses. The index is not range-checked and must be valid for both the list and the
            // view.
            if (sendEventList[index].EventStartTrigger == (short)StartTrigger.PutKey)           //開始トリガーがキー入力の場合
            { 
                txSetting.txTriggerEventNumber--;                                                     //カウントを減らす
            }
            else if (sendEventList[index].EventStartTrigger == (short)StartTrigger.TimePassage)  //開始トリガーが時間経過の場合
            {
                txSetting.txTimePassageEventNumber--;                                                 //カウントを減らす
            }
            else                                                                                //開始トリガーがメッセージ受信の場合
            {
                txSetting.txReceptionEventNumber--;                                                   //カウントを減らす
            }
            
            // A copy is kept because removeRemoteId needs the event after it has left the list.
            SendEventStruct temp = sendEventList[index];                //イベント構造体
            sendEventList.RemoveAt(index);                              //インデックスを指定してリストから削除する

            // This call must come after RemoveAt. If it ran earlier, the event being deleted would
            // still match itself and its remote ID would never be unregistered.
            removeRemoteId(temp);                                       //リモートイベント削除

            // The same index is used on the view, which relies on list and view rows being
            // aligned.
            sendEventListView.Items[index].Remove();                    //リストビューから削除する
            txSetting.LabelUpdate();                                    //ラベル更新

            // Moves the selection to the row that took the deleted row's place. With three rows,
            // deleting index 1 selects the former index 2 (now 1). Deleting index 2 leaves Count
            // 2, which is not greater than 2, so the last row (index 1) is selected. Deleting the
            // only row leaves nothing selected.
            if (sendEventListView.Items.Count > index)                  //対象のインデックスが存在した場合
            {
                sendEventListView.Items[index].Selected = true;         //削除した次のインデックスを選択する
            }
            else if(sendEventListView.Items.Count != 0)                 //対象のインデックスが存在しないけど0でない場合
            {
                sendEventListView.Items[sendEventListView.Items.Count - 1].Selected = true;     //最後尾の行を選択する
            }

            // Refreshes the event count shown in the main window.
            Main.Instance.EventCountLabelChange();
        }

        /// <summary>
        /// 指定した番地の送信イベントを取得する
        /// </summary>
        /// <param name="index">取得する送信イベントの番地</param>
        public SendEventStruct GetSendEvent(int index)
        {
            // Records the index in editNumber as a side effect, so a later
            // SendEventReceiveMessageCheck with isEdit true skips this event. An invalid index
            // throws from the list indexer.
            this.editNumber = index;
            return this.sendEventList[this.editNumber];
        }

        /// <summary>
        /// 送信イベントをすべてリストから取得する
        /// </summary>
        public SendEventStruct[] GetSendEvents()
        {
            // Returns a new array, so a caller cannot change the list's length or order through
            // it.
            return this.sendEventList.ToArray();
        }

        /// <summary>
        /// 送信イベントリストビューに送信イベントをセットする
        /// </summary>
        public void SetSendEvents(SendEventStruct[] sendEvents)
        {
            bool ErrorFlag = false;//エラー検知フラグ

            // The three counters replace the dialog's counters only if the whole set is accepted
            // below.
            byte TriggerCount = 0;      //キートリガーカウント
            byte TimePassageCount = 0;  //時間経過カウント
            byte ReceiveCount = 0;      //メッセージ受信カウント

            // Collects the remote IDs of sent remote frames that no reception trigger in the same
            // set already listens for.
            List<ReceiveId> remoteIdList = new List<ReceiveId>();
            List<SendEventStruct> eventList = new List<SendEventStruct>();
            //解析開始/終了に送信フレームがないか？
            foreach (SendEventStruct sendEvent in sendEvents)
            {//リスト内のイベント構造体を回す送信フレームか
                // Only sent remote frames produce a remote ID. Data frames go straight to the
                // temporary list.
                if (sendEvent.Frame == 1)
                {//送信フレーム
                    //リモートIDのリストデータ作成
                    bool remote = true;
                    ReceiveId remoteId = new ReceiveId { RemoteId = (int)sendEvent.Id, RemoteIde = sendEvent.Ide, RemoteDlc = sendEvent.Dlc };
                    // Scans the whole incoming array, not the current list. For example, a sent
                    // remote frame with ID 0x100, IDE 0, DLC 8 is skipped if any reception event
                    // selects a remote frame with ID 0x100, IDE 0, DLC 8.
                    foreach (SendEventStruct ev in sendEvents)
                    {
                        if ((ev.EventStartTrigger == (short)StartTrigger.ReceiveMessage) && (ev.SelectionFrame == 1) && (remoteId.RemoteId == (long)ev.SelectionId) && (remoteId.RemoteIde == ev.SelectionIde) && (remoteId.RemoteDlc == ev.SelectionDlc))
                        {
                            remote = false;
                            break;
                        }
                    }
                    if (remote)
                    {   //リスト存在しない 
                        // Duplicates collapse here, so two sent remote frames with the same ID,
                        // IDE and DLC count once toward the limit below.
                        this.addRemoteIdList(remoteIdList, remoteId);  //リモートリストへ追加
                    }
                }


                // Every event is kept, whatever its frame type, in its original order.
                eventList.Add(sendEvent);  //一時リストに送信イベントを追加する
                if (sendEvent.EventStartTrigger == (short)StartTrigger.PutKey)               //開始トリガーがキー入力の場合
                {
                    TriggerCount++;                                                         //トリガーカウント加算
                }                                                                           
                else if (sendEvent.EventStartTrigger == (short)StartTrigger.TimePassage)     //開始トリガーが時間経過の場合
                {
                    TimePassageCount++;                                                     //時間経過カウント加算
                }
                else   
                {
                    // Anything other than a key or time-passage trigger is counted as message
                    // reception.
                    ReceiveCount++;                                                         //メッセージ受信データ数
                }
            }
            if (!ErrorFlag)
            {   //エラーフラグがなければ
                // Unique remote IDs plus reception-triggered events may total at most 16. For
                // example, 10 reception events and 7 unique remote IDs make 17, so the set is
                // rejected. Up to here only local variables were touched, so a rejection leaves
                // the list, the view and SettingManager as they were.
                if(remoteIdList.Count + ReceiveCount <= 16)
                {
                    // The view is emptied before refilling so that its rows line up with the list
                    // rebuilt below.
                    this.sendEventListView.Items.Clear();       //送信イベントリスト表示をクリアする

                    //エリアリスト追加
                    SettingManager.Instance.ClearSelectionRemoteMessage();
                    // Clearing first means the registered remote IDs are replaced by this set, not
                    // merged with the previous one.
                    foreach (ReceiveId remoteId in remoteIdList)
                    {
                        SettingManager.Instance.AddSelectionRemoteMessage(remoteId);
                    }

                    this.sendEventList.Clear();                 //送信イベントリストをクリアする

                    foreach (SendEventStruct sendEvent in eventList)
                    {//送信イベントに格納されているデータをリストの数だけ送信イベントリスト表示に追加する
                        this.sendEventList.Add(sendEvent);      //送信イベントリストに送信イベントを追加する
                        // ListViewItemsAdd reads tempSendEventStruct, so the field must be set to
                        // this event before each call.
                        this.tempSendEventStruct = sendEvent;
                        this.ListViewItemsAdd();                //イベントリスト表示追加
                    }

                    // The counters are overwritten, not added to, because the list was fully
                    // replaced.
                    this.txSetting.txTriggerEventNumber = TriggerCount;         //トリガーカウントに格納する
                    this.txSetting.txTimePassageEventNumber = TimePassageCount; //時間経過数に格納する
                    this.txSetting.txReceptionEventNumber = ReceiveCount;       //メッセージ受信数に格納する

                    this.txSetting.LabelUpdate();                               //ラベルの更新
                    Main.Instance.EventCountLabelChange();                      //イベント登録数ラベルの更新
                }
                else
                {
                    // The limit was exceeded, so nothing is applied and the user sees an error.
                    MessageBox.Show(StickAnalyzerForCanMessageResources.SendEventRemoteFrameOverError, StickAnalyzerForCanMessageResources.SendEventAddErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 送信イベントリストのインスタンスを生成する
        /// </summary>
        /// <remarks>コンストラクタは、インスタンス作成時、他に特に処理がない場合、プロパティの初期化とイベントハンドラ登録のみを行う。
        /// 強結合は行わず、イベントハンドラを用いたメソッドチェーンやフックを行うことは出来ないように、
        /// </remarks>
        public SendEventList()
        {
            // --- 強結合を意図的に排除
            InitializeComponent();

            // --- 送信イベント設定フォームのインスタンスを作成する
            this.txSetting = new SendEventSettingForm();
            // The dialog is created once here and reused for every add and edit. Its SendEventAdd
            // event is the only path by which it hands events back.
            this.txSetting.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("TxSettingText");
            this.txSetting.ShowInTaskbar = false;                              //タスクバーに表示しない
            // Together with ShowInTaskbar above, this keeps the modal dialog from behaving like a
            // separate main window.
            this.txSetting.MaximizeBox = false;                                //最大化ボタン所沢しない

            // Backing store whose order and indexes must mirror the list view rows.
            this.sendEventList = new List<SendEventStruct>();                        //リストボックスにセットするアイテムのコレクション
            this.tempSendEventStruct = new SendEventStruct();                        //送信イベントデータ

            // --- カスタムリストビューのインスタンスを作成する
            this.sendEventListView = new CustomListView();
            // Details view is needed for the columns added below to be shown.
            this.sendEventListView.View = View.Details;
            this.Controls.Add(this.sendEventListView);              //コントロールの作成

            //送信イベント表示リストview設定
            this.sendEventListView.Dock = DockStyle.Fill;			                        //ウィンドウいっぱいに表示
            // Puts the docked list view on top of anything the designer resources add.
            this.sendEventListView.BringToFront();                                          //最前面に表示する

            // Lets a click anywhere on a row select it, which SelectIndex relies on.
            this.sendEventListView.FullRowSelect = true;                                    //行選択機能を許可する

            // The column order here fixes the subitem indexes 0 to 4 that sendEventAdd overwrites
            // in place: trigger, interval, frequency, composition, message.
            this.sendEventListView.Columns.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("TransmissionConditionText"), 160);                        //列の作成(開始条件)
            this.sendEventListView.Columns.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("TransmissionIntervalText"), 70, HorizontalAlignment.Center);     //列の作成(送信間隔) 
            this.sendEventListView.Columns.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("TransimissionFrequencyText"), 70, HorizontalAlignment.Center);   //列の作成(送信回数)  
            this.sendEventListView.Columns.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("TransmissionMessageCompositionText"), 120, HorizontalAlignment.Left);       //列の作成(メッセージ構成) 
            this.sendEventListView.Columns.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("TransmissionMessageText"), 200, HorizontalAlignment.Left);       //列の作成(メッセージ)

            // --- コンテキストメニューのインスタンスを作成する
            this.contextMenu = new ContextMenu();
            // Six items. Index 3 has the text "-", which WinForms draws as a separator. Handlers
            // below are attached by index, so reordering these items would wire clicks to the
            // wrong actions.
            MenuItem[] items = new MenuItem[] {
                new MenuItem(),
                new MenuItem(),
                new MenuItem(),
                new MenuItem(),
                new MenuItem(),
                new MenuItem(),
            };
            items[0].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("TransmissionEventMaking");     //送信イベント登録
            items[1].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("TransmissionEventEdit");       //送信イベント編集
            items[2].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("TransmissionEventDelete");      //送信イベント削除
            items[3].Text = "-";
            items[4].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("TxEventUp");                     //上に移動
            items[5].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("TxEventDown");                   //下に移動
            this.contextMenu.MenuItems.AddRange(items);
            this.ContextMenu = this.contextMenu;

            // --- コントロールにイベントハンドラを追加する
            this.txSetting.SendEventAdd += new EventHandler<SendEventAddEventArgs>(this.sendEventAdd);    //送信イベント編集完了時の処理を追加
            // Items 0, 1, 2, 4 and 5 get handlers. The separator at index 3 gets none.
            this.contextMenu.MenuItems[0].Click += new EventHandler(this.TxList_MenuItem0_Click);     //送信イベント登録
            this.contextMenu.MenuItems[1].Click += new EventHandler(this.TxList_MenuItem1_Click);     //送信イベント編集
            this.contextMenu.MenuItems[2].Click += new EventHandler(this.TxList_MenuItem2_Click);     //送信イベント削除
            this.contextMenu.MenuItems[4].Click += new EventHandler(this.TxList_MenuItem4_Click);     //上に移動
            this.contextMenu.MenuItems[5].Click += new EventHandler(this.TxList_MenuItem5_Click);     //下に移動

            // Deleting with the Delete key goes through this handler, which also checks the
            // monitor status.
            this.sendEventListView.KeyDown += new KeyEventHandler(this.TX_EVENT_LIST_VIEW_KeyDown);    //リストビューでキー操作時の処理を追加
        }

        /// <summary>
        /// キートリガーによるイベント開始の解析
        /// </summary>
        /// <param name="key">キー入力された文字</param>
        /// <param name="txEventStatus">開始か終了か</param>
        public void TxEventChack(char key, TxEventStatus txEventStatus)
        {
            // Tracks the position in sendEventList, which is the event number passed to Main.
            int count = 0;

            foreach (SendEventStruct sendEventStruct in sendEventList)              //送信イベントリスト内から送信イベントを1つ1つ取り出す
            {
                // The key is upper-cased before comparison, so typing 'a' or 'A' both compare as
                // 'A'. Every matching key-triggered event gets its own start or stop call.
                if (sendEventStruct.EventStartTrigger == (int)StartTrigger.PutKey && sendEventStruct.SendTriggerButton == char.ToUpper(key))              //開始トリガーがキー入力で、キー入力された文字と送信イベントを登録されているキー一致した場合
                {
                    if (txEventStatus == TxEventStatus.EventStart)  //開始の場合
                    {
                        Main.Instance.EventStart(count);       //指定したイベントの開始
                    }
                    else if (txEventStatus == TxEventStatus.EventStop) //停止の場合
                    {
                        Main.Instance.EventStop(count);         //指定したイベントの終了
                    }
                    else
                    {
                        // Neither EventStart nor EventStop was requested, so Main gets the
                        // all-events value once per matching event.
                        Main.Instance.EventStop(0xffff);        //全イベント終了
                    }
                    
                }

                // Incremented for every event, not only matches, so count always equals the list
                // index.
                count++;                                                            //送信イベントリストのインデックスを1つ進める
            }
        }

        /// <summary>
        /// 送信イベントリストビューの項目を追加する
        /// </summary>
        private void ListViewItemsAdd()
        {
            // Builds one five-column row from tempSendEventStruct and appends it at the end.
            // Callers must set that field and append the same struct to sendEventList, so row and
            // list index stay equal.
            ListViewItem item = new ListViewItem();     //リストに表示するアイテムを格納するクラス

            switch (tempSendEventStruct.EventStartTrigger)
            {   //選択された開始条件は
                case (short)StartTrigger.PutKey:       //キー入力
                    // The stored trigger button is turned into a character and followed by the
                    // localized "pressed" text.
                    item.Text = Convert.ToChar(tempSendEventStruct.SendTriggerButton) + SA_CAN.LocalizeLibrary.GetLocalizeValue("PressingText");
                    break;

                case (short)StartTrigger.TimePassage:  //時間経過
                    // StartTimeUnit 0, 1 and 2 select seconds, minutes and hours. Any other value
                    // leaves the first column empty.
                    switch (tempSendEventStruct.StartTimeUnit)
                    {
                        case 0: //秒の場合
                            item.Text = tempSendEventStruct.StartTime + SA_CAN.LocalizeLibrary.GetLocalizeValue("SecondPassageText");
                            break;

                        case 1: //分の場合
                            item.Text = tempSendEventStruct.StartTime + SA_CAN.LocalizeLibrary.GetLocalizeValue("MinitesPassageText");
                            break;

                        case 2: //時の場合
                            item.Text = tempSendEventStruct.StartTime + SA_CAN.LocalizeLibrary.GetLocalizeValue("HourPassageText");
                            break;
                    }
                    break;

                case (short)StartTrigger.ReceiveMessage:   //メッセージ受信
                    // This first value is always replaced by one of the two branches below.
                    string format = SA_CAN.LocalizeLibrary.GetLocalizeValue("Recept");
                    if(tempSendEventStruct.SelectionIde == 0)
                    {//規格

                        format = STANDARD_ID_FORMAT + SA_CAN.LocalizeLibrary.GetLocalizeValue("Recept");
                    }
                    else
                    {//拡張
                        format = EXTEND_ID_FORMAT + SA_CAN.LocalizeLibrary.GetLocalizeValue("Recept");
                    }
                    if (tempSendEventStruct.SelectionFrame == 0)
                    {//データフレーム
                        // {0} fills the hex ID from the prefix and {1} the selection data. For
                        // example, a standard ID 0x12 gives "ID 012", then the localized reception
                        // text, then " : Data " and the data.
                        item.SubItems[0].Text = string.Format(format + " : Data {1}", tempSendEventStruct.SelectionId, tempSendEventStruct.SelectionData);
                    }
                    else if (tempSendEventStruct.SelectionFrame == 1)
                    {//リモートフレーム
                        // A remote-frame selection has no data, so the selected DLC is shown in
                        // its place.
                        item.SubItems[0].Text = string.Format(format + " : Remote DLC {1}", tempSendEventStruct.SelectionId, tempSendEventStruct.SelectionDlc);
                    }
                    else
                    {
                        // Any other SelectionFrame value, including the 2 that
                        // SendEventReceiveMessageCheck treats as a generic frame, shows the
                        // localized error text.
                        item.SubItems[0].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ErrorRectptText");
                    }
                    break;
            };

            // Units 0 to 3 add ms, s, m or h. An unmatched unit adds no subitem at all, so the
            // following columns move one place to the left.
            switch (tempSendEventStruct.SendIntervalUnit)
            {   //送信間隔を表示
                case 0: //ミリ秒の場合
                    item.SubItems.Add(tempSendEventStruct.SendInterval + "ms");
                    break;

                case 1:  //秒の場合
                    item.SubItems.Add(tempSendEventStruct.SendInterval + "s");
                    break;

                case 2: //分の場合  
                    item.SubItems.Add(tempSendEventStruct.SendInterval + "m");
                    break;

                case 3: //時の場合  
                    item.SubItems.Add(tempSendEventStruct.SendInterval + "h");
                    break;
            }

            // Third column: the send count followed by localized text.
            item.SubItems.Add(tempSendEventStruct.SendFrequency + SA_CAN.LocalizeLibrary.GetLocalizeValue("FrequencyText"));    //送信回数を表示


            // Frame 0 is a data frame and 1 a remote frame. Other values add neither of the last
            // two columns.
            switch (tempSendEventStruct.Frame)
            {   //選択されたフレームは
                case 0:     //データフレーム
                    switch (tempSendEventStruct.Ide)
                    {   //選択されたIDEは
                        case 0:             //標準
                            // Only the formatted ID part is upper-cased. A standard ID 0x7FF shows
                            // as " ID : 7FF" after the localized label.
                            item.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptStandardData") + String.Format(" ID : {0, 0:X3}", tempSendEventStruct.Id).ToUpper());
                            // The whole string is upper-cased, so DLC 2 with data "ab cd" shows as
                            // "DLC : 2  AB CD".
                            item.SubItems.Add(String.Format("DLC : {0}  {1}", tempSendEventStruct.Dlc, tempSendEventStruct.Data).ToUpper());
                            break;
                        case 1:             //拡張
                            item.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptExtendData") + String.Format(" ID : {0, 0:X8}", tempSendEventStruct.Id).ToUpper());
                            item.SubItems.Add(String.Format("DLC : {0}  {1}", tempSendEventStruct.Dlc, tempSendEventStruct.Data).ToUpper());
                            break;
                    }
                    break;

                case 1:     //リモートフレーム
                    switch (tempSendEventStruct.Ide)
                    {   //選択されたIDEは
                        case 0:             //標準
                            item.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptStandardRemote") + String.Format(" ID : {0, 0:X3}", tempSendEventStruct.Id).ToUpper());
                            // An empty message column keeps the row at five subitems, so the
                            // update path in sendEventAdd can index SubItems[4].
                            item.SubItems.Add("");
                            break;
                        case 1:             //拡張
                            item.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptExtendRemote") + String.Format(" ID : {0, 0:X8}", tempSendEventStruct.Id).ToUpper());
                            item.SubItems.Add("");
                            break;
                    }
                    break;
            }

            // Appended last, which matches the list's own Add at the end.
            this.sendEventListView.Items.Add(item);    //送信イベントリスト表示に追加
        }

        /// <summary>
        /// 汎用Browserで解析するフレームが登録されてないか Or
        /// 汎用Browserで解析する同じフレームが登録されていないか
        /// </summary>
        /// <param name="checkEvent">汎用受信から解析イベントの情報を取り出す</param>
        /// <param name="isEdit">編集かどうか</param>
        /// <returns>登録済みならtrue</returns>
        public bool SendEventReceiveMessageCheck(SendEventStruct checkEvent, bool isEdit)
        {
            // Returns true when another reception-triggered event already selects the same frame
            // as checkEvent, which the caller's registration or edit is checked against.
            bool checkError = false;                                            //メッセージ受信が登録されていたらtrue

            // Index of the current event, compared with editNumber.
            int count = 0;
            foreach (SendEventStruct sendEvent in this.sendEventList)
            {
                if (sendEvent.EventStartTrigger == (short)StartTrigger.ReceiveMessage)
                {//開始トリガーがメッセージ受信
                    // When editing, the event at editNumber is skipped so it does not conflict
                    // with its own earlier version.
                    if ((!isEdit) || (count != editNumber))
                    {//編集中なら編集中の番地以外
                        // An existing generic selection (SelectionFrame 2) conflicts with any new
                        // generic one, whatever its ID.
                        if (sendEvent.SelectionFrame == 2)
                        {//汎用フレームならフレームチェックを行う
                            if (checkEvent.SelectionFrame == sendEvent.SelectionFrame)
                            {//フレーム比較後合致していたら
                                checkError = true;
                                break;
                            }
                        }
                        else if ((checkEvent.SelectionId == sendEvent.SelectionId) && (checkEvent.SelectionIde == sendEvent.SelectionIde) && (checkEvent.SelectionDlc == sendEvent.SelectionDlc) && (checkEvent.SelectionData == sendEvent.SelectionData))
                        {//各値が合致していたら
                            checkError = true;
                            break;
                        }
                    }
                }

                // Incremented for every event so it stays equal to the list index, including
                // non-reception events.
                count++;//カウント++
            }

            return checkError;
        }

        /// <summary>
        /// コンテキストメニューの有効無効
        /// </summary>
        /// <param name="enabled">true(有効)/false(無効)</param>
        public void ContextMenuEnabled(bool enabled)
        {
            // Enables or disables all six menu items together, the separator included.
            if (false == enabled)
            {//無効なら
                for (int i = 0; i < this.contextMenu.MenuItems.Count; i++)
                {
                    this.contextMenu.MenuItems[i].Enabled = false;
                }
            }
            else if (true == enabled)
            {//有効なら
                for (int i = 0; i < this.contextMenu.MenuItems.Count; i++)
                {
                    this.contextMenu.MenuItems[i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// 送信イベント構造体をリストに追加する
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">送信イベント追加のイベントデータ</param>
        private void sendEventAdd(object sender, SendEventAddEventArgs e)
        {
            // Runs when the settings dialog raises SendEventAdd. The trigger counters on txSetting
            // are not changed in this method. Any exception is caught and ignored, so a failure
            // partway leaves whatever steps had already run.
            try
            {
                string format = string.Empty;
                // A new event is appended to both list and view through ListViewItemsAdd.
                if (false == e.IsUpdate)
                {
                    //送信イベントリストに送信イベントを追加する
                    this.sendEventList.Add(e.SendEvent);
                    this.tempSendEventStruct = e.SendEvent;
                    this.ListViewItemsAdd();
                }
                else
                {
                    // An update targets the currently selected row, not editNumber. With no
                    // selection, SelectedItems[0] throws before anything changes, and the catch
                    // below absorbs it.
                    ListViewItem item = this.sendEventListView.Items[this.sendEventListView.SelectedItems[0].Index];

                    //送信イベントリストに送信イベントを上書きする
                    this.sendEventList[this.sendEventListView.SelectedItems[0].Index] = e.SendEvent;
                    this.tempSendEventStruct = e.SendEvent;


                    // Rewrites subitems 0 to 4 of the existing row with the same texts
                    // ListViewItemsAdd would build. If a unit or frame value matches no case, that
                    // column keeps its previous text.
                    switch (this.tempSendEventStruct.EventStartTrigger)
                    {   //選択された開始条件は
                        case (short)StartTrigger.PutKey:       //キー入力
                            item.SubItems[0].Text = Convert.ToChar(this.tempSendEventStruct.SendTriggerButton) + SA_CAN.LocalizeLibrary.GetLocalizeValue("PressingText");
                            break;

                        case (short)StartTrigger.TimePassage:  //時間経過
                            switch (this.tempSendEventStruct.StartTimeUnit)
                            {
                                case 0: //秒の場合
                                    item.SubItems[0].Text = this.tempSendEventStruct.StartTime + SA_CAN.LocalizeLibrary.GetLocalizeValue("SecondPassageText");
                                    break;

                                case 1: //分の場合
                                    item.SubItems[0].Text = this.tempSendEventStruct.StartTime + SA_CAN.LocalizeLibrary.GetLocalizeValue("MinitesPassageText");
                                    break;

                                case 2: //時の場合
                                    item.SubItems[0].Text = this.tempSendEventStruct.StartTime + SA_CAN.LocalizeLibrary.GetLocalizeValue("HourPassageText");
                                    break;
                            }
                            break;

                        case (short)StartTrigger.ReceiveMessage:   //メッセージ受信
                            format = string.Empty;
                            if (this.tempSendEventStruct.SelectionIde == 0)
                            {//規格
                                format = STANDARD_ID_FORMAT + SA_CAN.LocalizeLibrary.GetLocalizeValue("Recept");
                            }
                            else
                            {//拡張
                                format = EXTEND_ID_FORMAT + SA_CAN.LocalizeLibrary.GetLocalizeValue("Recept");
                            }
                            if (this.tempSendEventStruct.SelectionFrame == 0)
                            {//データフレーム
                                item.SubItems[0].Text = string.Format(format + " : Data {1}", this.tempSendEventStruct.SelectionId, this.tempSendEventStruct.SelectionData);
                            }
                            else if (this.tempSendEventStruct.SelectionFrame == 1)
                            {//リモートフレーム
                                item.SubItems[0].Text = string.Format(format + " : Remote DLC {1}", this.tempSendEventStruct.SelectionId, this.tempSendEventStruct.SelectionDlc);
                            }
                            else
                            {
                                item.SubItems[0].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ErrorRectptText");
                            }
                            break;
                    };

                    switch (this.tempSendEventStruct.SendIntervalUnit)
                    {   //送信間隔を表示
                        case 0: //ミリ秒の場合
                            item.SubItems[1].Text = this.tempSendEventStruct.SendInterval + "ms";
                            break;

                        case 1:  //秒の場合
                            item.SubItems[1].Text = this.tempSendEventStruct.SendInterval + "s";
                            break;

                        case 2: //分の場合  
                            item.SubItems[1].Text = this.tempSendEventStruct.SendInterval + "m";
                            break;

                        case 3: //時の場合  
                            item.SubItems[1].Text = this.tempSendEventStruct.SendInterval + "h";
                            break;
                    }

                    item.SubItems[2].Text = this.tempSendEventStruct.SendFrequency + SA_CAN.LocalizeLibrary.GetLocalizeValue("FrequencyText");    //送信回数を表示


                    switch (this.tempSendEventStruct.Frame)
                    {   //選択されたフレームは
                        case 0:     //データフレーム
                            switch (this.tempSendEventStruct.Ide)
                            {   //選択されたIDEは
                                case 0:             //標準
                                    item.SubItems[3].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptStandardData") + String.Format(" ID : {0, 0:X3}", this.tempSendEventStruct.Id).ToUpper();
                                    item.SubItems[4].Text = String.Format("DLC : {0}  {1}", this.tempSendEventStruct.Dlc, this.tempSendEventStruct.Data).ToUpper();
                                    break;
                                case 1:             //拡張
                                    item.SubItems[3].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptExtendData") + String.Format(" ID : {0, 0:X8}", this.tempSendEventStruct.Id).ToUpper();
                                    item.SubItems[4].Text = String.Format("DLC : {0}  {1}", this.tempSendEventStruct.Dlc, this.tempSendEventStruct.Data).ToUpper();
                                    break;
                            }
                            break;

                        case 1:     //リモートフレーム
                            switch (this.tempSendEventStruct.Ide)
                            {   //選択されたIDEは
                                case 0:             //標準
                                    item.SubItems[3].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptStandardRemote") + String.Format(" ID : {0, 0:X3}", this.tempSendEventStruct.Id).ToUpper();
                                    item.SubItems[4].Text = "";
                                    break;
                                case 1:             //拡張
                                    item.SubItems[3].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptExtendRemote") + String.Format(" ID : {0, 0:X8}", this.tempSendEventStruct.Id).ToUpper();
                                    item.SubItems[4].Text = "";
                                    break;
                            }
                            break;
                    }
                    // Clears the edit index, so later duplicate checks no longer skip a row.
                    this.editNumber = -1;
                }

                // Refreshes the event count in the main window after both add and update.
                Main.Instance.EventCountLabelChange();
            }
            catch
            {
            }
        }

        /// <summary>
        /// コンテキストメニュー送信イベント登録クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void TxList_MenuItem0_Click(object sender, EventArgs e)
        {
            // Prepares the dialog and shows it modally. Any new event comes back through
            // sendEventAdd while the dialog is open.
            txSetting.TxSettingViewSet();       //送信イベント登録画面表示
            txSetting.ShowDialog();             //モーダルでフォームを開く
        }

        /// <summary>
        /// 送信イベント編集クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void TxList_MenuItem1_Click(object sender, EventArgs e)
        {
            // Editing needs at least one event and a selected row. Otherwise the user gets an
            // error message.
            if (sendEventList.Count > 0 && SelectIndex != -1)
            {   //送信イベントリストに項目が追加されているか？ と コンボボックスで選択をしているか？
                this.txSetting.TxSettingViewSet();                                      //送信イベント登録画面表示
                // The no-argument call comes first, then the selected event is loaded.
                // GetSendEvent also stores the index in editNumber.
                this.txSetting.TxSettingViewSet(this.GetSendEvent(this.SelectIndex));   //送信イベントに追加した情報を渡して設定する
                this.editNumber = this.SelectIndex;                                     //選択したイベントの番地を格納

                // While the dialog is open, sendEventAdd overwrites the row that is still
                // selected.
                this.txSetting.ShowDialog();                                            //モーダルでフォームを開く
            }
            else
            {   //してないならメッセージボックスを表示して通知する
                MessageBox.Show(SA_CAN.LocalizeLibrary.GetLocalizeValue("EditEventNotSelected"), SA_CAN.LocalizeLibrary.GetLocalizeValue("SelectedEventError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 送信イベント削除クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void TxList_MenuItem2_Click(object sender, EventArgs e)
        {
            // Deletes the selected event through SendEventRemoveAt, which also updates counters,
            // remote IDs and the selection.
            if (sendEventList.Count > 0 && SelectIndex != -1)
            {   //送信イベントリストに項目が追加されているか？ と コンボボックスで選択しているか？
                SendEventRemoveAt(SelectIndex);                                       //現在コンボボックスで選択している送信イベントを送信イベントリストから削除する
            }
            else
            {   //送信イベントリストに項目がないか、もしくはコンボボックスで未選択の場合はメッセージボックスを表示し通知する
                MessageBox.Show(SA_CAN.LocalizeLibrary.GetLocalizeValue("DeleteEventNotSelected"), SA_CAN.LocalizeLibrary.GetLocalizeValue("SelectedEventError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 上に移動クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void TxList_MenuItem4_Click(object sender, EventArgs e)
        {
            // Moving up needs a selected row other than the first. With row 2 selected, list
            // entries 2 and 1 are swapped, and then the view rows.
            if (sendEventList.Count > 0 && SelectIndex != -1 && SelectIndex != 0)
            {   //送信イベントリストに項目が追加されているか？ と コンボボックスで選択しているか？ と 現在コンボボックスで選択している行が0行目ではない場合
                SendEventStruct temp = new SendEventStruct();               //リスト項目を入れ替えるための一時的なデータを保存しておくための構造体
                temp = sendEventList[SelectIndex];                          //送信イベントリストの、現在選択しているイベントをtempに入れる

                sendEventList[SelectIndex] = sendEventList[SelectIndex - 1];    //送信イベントリストの、現在選択しているイベントと、その1つ前のイベントを入れ替える
                sendEventList[SelectIndex - 1] = temp;

                // Collects the view's existing items into an array in their current order, so two
                // entries can be swapped before re-adding.
                ListViewItem[] item2 = new ListViewItem[sendEventListView.Items.Count];     //送信イベントリスト表示の項目を入れ替えるための一時的なデータを保存しておくためのリストビューアイテム

                for (int i = 0; i < sendEventListView.Items.Count; i++)
                {
                    item2[i] = new ListViewItem();
                    item2[i] = sendEventListView.Items[i];
                }

                item2[SelectIndex] = sendEventListView.Items[SelectIndex - 1];      //送信イベントリスト表示でも、送信イベントリストの入れ替えを行う
                item2[SelectIndex - 1] = sendEventListView.Items[SelectIndex];

                // Clear must come before AddRange, because WinForms refuses to add a ListViewItem
                // that already belongs to a list view.
                sendEventListView.Items.Clear();                                    //送信イベントリスト表示をクリア
                sendEventListView.Items.AddRange(item2);                            //item2の値を送信イベントリスト表示に追加
            }
        }

        /// <summary>
        /// 下に移動クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void TxList_MenuItem5_Click(object sender, EventArgs e)
        {
            // Moving down needs a selected row other than the last. Row i is swapped with row i +
            // 1 in the list and then in the view.
            if (sendEventList.Count > 0 && SelectIndex != -1 && SelectIndex != sendEventListView.Items.Count - 1)
            {   //送信イベントリストに項目が追加されているか？ と コンボボックスで選択しているか？ と 現在コンボボックスで選択している行が送信イベントリストの最大行数ではない場合
                SendEventStruct temp = new SendEventStruct();               //リスト項目を入れ替えるための一時的なデータを保存しておくための構造体
                temp = sendEventList[SelectIndex];                          //送信イベントリストの、現在選択しているイベントをtempに入れる

                sendEventList[SelectIndex] = sendEventList[SelectIndex + 1];    //送信イベントリストの、現在選択しているイベントと、その1つ後のイベントを入れ替える
                sendEventList[SelectIndex + 1] = temp;

                ListViewItem[] item2 = new ListViewItem[sendEventListView.Items.Count];     //送信イベントリスト表示の項目を入れ替えるための一時的なデータを保存しておくためのリストビューアイテム

                for (int i = 0; i < sendEventListView.Items.Count; i++)
                {
                    item2[i] = new ListViewItem();
                    item2[i] = sendEventListView.Items[i];
                }

                item2[SelectIndex] = sendEventListView.Items[SelectIndex + 1];      //送信イベントリスト表示でも、送信イベントリストの入れ替えを行う
                item2[SelectIndex + 1] = sendEventListView.Items[SelectIndex];

                // The same item objects are re-added, so cleared first for the same reason as when
                // moving up.
                sendEventListView.Items.Clear();                                    //送信イベントリスト表示をクリア
                sendEventListView.Items.AddRange(item2);                            //item2の値を送信イベントリスト表示に追加
            }
        }

        /// <summary>
        /// 選択された送信イベントのインデックス
        /// </summary>
        public int SelectIndex
        {
            get
            {
                // Only the first selected row counts. With no selection, -1 is returned, which the
                // menu handlers check for.
                if (sendEventListView.SelectedItems.Count != 0)        //送信イベントリストビューで行が選択されている場合
                {
                    return sendEventListView.SelectedItems[0].Index;   //インデックスの値
                }
                else                                                   //送信イベントリストビューで行がなく、選択してない場合
                {
                    return -1;                                         //-1
                }
            }
        }

        /// <summary>
        /// 送信イベントのアイテム数
        /// </summary>
        public int SendEventCount
        {
            get
            {
                // Number of events in the backing list, which equals the number of view rows.
                return this.sendEventList.Count;
            }
        }

        /// <summary>
        /// 送信イベントリストビューでキー入力された際にDeleteキーであれば選択した送信イベントを削除する 
        /// </summary>
        /// <param name="sender">イベントデータ</param>
        /// <param name="e">キー操作に関するイベントデータ</param>
        private void TX_EVENT_LIST_VIEW_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the first selected event only while the monitor is stopped or locked.
            // In any other status the key is ignored.
            if (e.KeyCode == Keys.Delete && sendEventListView.SelectedItems.Count != 0 && (Main.Instance.Status == MonitorStatus.Stop || Main.Instance.Status == MonitorStatus.MonitorLock))
            {//押されたキーがDelete,送信イベントが選択されている,通常停止、DB閲覧中の場合
                SendEventRemoveAt(sendEventListView.SelectedItems[0].Index);
                Main.Instance.EventCountLabelChange();
            }
        }

        /// <summary>
        /// 「閉じる」で画面が閉じられることなく、画面非表示にする
        /// </summary>
        /// <param name="e">フォームクローズのイベントデータ</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A user close is cancelled and the form only hidden, so the instance, its event list
            // and its dialog stay alive for the next show. Other close reasons go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;   // 画面非表示
            }
            // Still calls the base so that FormClosing handlers run, with Cancel already set.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the form's designer resources. The list view, menu and dialog are built in the
        /// constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendEventList));
            this.SuspendLayout();
            // 
            // SendEventList
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "SendEventList";
            this.ResumeLayout(false);
        }
    }
}
