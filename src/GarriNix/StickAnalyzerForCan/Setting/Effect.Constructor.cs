/*
 * Sets up the starting state of a settings form with sixteen receive slots and sixteen remote
 * slots. Each slot is backed by one ReceiveId entry, one flag in each of two bool lists, and one
 * position in each of ten parallel control lists. The constructor runs in a fixed order: designer
 * controls are created, then the model entries and flag lists, then the control lists, then
 * default check states, input limits, the idSelection flag, a labelUpdate call and finally
 * localized captions. Every list is filled in slot order, so index i in any list refers to the
 * on-screen controls numbered i+1.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarriNix.StickAnalyzerForCan.Setting
{
    /// <summary>
    /// CAN受信処理で特定のIDのみを受信するための設定を行う画面
    /// </summary>
    public partial class Effect : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Effect()
        {
            // This call has to come first. Every ID_TEXT_BOXn, ST_BUTTONn and other control field
            // used below is null until InitializeComponent creates it. Moving any later line above
            // this call would throw a NullReferenceException when that line touches a control.
            InitializeComponent();

            // This is the model side of the slots, one ReceiveId per slot. The list is built here
            // with sixteen entries, the same count as each control list gathered below. That keeps
            // any index that is valid in one list valid in all of them.
            receiveIdList = new List<ReceiveId>();
            // Sixteen iterations produce entries 0 through 15. Slot n on the form pairs with entry
            // n-1, so the controls numbered 16 go with receiveIdList[15] and the controls numbered
            // 1 go with receiveIdList[0].
            for (int i = 0; i < 16; ++i)
            {
                // Each iteration creates its own ReceiveId and sets every field explicitly. The
                // starting values therefore come from these lines and not from whatever defaults
                // the type itself declares.
                ReceiveId id = new ReceiveId();
                id.Ide = 0;
                // Id and RemoteId start at -1 while Ide, Mask and RemoteIde start at 0. A fresh
                // slot's ID is therefore different from any ID of zero or above, so code reading
                // the entries can tell an untouched slot from one whose ID was set to 0.
                id.Id = -1;
                id.Mask = 0;
                // The receive-side invalid flag starts false in every entry, as does the
                // remote-side flag set two lines below.
                id.Invalidtity = false;
                // The remote half of each entry gets the same starting pattern as the receive
                // half: -1 for the ID, 0 for the IDE value and false for the invalid flag.
                id.RemoteId = -1;
                id.RemoteIde = 0;
                id.RemoteInvalidtity = false;
                // Appending keeps slot order. After the loop, receiveIdList.Count is 16 and entry
                // k belongs to the controls numbered k+1.
                receiveIdList.Add(id);
            }
            // Each list created here starts empty and is filled further down. The order of the Add
            // calls below, not the control names, decides which index each control gets.
            receiveIdEffectiveList = new List<bool>();
            receiveIdTextBoxList = new List<RichTextBox>();
            receiveIdMaskTextBoxList = new List<RichTextBox>();
            receiveIdCompareTextBoxList = new List<RichTextBox>();
            receiveStandardRadioButtonList = new List<RadioButton>();
            receiveExtendRadioButtonList = new List<RadioButton>();
            receiveInvalidtityCheckBoxList = new List<CheckBox>();
            // remoteIdList holds bools, not IDs. Like receiveIdEffectiveList it keeps one flag per
            // slot, while the remote ID values themselves live in the RemoteId fields of
            // receiveIdList.
            remoteIdList = new List<bool>();
            remoteIdTextBoxList = new List<RichTextBox>();
            remoteStandardRadioButtonList = new List<RadioButton>();
            remoteExtendRadioButtonList = new List<RadioButton>();
            // The full namespace is written out here, but this is the same CheckBox type as in
            // receiveInvalidtityCheckBoxList because System.Windows.Forms is imported at the top.
            remoteInvalidtityCheckBoxList = new List<System.Windows.Forms.CheckBox>();

            // Fills both flag lists with sixteen false values, one per slot. Indexing them with
            // any slot index from 0 to 15 then stays in range, and every slot starts flagged false
            // on both the receive and the remote side.
            for (int tmp = 0; tmp < 16; ++tmp)
            {
                receiveIdEffectiveList.Add(false);
                remoteIdList.Add(false);
            }
            // isCompareKeyPress is set false before the form is shown. No key event from the user
            // can reach the form until the constructor returns and the caller shows it.
            isCompareKeyPress = false;

            // Gathers the sixteen receive ID boxes in numeric order. Adding them out of order or
            // skipping one would shift every later index and pair a box with the wrong entry of
            // receiveIdList.
            receiveIdTextBoxList.Add(ID_TEXT_BOX1);
            receiveIdTextBoxList.Add(ID_TEXT_BOX2);
            receiveIdTextBoxList.Add(ID_TEXT_BOX3);
            receiveIdTextBoxList.Add(ID_TEXT_BOX4);
            receiveIdTextBoxList.Add(ID_TEXT_BOX5);
            receiveIdTextBoxList.Add(ID_TEXT_BOX6);
            receiveIdTextBoxList.Add(ID_TEXT_BOX7);
            receiveIdTextBoxList.Add(ID_TEXT_BOX8);
            receiveIdTextBoxList.Add(ID_TEXT_BOX9);
            receiveIdTextBoxList.Add(ID_TEXT_BOX10);
            receiveIdTextBoxList.Add(ID_TEXT_BOX11);
            receiveIdTextBoxList.Add(ID_TEXT_BOX12);
            receiveIdTextBoxList.Add(ID_TEXT_BOX13);
            receiveIdTextBoxList.Add(ID_TEXT_BOX14);
            receiveIdTextBoxList.Add(ID_TEXT_BOX15);
            receiveIdTextBoxList.Add(ID_TEXT_BOX16);

            // Mask boxes follow the same 1-to-16 order, so receiveIdMaskTextBoxList[i] and
            // receiveIdTextBoxList[i] belong to the same slot.
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX1);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX2);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX3);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX4);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX5);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX6);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX7);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX8);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX9);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX10);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX11);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX12);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX13);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX14);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX15);
            receiveIdMaskTextBoxList.Add(ID_MASK_TEXT_BOX16);

            // Comparison boxes, again in slot order. Unlike the ID and mask boxes, these get an
            // input limit of 11 characters further down instead of 3.
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX1);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX2);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX3);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX4);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX5);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX6);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX7);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX8);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX9);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX10);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX11);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX12);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX13);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX14);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX15);
            receiveIdCompareTextBoxList.Add(ID_COMPARISON_TEXT_BOX16);

            // Receive check boxes in slot order. Index i in this list is the same slot as
            // receiveIdList[i] and receiveIdTextBoxList[i].
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX1);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX2);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX3);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX4);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX5);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX6);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX7);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX8);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX9);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX10);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX11);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX12);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX13);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX14);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX15);
            receiveInvalidtityCheckBoxList.Add(INAVLIDITY_CHECK_BOX16);

            // Standard and extended radio buttons go into two separate lists. A slot's pair is
            // found by reading the same index i in both lists.
            receiveStandardRadioButtonList.Add(ST_BUTTON1);
            receiveStandardRadioButtonList.Add(ST_BUTTON2);
            receiveStandardRadioButtonList.Add(ST_BUTTON3);
            receiveStandardRadioButtonList.Add(ST_BUTTON4);
            receiveStandardRadioButtonList.Add(ST_BUTTON5);
            receiveStandardRadioButtonList.Add(ST_BUTTON6);
            receiveStandardRadioButtonList.Add(ST_BUTTON7);
            receiveStandardRadioButtonList.Add(ST_BUTTON8);
            receiveStandardRadioButtonList.Add(ST_BUTTON9);
            receiveStandardRadioButtonList.Add(ST_BUTTON10);
            receiveStandardRadioButtonList.Add(ST_BUTTON11);
            receiveStandardRadioButtonList.Add(ST_BUTTON12);
            receiveStandardRadioButtonList.Add(ST_BUTTON13);
            receiveStandardRadioButtonList.Add(ST_BUTTON14);
            receiveStandardRadioButtonList.Add(ST_BUTTON15);
            receiveStandardRadioButtonList.Add(ST_BUTTON16);
            // EX_BUTTONn is added at the same index as ST_BUTTONn, so each list position holds the
            // extended button of the same slot as its standard partner.
            receiveExtendRadioButtonList.Add(EX_BUTTON1);
            receiveExtendRadioButtonList.Add(EX_BUTTON2);
            receiveExtendRadioButtonList.Add(EX_BUTTON3);
            receiveExtendRadioButtonList.Add(EX_BUTTON4);
            receiveExtendRadioButtonList.Add(EX_BUTTON5);
            receiveExtendRadioButtonList.Add(EX_BUTTON6);
            receiveExtendRadioButtonList.Add(EX_BUTTON7);
            receiveExtendRadioButtonList.Add(EX_BUTTON8);
            receiveExtendRadioButtonList.Add(EX_BUTTON9);
            receiveExtendRadioButtonList.Add(EX_BUTTON10);
            receiveExtendRadioButtonList.Add(EX_BUTTON11);
            receiveExtendRadioButtonList.Add(EX_BUTTON12);
            receiveExtendRadioButtonList.Add(EX_BUTTON13);
            receiveExtendRadioButtonList.Add(EX_BUTTON14);
            receiveExtendRadioButtonList.Add(EX_BUTTON15);
            receiveExtendRadioButtonList.Add(EX_BUTTON16);

            // Remote ID boxes for slots 1 to 16. The remote side gathers one ID box, one pair of
            // radio buttons and one check box per slot, with no mask or comparison boxes.
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX1);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX2);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX3);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX4);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX5);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX6);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX7);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX8);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX9);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX10);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX11);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX12);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX13);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX14);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX15);
            remoteIdTextBoxList.Add(REMOTE_ID_TEXT_BOX16);

            // Remote standard buttons in slot order, aligned with remoteIdTextBoxList by index.
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON1);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON2);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON3);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON4);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON5);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON6);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON7);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON8);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON9);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON10);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON11);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON12);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON13);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON14);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON15);
            remoteStandardRadioButtonList.Add(REMOTE_ST_BUTTON16);

            // Remote extended buttons, aligned index for index with remoteStandardRadioButtonList.
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON1);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON2);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON3);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON4);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON5);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON6);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON7);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON8);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON9);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON10);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON11);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON12);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON13);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON14);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON15);
            remoteExtendRadioButtonList.Add(REMOTE_EX_BUTTON16);

            // This is the last control list. After it, each of the ten control lists holds sixteen
            // entries in slot order, matching the sixteen entries of receiveIdList and of both
            // flag lists.
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX1);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX2);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX3);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX4);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX5);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX6);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX7);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX8);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX9);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX10);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX11);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX12);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX13);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX14);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX15);
            remoteInvalidtityCheckBoxList.Add(REMOTE_INAVLIDITY_CHECK_BOX16);

            // Every receive slot starts on the standard option. Setting a WinForms RadioButton's
            // Checked to true clears the other radio buttons in the same container, so whether
            // EX_BUTTONn ends up cleared depends on how the designer groups each pair. Any
            // CheckedChanged handler attached by InitializeComponent fires during these
            // assignments. All lists are already complete at that point.
            ST_BUTTON1.Checked = true;
            ST_BUTTON2.Checked = true;
            ST_BUTTON3.Checked = true;
            ST_BUTTON4.Checked = true;
            ST_BUTTON5.Checked = true;
            ST_BUTTON6.Checked = true;
            ST_BUTTON7.Checked = true;
            ST_BUTTON8.Checked = true;
            ST_BUTTON9.Checked = true;
            ST_BUTTON10.Checked = true;
            ST_BUTTON11.Checked = true;
            ST_BUTTON12.Checked = true;
            ST_BUTTON13.Checked = true;
            ST_BUTTON14.Checked = true;
            ST_BUTTON15.Checked = true;
            ST_BUTTON16.Checked = true;
            // The remote slots get the same default, with all sixteen on the standard option. The
            // same radio-button grouping rule applies to each REMOTE_ST_BUTTONn and
            // REMOTE_EX_BUTTONn pair.
            REMOTE_ST_BUTTON1.Checked = true;
            REMOTE_ST_BUTTON2.Checked = true;
            REMOTE_ST_BUTTON3.Checked = true;
            REMOTE_ST_BUTTON4.Checked = true;
            REMOTE_ST_BUTTON5.Checked = true;
            REMOTE_ST_BUTTON6.Checked = true;
            REMOTE_ST_BUTTON7.Checked = true;
            REMOTE_ST_BUTTON8.Checked = true;
            REMOTE_ST_BUTTON9.Checked = true;
            REMOTE_ST_BUTTON10.Checked = true;
            REMOTE_ST_BUTTON11.Checked = true;
            REMOTE_ST_BUTTON12.Checked = true;
            REMOTE_ST_BUTTON13.Checked = true;
            REMOTE_ST_BUTTON14.Checked = true;
            REMOTE_ST_BUTTON15.Checked = true;
            REMOTE_ST_BUTTON16.Checked = true;

            // Only the first tab's all-ID option is checked here. allReceiveModeTab2RadioButton
            // and both selectReceiveMode buttons keep the state the designer gave them.
            allReceiveModeTab1RadioButton.Checked = true;
            
            // Caps what the user can type or paste into each receive ID box at 3 characters.
            ID_TEXT_BOX1.MaxLength = 3;
            ID_TEXT_BOX2.MaxLength = 3;
            ID_TEXT_BOX3.MaxLength = 3;
            ID_TEXT_BOX4.MaxLength = 3;
            ID_TEXT_BOX5.MaxLength = 3;
            ID_TEXT_BOX6.MaxLength = 3;
            ID_TEXT_BOX7.MaxLength = 3;
            ID_TEXT_BOX8.MaxLength = 3;
            ID_TEXT_BOX9.MaxLength = 3;
            ID_TEXT_BOX10.MaxLength = 3;
            ID_TEXT_BOX11.MaxLength = 3;
            ID_TEXT_BOX12.MaxLength = 3;
            ID_TEXT_BOX13.MaxLength = 3;
            ID_TEXT_BOX14.MaxLength = 3;
            ID_TEXT_BOX15.MaxLength = 3;
            ID_TEXT_BOX16.MaxLength = 3;
            // Turns off multi-line mode on every receive ID box so each one holds its value on a
            // single line.
            ID_TEXT_BOX1.Multiline = false;
            ID_TEXT_BOX2.Multiline = false;
            ID_TEXT_BOX3.Multiline = false;
            ID_TEXT_BOX4.Multiline = false;
            ID_TEXT_BOX5.Multiline = false;
            ID_TEXT_BOX6.Multiline = false;
            ID_TEXT_BOX7.Multiline = false;
            ID_TEXT_BOX8.Multiline = false;
            ID_TEXT_BOX9.Multiline = false;
            ID_TEXT_BOX10.Multiline = false;
            ID_TEXT_BOX11.Multiline = false;
            ID_TEXT_BOX12.Multiline = false;
            ID_TEXT_BOX13.Multiline = false;
            ID_TEXT_BOX14.Multiline = false;
            ID_TEXT_BOX15.Multiline = false;
            ID_TEXT_BOX16.Multiline = false;

            // Mask boxes share the 3-character limit of the ID boxes, so a slot's ID box and mask
            // box accept entries of the same length.
            ID_MASK_TEXT_BOX1.MaxLength = 3;
            ID_MASK_TEXT_BOX2.MaxLength = 3;
            ID_MASK_TEXT_BOX3.MaxLength = 3;
            ID_MASK_TEXT_BOX4.MaxLength = 3;
            ID_MASK_TEXT_BOX5.MaxLength = 3;
            ID_MASK_TEXT_BOX6.MaxLength = 3;
            ID_MASK_TEXT_BOX7.MaxLength = 3;
            ID_MASK_TEXT_BOX8.MaxLength = 3;
            ID_MASK_TEXT_BOX9.MaxLength = 3;
            ID_MASK_TEXT_BOX10.MaxLength = 3;
            ID_MASK_TEXT_BOX11.MaxLength = 3;
            ID_MASK_TEXT_BOX12.MaxLength = 3;
            ID_MASK_TEXT_BOX13.MaxLength = 3;
            ID_MASK_TEXT_BOX14.MaxLength = 3;
            ID_MASK_TEXT_BOX15.MaxLength = 3;
            ID_MASK_TEXT_BOX16.MaxLength = 3;
            // Mask boxes are made single-line in the same way as the ID boxes.
            ID_MASK_TEXT_BOX1.Multiline = false;
            ID_MASK_TEXT_BOX2.Multiline = false;
            ID_MASK_TEXT_BOX3.Multiline = false;
            ID_MASK_TEXT_BOX4.Multiline = false;
            ID_MASK_TEXT_BOX5.Multiline = false;
            ID_MASK_TEXT_BOX6.Multiline = false;
            ID_MASK_TEXT_BOX7.Multiline = false;
            ID_MASK_TEXT_BOX8.Multiline = false;
            ID_MASK_TEXT_BOX9.Multiline = false;
            ID_MASK_TEXT_BOX10.Multiline = false;
            ID_MASK_TEXT_BOX11.Multiline = false;
            ID_MASK_TEXT_BOX12.Multiline = false;
            ID_MASK_TEXT_BOX13.Multiline = false;
            ID_MASK_TEXT_BOX14.Multiline = false;
            ID_MASK_TEXT_BOX15.Multiline = false;
            ID_MASK_TEXT_BOX16.Multiline = false;

            // Comparison boxes accept up to 11 characters, more than the 3 allowed in the ID and
            // mask boxes. Code reading them has to expect the longer strings.
            ID_COMPARISON_TEXT_BOX1.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX2.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX3.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX4.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX5.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX6.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX7.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX8.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX9.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX10.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX11.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX12.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX13.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX14.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX15.MaxLength = 11;
            ID_COMPARISON_TEXT_BOX16.MaxLength = 11;
            // Comparison boxes are single-line too, so all three receive text boxes in a slot
            // behave alike on entry.
            ID_COMPARISON_TEXT_BOX1.Multiline = false;
            ID_COMPARISON_TEXT_BOX2.Multiline = false;
            ID_COMPARISON_TEXT_BOX3.Multiline = false;
            ID_COMPARISON_TEXT_BOX4.Multiline = false;
            ID_COMPARISON_TEXT_BOX5.Multiline = false;
            ID_COMPARISON_TEXT_BOX6.Multiline = false;
            ID_COMPARISON_TEXT_BOX7.Multiline = false;
            ID_COMPARISON_TEXT_BOX8.Multiline = false;
            ID_COMPARISON_TEXT_BOX9.Multiline = false;
            ID_COMPARISON_TEXT_BOX10.Multiline = false;
            ID_COMPARISON_TEXT_BOX11.Multiline = false;
            ID_COMPARISON_TEXT_BOX12.Multiline = false;
            ID_COMPARISON_TEXT_BOX13.Multiline = false;
            ID_COMPARISON_TEXT_BOX14.Multiline = false;
            ID_COMPARISON_TEXT_BOX15.Multiline = false;
            ID_COMPARISON_TEXT_BOX16.Multiline = false;

            // Remote ID boxes get the same 3-character limit as the receive ID boxes.
            REMOTE_ID_TEXT_BOX1.MaxLength = 3;
            REMOTE_ID_TEXT_BOX2.MaxLength = 3;
            REMOTE_ID_TEXT_BOX3.MaxLength = 3;
            REMOTE_ID_TEXT_BOX4.MaxLength = 3;
            REMOTE_ID_TEXT_BOX5.MaxLength = 3;
            REMOTE_ID_TEXT_BOX6.MaxLength = 3;
            REMOTE_ID_TEXT_BOX7.MaxLength = 3;
            REMOTE_ID_TEXT_BOX8.MaxLength = 3;
            REMOTE_ID_TEXT_BOX9.MaxLength = 3;
            REMOTE_ID_TEXT_BOX10.MaxLength = 3;
            REMOTE_ID_TEXT_BOX11.MaxLength = 3;
            REMOTE_ID_TEXT_BOX12.MaxLength = 3;
            REMOTE_ID_TEXT_BOX13.MaxLength = 3;
            REMOTE_ID_TEXT_BOX14.MaxLength = 3;
            REMOTE_ID_TEXT_BOX15.MaxLength = 3;
            REMOTE_ID_TEXT_BOX16.MaxLength = 3;
            // Single-line mode for the remote ID boxes completes the identical setup across both
            // sides.
            REMOTE_ID_TEXT_BOX1.Multiline = false;
            REMOTE_ID_TEXT_BOX2.Multiline = false;
            REMOTE_ID_TEXT_BOX3.Multiline = false;
            REMOTE_ID_TEXT_BOX4.Multiline = false;
            REMOTE_ID_TEXT_BOX5.Multiline = false;
            REMOTE_ID_TEXT_BOX6.Multiline = false;
            REMOTE_ID_TEXT_BOX7.Multiline = false;
            REMOTE_ID_TEXT_BOX8.Multiline = false;
            REMOTE_ID_TEXT_BOX9.Multiline = false;
            REMOTE_ID_TEXT_BOX10.Multiline = false;
            REMOTE_ID_TEXT_BOX11.Multiline = false;
            REMOTE_ID_TEXT_BOX12.Multiline = false;
            REMOTE_ID_TEXT_BOX13.Multiline = false;
            REMOTE_ID_TEXT_BOX14.Multiline = false;
            REMOTE_ID_TEXT_BOX15.Multiline = false;
            REMOTE_ID_TEXT_BOX16.Multiline = false;
            // idSelection is cleared before labelUpdate runs. That call therefore sees the flag in
            // its starting state, together with the fully built lists and check states.
            idSelection = false;

            // This runs only once all model entries, flag lists, control lists, default check
            // states and input limits are in place. Moving it above any of those steps would run
            // it against partly built state.
            labelUpdate();

            // Captions are set last, looked up by key through
            // SA_CAN.LocalizeLibrary.GetLocalizeValue. Each key is used exactly as written, so
            // renaming one here needs the same change wherever that library stores its text.
            this.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("EffectWindowTitle");
            // Each of the three tab pages gets its own key: EFFCT_PAGE1, EFFCT_PAGE2 and
            // REMOTE_PAGE.
            EFFCT_PAGE1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RecptionOneEightIDPageName");
            EFFCT_PAGE2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptionNineIDPageName");
            REMOTE_PAGE.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptionRemoteIDPageNAme");

            // The column headings come in pairs ending in 1 and 2, and both labels of a pair use
            // the same key. The two always show identical text.
            IDE_LABEL1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("IDEText");
            IDE_LABEL2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("IDEText");
            // RECEPTION_ID_LABEL1 and RECEPTION_ID_LABEL2 take ReceptionIDText, which ID_LABEL1
            // and ID_LABEL2 reuse further down.
            RECEPTION_ID_LABEL1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptionIDText");
            RECEPTION_ID_LABEL2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptionIDText");
            SETTING_MASK_LABEL1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("SettingMaskLabel");
            SETTING_MASK_LABEL2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("SettingMaskLabel");
            // Both comparison headings read one key. A single text change therefore updates both.
            COMPARISON_LABEL1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ComparsionText");
            COMPARISON_LABEL2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ComparsionText");
            // The all-ID mode buttons on both tabs share the AllIDButtonText key.
            allReceiveModeTab1RadioButton.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("AllIDButtonText");
            allReceiveModeTab2RadioButton.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("AllIDButtonText");
            // The individual-ID mode buttons on both tabs share the IndividualButtonText key.
            selectReceiveModeTab1RadioButton.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("IndividualButtonText");
            selectReceiveModeTab2RadioButton.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("IndividualButtonText");
            // All sixteen ST_BUTTONn buttons show the same caption from StButtonText. Slots are
            // told apart by position and group, not by caption.
            ST_BUTTON1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON3.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON4.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON5.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON6.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON7.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON8.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON9.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON10.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON11.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON12.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON13.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON14.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON15.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            ST_BUTTON16.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            // EX_BUTTONn buttons likewise share the ExButtonText key for all sixteen slots.
            EX_BUTTON1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON3.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON4.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON5.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON6.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON7.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON8.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON9.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON10.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON11.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON12.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON13.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON14.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON15.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            EX_BUTTON16.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            // The receive check boxes share one key. The remote check boxes further down reuse it,
            // so a change to that text shows on the receive and the remote check boxes alike.
            INAVLIDITY_CHECK_BOX1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX3.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX4.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX5.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX6.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX7.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX8.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX9.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX10.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX11.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX12.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX13.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX14.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX15.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            INAVLIDITY_CHECK_BOX16.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            // Four labels, two for the receive side and two for the remote side, each get their
            // own key.
            havingNumberLabel.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("HavingIdLabel");
            invalidtityNumberLabel.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("NotIdLabel");
            // The remote pair uses HavingRemoteIdLabel and NotRemoteIdLabel, separate from the
            // receive-side keys just above.
            havingRemoteNumberLabel.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("HavingRemoteIdLabel");
            invalidtityRemoteNumberLabel.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("NotRemoteIdLabel");
            // The notes label has a key used nowhere else in this constructor.
            NOTES_LABEL.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("NoteLabel");

            // Each group box caption is the localized prefix with the slot number appended as a
            // literal string. For example, slot 10 becomes the RemoteIdGroupBoxText value followed
            // by "10". No separator is added, so any space between them has to come from the
            // localized text.
            REMOTE_ID_GROUP1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "1";
            REMOTE_ID_GROUP2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "2";
            REMOTE_ID_GROUP3.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "3";
            REMOTE_ID_GROUP4.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "4";
            REMOTE_ID_GROUP5.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "5";
            REMOTE_ID_GROUP6.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "6";
            REMOTE_ID_GROUP7.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "7";
            REMOTE_ID_GROUP8.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "8";
            REMOTE_ID_GROUP9.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "9";
            // From slot 10 onward the appended number has two characters, so captions 10 to 16 are
            // one character longer than captions 1 to 9.
            REMOTE_ID_GROUP10.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "10";
            REMOTE_ID_GROUP11.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "11";
            REMOTE_ID_GROUP12.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "12";
            REMOTE_ID_GROUP13.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "13";
            REMOTE_ID_GROUP14.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "14";
            REMOTE_ID_GROUP15.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "15";
            REMOTE_ID_GROUP16.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("RemoteIdGroupBoxText") + "16";
            // ID_LABEL1 and ID_LABEL2 reuse ReceptionIDText, the same key as RECEPTION_ID_LABEL1
            // and RECEPTION_ID_LABEL2, so all four labels show the same text.
            ID_LABEL1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptionIDText");
            ID_LABEL2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ReceptionIDText");
            // Remote check boxes reuse InavlidityCheckBoxText, the key already used for the
            // sixteen receive check boxes.
            REMOTE_INAVLIDITY_CHECK_BOX1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX3.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX4.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX5.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX6.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX7.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX8.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX9.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX10.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX11.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX12.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX13.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX14.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX15.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            REMOTE_INAVLIDITY_CHECK_BOX16.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("InavlidityCheckBoxText");
            // Remote radio buttons reuse StButtonText here and ExButtonText below, so the remote
            // and receive sides carry the same option captions.
            REMOTE_ST_BUTTON1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON3.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON4.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON5.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON6.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON7.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON8.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON9.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON10.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON11.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON12.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON13.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON14.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON15.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            REMOTE_ST_BUTTON16.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("StButtonText");
            // These are the last caption assignments. Nothing in the constructor reads earlier
            // settings, so each new Effect starts from the defaults set above.
            REMOTE_EX_BUTTON1.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON2.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON3.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON4.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON5.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON6.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON7.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON8.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON9.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON10.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON11.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON12.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON13.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON14.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON15.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
            REMOTE_EX_BUTTON16.Text = SA_CAN.LocalizeLibrary.GetLocalizeValue("ExButtonText");
        }
    }
}
