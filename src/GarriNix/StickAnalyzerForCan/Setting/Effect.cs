/*
 * Declares the fields of a Windows Forms dialog that lays out sixteen numbered receive-ID rows and
 * sixteen numbered remote-ID rows across tab pages. Each receive row has an ID, a mask and a
 * comparison rich text box, an ST/EX radio-button pair with its own group box, and an invalidity
 * check box. Each remote row has the same controls except the mask and comparison boxes. Lists
 * typed to each kind of control sit beside the named fields, giving a position-based way to reach
 * one kind of control across rows. Byte fields, bool flags and a ReceiveId list hold the dialog's
 * non-control state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace GarriNix.StickAnalyzerForCan.Setting
{
    public partial class Effect : Form
    {
        /// <summary>
        /// These four byte fields start at zero and can hold 0 through 255. An increment past 255
        /// wraps back to 0 in an unchecked context instead of failing, so a value above sixteen is
        /// never stopped by the type itself.
        /// </summary>
        private byte havingId = 0;
        private byte havingRemoteFrameID = 0;
        private byte notId = 0;
        private byte notRemoteFrameID = 0;
        /// <summary>
        /// idSelection has no initializer, so like any bool field it starts false. The two flags
        /// below set false explicitly, which gives the same starting value.
        /// </summary>
        private bool idSelection;
        private bool isSelectionChange = false;
        private bool isCompareKeyPress = false;
        /// <summary>
        /// This list is created empty, as is remoteIdList below. Indexing either list before
        /// entries are added throws ArgumentOutOfRangeException, so any row index used on them
        /// needs a matching entry first.
        /// </summary>
        private List<bool> receiveIdEffectiveList = new List<bool>();        
        //R E M O T E フレームを有効化にするリストを追加
        private List<bool> remoteIdList = new List<bool>();

        /// <summary>
        /// The ID, mask and comparison lists act as parallel lists. One row stays at the same index
        /// in all three only if controls are added to each list in the same row order. An add that
        /// is skipped or duplicated in one list shifts every later row.
        /// </summary>
        private List<RichTextBox> receiveIdTextBoxList = new List<RichTextBox>();
        private List<RichTextBox> receiveIdMaskTextBoxList = new List<RichTextBox>();
        private List<RichTextBox> receiveIdCompareTextBoxList = new List<RichTextBox>();
        /// <summary>
        /// ST and EX buttons for the same row go in separate lists, so a row's choice is read by
        /// index from both. When a pair sits in one container, WinForms unchecks the other button
        /// automatically, leaving at most one of the pair checked.
        /// </summary>
        private List<RadioButton> receiveStandardRadioButtonList = new List<RadioButton>();
        private List<RadioButton> receiveExtendRadioButtonList = new List<RadioButton>();
        /// <summary>
        /// One invalidity check box per receive row. It is indexed the same way as the text-box and
        /// radio-button lists above, so the same row-order rule applies.
        /// </summary>
        private List<CheckBox> receiveInvalidtityCheckBoxList = new List<CheckBox>();

        //REMOTE
        private List<RichTextBox> remoteIdTextBoxList = new List<RichTextBox>();
        /// <summary>
        /// Remote rows get ST/EX and invalidity lists like the receive rows, but only the single ID
        /// text-box list above. No remote row declares a mask or comparison box.
        /// </summary>
        private List<RadioButton> remoteStandardRadioButtonList = new List<RadioButton>();
        private List<RadioButton> remoteExtendRadioButtonList = new List<RadioButton>();
        private List<CheckBox> remoteInvalidtityCheckBoxList = new List<CheckBox>();
        
        /// <summary>
        /// This list has no initializer, so it stays null until assigned. Reading Count or
        /// iterating it before then throws NullReferenceException.
        /// </summary>
        private List<ReceiveId> receiveIdList;

        /// <summary>
        /// The designer component container is declared but not created here, so it is null until
        /// something assigns it.
        /// </summary>
        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private Label havingNumberLabel;
        private Label invalidtityNumberLabel;
        /// <summary>
        /// Declaration order puts receive rows 1–8 after EFFCT_PAGE1 and rows 9–16 after
        /// EFFCT_PAGE2, matching the names RX_ID1_8_GROUPBOX and RX_ID9_16_GROUPBOX. REMOTE_PAGE
        /// holds the remote rows by name.
        /// </summary>
        private TabControl EFFCT_TAB_CONTROL;
        private TabPage EFFCT_PAGE1;
        /// <summary>
        /// Row 1 is declared first, and rows 8 down to 2 follow in descending order. Find a row's
        /// controls by their number suffix, not by their position among these fields.
        /// </summary>
        private RichTextBox ID_MASK_TEXT_BOX1;
        private RichTextBox ID_COMPARISON_TEXT_BOX1;
        private RichTextBox ID_TEXT_BOX1;
        /// <summary>
        /// Each receive row's invalidity check box follows that row's three text boxes. Rows 2–16
        /// repeat the pattern with their own suffix.
        /// </summary>
        private CheckBox INAVLIDITY_CHECK_BOX1;
        private TabPage REMOTE_PAGE;
        private Label havingRemoteNumberLabel;
        private Label invalidtityRemoteNumberLabel;
        /// <summary>
        /// These four labels belong to page 1. COMPARISON_LABEL2, SETTING_MASK_LABEL2,
        /// RECEPTION_ID_LABEL2 and IDE_LABEL2 repeat them for page 2.
        /// </summary>
        private Label COMPARISON_LABEL1;
        private Label SETTING_MASK_LABEL1;
        private Label RECEPTION_ID_LABEL1;
        private Label IDE_LABEL1;
        /// <summary>
        /// Each receive row declares its own group box next to its ST/EX pair. Radio buttons in
        /// different containers do not uncheck one another, so one row's choice leaves every other
        /// row's choice alone.
        /// </summary>
        private GroupBox receiveIdGroupBox1;
        private RadioButton EX_BUTTON1;
        private RadioButton ST_BUTTON1;
        private GroupBox receiveIdGroupBox8;
        private RadioButton EX_BUTTON8;
        private RadioButton ST_BUTTON8;
        private RichTextBox ID_MASK_TEXT_BOX8;
        private RichTextBox ID_COMPARISON_TEXT_BOX8;
        private RichTextBox ID_TEXT_BOX8;
        private CheckBox INAVLIDITY_CHECK_BOX8;
        private GroupBox receiveIdGroupBox7;
        private RadioButton EX_BUTTON7;
        private RadioButton ST_BUTTON7;
        private RichTextBox ID_MASK_TEXT_BOX7;
        private RichTextBox ID_COMPARISON_TEXT_BOX7;
        private RichTextBox ID_TEXT_BOX7;
        private CheckBox INAVLIDITY_CHECK_BOX7;
        private GroupBox receiveIdGroupBox6;
        private RadioButton EX_BUTTON6;
        private RadioButton ST_BUTTON6;
        private RichTextBox ID_MASK_TEXT_BOX6;
        private RichTextBox ID_COMPARISON_TEXT_BOX6;
        private RichTextBox ID_TEXT_BOX6;
        private CheckBox INAVLIDITY_CHECK_BOX6;
        private GroupBox receiveIdGroupBox5;
        private RadioButton EX_BUTTON5;
        private RadioButton ST_BUTTON5;
        private RichTextBox ID_MASK_TEXT_BOX5;
        private RichTextBox ID_COMPARISON_TEXT_BOX5;
        private RichTextBox ID_TEXT_BOX5;
        private CheckBox INAVLIDITY_CHECK_BOX5;
        private GroupBox receiveIdGroupBox4;
        private RadioButton EX_BUTTON4;
        private RadioButton ST_BUTTON4;
        private RichTextBox ID_MASK_TEXT_BOX4;
        private RichTextBox ID_COMPARISON_TEXT_BOX4;
        private RichTextBox ID_TEXT_BOX4;
        private CheckBox INAVLIDITY_CHECK_BOX4;
        private GroupBox receiveIdGroupBox3;
        private RadioButton EX_BUTTON3;
        private RadioButton ST_BUTTON3;
        private RichTextBox ID_MASK_TEXT_BOX3;
        private RichTextBox ID_COMPARISON_TEXT_BOX3;
        private RichTextBox ID_TEXT_BOX3;
        private CheckBox INAVLIDITY_CHECK_BOX3;
        private GroupBox receiveIdGroupBox2;
        private RadioButton EX_BUTTON2;
        private RadioButton ST_BUTTON2;
        private RichTextBox ID_MASK_TEXT_BOX2;
        private RichTextBox ID_COMPARISON_TEXT_BOX2;
        private RichTextBox ID_TEXT_BOX2;
        private CheckBox INAVLIDITY_CHECK_BOX2;
        private TabPage EFFCT_PAGE2;
        /// <summary>
        /// Page 2 rows are declared from 16 down to 12, then that page's labels, then rows 11 down
        /// to 9. As on page 1, the number suffix, not the order, identifies the row.
        /// </summary>
        private GroupBox receiveIdGroupBox16;
        private RadioButton EX_BUTTON16;
        private RadioButton ST_BUTTON16;
        private RichTextBox ID_MASK_TEXT_BOX16;
        private RichTextBox ID_COMPARISON_TEXT_BOX16;
        private RichTextBox ID_TEXT_BOX16;
        private CheckBox INAVLIDITY_CHECK_BOX16;
        private GroupBox receiveIdGroupBox15;
        private RadioButton EX_BUTTON15;
        private RadioButton ST_BUTTON15;
        private RichTextBox ID_MASK_TEXT_BOX15;
        private RichTextBox ID_COMPARISON_TEXT_BOX15;
        private RichTextBox ID_TEXT_BOX15;
        private CheckBox INAVLIDITY_CHECK_BOX15;
        private GroupBox receiveIdGroupBox14;
        private RadioButton EX_BUTTON14;
        private RadioButton ST_BUTTON14;
        private RichTextBox ID_MASK_TEXT_BOX14;
        private RichTextBox ID_COMPARISON_TEXT_BOX14;
        private RichTextBox ID_TEXT_BOX14;
        private CheckBox INAVLIDITY_CHECK_BOX14;
        private GroupBox receiveIdGroupBox13;
        private RadioButton EX_BUTTON13;
        private RadioButton ST_BUTTON13;
        private RichTextBox ID_MASK_TEXT_BOX13;
        private RichTextBox ID_COMPARISON_TEXT_BOX13;
        private RichTextBox ID_TEXT_BOX13;
        private CheckBox INAVLIDITY_CHECK_BOX13;
        private GroupBox receiveIdGroupBox12;
        private RadioButton EX_BUTTON12;
        private RadioButton ST_BUTTON12;
        private RichTextBox ID_MASK_TEXT_BOX12;
        private RichTextBox ID_COMPARISON_TEXT_BOX12;
        private RichTextBox ID_TEXT_BOX12;
        private CheckBox INAVLIDITY_CHECK_BOX12;
        private Label COMPARISON_LABEL2;
        private Label SETTING_MASK_LABEL2;
        private Label RECEPTION_ID_LABEL2;
        private Label IDE_LABEL2;
        private GroupBox receiveIdGroupBox11;
        private RadioButton EX_BUTTON11;
        private RadioButton ST_BUTTON11;
        private RichTextBox ID_MASK_TEXT_BOX11;
        private RichTextBox ID_COMPARISON_TEXT_BOX11;
        private RichTextBox ID_TEXT_BOX11;
        private CheckBox INAVLIDITY_CHECK_BOX11;
        private GroupBox receiveIdGroupBox10;
        private RadioButton EX_BUTTON10;
        private RadioButton ST_BUTTON10;
        private RichTextBox ID_MASK_TEXT_BOX10;
        private RichTextBox ID_COMPARISON_TEXT_BOX10;
        private RichTextBox ID_TEXT_BOX10;
        private CheckBox INAVLIDITY_CHECK_BOX10;
        private GroupBox receiveIdGroupBox9;
        private RadioButton EX_BUTTON9;
        private RadioButton ST_BUTTON9;
        private RichTextBox ID_MASK_TEXT_BOX9;
        private RichTextBox ID_COMPARISON_TEXT_BOX9;
        private RichTextBox ID_TEXT_BOX9;
        private CheckBox INAVLIDITY_CHECK_BOX9;
        /// <summary>
        /// Remote row 1 comes first, then rows 16 down to 2. The remote controls carry a REMOTE_
        /// prefix on the same base names as the receive controls, so a receive control and a remote
        /// control with equal suffixes refer to the same row number on different tabs.
        /// </summary>
        private GroupBox REMOTE_ID_GROUP1;
        private RadioButton REMOTE_EX_BUTTON1;
        private RadioButton REMOTE_ST_BUTTON1;
        private RichTextBox REMOTE_ID_TEXT_BOX1;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX1;
        private GroupBox REMOTE_ID_GROUP16;
        private RadioButton REMOTE_EX_BUTTON16;
        private RadioButton REMOTE_ST_BUTTON16;
        private RichTextBox REMOTE_ID_TEXT_BOX16;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX16;
        private GroupBox REMOTE_ID_GROUP15;
        private RadioButton REMOTE_EX_BUTTON15;
        private RadioButton REMOTE_ST_BUTTON15;
        private RichTextBox REMOTE_ID_TEXT_BOX15;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX15;
        private GroupBox REMOTE_ID_GROUP14;
        private RadioButton REMOTE_EX_BUTTON14;
        private RadioButton REMOTE_ST_BUTTON14;
        private RichTextBox REMOTE_ID_TEXT_BOX14;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX14;
        private GroupBox REMOTE_ID_GROUP13;
        private RadioButton REMOTE_EX_BUTTON13;
        private RadioButton REMOTE_ST_BUTTON13;
        private RichTextBox REMOTE_ID_TEXT_BOX13;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX13;
        private GroupBox REMOTE_ID_GROUP12;
        private RadioButton REMOTE_EX_BUTTON12;
        private RadioButton REMOTE_ST_BUTTON12;
        private RichTextBox REMOTE_ID_TEXT_BOX12;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX12;
        private GroupBox REMOTE_ID_GROUP11;
        private RadioButton REMOTE_EX_BUTTON11;
        private RadioButton REMOTE_ST_BUTTON11;
        private RichTextBox REMOTE_ID_TEXT_BOX11;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX11;
        private GroupBox REMOTE_ID_GROUP10;
        private RadioButton REMOTE_EX_BUTTON10;
        private RadioButton REMOTE_ST_BUTTON10;
        private RichTextBox REMOTE_ID_TEXT_BOX10;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX10;
        private GroupBox REMOTE_ID_GROUP9;
        private RadioButton REMOTE_EX_BUTTON9;
        private RadioButton REMOTE_ST_BUTTON9;
        private RichTextBox REMOTE_ID_TEXT_BOX9;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX9;
        private GroupBox REMOTE_ID_GROUP8;
        private RadioButton REMOTE_EX_BUTTON8;
        private RadioButton REMOTE_ST_BUTTON8;
        private RichTextBox REMOTE_ID_TEXT_BOX8;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX8;
        private GroupBox REMOTE_ID_GROUP7;
        private RadioButton REMOTE_EX_BUTTON7;
        private RadioButton REMOTE_ST_BUTTON7;
        private RichTextBox REMOTE_ID_TEXT_BOX7;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX7;
        private GroupBox REMOTE_ID_GROUP6;
        private RadioButton REMOTE_EX_BUTTON6;
        private RadioButton REMOTE_ST_BUTTON6;
        private RichTextBox REMOTE_ID_TEXT_BOX6;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX6;
        private GroupBox REMOTE_ID_GROUP5;
        private RadioButton REMOTE_EX_BUTTON5;
        private RadioButton REMOTE_ST_BUTTON5;
        private RichTextBox REMOTE_ID_TEXT_BOX5;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX5;
        private GroupBox REMOTE_ID_GROUP4;
        private RadioButton REMOTE_EX_BUTTON4;
        private RadioButton REMOTE_ST_BUTTON4;
        private RichTextBox REMOTE_ID_TEXT_BOX4;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX4;
        private GroupBox REMOTE_ID_GROUP3;
        private RadioButton REMOTE_EX_BUTTON3;
        private RadioButton REMOTE_ST_BUTTON3;
        private RichTextBox REMOTE_ID_TEXT_BOX3;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX3;
        private GroupBox REMOTE_ID_GROUP2;
        private RadioButton REMOTE_EX_BUTTON2;
        private RadioButton REMOTE_ST_BUTTON2;
        private RichTextBox REMOTE_ID_TEXT_BOX2;
        private CheckBox REMOTE_INAVLIDITY_CHECK_BOX2;
        /// <summary>
        /// Tab 1 declares its own all-receive and select-receive radio pair. Tab 2 declares a
        /// second, separate pair below, so the two tabs hold independent controls for the same
        /// choice.
        /// </summary>
        private RadioButton allReceiveModeTab1RadioButton;
        private RadioButton selectReceiveModeTab1RadioButton;
        private Label ID_LABEL1;
        private Label ID_LABEL2;
        /// <summary>
        /// The declaration order is reversed from tab 1, select before all. Match the pairs by
        /// name, not by order.
        /// </summary>
        private RadioButton selectReceiveModeTab2RadioButton;
        private RadioButton allReceiveModeTab2RadioButton;
        private Label NOTES_LABEL;
        /// <summary>
        /// Two outer group boxes whose names cover receive rows 1–8 and 9–16, one for each receive
        /// page.
        /// </summary>
        private GroupBox RX_ID1_8_GROUPBOX;
        private GroupBox RX_ID9_16_GROUPBOX;
    }
}
