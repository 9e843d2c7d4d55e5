/*
 * Edits a set of CAN ID filter rows in a dialog, each row holding a receive ID with its mask and a
 * bit-pattern compare string, plus a remote ID, in standard (0 to 0x7FF) or extended (0 to
 * 0x1FFFFFFF) form. A caller sets ReceiveIds and IdSelection, and OnLoad copies that data into the
 * row controls. The event handlers then validate each edit and keep the per-row validity flags
 * (receiveIdEffectiveList, remoteIdList) and the count labels in step. okButtonClick rebuilds
 * receiveIdList from the rows so the caller can read it back through ReceiveIds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using SA_CAN;

namespace GarriNix.StickAnalyzerForCan.Setting
{
	public partial class Effect : System.Windows.Forms.Form
	{
		/// <summary>
		/// 初期化表示
		/// </summary>
		/// <param name="isSelection">初期化値</param>
		public void SetReceiveMode(bool isSelection)
		{
			// True selects the per-ID "select" mode and false the "ALL" mode; both tabs are set so
			// they always show the same mode.
			if(isSelection == true)
			{
				selectReceiveModeTab1RadioButton.Checked = true;
				selectReceiveModeTab2RadioButton.Checked = true;
			}
			else
			{
				allReceiveModeTab1RadioButton.Checked = true;
				allReceiveModeTab2RadioButton.Checked = true;
			}
		}

		/// <summary>
		/// パラメータの初期化
		/// </summary>
		private void parameterInitialize()
		{
			havingId = 0;
			havingRemoteFrameID = 0;
			notId = 0;
			notRemoteFrameID = 0;

			// The bound of 16 matches the 16 group boxes toggled in tabViewEnabledChang, so both
			// flag lists must hold at least 16 entries.
			for (int index = 0; index < 16; index++)
			{ 
				receiveIdEffectiveList[index] = false;
				remoteIdList[index] = false;
			}
		}

		/// <summary>
		/// タブのEnabled値を設定するメソッド
		/// </summary>
		/// <param name="enable">Enabeld値</param>
		private void tabViewEnabledChang(bool enable)
		{
			// Called with false in ALL mode, so none of the per-ID rows can be edited while every
			// ID is received.
			receiveIdGroupBox1.Enabled = enable;
			receiveIdGroupBox2.Enabled = enable;
			receiveIdGroupBox3.Enabled = enable;
			receiveIdGroupBox4.Enabled = enable;
			receiveIdGroupBox5.Enabled = enable;
			receiveIdGroupBox6.Enabled = enable;
			receiveIdGroupBox7.Enabled = enable;
			receiveIdGroupBox8.Enabled = enable;
			receiveIdGroupBox9.Enabled = enable;
			receiveIdGroupBox10.Enabled = enable;
			receiveIdGroupBox11.Enabled = enable;
			receiveIdGroupBox12.Enabled = enable;
			receiveIdGroupBox13.Enabled = enable;
			receiveIdGroupBox14.Enabled = enable;
			receiveIdGroupBox15.Enabled = enable;
			receiveIdGroupBox16.Enabled = enable;
		}

		/// <summary>
		/// IDの有効無効を調べ返します
		/// </summary>
		/// <returns>true:有効/false:無効</returns>
		private bool idCheck(int number)
		{
			bool checkResult = false;
			// An empty box gives false without a message, so a blank row counts as unused rather
			// than as an error.
			if(!string.IsNullOrEmpty(receiveIdTextBoxList[number].Text))
			{
				// The text is parsed as hex. Eight digits above 7FFFFFFF come back negative (for
				// example "80000000" gives int.MinValue), so the >= 0 tests below reject them.
				int wIdNumber = Convert.ToInt32(receiveIdTextBoxList[number].Text,16);

				if(receiveStandardRadioButtonList[number].Checked)
				{
					// 0x7FF is the largest 11-bit standard identifier; 0x1FFFFFFF below is the
					// largest 29-bit extended one.
					if(wIdNumber >= 0 && wIdNumber <= 0x000007FF)
					{ 
						checkResult = true;
					}
					else
					{
						MessageBox.Show(LocalizeLibrary.GetLocalizeValue("IdStError"),LocalizeLibrary.GetLocalizeValue("IdError"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				else
				{
					if(wIdNumber >= 0 && wIdNumber <= 0x1FFFFFFF)
					{ 
						checkResult = true;
					}
					else
					{
						MessageBox.Show(LocalizeLibrary.GetLocalizeValue("IdExError"),LocalizeLibrary.GetLocalizeValue("IdError"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			// The labels are refreshed here on every check. The caller stores checkResult into
			// receiveIdEffectiveList only after this returns, so the counts drawn here still use
			// the previous flag.
			labelUpdate();
			return checkResult;
		}

		/// <summary>
		/// 送信IDの有効無効を調べ返します
		/// </summary>
		/// <returns>true:有効/false:無効</returns>
		private bool remoteIdCheck(int number)
		{
			bool checkResult = false;
			// Same rules as idCheck, but for the remote ID box and its own standard/extended radio
			// button.
			if(!string.IsNullOrEmpty(remoteIdTextBoxList[number].Text))
			{
				int wIdNumber = Convert.ToInt32(remoteIdTextBoxList[number].Text,16);

				if(remoteStandardRadioButtonList[number].Checked)
				{
					if(wIdNumber >= 0 && wIdNumber <= 0x000007FF)
					{ 
						checkResult = true;
					}
					else
					{
						MessageBox.Show(LocalizeLibrary.GetLocalizeValue("IdStError"),LocalizeLibrary.GetLocalizeValue("IdError"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				else
				{
					if(wIdNumber >= 0 && wIdNumber <= 0x1FFFFFFF)
					{ 
						checkResult = true;
					}
					else
					{
						MessageBox.Show(LocalizeLibrary.GetLocalizeValue("IdExError"),LocalizeLibrary.GetLocalizeValue("IdError"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			labelUpdate();
			return checkResult;
		}

		/// <summary>
		/// 表示クリアメソッド
		/// </summary>
		private void displayClear()
		{
			for( int index = 0; index < receiveIdTextBoxList.Count; index++)
			{
				// Each row goes back to empty text, not invalid and standard format.
				receiveIdTextBoxList[index].Text = string.Empty;
				receiveIdMaskTextBoxList[index].Text = string.Empty;
				receiveIdCompareTextBoxList[index].Text = string.Empty;
				receiveInvalidtityCheckBoxList[index].Checked =false;
				receiveStandardRadioButtonList[index].Checked = true;
				remoteIdTextBoxList[index].Text = string.Empty;
				remoteInvalidtityCheckBoxList[index].Checked = false;
				remoteStandardRadioButtonList[index].Checked = true;
			}
		}

		/// <summary>
		/// 更新されたIDの値を調べラベルに反映します
		/// </summary>
		private void labelUpdate()
		{
			// Counters are rebuilt from scratch on each call, so repeated calls never accumulate.
			havingId = 0;
			notId = 0;
			havingRemoteFrameID = 0;
			notRemoteFrameID = 0;
			for (int index = 0; index < receiveIdEffectiveList.Count; index++)
			{
				// A row counts when its edit was validated or when it came in with a loaded Id of
				// 0 or more (-1 marks an unused entry). Its invalid checkbox then decides whether
				// it is counted as active or as not used.
				if(receiveIdEffectiveList[index] == true  ||  receiveIdList[index].Id > -1)
				{
					if(receiveInvalidtityCheckBoxList[index].Checked == false)
					{ 
						havingId += 1;
					}
					else
					{
						notId += 1;
					}
				}

				if(remoteIdList[index] == true || receiveIdList[index].RemoteId > -1)
				{
					if(remoteInvalidtityCheckBoxList[index].Checked == false)
					{ 
						havingRemoteFrameID += 1;
					}
					else
					{
						notRemoteFrameID += 1;
					}
				}
			}

			// In ALL mode the receive labels show fixed words instead of counts; the remote counts
			// are shown in both modes.
			if(allReceiveModeTab1RadioButton.Checked)
			{
				havingNumberLabel.Text      = LocalizeLibrary.GetLocalizeValue("HavingIdLabel") + "ALL";
				invalidtityNumberLabel.Text = LocalizeLibrary.GetLocalizeValue("NotIdLabel") + "NOTHING";
			}
			else
			{
				havingNumberLabel.Text      = LocalizeLibrary.GetLocalizeValue("HavingIdLabel")      + havingId.ToString();
				invalidtityNumberLabel.Text = LocalizeLibrary.GetLocalizeValue("NotIdLabel")         + notId.ToString();
			}
			havingRemoteNumberLabel.Text      = LocalizeLibrary.GetLocalizeValue("HavingRemoteIdLabel") + havingRemoteFrameID.ToString();
			invalidtityRemoteNumberLabel.Text = LocalizeLibrary.GetLocalizeValue("NotRemoteFrameLable") + notRemoteFrameID.ToString();
		}

		/// <summary>
		/// マスクの計算をしてIDTextBoxに表示
		/// </summary>
		/// <param name="number">計算対象のID TextBox Index</param>
		private void maskCalculation(int number)
		{
			int idNumber   = 0;
			int maskNumber = 0;

			// An empty ID or mask is treated as 0, so a blank mask gives a compare string with no
			// "x" in it.
			if(string.IsNullOrEmpty(receiveIdTextBoxList[number].Text) == false)
			{ 
				idNumber   = Convert.ToInt32(receiveIdTextBoxList[number].Text,16);
			}
			if(string.IsNullOrEmpty(receiveIdMaskTextBoxList[number].Text) == false)
			{ 
				maskNumber = Convert.ToInt32(receiveIdMaskTextBoxList[number].Text,16);
			}

			receiveIdCompareTextBoxList[number].Text = maskCalculationId(idNumber,maskNumber,receiveExtendRadioButtonList[number].Checked);
		}

		/// <summary>
		/// マスクIDの計算
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="mask">マスク値</param>
		/// <param name="isExtend">拡張・標準</param>
		/// <returns>表示用計算済みの数字</returns>
		private string maskCalculationId(int id,int mask,bool isExtend)
		{
			// The string has one character per ID bit, from the top bit down: "x" where the mask
			// bit is set, otherwise the ID bit.
			StringBuilder maskId = new StringBuilder();
			// 0x400 is bit 10, so standard gives 11 characters; extended starts at 0x10000000 (bit
			// 28) and gives 29. These counts match the compare box MaxLength of 11 and 29.
			int digit = 0x400;
			if(isExtend)
			{ 
				digit = 0x10000000;
			}

			while(digit != 0)
			{ 
				// The mask takes priority over the ID bit. For example, id 0x123 with mask 0x00F
				// gives "0010010xxxx": bits 10..4 of 0x123 are 0010010, and the low four bits are
				// masked.
				if((mask & digit) == digit)
				{ 
					maskId.Append("x");
				}
				else if((id & digit) == digit)
				{ 
					maskId.Append("1");
				}
				else
				{ 
					maskId.Append("0");
				}

				digit = digit >> 1;
			}
			return maskId.ToString();
		}
		/// <summary>
		/// IDの入力値を制限
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">ｷｰﾌﾟﾚｽ情報</param>
		private void idTextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			// 16進数入力、バックスペース以外はキャンセル
			if((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < 'a' || e.KeyChar > 'f') && (e.KeyChar < 'A' || e.KeyChar > 'F')  && e.KeyChar != (char)8)
			{
				// Handled = true drops the keystroke. Only 0-9, a-f, A-F and backspace (char 8)
				// reach the box.
				e.Handled = true;
				return;
			}

			// Lower-case hex letters are stored in upper case, so the text matches the X3/X8
			// formatting used in OnLoad.
			e.KeyChar = Char.ToUpper(e.KeyChar);
		}
		/// <summary>
		/// ID入力欄に変更があったとき
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void idTextChanged(object sender, System.EventArgs e)
		{
			int count = 0;
			// The sender is found by reference in the list, and its position gives the row index
			// shared by all the parallel control lists.
			foreach(RichTextBox idTextBox in receiveIdTextBoxList)
			{
				if(sender == idTextBox)
				{
					// The compare string is rebuilt before validation, so it follows the ID text
					// even when the ID is out of range.
					maskCalculation(count);
					receiveIdEffectiveList[count] = idCheck(count);
					labelUpdate();
					break;
				}
				count++;
			}
		}
		/// <summary>
		/// マスク入力欄でキーが離されたとき
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">ｷｰﾌﾟﾚｽ情報</param>
		private void idMaskTextBoxKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// While idComparisonTextBoxKeyUp is running, the flag suppresses this recalculation so
			// the compare string is not regenerated from the mask.
			if(!isCompareKeyPress)
			{ 
				int count = 0;
				foreach(RichTextBox idMaskTextBox in receiveIdMaskTextBoxList)
				{
					if(sender == idMaskTextBox)
					{
						maskCalculation(count);
						break;
					}
					count++;
				}
			}
		}

		/// <summary>
		/// 比較IDにキーが押された
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void idComparisonTextBoxKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Set for the whole handler; the finally block clears it even if a conversion
				// throws.
				isCompareKeyPress = true;
				int count = 0;
				foreach(RichTextBox receiveIdCompareTextBox in receiveIdCompareTextBoxList)
				{
					if(sender == receiveIdCompareTextBox)
					{
						// An empty compare box leaves the mask untouched.
						if(string.IsNullOrEmpty(receiveIdCompareTextBox.Text))
						{ 
							break;
						}
						int idNumber = 0;

						int digit = 11;
						string target  = string.Empty;
						string result  = string.Empty;

						StringBuilder maskId = new StringBuilder();
						if(!receiveStandardRadioButtonList[count].Checked)
						{ 
							// 29 is the extended bit count; standard keeps 11.
							digit = 29;
						}
						if(string.IsNullOrEmpty(receiveIdTextBoxList[count].Text) == false)
						{ 
							idNumber   = Convert.ToInt32(receiveIdTextBoxList[count].Text,16);
						}
						target = string.Format("{0:D" + digit.ToString() +"}",Convert.ToString(idNumber,2));
						result = string.Format("{0:D" + digit.ToString() +"}",receiveIdCompareTextBox.Text);
				
						// Each "x" becomes 1 and every other character 0, so the string is read as a
						// binary number and written back into the mask field.
						foreach(char ch in result)
						{
							if(ch == 'x')
							{
								maskId.Append('1');
							}
							else
							{
								maskId.Append('0');
							}
						}
						// The bits are parsed as binary and written back as hex with at least
						// three digits. For example "0010010xxxx" gives 1111, which is 15, shown
						// as "00F". A 29-bit pattern with high bits set produces more digits.
						receiveIdMaskTextBoxList[count].Text = string.Format("{0:X3}",Convert.ToInt32(maskId.ToString(),2));

						break;
					}
					count++;
				}
			}
			finally
			{
				isCompareKeyPress = false;
			}
		}

		/// <summary>
		/// キー操作チェック
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void idComparisonTextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			// Only 0, 1, lower-case x and backspace are accepted; an upper-case X is dropped, as
			// maskCalculationId emits only lower-case.
			if(e.KeyChar != '0' && e.KeyChar != '1' && e.KeyChar != 'x' &&  e.KeyChar != (char)8)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// 受信ID 標準ラジオボタンが選択された
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void idStandardButtonCheckedChanged(object sender, System.EventArgs e)
		{

			int count = 0;
			foreach(RadioButton standardRadioButton in receiveStandardRadioButtonList)
			{
				if(sender == standardRadioButton)
				{
					// The event also fires on the button being unchecked. The limits are only
					// tightened when standard becomes checked, but the trimming and rechecks below
					// run either way.
					if(receiveStandardRadioButtonList[count].Checked)
					{ 
						// Three hex digits cover 0x7FF, and 11 compare characters cover one
						// character per standard bit.
						receiveIdTextBoxList[count].MaxLength                = 3;
						receiveIdMaskTextBoxList[count].MaxLength            = 3;
						receiveIdCompareTextBoxList[count].MaxLength         = 11;
					}
					// The text past MaxLength is deleted, so an 8-digit extended ID keeps its
					// first three digits when the row is switched to standard.
					if(receiveIdTextBoxList[count].MaxLength < receiveIdTextBoxList[count].Text.Length)
					{
						receiveIdTextBoxList[count].Select(receiveIdTextBoxList[count].MaxLength,receiveIdTextBoxList[count].Text.Length);
						receiveIdTextBoxList[count].SelectedText = string.Empty;
					}
					if(receiveIdMaskTextBoxList[count].MaxLength < receiveIdMaskTextBoxList[count].Text.Length)
					{
						receiveIdMaskTextBoxList[count].Select(receiveIdMaskTextBoxList[count].MaxLength,receiveIdMaskTextBoxList[count].Text.Length);
						receiveIdMaskTextBoxList[count].SelectedText = string.Empty;
					}
					// The mask string is recomputed first, then the row flag is re-derived against
					// the standard range.
					maskCalculation(count);
					receiveIdEffectiveList[count] = idCheck(count);
					break;
				}
				count++;
			}
		}

		/// <summary>
		/// 受信ID 拡張ラジオボタンが選択された
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void receiveIdExtendRadioButtongCheckedChanged(object sender, System.EventArgs e)
		{

			int count = 0;
			foreach(RadioButton extandRadioButton in receiveExtendRadioButtonList)
			{
				if(sender == extandRadioButton)
				{
					if(receiveExtendRadioButtonList[count].Checked)
					{ 
						// Eight hex digits cover 0x1FFFFFFF, and 29 compare characters cover one
						// per extended bit. Existing text is kept as it is, and only the ID is
						// revalidated.
						receiveIdTextBoxList[count].MaxLength                = 8;
						receiveIdMaskTextBoxList[count].MaxLength            = 8;
						receiveIdCompareTextBoxList[count].MaxLength         = 29;
					}
					receiveIdEffectiveList[count] = idCheck(count);
					break;
				}
				count++;
			}
		}

		/// <summary>
		/// 受信IDの無効にチェックが入れられた
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void invalidityCheckBoxCheckedChanged(object sender, System.EventArgs e)
		{
			for (int count = 0;count < receiveInvalidtityCheckBoxList.Count;count++)
			{
				if(sender == receiveInvalidtityCheckBoxList[count])
				{
					// While a row is marked invalid, its format, ID, mask and compare inputs are
					// disabled but keep their values. labelUpdate then counts the row as not used
					// instead of active.
					if(receiveInvalidtityCheckBoxList[count].Checked)
					{
						receiveStandardRadioButtonList[count].Enabled = false;
						receiveExtendRadioButtonList[count].Enabled = false;
						receiveIdTextBoxList[count].Enabled = false;
						receiveIdMaskTextBoxList[count].Enabled = false;
						receiveIdCompareTextBoxList[count].Enabled = false;
					}
					else
					{
						receiveStandardRadioButtonList[count].Enabled = true;
						receiveExtendRadioButtonList[count].Enabled = true;
						receiveIdTextBoxList[count].Enabled = true;
						receiveIdMaskTextBoxList[count].Enabled = true;
						receiveIdCompareTextBoxList[count].Enabled = true;
					}
					// Revalidating also refreshes the labels through idCheck, so the active and
					// not-used counts move at once.
					receiveIdEffectiveList[count] = idCheck(count);
					break;
				}
			}
		}

		/// <summary>
		/// 送信ID入力欄でキーが離されたとき
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">ｷｰﾌﾟﾚｽ情報</param>
		private void remoteIdTextBoxKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			for(int count = 0; count < remoteIdTextBoxList.Count;count++)
			{
				if(remoteIdTextBoxList[count] == sender)
				{
					// The flag is re-derived on every key release, so it always reflects the
					// current text.
					remoteIdList[count] = remoteIdCheck(count);
					break;
				}
			}

		}

		/// <summary>
		/// 送信ID 標準ラジオボタンがチェックされたとき変更を発生させる
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void remoteIdStandardRadioButtonCheckedChanged(object sender, System.EventArgs e)
		{
			int count = 0;
			foreach(RadioButton remoteStandardRadioButton in remoteStandardRadioButtonList)
			{
				if(sender == remoteStandardRadioButton)
				{
					// Unchecked events are ignored, so switching format acts once, through the
					// button that became checked.
					if(!remoteStandardRadioButton.Checked)
					{
						break;
					}
					remoteIdTextBoxList[count].MaxLength = 3;
					if(remoteIdTextBoxList[count].MaxLength < remoteIdTextBoxList[count].Text.Length)
					{
						// As on the receive side, extra digits beyond three are removed before the
						// ID is revalidated.
						remoteIdTextBoxList[count].Select(remoteIdTextBoxList[count].MaxLength,remoteIdTextBoxList[count].Text.Length);
						remoteIdTextBoxList[count].SelectedText = string.Empty;
					}
					remoteIdList[count] = remoteIdCheck(count);
					break;
				}
				count++;
			}
		}

		/// <summary>
		/// 送信IDの無効にチェックが入れられた
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void remoteInvalidityCheckBoxCheckedChanged(object sender, System.EventArgs e)
		{
			for (int count = 0;count < remoteInvalidtityCheckBoxList.Count;count++)
			{
				if(sender == remoteInvalidtityCheckBoxList[count])
				{
					// An invalid remote row keeps its values but cannot be edited; labelUpdate
					// counts it under the not-used remote label.
					if(remoteInvalidtityCheckBoxList[count].Checked)
					{
						remoteStandardRadioButtonList[count].Enabled = false;
						remoteExtendRadioButtonList[count].Enabled = false;
						remoteIdTextBoxList[count].Enabled = false;
					}
					else
					{
						remoteStandardRadioButtonList[count].Enabled = true;
						remoteExtendRadioButtonList[count].Enabled = true;
						remoteIdTextBoxList[count].Enabled = true;
					}
					remoteIdList[count] = remoteIdCheck(count);
					break;
				}
			}
		}

		/// <summary>
		/// 受信IDモードが変更された
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void modeChangeRadioButtonCheckedChanged(object sender, System.EventArgs e)
		{
			// Setting the four Checked values below raises this handler again. The flag makes
			// those nested calls do nothing, so the sync runs once per user change.
			if(isSelectionChange == false)
			{
				isSelectionChange = true;
				if(sender  == allReceiveModeTab1RadioButton)
				{
					// For example, checking the ALL button on tab 1 makes idSelection false. All
					// four buttons then switch to ALL and the ID groups are disabled.
					idSelection = !allReceiveModeTab1RadioButton.Checked;
				}
				else if(sender == allReceiveModeTab2RadioButton)
				{
					idSelection = !allReceiveModeTab2RadioButton.Checked;
				}
				else if(sender == selectReceiveModeTab1RadioButton)
				{
					idSelection = selectReceiveModeTab1RadioButton.Checked;
				}
				else
				{
					idSelection = selectReceiveModeTab2RadioButton.Checked;
				}
				allReceiveModeTab1RadioButton.Checked = !idSelection;
				allReceiveModeTab2RadioButton.Checked = !idSelection;
				selectReceiveModeTab1RadioButton.Checked = idSelection;
				selectReceiveModeTab2RadioButton.Checked = idSelection;
				tabViewEnabledChang(idSelection);
				labelUpdate();
				isSelectionChange = false;
			}
		}

		/// <summary>
		/// 送信ID 拡張ラジオボタンがチェックされたとき
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void remoteIdeExtendButtonCheckedChanged(object sender, System.EventArgs e)
		{
			for (int count = 0;count < remoteExtendRadioButtonList.Count;count++)
			{
				if(sender == remoteExtendRadioButtonList[count])
				{
					// Only the newly checked button acts, mirroring
					// remoteIdStandardRadioButtonCheckedChanged.
					if(!remoteExtendRadioButtonList[count].Checked)
					{
						break;
					}
					remoteIdTextBoxList[count].MaxLength = 8;
					remoteIdList[count] = remoteIdCheck(count);
					break;
				}
			}
		}

		/// <summary>
		/// OKボタンが押された
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント情報</param>
		private void okButtonClick(object sender, System.EventArgs e)
		{
			// The list is rebuilt from the controls, giving one entry per row in row order.
			receiveIdList.Clear();

			for (int index = 0; index < receiveIdTextBoxList.Count;index++)
			{
				// IDデータ初期化
				ReceiveId idData = new ReceiveId();
				idData.Ide           = 0;
				// -1 marks an unused ID. labelUpdate and OnLoad treat only values above -1 as
				// present.
				idData.Id            = -1;
				idData.Mask          = 0;
				idData.Invalidtity   = false;
				idData.RemoteId      = -1;
				idData.RemoteIde     = 0;
				idData.RemoteDlc     = 0;
				idData.RemoteInvalidtity = false;

				// ID入力内容を格納
				if(receiveIdEffectiveList[index])
				{
					idData.Id = Convert.ToInt32(receiveIdTextBoxList[index].Text,16);
					if(!receiveStandardRadioButtonList[index].Checked)
					{
						idData.Ide = 1;
					}
					if(!string.IsNullOrEmpty(receiveIdMaskTextBoxList[index].Text))
					{
						// The mask is clamped to the ID width instead of rejected. For example, a
						// standard mask "FFF" is stored as 0x7FF.
						UInt32 maskWork = Convert.ToUInt32(receiveIdMaskTextBoxList[index].Text,16);
						if(idData.Ide == 0)
						{ 
							if(maskWork > 0x7FF)
							{
								maskWork = 0x7FF;
							}
						}
						else
						{
							if(maskWork > 0x1FFFFFFF)
							{
								maskWork = 0x1FFFFFFF;
							}
						}
						idData.Mask = maskWork;
					}
					// The invalid state is saved only for validated rows, so an unvalidated row
					// keeps its default of false.
					idData.Invalidtity = receiveInvalidtityCheckBoxList[index].Checked;
				}
				// 送信ID入力内容を格納
				if(remoteIdList[index])
				{
					idData.RemoteId = Convert.ToInt32(remoteIdTextBoxList[index].Text,16);
					if(!remoteStandardRadioButtonList[index].Checked)
					{
						idData.RemoteIde = 1;
					}
					idData.RemoteInvalidtity = remoteInvalidtityCheckBoxList[index].Checked;
				}
				receiveIdList.Add(idData);
			}
			// For a form shown with ShowDialog, setting DialogResult closes it and returns OK to
			// the caller.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// IDの有効無効プロパティ
		/// true ：選択受信にする
		/// false：ALL受信にする
		/// </summary>
		public bool IdSelection
		{
			// true selects specific IDs and false receives all IDs; the value is updated by
			// modeChangeRadioButtonCheckedChanged.
			get{ return idSelection;}
			set{ idSelection = value;}
		}

		/// <summary>
		/// ID値プロパティ
		/// </summary>
		public ReceiveId[] ReceiveIds
		{
			// ToArray returns a new array, and the setter copies into a new list. Setting this
			// before the form loads is what OnLoad reads to fill the rows.
			get{ return receiveIdList.ToArray();}
			set{ receiveIdList = new List<ReceiveId>(value);}
		}

		/// <summary>
		/// フォームがロードされたとき
		/// </summary>
		/// <param name="e">イベント情報</param>
		protected override void OnLoad(System.EventArgs e)
		{
			// The controls and flags are reset before the stored entries are applied, so rows with
			// no stored data stay blank.
			displayClear();
			parameterInitialize();

			int index = 0;
			bool isExtend = false;
			foreach(ReceiveId receiveIdData in receiveIdList)
			{
				// 受信IDのデータをコントロールに反映
				if(receiveIdData.Id > -1)
				{
					if(receiveIdData.Ide == 0)
					{
						receiveStandardRadioButtonList[index].Checked = true;
						// X3 pads to three hex digits, for example 0x12 becomes "012"; X8 below
						// pads extended values to eight.
						receiveIdTextBoxList[index].Text = string.Format("{0, 0:X3}",receiveIdData.Id).ToUpper();
						receiveIdMaskTextBoxList[index].Text = string.Format("{0, 0:X3}",receiveIdData.Mask).ToUpper();
						isExtend = false;
					}
					else
					{
						receiveExtendRadioButtonList[index].Checked = true;
						receiveIdTextBoxList[index].Text = string.Format("{0, 0:X8}",receiveIdData.Id).ToUpper();
						receiveIdMaskTextBoxList[index].Text = string.Format("{0, 0:X8}",receiveIdData.Mask).ToUpper();
						isExtend = true;
					}
					// Validated after the text is set, so the flag and labels match the loaded
					// data.
					receiveIdEffectiveList[index] = idCheck(index);

					receiveInvalidtityCheckBoxList[index].Checked  = receiveIdData.Invalidtity;

					// The compare string is built directly from the stored values, not from the
					// text boxes.
					receiveIdCompareTextBoxList[index].Text  = maskCalculationId((int)receiveIdData.Id,(int)receiveIdData.Mask,isExtend);
				}
				// 送信IDのデータをコントロールに反映
				if(receiveIdData.RemoteId > -1)
				{
					if(receiveIdData.RemoteIde == 0)
					{
						remoteStandardRadioButtonList[index].Checked = true;
						remoteIdTextBoxList[index].Text = string.Format("{0, 0:X3}",receiveIdData.RemoteId).ToUpper();
					}
					else
					{
						remoteExtendRadioButtonList[index].Checked = true;
						remoteIdTextBoxList[index].Text = string.Format("{0, 0:X8}",receiveIdData.RemoteId).ToUpper();
					}
					remoteIdList[index] = remoteIdCheck(index);

					remoteInvalidtityCheckBoxList[index].Checked = receiveIdData.RemoteInvalidtity;
				}
				index++;
			}

			// The labels are refreshed once after all rows are loaded, and the ID groups are
			// enabled only when ALL mode is not selected.
			labelUpdate();

			tabViewEnabledChang(!allReceiveModeTab1RadioButton.Checked);
		}

		#region dispose・component
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds designer-created resources and is disposed only on an explicit
				// Dispose, not on finalization.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
