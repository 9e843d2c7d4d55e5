/*
 * Maintains the table of receive events shown in this dialog: an ArrayList of ReceiveEventStruct
 * values and a list view whose rows sit at the same indexes, plus a byte counter of rows that is
 * pushed to the setting dialog and read through RxEventCounter. Adding and editing go through one
 * reused ReceiveEventSettingForm, which reports back by raising RxEventAddEvent; removal happens
 * from the button or the Delete key. RxEventStructSet replaces the whole table after checking
 * every entry for conflicts, and RxEventStructGet copies it out. The field rx_event_struct is
 * shared scratch: ListViewItemsAdd renders it and both duplicate checks overwrite it, so it must
 * be assigned right before each row is built.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using GarriNix.StickAnalyzerForCan.Mdi;

namespace GarriNix.StickAnalyzerForCan.Event.ReceiveEvent
{
	/// <summary>
	/// イベントリストクラス
	/// </summary>
	public class ReceiveEventList : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox RX_EVENT_GROUPBOX;
		private System.Windows.Forms.Button RX_EVENT_EDIT_BUTTON;
		private System.Windows.Forms.Button RX_EVENT_REMOVE_BUTTON;
		private System.Windows.Forms.Button NEW_RX_EVENT_ADD_BUTTON;
		private System.Windows.Forms.Button OK_BUTTON;

		/// <summary>
		/// One dialog instance, created in the constructor and reused for every add and edit; its
		/// RxEventAddEvent delivers the result to rxSetting_RxEventAddEvent.
		/// </summary>
		private ReceiveEventSettingForm rxSetting;
		/// <summary>
		/// Built in the constructor rather than in InitializeComponent; row i shows
		/// RxEventArray[i], so every insert and removal must touch both at the same index.
		/// </summary>
		private GarriNix.StickAnalyzerForCan.Mdi.CustomListView RX_EVENT_LIST_VIEW;

		//受信イベントの配列
		private System.Collections.ArrayList RxEventArray;
		/// <summary>
		/// Scratch value: the input that ListViewItemsAdd renders, and the variable both
		/// RxEventRepetitionChack overloads overwrite with each entry they compare.
		/// </summary>
		private ReceiveEventStruct rx_event_struct;

		/// <summary>
		/// Count of rows added through ListViewItemsAdd minus removals; RxEventStructSet resets it
		/// to the loaded length. Being a byte it holds 0 to 255.
		/// </summary>
		private byte rxEventCounter;
		/// <summary>
		/// Disposes the designer container only when called through Dispose(), not from the
		/// finalizer, then lets Form release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveEventList));
			this.RX_EVENT_GROUPBOX = new System.Windows.Forms.GroupBox();
			this.RX_EVENT_EDIT_BUTTON = new System.Windows.Forms.Button();
			this.RX_EVENT_REMOVE_BUTTON = new System.Windows.Forms.Button();
			this.NEW_RX_EVENT_ADD_BUTTON = new System.Windows.Forms.Button();
			this.OK_BUTTON = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// RX_EVENT_GROUPBOX
			// 
			this.RX_EVENT_GROUPBOX.Location = new System.Drawing.Point(12, 12);
			this.RX_EVENT_GROUPBOX.Name = "RX_EVENT_GROUPBOX";
			this.RX_EVENT_GROUPBOX.Size = new System.Drawing.Size(417, 162);
			this.RX_EVENT_GROUPBOX.TabIndex = 0;
			this.RX_EVENT_GROUPBOX.TabStop = false;
			this.RX_EVENT_GROUPBOX.Text = "イベントリスト";
			// 
			// RX_EVENT_EDIT_BUTTON
			// 
			this.RX_EVENT_EDIT_BUTTON.Location = new System.Drawing.Point(537, 44);
			this.RX_EVENT_EDIT_BUTTON.Name = "RX_EVENT_EDIT_BUTTON";
			this.RX_EVENT_EDIT_BUTTON.Size = new System.Drawing.Size(76, 26);
			this.RX_EVENT_EDIT_BUTTON.TabIndex = 2;
			this.RX_EVENT_EDIT_BUTTON.Text = "編集";
			this.RX_EVENT_EDIT_BUTTON.UseVisualStyleBackColor = true;
			// 
			// RX_EVENT_REMOVE_BUTTON
			// 
			this.RX_EVENT_REMOVE_BUTTON.Location = new System.Drawing.Point(537, 76);
			this.RX_EVENT_REMOVE_BUTTON.Name = "RX_EVENT_REMOVE_BUTTON";
			this.RX_EVENT_REMOVE_BUTTON.Size = new System.Drawing.Size(76, 26);
			this.RX_EVENT_REMOVE_BUTTON.TabIndex = 3;
			this.RX_EVENT_REMOVE_BUTTON.Text = "削除";
			this.RX_EVENT_REMOVE_BUTTON.UseVisualStyleBackColor = true;
			// 
			// NEW_RX_EVENT_ADD_BUTTON
			// 
			this.NEW_RX_EVENT_ADD_BUTTON.Location = new System.Drawing.Point(537, 12);
			this.NEW_RX_EVENT_ADD_BUTTON.Name = "NEW_RX_EVENT_ADD_BUTTON";
			this.NEW_RX_EVENT_ADD_BUTTON.Size = new System.Drawing.Size(76, 26);
			this.NEW_RX_EVENT_ADD_BUTTON.TabIndex = 1;
			this.NEW_RX_EVENT_ADD_BUTTON.Text = "新規";
			this.NEW_RX_EVENT_ADD_BUTTON.UseVisualStyleBackColor = true;
			// 
			// OK_BUTTON
			// 
			this.OK_BUTTON.Location = new System.Drawing.Point(537, 185);
			this.OK_BUTTON.Name = "OK_BUTTON";
			this.OK_BUTTON.Size = new System.Drawing.Size(76, 26);
			this.OK_BUTTON.TabIndex = 4;
			this.OK_BUTTON.Text = "OK";
			this.OK_BUTTON.UseVisualStyleBackColor = true;
			// 
			// RxList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(627, 244);
			this.Controls.Add(this.OK_BUTTON);
			this.Controls.Add(this.RX_EVENT_EDIT_BUTTON);
			this.Controls.Add(this.RX_EVENT_REMOVE_BUTTON);
			this.Controls.Add(this.NEW_RX_EVENT_ADD_BUTTON);
			this.Controls.Add(this.RX_EVENT_GROUPBOX);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RxList";
			this.Text = "イベントリスト";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Index of the row open in the edit dialog, or -1 when no edit is in progress; the bool
		/// overload of RxEventRepetitionChack skips this row and the update path resets it.
		/// </summary>
		private int editNumber = -1;
		/// <summary>
		/// イベントリストコンストラクタ
		/// </summary>
		public ReceiveEventList()
		{
			// The designer controls must exist before the localized texts below replace their
			// designer captions.
			InitializeComponent();

			//DLLから文字列を取り出す
			this.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptionEventList");
			RX_EVENT_GROUPBOX.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RxEventGroupBoxText");
			NEW_RX_EVENT_ADD_BUTTON.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("NewRxEventButtonText");
			RX_EVENT_EDIT_BUTTON.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RxEventEditButtonText");
			RX_EVENT_REMOVE_BUTTON.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RxEventRemoveButtonText");
			OK_BUTTON.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ApplicationEndText");

			//rxSettingフォームのインスタンス化
			rxSetting = new ReceiveEventSettingForm();
			// Kept off the taskbar, as it is only shown modally over this form.
			rxSetting.ShowInTaskbar = false;

			//受信イベントクラス（構造体）の初期化
			RxEventArray = new System.Collections.ArrayList();
			rx_event_struct = new ReceiveEventStruct();

			//リサイズ時のプロパティの設定
			NEW_RX_EVENT_ADD_BUTTON.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			RX_EVENT_EDIT_BUTTON.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			RX_EVENT_REMOVE_BUTTON.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			OK_BUTTON.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			// The group box stretches with the form while the buttons stay pinned to its right
			// edge.
			RX_EVENT_GROUPBOX.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

			// Resizing after the anchors are set moves the buttons right and grows the group box
			// by the same amount.
			this.Width = 720;
			this.Height = 255;

			RX_EVENT_LIST_VIEW = new CustomListView();
			this.Controls.Add(RX_EVENT_LIST_VIEW);
			// Adding to the group box moves the control out of the form's Controls, since a
			// control has one parent; Dock Fill then makes it fill the group box, so the width and
			// height set below are overridden by docking.
			RX_EVENT_GROUPBOX.Controls.Add(RX_EVENT_LIST_VIEW);
			RX_EVENT_LIST_VIEW.Dock = DockStyle.Fill;

			RX_EVENT_LIST_VIEW.View = System.Windows.Forms.View.Details;
			RX_EVENT_LIST_VIEW.Width = 580; // 幅を設定
			RX_EVENT_LIST_VIEW.Height = 180; // 高さを設定
			// Four columns: 0 is the item text (action), 1 the frame and ID, 2 the DLC and data, 3
			// the extra text with its own colors; ListViewItemsAdd and the update handler fill
			// them by these indexes.
			RX_EVENT_LIST_VIEW.Columns.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("Processing"),90);
			RX_EVENT_LIST_VIEW.Columns.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("RecetpMessageCompositionText"), 150, HorizontalAlignment.Left);
			RX_EVENT_LIST_VIEW.Columns.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptMessageText"), 230, HorizontalAlignment.Left);
			RX_EVENT_LIST_VIEW.Columns.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptEventUserInputText"), 110, HorizontalAlignment.Left);
			// Clicking anywhere in a row selects it, which the edit and remove handlers read
			// through SelectedItems[0].
			RX_EVENT_LIST_VIEW.FullRowSelect = true;
			RX_EVENT_GROUPBOX.Width = 600;
			RX_EVENT_GROUPBOX.Height = 200;

			NEW_RX_EVENT_ADD_BUTTON.Click += new EventHandler(NEW_RX_EVENT_ADD_BUTTON_Click);
			RX_EVENT_EDIT_BUTTON.Click += new EventHandler(RX_EVENT_EDIT_BUTTON_Click);
			RX_EVENT_REMOVE_BUTTON.Click += new EventHandler(RX_EVENT_REMOVE_BUTTON_Click);
			OK_BUTTON.Click += new EventHandler(OK_BUTTON_Click);
			// Add and edit results from the dialog come back through this event.
			rxSetting.RxEventAddEvent += new RxEventAddCall(rxSetting_RxEventAddEvent);
			RX_EVENT_LIST_VIEW.KeyDown += new KeyEventHandler(RX_EVENT_LIST_VIEW_KeyDown);
		}

		/// <summary>
		/// 受信イベントの構造体を取得するクラス
		/// </summary>
		public ReceiveEventStruct[] RxEventStructGet()
		{
			// Copies the entries in list order into a typed array; an empty list gives a
			// zero-length array.
			System.Collections.IEnumerator enumerator = this.RxEventArray.GetEnumerator();
			ReceiveEventStruct[] readArray = new ReceiveEventStruct[RxEventArray.Count];

			int i=0;
			while( enumerator.MoveNext() )
			{
				readArray[i] = (ReceiveEventStruct)enumerator.Current;
				i++;
			}
			return readArray;
		}

		/// <summary>
		/// 受信イベントの構造体を書き込むクラス
		/// </summary>
		public void RxEventStructSet(ReceiveEventStruct[] rx_event_struct_array)
		{
			//配列に現存しているイベントを保存
			ReceiveEventStruct[] oldEvent = null;
			// The current entries are kept so they can be put back if the new set contains a
			// conflict.
			if( this.RxEventArray.Count != 0 ) 
			{
				oldEvent = new ReceiveEventStruct[RxEventArray.Count];
				for( int i = 0; i < oldEvent.Length; i++ ) 
				{
					oldEvent[i] = (ReceiveEventStruct)RxEventArray[i];
				}
				this.RxEventArray.Clear();
			}			

			//読み込んだファイルのイベントを配列に格納
			for(int i=0;i<rx_event_struct_array.Length;i++)
			{
				// Loaded into RxEventArray first because the int overload of
				// RxEventRepetitionChack compares against that list.
				RxEventArray.Add(rx_event_struct_array[i]);
			}

			ReceiveEventStruct rx_event;
			rx_event = new ReceiveEventStruct();
			int jadge=0;
			for(int i=0;i<RxEventArray.Count;i++)
			{
				rx_event = (ReceiveEventStruct)RxEventArray[i];

				// Each entry is checked against all others, skipping itself by index; with entries
				// A and B exact copies, A's check already hits B and returns -1.
				jadge = RxEventRepetitionChack(rx_event,i);

				if(jadge!=0)
				{
					MessageBox.Show( SA_CAN.LocalizeLibrary.GetLocalizeValue("RxEventRepetitionError"), SA_CAN.LocalizeLibrary.GetLocalizeValue("RxEventReadError"), MessageBoxButtons.OK, MessageBoxIcon.Error );
					// Stops at the first conflict; the remaining entries are not checked.
					break;
				}
			}
			
			// Reached with jadge still 0 when the loop never ran (empty input) or found no
			// conflict.
			if( jadge == 0 )
			{
				//重複エラーがなければ
				// Also an empty load clears the rows and the counter.
				{
					// Rebuilds both the list and the view from scratch so their indexes line up.
					RxEventArray.Clear();
					RX_EVENT_LIST_VIEW.Items.Clear();

					for(int i=0;i<=(rx_event_struct_array.Length-1);i++)
					{
						RxEventArray.Add(rx_event_struct_array[i]);
						// ListViewItemsAdd renders rx_event_struct, and the checks above overwrote
						// it, so it is set just before each call.
						rx_event_struct = rx_event_struct_array[i];
						ListViewItemsAdd();
					}

					// ListViewItemsAdd already counted up from the old value, so the counter is
					// overwritten with the loaded length.
					rxEventCounter = (byte)rx_event_struct_array.Length;

					//受信イベント追加ダイアログのラベルの更新
					rxSetting.LabelUpdate(rxEventCounter);
				}
			}
			else
			{
				//重複エラーがあったら
				this.RxEventArray.Clear();
				// The list view was not touched on this path, so it still shows the restored old
				// entries; with no old entries the list is left empty.
				if( oldEvent != null ) 
				{
					for( int i = 0; i < oldEvent.Length; i++ ) 
					{
						RxEventArray.Add(oldEvent[i]);
					}
				}
			}
		}

		/// <summary>
		/// Follows the same rules as the int overload. When editFlag is true, the row being edited
		/// (editNumber) is skipped; when it is false, every row is compared.
		/// </summary>
		public short RxEventRepetitionChack(ReceiveEventStruct chack_Struct,bool editFlag)
		{
			bool contentEquals;
			bool frameEquals;
			bool ideEquels;
			bool idEquals;
			bool dlcEquals;
			bool dataEquals;

			for(int i=0;i<RxEventArray.Count;i++)
			{
				// With editFlag false every row is compared; with it true, row editNumber is
				// excluded so an edited event is not reported as a copy of itself.
				if(!editFlag || i != editNumber)
				{
					contentEquals = false;
					frameEquals = false;
					ideEquels = false;
					idEquals = false;
					dlcEquals = false;
					dataEquals = false;

					// Overwrites the shared rx_event_struct; a caller that renders a row
					// afterwards has to set it again.
					rx_event_struct = (ReceiveEventStruct)RxEventArray[i];
					if(rx_event_struct.Content == chack_Struct.Content)
						contentEquals = true;
					if(rx_event_struct.Frame == chack_Struct.Frame)
						frameEquals = true;
					if(rx_event_struct.Ide == chack_Struct.Ide)
						ideEquels = true;
					if(rx_event_struct.Id == chack_Struct.Id)
						idEquals = true;
					if(rx_event_struct.Dlc == chack_Struct.Dlc)
						dlcEquals = true;
					if(rx_event_struct.Data == chack_Struct.Data)
						dataEquals = true;

					// -1: every field matches, including the action.
					if(contentEquals && frameEquals && ideEquels && idEquals && dlcEquals && dataEquals)
						return -1;

					// -2: same frame type, ID format, ID, DLC and data but opposite actions, 0
					// against 1 or 2 against 3. Example: an existing entry with Content 0 and a
					// new one with Content 1 on the same frame return -2; Content 4 or 5 pairs
					// with nothing here, so those only clash on an exact match (-1).
					if(frameEquals && ideEquels && idEquals && dlcEquals && dataEquals)
					{
						switch(chack_Struct.Content)
						{
							case 0:	if(rx_event_struct.Content == 1) return -2; break;
							case 1:	if(rx_event_struct.Content == 0) return -2; break;
							case 2:	if(rx_event_struct.Content == 3) return -2; break;
							case 3:	if(rx_event_struct.Content == 2) return -2; break;
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Same checks and return codes as the bool overload, but skips the row whose index equals
		/// eventNumber; an index outside 0..Count-1, such as -1, compares against every row.
		/// RxEventStructSet passes each entry's own index.
		/// </summary>
		public short RxEventRepetitionChack(ReceiveEventStruct chack_Struct,int eventNumber)
		{
			bool contentEquals;
			bool frameEquals;
			bool ideEquels;
			bool idEquals;
			bool dlcEquals;
			bool dataEquals;

			for(int i=0;i<RxEventArray.Count;i++)
			{
				if( i != eventNumber ) 
				{
					contentEquals = false;
					frameEquals = false;
					ideEquels = false;
					idEquals = false;
					dlcEquals = false;
					dataEquals = false;

					rx_event_struct = (ReceiveEventStruct)RxEventArray[i];
					if(rx_event_struct.Content == chack_Struct.Content) contentEquals = true;
					if(rx_event_struct.Frame == chack_Struct.Frame) frameEquals = true;
					if(rx_event_struct.Ide == chack_Struct.Ide) ideEquels = true;
					if(rx_event_struct.Id == chack_Struct.Id) idEquals = true;
					if(rx_event_struct.Dlc == chack_Struct.Dlc) dlcEquals = true;
					if(rx_event_struct.Data == chack_Struct.Data) dataEquals = true;

					if(contentEquals && frameEquals && ideEquels && idEquals && dlcEquals && dataEquals)
						return -1;

					if(frameEquals && ideEquels && idEquals && dlcEquals && dataEquals)
					{
						switch(chack_Struct.Content)
						{
							case 0:	if(rx_event_struct.Content == 1) return -2; break;
							case 1:	if(rx_event_struct.Content == 0) return -2; break;
							case 2:	if(rx_event_struct.Content == 3) return -2; break;
							case 3:	if(rx_event_struct.Content == 2) return -2; break;
						}
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// ListViewItemクラスに構造体の中身を格納するクラス
		/// </summary>
		private void ListViewItemsAdd()
		{
			// Builds one row from rx_event_struct, adding subitems in column order so that column
			// 3 ends up holding the extra text.
			System.Windows.Forms.ListViewItem lvwItem = new System.Windows.Forms.ListViewItem();

			// Content 0 to 5 pick the action caption; any other value leaves the first column
			// empty.
			switch(rx_event_struct.Content)
			{
				case 0:
					lvwItem.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("MonitorStart");
					break;
				case 1:
					lvwItem.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("MonitorStop");
					break;
				case 2:
					lvwItem.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("LogingStart");
					break;
				case 3:
					lvwItem.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("LogingStop");
					break;
				case 4:
					lvwItem.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("SelectedOutput");
					break;
				case 5:
					lvwItem.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExtendOutput");
					break;
			}

			// Frame 0, 1 or 2 with Ide 0 or 1 picks the ID caption: Ide 0 formats the ID as three
			// hex digits, Ide 1 as eight, so Id 0x1A gives 01A or 0000001A.
			switch(rx_event_struct.Frame)
			{
				case 0:
					switch(rx_event_struct.Ide)
					{
						case 0:
                            lvwItem.SubItems.Add(String.Format(" ID：{0, 0:X3}", rx_event_struct.Id).ToUpper() + SA_CAN.LocalizeLibrary.GetLocalizeValue("Recept"));

							// A negative DLC leaves the data column empty; otherwise it shows
							// "DLC：" with the DLC, two spaces and Data, upper-cased.
							if(rx_event_struct.Dlc >= 0) 
								lvwItem.SubItems.Add(String.Format("DLC：{0}  {1}", rx_event_struct.Dlc, rx_event_struct.Data).ToUpper());
							else 
								lvwItem.SubItems.Add("");
							
							break;
						case 1:
							lvwItem.SubItems.Add(String.Format(" ID：{0, 0:X8}", rx_event_struct.Id).ToUpper() + SA_CAN.LocalizeLibrary.GetLocalizeValue("Recept"));

							if(rx_event_struct.Dlc >= 0) 
								lvwItem.SubItems.Add(String.Format("DLC：{0}  {1}", rx_event_struct.Dlc, rx_event_struct.Data).ToUpper());
							else 
								lvwItem.SubItems.Add("");

							break;
					}
					break;
				case 1:
					switch(rx_event_struct.Ide)
					{
						case 0:
                            lvwItem.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptStData") + String.Format(" ID：{0, 0:X3}", rx_event_struct.Id).ToUpper());

							if(rx_event_struct.Dlc >= 0) 
								lvwItem.SubItems.Add(String.Format("DLC：{0}  {1}", rx_event_struct.Dlc, rx_event_struct.Data).ToUpper());
							else 
								lvwItem.SubItems.Add("");

							break;
						case 1:
                            lvwItem.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptExData") + String.Format(" ID：{0, 0:X8}", rx_event_struct.Id).ToUpper());

							if(rx_event_struct.Dlc >= 0) 
								lvwItem.SubItems.Add(String.Format("DLC：{0}  {1}", rx_event_struct.Dlc, rx_event_struct.Data).ToUpper());
							else 
								lvwItem.SubItems.Add("");

							break;
						// Frames 1 and 2 with another Ide still add both columns, showing only a
						// generic caption.
						default:
							lvwItem.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptData"));
							lvwItem.SubItems.Add("");
							break;
					}
					break;
				case 2:
					switch(rx_event_struct.Ide)
					{
						case 0:
                            lvwItem.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptStRemote") + String.Format(" ID：{0, 0:X3}", rx_event_struct.Id).ToUpper());
							lvwItem.SubItems.Add("");
							break;
						case 1:
							lvwItem.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptExRemote") + String.Format(" ID：{0, 0:X8}", rx_event_struct.Id).ToUpper());
							lvwItem.SubItems.Add("");
							break;
						default:
							lvwItem.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptRemote"));
							lvwItem.SubItems.Add("");
							break;
					}
					break;
			}

            switch (rx_event_struct.Extra)
            {
                // An empty Extra shows a placeholder caption instead of a blank cell.
                case "":
                    lvwItem.SubItems.Add(SA_CAN.LocalizeLibrary.GetLocalizeValue("BackAndFontColor"));
                    break;
                default:
                    lvwItem.SubItems.Add(rx_event_struct.Extra);
				    break;
            }

			// Needed so the per-cell colors below take effect instead of the row style.
			lvwItem.UseItemStyleForSubItems = false;
			// SubItems[3] exists only when the frame switch added two subitems, i.e. Frame 0 with
			// Ide 0 or 1, or Frame 1 or 2; otherwise this indexing throws and the row is never
			// added. Color components must be 0 to 255 or FromArgb throws.
			lvwItem.SubItems[3].BackColor = System.Drawing.Color.FromArgb(rx_event_struct.BackColor[0], rx_event_struct.BackColor[1], rx_event_struct.BackColor[2]);
			lvwItem.SubItems[3].ForeColor = System.Drawing.Color.FromArgb(rx_event_struct.FontColor[0], rx_event_struct.FontColor[1], rx_event_struct.FontColor[2]);

			// The row is added last, so a throw above leaves the view and counter unchanged; the
			// add handler relies on this when it removes the array entry.
			RX_EVENT_LIST_VIEW.Items.Add(lvwItem);

			// Each rendered row counts up and is reported to the dialog.
			rxEventCounter++;
			rxSetting.LabelUpdate(rxEventCounter);
		}

		/// <summary>
		/// 選択された受信イベントを削除するメソッド
		/// </summary>
		private void RX_EVENT_REMOVE_BUTTON_Click(object sender, System.EventArgs e)
		{
			//配列から受信イベントを選択して削除
			if( RX_EVENT_LIST_VIEW.SelectedItems.Count != 0 )
			{
				// Only the first selected row is removed.
				int selectNumber = RX_EVENT_LIST_VIEW.SelectedItems[0].Index;

				// Removing the same index from the list and the view keeps them aligned.
				RxEventArray.RemoveAt( selectNumber );
				RX_EVENT_LIST_VIEW.Items[selectNumber].Remove();
				rxEventCounter--;
				rxSetting.LabelUpdate(rxEventCounter);

				//削除した次のアイテムを反転させる
				if( RX_EVENT_LIST_VIEW.Items.Count > selectNumber )
				{
					// Selects the row that moved into the removed slot, or the new last row when
					// the last one was removed, so repeated removal keeps working; an emptied list
					// selects nothing.
					RX_EVENT_LIST_VIEW.Items[selectNumber].Selected = true;
				}
				//もしくは一番下を反転
				else if( RX_EVENT_LIST_VIEW.Items.Count != 0 )
				{
					RX_EVENT_LIST_VIEW.Items[RX_EVENT_LIST_VIEW.Items.Count-1].Selected = true;
				}
			}
			//何も選択していない場合
			else
			{
				MessageBox.Show( SA_CAN.LocalizeLibrary.GetLocalizeValue("DeleteEventNotSelected"), SA_CAN.LocalizeLibrary.GetLocalizeValue("SelectedEventError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			//表示パネルのイベント数のラベルを変更
			Main.Instance.EventCountLabelChange();

		}

		/// <summary>
		/// 選択された受信イベントを編集するメソッド
		/// </summary>
		private void RX_EVENT_EDIT_BUTTON_Click(object sender, System.EventArgs e)
		{
			if( RX_EVENT_LIST_VIEW.SelectedItems.Count != 0 )
			{
				// The parameterless call runs first, then the overload loads the selected entry
				// into the dialog.
				rxSetting.RxSettingViewSet();
				rxSetting.RxSettingViewSet((ReceiveEventStruct)RxEventArray[RX_EVENT_LIST_VIEW.SelectedItems[0].Index]);
				// Set before the modal dialog opens so a duplicate check made while it is open can
				// skip this row.
				editNumber = RX_EVENT_LIST_VIEW.SelectedItems[0].Index;
				// Modal over this form, so the selection cannot change until the dialog closes.
				rxSetting.ShowDialog(this);
			}
			else
			{
				MessageBox.Show( SA_CAN.LocalizeLibrary.GetLocalizeValue("EditEventNotSelected"), SA_CAN.LocalizeLibrary.GetLocalizeValue("SelectedEventError"), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// イベントの新規作成を行うメソッド
		/// </summary>
		private void NEW_RX_EVENT_ADD_BUTTON_Click(object sender, System.EventArgs e)
		{
			// Same reused dialog as editing, but no entry is loaded into it.
			rxSetting.RxSettingViewSet();
			rxSetting.MaximizeBox = false;
			rxSetting.ShowDialog(this);
		}

		/// <summary>
		/// Only closes the form; the entries stay in RxEventArray and are read through
		/// RxEventStructGet.
		/// </summary>
		private void OK_BUTTON_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// rxSetting内のこのクラスで定義したデリゲート変数のインスタンス
		/// RxEventAddCallと名付けている
		/// </summary>
		#region イベント登録呼び出し
		private void rxSetting_RxEventAddEvent(Object sender, RxEventAddEventArgs e)
		{
            // Used as a case label, so the switch below acts as an if/else on UpdateFlag.
            const bool called = true;
			// Any exception in either path is caught and dropped below, and the event count label
			// is then not refreshed.
			try
			{
				ListViewItem itm;
				switch(e.UpdateFlag)
				{
					case false:
						// A new event goes to the end of the list, matching the row
						// ListViewItemsAdd appends.
						RxEventArray.Add(e.RxEventStruct);

						rx_event_struct = e.RxEventStruct;

						try
						{
							ListViewItemsAdd();
						}
						catch
						{
							// If the row could not be built, the just-appended entry is removed so
							// the list and view keep the same length.
							RxEventArray.RemoveAt(RxEventArray.Count - 1);
						}
						break;

					case called:
						// An update writes to the selected row, which is the row the edit dialog
						// was opened on since that dialog is modal; with nothing selected this
						// throws and is caught below.
						itm = RX_EVENT_LIST_VIEW.Items[RX_EVENT_LIST_VIEW.SelectedItems[0].Index];
						RxEventArray[RX_EVENT_LIST_VIEW.SelectedItems[0].Index] = e.RxEventStruct;
						rx_event_struct = e.RxEventStruct;

						// Rewrites the existing row's cells in place with the same captions and
						// formats as ListViewItemsAdd, so the two must be changed together.
						switch(rx_event_struct.Content)
						{
							case 0:
								itm.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("MonitorStart");
								break;
							case 1:
								itm.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("MonitorStop");
								break;
							case 2:
								itm.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("LogingStart");
								break;
							case 3:
								itm.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("LogingStop");
								break;
							case 4:
								itm.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("SelectedOutput");
								break;
							case 5:
								itm.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExtendOutput");
								break;
						}

						// Frame 0 with an Ide other than 0 or 1, or any other Frame, leaves
						// columns 1 and 2 with their old text.
						switch(rx_event_struct.Frame)
						{
							case 0:
								switch(rx_event_struct.Ide)
								{
									case 0:
										itm.SubItems[1].Text = String.Format(" ID：{0, 0:X3}", rx_event_struct.Id).ToUpper() + SA_CAN.LocalizeLibrary.GetLocalizeValue("Recept");

										if(rx_event_struct.Dlc >= 0) 
											itm.SubItems[2].Text = String.Format("DLC：{0}  {1}", rx_event_struct.Dlc, rx_event_struct.Data).ToUpper();
										else 
											itm.SubItems[2].Text = string.Empty;

										break;
									case 1:
										itm.SubItems[1].Text = String.Format(" ID：{0, 0:X8}", rx_event_struct.Id).ToUpper() + SA_CAN.LocalizeLibrary.GetLocalizeValue("Recept");

										if(rx_event_struct.Dlc >= 0) 
											itm.SubItems[2].Text = String.Format("DLC：{0}  {1}", rx_event_struct.Dlc, rx_event_struct.Data).ToUpper();
										else 
											itm.SubItems[2].Text = string.Empty;

										break;
								}
								break;
							case 1:
								switch(rx_event_struct.Ide)
								{
									case 0:
                                        itm.SubItems[1].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptStData") + String.Format(" ID：{0, 0:X3}", rx_event_struct.Id).ToUpper();

										if(rx_event_struct.Dlc >= 0) 
											itm.SubItems[2].Text = String.Format("DLC：{0}  {1}", rx_event_struct.Dlc, rx_event_struct.Data).ToUpper();
										else 
											itm.SubItems[2].Text = string.Empty;

										break;
									case 1:
                                        itm.SubItems[1].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptExData") + String.Format(" ID：{0, 0:X8}", rx_event_struct.Id).ToUpper();

										if(rx_event_struct.Dlc >= 0) 
											itm.SubItems[2].Text = String.Format("DLC：{0}  {1}", rx_event_struct.Dlc, rx_event_struct.Data).ToUpper();
										else 
											itm.SubItems[2].Text = string.Empty;

										break;
									default:
										itm.SubItems[1].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptData");
										itm.SubItems[2].Text = string.Empty;
										break;
								}
								break;
							case 2:
								switch(rx_event_struct.Ide)
								{
									case 0:
                                        itm.SubItems[1].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptStRemote") + String.Format(" ID：{0, 0:X3}", rx_event_struct.Id).ToUpper();
										itm.SubItems[2].Text = string.Empty;
										break;
									case 1:
										itm.SubItems[1].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptExRemote") + String.Format(" ID：{0, 0:X8}", rx_event_struct.Id).ToUpper();
										itm.SubItems[2].Text = string.Empty;
										break;
									default:
										itm.SubItems[1].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptRemote");
										itm.SubItems[2].Text = string.Empty;
										break;
								}
								break;
						}

                        switch (rx_event_struct.Extra)
                        {
                            case "":
                                itm.SubItems[3].Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("BackAndFontColor");
								break;
							default:
                                itm.SubItems[3].Text = rx_event_struct.Extra;
								break;
						}

						itm.UseItemStyleForSubItems = false;
						// Column 3 colors are reapplied since the edit may have changed them.
						itm.SubItems[3].BackColor = System.Drawing.Color.FromArgb(rx_event_struct.BackColor[0], rx_event_struct.BackColor[1], rx_event_struct.BackColor[2]);
						itm.SubItems[3].ForeColor = System.Drawing.Color.FromArgb(rx_event_struct.FontColor[0], rx_event_struct.FontColor[1], rx_event_struct.FontColor[2]);

						// Edit finished; duplicate checks compare every row again until a new edit
						// sets this.
						editNumber = -1;
						break;
				}
				
				//表示パネルのイベント数のラベルを変更
				Main.Instance.EventCountLabelChange();
			}
			catch
			{
			}
				
		}
		#endregion

		/// <summary>
		/// The Delete key removes the selected row exactly as the remove button does, but shows no
		/// message when nothing is selected; the event count label is refreshed on every key press.
		/// </summary>
		private void RX_EVENT_LIST_VIEW_KeyDown(object sender, KeyEventArgs e)
		{
			//deleteキーが押されたら
			if( e.KeyCode == Keys.Delete )
			{
				//配列から受信イベントを選択して削除
				if( RX_EVENT_LIST_VIEW.SelectedItems.Count != 0 )
				{
					int selectNumber = RX_EVENT_LIST_VIEW.SelectedItems[0].Index;

					RxEventArray.RemoveAt( selectNumber );
					RX_EVENT_LIST_VIEW.Items[selectNumber].Remove();
					rxEventCounter--;
					rxSetting.LabelUpdate(rxEventCounter);

					//削除した次のアイテムを反転させる
					if( RX_EVENT_LIST_VIEW.Items.Count > selectNumber )
					{
						RX_EVENT_LIST_VIEW.Items[selectNumber].Selected = true;
					}
					//もしくは一番下を反転
					else if( RX_EVENT_LIST_VIEW.Items.Count != 0 )
					{
						RX_EVENT_LIST_VIEW.Items[RX_EVENT_LIST_VIEW.Items.Count-1].Selected = true;
					}
				}
			}

			//表示パネルのイベント数のラベルを変更
			Main.Instance.EventCountLabelChange();
		}

		/// <summary>
		/// プロパティクラス
		/// </summary>
		public byte RxEventCounter
		{
			// Read-only view of the row counter kept by this form.
			get
			{
				return rxEventCounter;
			}
		}

	}
}
