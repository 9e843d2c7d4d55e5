namespace GarriNix.StickAnalyzerForCan.Setting
{
	public partial class Effect : System.Windows.Forms.Form
	{
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Effect));
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.havingNumberLabel = new System.Windows.Forms.Label();
			this.invalidtityNumberLabel = new System.Windows.Forms.Label();
			this.EFFCT_TAB_CONTROL = new System.Windows.Forms.TabControl();
			this.EFFCT_PAGE1 = new System.Windows.Forms.TabPage();
			this.RX_ID1_8_GROUPBOX = new System.Windows.Forms.GroupBox();
			this.receiveIdGroupBox8 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON8 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON8 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX8 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX8 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX8 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX8 = new System.Windows.Forms.CheckBox();
			this.selectReceiveModeTab1RadioButton = new System.Windows.Forms.RadioButton();
			this.receiveIdGroupBox7 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON7 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON7 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX7 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX7 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX7 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX7 = new System.Windows.Forms.CheckBox();
			this.receiveIdGroupBox6 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON6 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON6 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX6 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX6 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX6 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX6 = new System.Windows.Forms.CheckBox();
			this.receiveIdGroupBox5 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON5 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON5 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX5 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX5 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX5 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX5 = new System.Windows.Forms.CheckBox();
			this.receiveIdGroupBox4 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON4 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON4 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX4 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX4 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX4 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX4 = new System.Windows.Forms.CheckBox();
			this.receiveIdGroupBox3 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON3 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON3 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX3 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX3 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX3 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX3 = new System.Windows.Forms.CheckBox();
			this.receiveIdGroupBox2 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON2 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON2 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX2 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX2 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX2 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX2 = new System.Windows.Forms.CheckBox();
			this.COMPARISON_LABEL1 = new System.Windows.Forms.Label();
			this.SETTING_MASK_LABEL1 = new System.Windows.Forms.Label();
			this.RECEPTION_ID_LABEL1 = new System.Windows.Forms.Label();
			this.IDE_LABEL1 = new System.Windows.Forms.Label();
			this.receiveIdGroupBox1 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON1 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON1 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX1 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX1 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX1 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX1 = new System.Windows.Forms.CheckBox();
			this.allReceiveModeTab1RadioButton = new System.Windows.Forms.RadioButton();
			this.EFFCT_PAGE2 = new System.Windows.Forms.TabPage();
			this.RX_ID9_16_GROUPBOX = new System.Windows.Forms.GroupBox();
			this.receiveIdGroupBox9 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON9 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON9 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX9 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX9 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX9 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX9 = new System.Windows.Forms.CheckBox();
			this.selectReceiveModeTab2RadioButton = new System.Windows.Forms.RadioButton();
			this.receiveIdGroupBox10 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON10 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON10 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX10 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX10 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX10 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX10 = new System.Windows.Forms.CheckBox();
			this.receiveIdGroupBox11 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON11 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON11 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX11 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX11 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX11 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX11 = new System.Windows.Forms.CheckBox();
			this.receiveIdGroupBox16 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON16 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON16 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX16 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX16 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX16 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX16 = new System.Windows.Forms.CheckBox();
			this.IDE_LABEL2 = new System.Windows.Forms.Label();
			this.receiveIdGroupBox15 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON15 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON15 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX15 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX15 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX15 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX15 = new System.Windows.Forms.CheckBox();
			this.RECEPTION_ID_LABEL2 = new System.Windows.Forms.Label();
			this.receiveIdGroupBox14 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON14 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON14 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX14 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX14 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX14 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX14 = new System.Windows.Forms.CheckBox();
			this.SETTING_MASK_LABEL2 = new System.Windows.Forms.Label();
			this.receiveIdGroupBox13 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON13 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON13 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX13 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX13 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX13 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX13 = new System.Windows.Forms.CheckBox();
			this.COMPARISON_LABEL2 = new System.Windows.Forms.Label();
			this.receiveIdGroupBox12 = new System.Windows.Forms.GroupBox();
			this.EX_BUTTON12 = new System.Windows.Forms.RadioButton();
			this.ST_BUTTON12 = new System.Windows.Forms.RadioButton();
			this.ID_MASK_TEXT_BOX12 = new System.Windows.Forms.RichTextBox();
			this.ID_COMPARISON_TEXT_BOX12 = new System.Windows.Forms.RichTextBox();
			this.ID_TEXT_BOX12 = new System.Windows.Forms.RichTextBox();
			this.INAVLIDITY_CHECK_BOX12 = new System.Windows.Forms.CheckBox();
			this.allReceiveModeTab2RadioButton = new System.Windows.Forms.RadioButton();
			this.REMOTE_PAGE = new System.Windows.Forms.TabPage();
			this.ID_LABEL2 = new System.Windows.Forms.Label();
			this.ID_LABEL1 = new System.Windows.Forms.Label();
			this.REMOTE_ID_GROUP16 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON16 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON16 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX16 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX16 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP15 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON15 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON15 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX15 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX15 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP14 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON14 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON14 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX14 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX14 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP13 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON13 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON13 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX13 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX13 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP12 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON12 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON12 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX12 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX12 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP11 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON11 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON11 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX11 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX11 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP10 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON10 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON10 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX10 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX10 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP9 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON9 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON9 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX9 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX9 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP8 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON8 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON8 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX8 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX8 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP7 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON7 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON7 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX7 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX7 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP6 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON6 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON6 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX6 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX6 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP5 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON5 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON5 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX5 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX5 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP4 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON4 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON4 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX4 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX4 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP3 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON3 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON3 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX3 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX3 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP2 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON2 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON2 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX2 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX2 = new System.Windows.Forms.CheckBox();
			this.REMOTE_ID_GROUP1 = new System.Windows.Forms.GroupBox();
			this.REMOTE_EX_BUTTON1 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ST_BUTTON1 = new System.Windows.Forms.RadioButton();
			this.REMOTE_ID_TEXT_BOX1 = new System.Windows.Forms.RichTextBox();
			this.REMOTE_INAVLIDITY_CHECK_BOX1 = new System.Windows.Forms.CheckBox();
			this.havingRemoteNumberLabel = new System.Windows.Forms.Label();
			this.invalidtityRemoteNumberLabel = new System.Windows.Forms.Label();
			this.NOTES_LABEL = new System.Windows.Forms.Label();
			this.EFFCT_TAB_CONTROL.SuspendLayout();
			this.EFFCT_PAGE1.SuspendLayout();
			this.RX_ID1_8_GROUPBOX.SuspendLayout();
			this.receiveIdGroupBox8.SuspendLayout();
			this.receiveIdGroupBox7.SuspendLayout();
			this.receiveIdGroupBox6.SuspendLayout();
			this.receiveIdGroupBox5.SuspendLayout();
			this.receiveIdGroupBox4.SuspendLayout();
			this.receiveIdGroupBox3.SuspendLayout();
			this.receiveIdGroupBox2.SuspendLayout();
			this.receiveIdGroupBox1.SuspendLayout();
			this.EFFCT_PAGE2.SuspendLayout();
			this.RX_ID9_16_GROUPBOX.SuspendLayout();
			this.receiveIdGroupBox9.SuspendLayout();
			this.receiveIdGroupBox10.SuspendLayout();
			this.receiveIdGroupBox11.SuspendLayout();
			this.receiveIdGroupBox16.SuspendLayout();
			this.receiveIdGroupBox15.SuspendLayout();
			this.receiveIdGroupBox14.SuspendLayout();
			this.receiveIdGroupBox13.SuspendLayout();
			this.receiveIdGroupBox12.SuspendLayout();
			this.REMOTE_PAGE.SuspendLayout();
			this.REMOTE_ID_GROUP16.SuspendLayout();
			this.REMOTE_ID_GROUP15.SuspendLayout();
			this.REMOTE_ID_GROUP14.SuspendLayout();
			this.REMOTE_ID_GROUP13.SuspendLayout();
			this.REMOTE_ID_GROUP12.SuspendLayout();
			this.REMOTE_ID_GROUP11.SuspendLayout();
			this.REMOTE_ID_GROUP10.SuspendLayout();
			this.REMOTE_ID_GROUP9.SuspendLayout();
			this.REMOTE_ID_GROUP8.SuspendLayout();
			this.REMOTE_ID_GROUP7.SuspendLayout();
			this.REMOTE_ID_GROUP6.SuspendLayout();
			this.REMOTE_ID_GROUP5.SuspendLayout();
			this.REMOTE_ID_GROUP4.SuspendLayout();
			this.REMOTE_ID_GROUP3.SuspendLayout();
			this.REMOTE_ID_GROUP2.SuspendLayout();
			this.REMOTE_ID_GROUP1.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButtonClick);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// havingNumberLabel
			// 
			resources.ApplyResources(this.havingNumberLabel, "havingNumberLabel");
			this.havingNumberLabel.Name = "havingNumberLabel";
			// 
			// invalidtityNumberLabel
			// 
			resources.ApplyResources(this.invalidtityNumberLabel, "invalidtityNumberLabel");
			this.invalidtityNumberLabel.Name = "invalidtityNumberLabel";
			// 
			// EFFCT_TAB_CONTROL
			// 
			this.EFFCT_TAB_CONTROL.Controls.Add(this.EFFCT_PAGE1);
			this.EFFCT_TAB_CONTROL.Controls.Add(this.EFFCT_PAGE2);
			this.EFFCT_TAB_CONTROL.Controls.Add(this.REMOTE_PAGE);
			resources.ApplyResources(this.EFFCT_TAB_CONTROL, "EFFCT_TAB_CONTROL");
			this.EFFCT_TAB_CONTROL.Name = "EFFCT_TAB_CONTROL";
			this.EFFCT_TAB_CONTROL.SelectedIndex = 0;
			this.EFFCT_TAB_CONTROL.TabStop = false;
			// 
			// EFFCT_PAGE1
			// 
			this.EFFCT_PAGE1.BackColor = System.Drawing.SystemColors.Control;
			this.EFFCT_PAGE1.Controls.Add(this.RX_ID1_8_GROUPBOX);
			this.EFFCT_PAGE1.Controls.Add(this.allReceiveModeTab1RadioButton);
			resources.ApplyResources(this.EFFCT_PAGE1, "EFFCT_PAGE1");
			this.EFFCT_PAGE1.Name = "EFFCT_PAGE1";
			// 
			// RX_ID1_8_GROUPBOX
			// 
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.receiveIdGroupBox8);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.selectReceiveModeTab1RadioButton);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.receiveIdGroupBox7);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.receiveIdGroupBox6);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.receiveIdGroupBox5);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.receiveIdGroupBox4);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.receiveIdGroupBox3);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.receiveIdGroupBox2);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.COMPARISON_LABEL1);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.SETTING_MASK_LABEL1);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.RECEPTION_ID_LABEL1);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.IDE_LABEL1);
			this.RX_ID1_8_GROUPBOX.Controls.Add(this.receiveIdGroupBox1);
			resources.ApplyResources(this.RX_ID1_8_GROUPBOX, "RX_ID1_8_GROUPBOX");
			this.RX_ID1_8_GROUPBOX.Name = "RX_ID1_8_GROUPBOX";
			this.RX_ID1_8_GROUPBOX.TabStop = false;
			// 
			// receiveIdGroupBox8
			// 
			this.receiveIdGroupBox8.Controls.Add(this.EX_BUTTON8);
			this.receiveIdGroupBox8.Controls.Add(this.ST_BUTTON8);
			this.receiveIdGroupBox8.Controls.Add(this.ID_MASK_TEXT_BOX8);
			this.receiveIdGroupBox8.Controls.Add(this.ID_COMPARISON_TEXT_BOX8);
			this.receiveIdGroupBox8.Controls.Add(this.ID_TEXT_BOX8);
			this.receiveIdGroupBox8.Controls.Add(this.INAVLIDITY_CHECK_BOX8);
			resources.ApplyResources(this.receiveIdGroupBox8, "receiveIdGroupBox8");
			this.receiveIdGroupBox8.Name = "receiveIdGroupBox8";
			this.receiveIdGroupBox8.TabStop = false;
			// 
			// EX_BUTTON8
			// 
			resources.ApplyResources(this.EX_BUTTON8, "EX_BUTTON8");
			this.EX_BUTTON8.Name = "EX_BUTTON8";
			this.EX_BUTTON8.TabStop = true;
			this.EX_BUTTON8.UseVisualStyleBackColor = true;
			this.EX_BUTTON8.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON8
			// 
			resources.ApplyResources(this.ST_BUTTON8, "ST_BUTTON8");
			this.ST_BUTTON8.Name = "ST_BUTTON8";
			this.ST_BUTTON8.TabStop = true;
			this.ST_BUTTON8.UseVisualStyleBackColor = true;
			this.ST_BUTTON8.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX8
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX8, "ID_MASK_TEXT_BOX8");
			this.ID_MASK_TEXT_BOX8.Name = "ID_MASK_TEXT_BOX8";
			this.ID_MASK_TEXT_BOX8.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX8
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX8, "ID_COMPARISON_TEXT_BOX8");
			this.ID_COMPARISON_TEXT_BOX8.Name = "ID_COMPARISON_TEXT_BOX8";
			this.ID_COMPARISON_TEXT_BOX8.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX8
			// 
			resources.ApplyResources(this.ID_TEXT_BOX8, "ID_TEXT_BOX8");
			this.ID_TEXT_BOX8.Name = "ID_TEXT_BOX8";
			this.ID_TEXT_BOX8.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX8.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX8
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX8, "INAVLIDITY_CHECK_BOX8");
			this.INAVLIDITY_CHECK_BOX8.Name = "INAVLIDITY_CHECK_BOX8";
			this.INAVLIDITY_CHECK_BOX8.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX8.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// selectReceiveModeTab1RadioButton
			// 
			resources.ApplyResources(this.selectReceiveModeTab1RadioButton, "selectReceiveModeTab1RadioButton");
			this.selectReceiveModeTab1RadioButton.Name = "selectReceiveModeTab1RadioButton";
			this.selectReceiveModeTab1RadioButton.TabStop = true;
			this.selectReceiveModeTab1RadioButton.UseVisualStyleBackColor = true;
			this.selectReceiveModeTab1RadioButton.CheckedChanged += new System.EventHandler(this.modeChangeRadioButtonCheckedChanged);
			// 
			// receiveIdGroupBox7
			// 
			this.receiveIdGroupBox7.Controls.Add(this.EX_BUTTON7);
			this.receiveIdGroupBox7.Controls.Add(this.ST_BUTTON7);
			this.receiveIdGroupBox7.Controls.Add(this.ID_MASK_TEXT_BOX7);
			this.receiveIdGroupBox7.Controls.Add(this.ID_COMPARISON_TEXT_BOX7);
			this.receiveIdGroupBox7.Controls.Add(this.ID_TEXT_BOX7);
			this.receiveIdGroupBox7.Controls.Add(this.INAVLIDITY_CHECK_BOX7);
			resources.ApplyResources(this.receiveIdGroupBox7, "receiveIdGroupBox7");
			this.receiveIdGroupBox7.Name = "receiveIdGroupBox7";
			this.receiveIdGroupBox7.TabStop = false;
			// 
			// EX_BUTTON7
			// 
			resources.ApplyResources(this.EX_BUTTON7, "EX_BUTTON7");
			this.EX_BUTTON7.Name = "EX_BUTTON7";
			this.EX_BUTTON7.TabStop = true;
			this.EX_BUTTON7.UseVisualStyleBackColor = true;
			this.EX_BUTTON7.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON7
			// 
			resources.ApplyResources(this.ST_BUTTON7, "ST_BUTTON7");
			this.ST_BUTTON7.Name = "ST_BUTTON7";
			this.ST_BUTTON7.TabStop = true;
			this.ST_BUTTON7.UseVisualStyleBackColor = true;
			this.ST_BUTTON7.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX7
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX7, "ID_MASK_TEXT_BOX7");
			this.ID_MASK_TEXT_BOX7.Name = "ID_MASK_TEXT_BOX7";
			this.ID_MASK_TEXT_BOX7.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX7
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX7, "ID_COMPARISON_TEXT_BOX7");
			this.ID_COMPARISON_TEXT_BOX7.Name = "ID_COMPARISON_TEXT_BOX7";
			this.ID_COMPARISON_TEXT_BOX7.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX7
			// 
			resources.ApplyResources(this.ID_TEXT_BOX7, "ID_TEXT_BOX7");
			this.ID_TEXT_BOX7.Name = "ID_TEXT_BOX7";
			this.ID_TEXT_BOX7.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX7.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX7
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX7, "INAVLIDITY_CHECK_BOX7");
			this.INAVLIDITY_CHECK_BOX7.Name = "INAVLIDITY_CHECK_BOX7";
			this.INAVLIDITY_CHECK_BOX7.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX7.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// receiveIdGroupBox6
			// 
			this.receiveIdGroupBox6.Controls.Add(this.EX_BUTTON6);
			this.receiveIdGroupBox6.Controls.Add(this.ST_BUTTON6);
			this.receiveIdGroupBox6.Controls.Add(this.ID_MASK_TEXT_BOX6);
			this.receiveIdGroupBox6.Controls.Add(this.ID_COMPARISON_TEXT_BOX6);
			this.receiveIdGroupBox6.Controls.Add(this.ID_TEXT_BOX6);
			this.receiveIdGroupBox6.Controls.Add(this.INAVLIDITY_CHECK_BOX6);
			resources.ApplyResources(this.receiveIdGroupBox6, "receiveIdGroupBox6");
			this.receiveIdGroupBox6.Name = "receiveIdGroupBox6";
			this.receiveIdGroupBox6.TabStop = false;
			// 
			// EX_BUTTON6
			// 
			resources.ApplyResources(this.EX_BUTTON6, "EX_BUTTON6");
			this.EX_BUTTON6.Name = "EX_BUTTON6";
			this.EX_BUTTON6.TabStop = true;
			this.EX_BUTTON6.UseVisualStyleBackColor = true;
			this.EX_BUTTON6.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON6
			// 
			resources.ApplyResources(this.ST_BUTTON6, "ST_BUTTON6");
			this.ST_BUTTON6.Name = "ST_BUTTON6";
			this.ST_BUTTON6.TabStop = true;
			this.ST_BUTTON6.UseVisualStyleBackColor = true;
			this.ST_BUTTON6.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX6
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX6, "ID_MASK_TEXT_BOX6");
			this.ID_MASK_TEXT_BOX6.Name = "ID_MASK_TEXT_BOX6";
			this.ID_MASK_TEXT_BOX6.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX6
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX6, "ID_COMPARISON_TEXT_BOX6");
			this.ID_COMPARISON_TEXT_BOX6.Name = "ID_COMPARISON_TEXT_BOX6";
			this.ID_COMPARISON_TEXT_BOX6.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX6
			// 
			resources.ApplyResources(this.ID_TEXT_BOX6, "ID_TEXT_BOX6");
			this.ID_TEXT_BOX6.Name = "ID_TEXT_BOX6";
			this.ID_TEXT_BOX6.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX6.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX6
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX6, "INAVLIDITY_CHECK_BOX6");
			this.INAVLIDITY_CHECK_BOX6.Name = "INAVLIDITY_CHECK_BOX6";
			this.INAVLIDITY_CHECK_BOX6.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX6.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// receiveIdGroupBox5
			// 
			this.receiveIdGroupBox5.Controls.Add(this.EX_BUTTON5);
			this.receiveIdGroupBox5.Controls.Add(this.ST_BUTTON5);
			this.receiveIdGroupBox5.Controls.Add(this.ID_MASK_TEXT_BOX5);
			this.receiveIdGroupBox5.Controls.Add(this.ID_COMPARISON_TEXT_BOX5);
			this.receiveIdGroupBox5.Controls.Add(this.ID_TEXT_BOX5);
			this.receiveIdGroupBox5.Controls.Add(this.INAVLIDITY_CHECK_BOX5);
			resources.ApplyResources(this.receiveIdGroupBox5, "receiveIdGroupBox5");
			this.receiveIdGroupBox5.Name = "receiveIdGroupBox5";
			this.receiveIdGroupBox5.TabStop = false;
			// 
			// EX_BUTTON5
			// 
			resources.ApplyResources(this.EX_BUTTON5, "EX_BUTTON5");
			this.EX_BUTTON5.Name = "EX_BUTTON5";
			this.EX_BUTTON5.TabStop = true;
			this.EX_BUTTON5.UseVisualStyleBackColor = true;
			this.EX_BUTTON5.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON5
			// 
			resources.ApplyResources(this.ST_BUTTON5, "ST_BUTTON5");
			this.ST_BUTTON5.Name = "ST_BUTTON5";
			this.ST_BUTTON5.TabStop = true;
			this.ST_BUTTON5.UseVisualStyleBackColor = true;
			this.ST_BUTTON5.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX5
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX5, "ID_MASK_TEXT_BOX5");
			this.ID_MASK_TEXT_BOX5.Name = "ID_MASK_TEXT_BOX5";
			this.ID_MASK_TEXT_BOX5.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX5
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX5, "ID_COMPARISON_TEXT_BOX5");
			this.ID_COMPARISON_TEXT_BOX5.Name = "ID_COMPARISON_TEXT_BOX5";
			this.ID_COMPARISON_TEXT_BOX5.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX5
			// 
			resources.ApplyResources(this.ID_TEXT_BOX5, "ID_TEXT_BOX5");
			this.ID_TEXT_BOX5.Name = "ID_TEXT_BOX5";
			this.ID_TEXT_BOX5.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX5.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX5
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX5, "INAVLIDITY_CHECK_BOX5");
			this.INAVLIDITY_CHECK_BOX5.Name = "INAVLIDITY_CHECK_BOX5";
			this.INAVLIDITY_CHECK_BOX5.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX5.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// receiveIdGroupBox4
			// 
			this.receiveIdGroupBox4.Controls.Add(this.EX_BUTTON4);
			this.receiveIdGroupBox4.Controls.Add(this.ST_BUTTON4);
			this.receiveIdGroupBox4.Controls.Add(this.ID_MASK_TEXT_BOX4);
			this.receiveIdGroupBox4.Controls.Add(this.ID_COMPARISON_TEXT_BOX4);
			this.receiveIdGroupBox4.Controls.Add(this.ID_TEXT_BOX4);
			this.receiveIdGroupBox4.Controls.Add(this.INAVLIDITY_CHECK_BOX4);
			resources.ApplyResources(this.receiveIdGroupBox4, "receiveIdGroupBox4");
			this.receiveIdGroupBox4.Name = "receiveIdGroupBox4";
			this.receiveIdGroupBox4.TabStop = false;
			// 
			// EX_BUTTON4
			// 
			resources.ApplyResources(this.EX_BUTTON4, "EX_BUTTON4");
			this.EX_BUTTON4.Name = "EX_BUTTON4";
			this.EX_BUTTON4.TabStop = true;
			this.EX_BUTTON4.UseVisualStyleBackColor = true;
			this.EX_BUTTON4.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON4
			// 
			resources.ApplyResources(this.ST_BUTTON4, "ST_BUTTON4");
			this.ST_BUTTON4.Name = "ST_BUTTON4";
			this.ST_BUTTON4.TabStop = true;
			this.ST_BUTTON4.UseVisualStyleBackColor = true;
			this.ST_BUTTON4.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX4
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX4, "ID_MASK_TEXT_BOX4");
			this.ID_MASK_TEXT_BOX4.Name = "ID_MASK_TEXT_BOX4";
			this.ID_MASK_TEXT_BOX4.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX4
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX4, "ID_COMPARISON_TEXT_BOX4");
			this.ID_COMPARISON_TEXT_BOX4.Name = "ID_COMPARISON_TEXT_BOX4";
			this.ID_COMPARISON_TEXT_BOX4.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX4
			// 
			resources.ApplyResources(this.ID_TEXT_BOX4, "ID_TEXT_BOX4");
			this.ID_TEXT_BOX4.Name = "ID_TEXT_BOX4";
			this.ID_TEXT_BOX4.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX4.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX4
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX4, "INAVLIDITY_CHECK_BOX4");
			this.INAVLIDITY_CHECK_BOX4.Name = "INAVLIDITY_CHECK_BOX4";
			this.INAVLIDITY_CHECK_BOX4.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX4.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// receiveIdGroupBox3
			// 
			this.receiveIdGroupBox3.Controls.Add(this.EX_BUTTON3);
			this.receiveIdGroupBox3.Controls.Add(this.ST_BUTTON3);
			this.receiveIdGroupBox3.Controls.Add(this.ID_MASK_TEXT_BOX3);
			this.receiveIdGroupBox3.Controls.Add(this.ID_COMPARISON_TEXT_BOX3);
			this.receiveIdGroupBox3.Controls.Add(this.ID_TEXT_BOX3);
			this.receiveIdGroupBox3.Controls.Add(this.INAVLIDITY_CHECK_BOX3);
			resources.ApplyResources(this.receiveIdGroupBox3, "receiveIdGroupBox3");
			this.receiveIdGroupBox3.Name = "receiveIdGroupBox3";
			this.receiveIdGroupBox3.TabStop = false;
			// 
			// EX_BUTTON3
			// 
			resources.ApplyResources(this.EX_BUTTON3, "EX_BUTTON3");
			this.EX_BUTTON3.Name = "EX_BUTTON3";
			this.EX_BUTTON3.TabStop = true;
			this.EX_BUTTON3.UseVisualStyleBackColor = true;
			this.EX_BUTTON3.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON3
			// 
			resources.ApplyResources(this.ST_BUTTON3, "ST_BUTTON3");
			this.ST_BUTTON3.Name = "ST_BUTTON3";
			this.ST_BUTTON3.TabStop = true;
			this.ST_BUTTON3.UseVisualStyleBackColor = true;
			this.ST_BUTTON3.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX3
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX3, "ID_MASK_TEXT_BOX3");
			this.ID_MASK_TEXT_BOX3.Name = "ID_MASK_TEXT_BOX3";
			this.ID_MASK_TEXT_BOX3.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX3
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX3, "ID_COMPARISON_TEXT_BOX3");
			this.ID_COMPARISON_TEXT_BOX3.Name = "ID_COMPARISON_TEXT_BOX3";
			this.ID_COMPARISON_TEXT_BOX3.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX3
			// 
			resources.ApplyResources(this.ID_TEXT_BOX3, "ID_TEXT_BOX3");
			this.ID_TEXT_BOX3.Name = "ID_TEXT_BOX3";
			this.ID_TEXT_BOX3.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX3.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX3
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX3, "INAVLIDITY_CHECK_BOX3");
			this.INAVLIDITY_CHECK_BOX3.Name = "INAVLIDITY_CHECK_BOX3";
			this.INAVLIDITY_CHECK_BOX3.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX3.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// receiveIdGroupBox2
			// 
			this.receiveIdGroupBox2.Controls.Add(this.EX_BUTTON2);
			this.receiveIdGroupBox2.Controls.Add(this.ST_BUTTON2);
			this.receiveIdGroupBox2.Controls.Add(this.ID_MASK_TEXT_BOX2);
			this.receiveIdGroupBox2.Controls.Add(this.ID_COMPARISON_TEXT_BOX2);
			this.receiveIdGroupBox2.Controls.Add(this.ID_TEXT_BOX2);
			this.receiveIdGroupBox2.Controls.Add(this.INAVLIDITY_CHECK_BOX2);
			resources.ApplyResources(this.receiveIdGroupBox2, "receiveIdGroupBox2");
			this.receiveIdGroupBox2.Name = "receiveIdGroupBox2";
			this.receiveIdGroupBox2.TabStop = false;
			// 
			// EX_BUTTON2
			// 
			resources.ApplyResources(this.EX_BUTTON2, "EX_BUTTON2");
			this.EX_BUTTON2.Name = "EX_BUTTON2";
			this.EX_BUTTON2.TabStop = true;
			this.EX_BUTTON2.UseVisualStyleBackColor = true;
			this.EX_BUTTON2.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON2
			// 
			resources.ApplyResources(this.ST_BUTTON2, "ST_BUTTON2");
			this.ST_BUTTON2.Name = "ST_BUTTON2";
			this.ST_BUTTON2.TabStop = true;
			this.ST_BUTTON2.UseVisualStyleBackColor = true;
			this.ST_BUTTON2.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX2
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX2, "ID_MASK_TEXT_BOX2");
			this.ID_MASK_TEXT_BOX2.Name = "ID_MASK_TEXT_BOX2";
			this.ID_MASK_TEXT_BOX2.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX2
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX2, "ID_COMPARISON_TEXT_BOX2");
			this.ID_COMPARISON_TEXT_BOX2.Name = "ID_COMPARISON_TEXT_BOX2";
			this.ID_COMPARISON_TEXT_BOX2.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX2
			// 
			resources.ApplyResources(this.ID_TEXT_BOX2, "ID_TEXT_BOX2");
			this.ID_TEXT_BOX2.Name = "ID_TEXT_BOX2";
			this.ID_TEXT_BOX2.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX2.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX2
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX2, "INAVLIDITY_CHECK_BOX2");
			this.INAVLIDITY_CHECK_BOX2.Name = "INAVLIDITY_CHECK_BOX2";
			this.INAVLIDITY_CHECK_BOX2.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX2.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// COMPARISON_LABEL1
			// 
			resources.ApplyResources(this.COMPARISON_LABEL1, "COMPARISON_LABEL1");
			this.COMPARISON_LABEL1.Name = "COMPARISON_LABEL1";
			// 
			// SETTING_MASK_LABEL1
			// 
			resources.ApplyResources(this.SETTING_MASK_LABEL1, "SETTING_MASK_LABEL1");
			this.SETTING_MASK_LABEL1.Name = "SETTING_MASK_LABEL1";
			// 
			// RECEPTION_ID_LABEL1
			// 
			resources.ApplyResources(this.RECEPTION_ID_LABEL1, "RECEPTION_ID_LABEL1");
			this.RECEPTION_ID_LABEL1.Name = "RECEPTION_ID_LABEL1";
			// 
			// IDE_LABEL1
			// 
			resources.ApplyResources(this.IDE_LABEL1, "IDE_LABEL1");
			this.IDE_LABEL1.Name = "IDE_LABEL1";
			// 
			// receiveIdGroupBox1
			// 
			this.receiveIdGroupBox1.Controls.Add(this.EX_BUTTON1);
			this.receiveIdGroupBox1.Controls.Add(this.ST_BUTTON1);
			this.receiveIdGroupBox1.Controls.Add(this.ID_MASK_TEXT_BOX1);
			this.receiveIdGroupBox1.Controls.Add(this.ID_COMPARISON_TEXT_BOX1);
			this.receiveIdGroupBox1.Controls.Add(this.ID_TEXT_BOX1);
			this.receiveIdGroupBox1.Controls.Add(this.INAVLIDITY_CHECK_BOX1);
			resources.ApplyResources(this.receiveIdGroupBox1, "receiveIdGroupBox1");
			this.receiveIdGroupBox1.Name = "receiveIdGroupBox1";
			this.receiveIdGroupBox1.TabStop = false;
			// 
			// EX_BUTTON1
			// 
			resources.ApplyResources(this.EX_BUTTON1, "EX_BUTTON1");
			this.EX_BUTTON1.Name = "EX_BUTTON1";
			this.EX_BUTTON1.TabStop = true;
			this.EX_BUTTON1.UseVisualStyleBackColor = true;
			this.EX_BUTTON1.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON1
			// 
			resources.ApplyResources(this.ST_BUTTON1, "ST_BUTTON1");
			this.ST_BUTTON1.Name = "ST_BUTTON1";
			this.ST_BUTTON1.TabStop = true;
			this.ST_BUTTON1.UseVisualStyleBackColor = true;
			this.ST_BUTTON1.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX1
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX1, "ID_MASK_TEXT_BOX1");
			this.ID_MASK_TEXT_BOX1.Name = "ID_MASK_TEXT_BOX1";
			this.ID_MASK_TEXT_BOX1.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX1
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX1, "ID_COMPARISON_TEXT_BOX1");
			this.ID_COMPARISON_TEXT_BOX1.Name = "ID_COMPARISON_TEXT_BOX1";
			this.ID_COMPARISON_TEXT_BOX1.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX1
			// 
			resources.ApplyResources(this.ID_TEXT_BOX1, "ID_TEXT_BOX1");
			this.ID_TEXT_BOX1.Name = "ID_TEXT_BOX1";
			this.ID_TEXT_BOX1.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX1.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX1
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX1, "INAVLIDITY_CHECK_BOX1");
			this.INAVLIDITY_CHECK_BOX1.Name = "INAVLIDITY_CHECK_BOX1";
			this.INAVLIDITY_CHECK_BOX1.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX1.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// allReceiveModeTab1RadioButton
			// 
			this.allReceiveModeTab1RadioButton.Checked = true;
			resources.ApplyResources(this.allReceiveModeTab1RadioButton, "allReceiveModeTab1RadioButton");
			this.allReceiveModeTab1RadioButton.Name = "allReceiveModeTab1RadioButton";
			this.allReceiveModeTab1RadioButton.TabStop = true;
			this.allReceiveModeTab1RadioButton.UseVisualStyleBackColor = true;
			this.allReceiveModeTab1RadioButton.CheckedChanged += new System.EventHandler(this.modeChangeRadioButtonCheckedChanged);
			// 
			// EFFCT_PAGE2
			// 
			this.EFFCT_PAGE2.BackColor = System.Drawing.SystemColors.Control;
			this.EFFCT_PAGE2.Controls.Add(this.RX_ID9_16_GROUPBOX);
			this.EFFCT_PAGE2.Controls.Add(this.allReceiveModeTab2RadioButton);
			resources.ApplyResources(this.EFFCT_PAGE2, "EFFCT_PAGE2");
			this.EFFCT_PAGE2.Name = "EFFCT_PAGE2";
			// 
			// RX_ID9_16_GROUPBOX
			// 
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.receiveIdGroupBox9);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.selectReceiveModeTab2RadioButton);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.receiveIdGroupBox10);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.receiveIdGroupBox11);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.receiveIdGroupBox16);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.IDE_LABEL2);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.receiveIdGroupBox15);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.RECEPTION_ID_LABEL2);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.receiveIdGroupBox14);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.SETTING_MASK_LABEL2);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.receiveIdGroupBox13);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.COMPARISON_LABEL2);
			this.RX_ID9_16_GROUPBOX.Controls.Add(this.receiveIdGroupBox12);
			resources.ApplyResources(this.RX_ID9_16_GROUPBOX, "RX_ID9_16_GROUPBOX");
			this.RX_ID9_16_GROUPBOX.Name = "RX_ID9_16_GROUPBOX";
			this.RX_ID9_16_GROUPBOX.TabStop = false;
			// 
			// receiveIdGroupBox9
			// 
			this.receiveIdGroupBox9.Controls.Add(this.EX_BUTTON9);
			this.receiveIdGroupBox9.Controls.Add(this.ST_BUTTON9);
			this.receiveIdGroupBox9.Controls.Add(this.ID_MASK_TEXT_BOX9);
			this.receiveIdGroupBox9.Controls.Add(this.ID_COMPARISON_TEXT_BOX9);
			this.receiveIdGroupBox9.Controls.Add(this.ID_TEXT_BOX9);
			this.receiveIdGroupBox9.Controls.Add(this.INAVLIDITY_CHECK_BOX9);
			resources.ApplyResources(this.receiveIdGroupBox9, "receiveIdGroupBox9");
			this.receiveIdGroupBox9.Name = "receiveIdGroupBox9";
			this.receiveIdGroupBox9.TabStop = false;
			// 
			// EX_BUTTON9
			// 
			resources.ApplyResources(this.EX_BUTTON9, "EX_BUTTON9");
			this.EX_BUTTON9.Name = "EX_BUTTON9";
			this.EX_BUTTON9.TabStop = true;
			this.EX_BUTTON9.UseVisualStyleBackColor = true;
			this.EX_BUTTON9.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON9
			// 
			resources.ApplyResources(this.ST_BUTTON9, "ST_BUTTON9");
			this.ST_BUTTON9.Name = "ST_BUTTON9";
			this.ST_BUTTON9.TabStop = true;
			this.ST_BUTTON9.UseVisualStyleBackColor = true;
			this.ST_BUTTON9.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX9
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX9, "ID_MASK_TEXT_BOX9");
			this.ID_MASK_TEXT_BOX9.Name = "ID_MASK_TEXT_BOX9";
			this.ID_MASK_TEXT_BOX9.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX9
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX9, "ID_COMPARISON_TEXT_BOX9");
			this.ID_COMPARISON_TEXT_BOX9.Name = "ID_COMPARISON_TEXT_BOX9";
			this.ID_COMPARISON_TEXT_BOX9.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX9
			// 
			resources.ApplyResources(this.ID_TEXT_BOX9, "ID_TEXT_BOX9");
			this.ID_TEXT_BOX9.Name = "ID_TEXT_BOX9";
			this.ID_TEXT_BOX9.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX9.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX9
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX9, "INAVLIDITY_CHECK_BOX9");
			this.INAVLIDITY_CHECK_BOX9.Name = "INAVLIDITY_CHECK_BOX9";
			this.INAVLIDITY_CHECK_BOX9.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX9.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// selectReceiveModeTab2RadioButton
			// 
			resources.ApplyResources(this.selectReceiveModeTab2RadioButton, "selectReceiveModeTab2RadioButton");
			this.selectReceiveModeTab2RadioButton.Name = "selectReceiveModeTab2RadioButton";
			this.selectReceiveModeTab2RadioButton.TabStop = true;
			this.selectReceiveModeTab2RadioButton.UseVisualStyleBackColor = true;
			this.selectReceiveModeTab2RadioButton.CheckedChanged += new System.EventHandler(this.modeChangeRadioButtonCheckedChanged);
			// 
			// receiveIdGroupBox10
			// 
			this.receiveIdGroupBox10.Controls.Add(this.EX_BUTTON10);
			this.receiveIdGroupBox10.Controls.Add(this.ST_BUTTON10);
			this.receiveIdGroupBox10.Controls.Add(this.ID_MASK_TEXT_BOX10);
			this.receiveIdGroupBox10.Controls.Add(this.ID_COMPARISON_TEXT_BOX10);
			this.receiveIdGroupBox10.Controls.Add(this.ID_TEXT_BOX10);
			this.receiveIdGroupBox10.Controls.Add(this.INAVLIDITY_CHECK_BOX10);
			resources.ApplyResources(this.receiveIdGroupBox10, "receiveIdGroupBox10");
			this.receiveIdGroupBox10.Name = "receiveIdGroupBox10";
			this.receiveIdGroupBox10.TabStop = false;
			// 
			// EX_BUTTON10
			// 
			resources.ApplyResources(this.EX_BUTTON10, "EX_BUTTON10");
			this.EX_BUTTON10.Name = "EX_BUTTON10";
			this.EX_BUTTON10.TabStop = true;
			this.EX_BUTTON10.UseVisualStyleBackColor = true;
			this.EX_BUTTON10.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON10
			// 
			resources.ApplyResources(this.ST_BUTTON10, "ST_BUTTON10");
			this.ST_BUTTON10.Name = "ST_BUTTON10";
			this.ST_BUTTON10.TabStop = true;
			this.ST_BUTTON10.UseVisualStyleBackColor = true;
			this.ST_BUTTON10.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX10
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX10, "ID_MASK_TEXT_BOX10");
			this.ID_MASK_TEXT_BOX10.Name = "ID_MASK_TEXT_BOX10";
			this.ID_MASK_TEXT_BOX10.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX10
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX10, "ID_COMPARISON_TEXT_BOX10");
			this.ID_COMPARISON_TEXT_BOX10.Name = "ID_COMPARISON_TEXT_BOX10";
			this.ID_COMPARISON_TEXT_BOX10.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX10
			// 
			resources.ApplyResources(this.ID_TEXT_BOX10, "ID_TEXT_BOX10");
			this.ID_TEXT_BOX10.Name = "ID_TEXT_BOX10";
			this.ID_TEXT_BOX10.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX10.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX10
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX10, "INAVLIDITY_CHECK_BOX10");
			this.INAVLIDITY_CHECK_BOX10.Name = "INAVLIDITY_CHECK_BOX10";
			this.INAVLIDITY_CHECK_BOX10.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX10.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// receiveIdGroupBox11
			// 
			this.receiveIdGroupBox11.Controls.Add(this.EX_BUTTON11);
			this.receiveIdGroupBox11.Controls.Add(this.ST_BUTTON11);
			this.receiveIdGroupBox11.Controls.Add(this.ID_MASK_TEXT_BOX11);
			this.receiveIdGroupBox11.Controls.Add(this.ID_COMPARISON_TEXT_BOX11);
			this.receiveIdGroupBox11.Controls.Add(this.ID_TEXT_BOX11);
			this.receiveIdGroupBox11.Controls.Add(this.INAVLIDITY_CHECK_BOX11);
			resources.ApplyResources(this.receiveIdGroupBox11, "receiveIdGroupBox11");
			this.receiveIdGroupBox11.Name = "receiveIdGroupBox11";
			this.receiveIdGroupBox11.TabStop = false;
			// 
			// EX_BUTTON11
			// 
			resources.ApplyResources(this.EX_BUTTON11, "EX_BUTTON11");
			this.EX_BUTTON11.Name = "EX_BUTTON11";
			this.EX_BUTTON11.TabStop = true;
			this.EX_BUTTON11.UseVisualStyleBackColor = true;
			this.EX_BUTTON11.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON11
			// 
			resources.ApplyResources(this.ST_BUTTON11, "ST_BUTTON11");
			this.ST_BUTTON11.Name = "ST_BUTTON11";
			this.ST_BUTTON11.TabStop = true;
			this.ST_BUTTON11.UseVisualStyleBackColor = true;
			this.ST_BUTTON11.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX11
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX11, "ID_MASK_TEXT_BOX11");
			this.ID_MASK_TEXT_BOX11.Name = "ID_MASK_TEXT_BOX11";
			this.ID_MASK_TEXT_BOX11.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX11
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX11, "ID_COMPARISON_TEXT_BOX11");
			this.ID_COMPARISON_TEXT_BOX11.Name = "ID_COMPARISON_TEXT_BOX11";
			this.ID_COMPARISON_TEXT_BOX11.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX11
			// 
			resources.ApplyResources(this.ID_TEXT_BOX11, "ID_TEXT_BOX11");
			this.ID_TEXT_BOX11.Name = "ID_TEXT_BOX11";
			this.ID_TEXT_BOX11.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX11.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX11
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX11, "INAVLIDITY_CHECK_BOX11");
			this.INAVLIDITY_CHECK_BOX11.Name = "INAVLIDITY_CHECK_BOX11";
			this.INAVLIDITY_CHECK_BOX11.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX11.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// receiveIdGroupBox16
			// 
			this.receiveIdGroupBox16.Controls.Add(this.EX_BUTTON16);
			this.receiveIdGroupBox16.Controls.Add(this.ST_BUTTON16);
			this.receiveIdGroupBox16.Controls.Add(this.ID_MASK_TEXT_BOX16);
			this.receiveIdGroupBox16.Controls.Add(this.ID_COMPARISON_TEXT_BOX16);
			this.receiveIdGroupBox16.Controls.Add(this.ID_TEXT_BOX16);
			this.receiveIdGroupBox16.Controls.Add(this.INAVLIDITY_CHECK_BOX16);
			resources.ApplyResources(this.receiveIdGroupBox16, "receiveIdGroupBox16");
			this.receiveIdGroupBox16.Name = "receiveIdGroupBox16";
			this.receiveIdGroupBox16.TabStop = false;
			// 
			// EX_BUTTON16
			// 
			resources.ApplyResources(this.EX_BUTTON16, "EX_BUTTON16");
			this.EX_BUTTON16.Name = "EX_BUTTON16";
			this.EX_BUTTON16.TabStop = true;
			this.EX_BUTTON16.UseVisualStyleBackColor = true;
			this.EX_BUTTON16.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON16
			// 
			resources.ApplyResources(this.ST_BUTTON16, "ST_BUTTON16");
			this.ST_BUTTON16.Name = "ST_BUTTON16";
			this.ST_BUTTON16.TabStop = true;
			this.ST_BUTTON16.UseVisualStyleBackColor = true;
			this.ST_BUTTON16.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX16
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX16, "ID_MASK_TEXT_BOX16");
			this.ID_MASK_TEXT_BOX16.Name = "ID_MASK_TEXT_BOX16";
			this.ID_MASK_TEXT_BOX16.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX16
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX16, "ID_COMPARISON_TEXT_BOX16");
			this.ID_COMPARISON_TEXT_BOX16.Name = "ID_COMPARISON_TEXT_BOX16";
			this.ID_COMPARISON_TEXT_BOX16.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX16
			// 
			resources.ApplyResources(this.ID_TEXT_BOX16, "ID_TEXT_BOX16");
			this.ID_TEXT_BOX16.Name = "ID_TEXT_BOX16";
			this.ID_TEXT_BOX16.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX16.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX16
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX16, "INAVLIDITY_CHECK_BOX16");
			this.INAVLIDITY_CHECK_BOX16.Name = "INAVLIDITY_CHECK_BOX16";
			this.INAVLIDITY_CHECK_BOX16.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX16.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// IDE_LABEL2
			// 
			resources.ApplyResources(this.IDE_LABEL2, "IDE_LABEL2");
			this.IDE_LABEL2.Name = "IDE_LABEL2";
			// 
			// receiveIdGroupBox15
			// 
			this.receiveIdGroupBox15.Controls.Add(this.EX_BUTTON15);
			this.receiveIdGroupBox15.Controls.Add(this.ST_BUTTON15);
			this.receiveIdGroupBox15.Controls.Add(this.ID_MASK_TEXT_BOX15);
			this.receiveIdGroupBox15.Controls.Add(this.ID_COMPARISON_TEXT_BOX15);
			this.receiveIdGroupBox15.Controls.Add(this.ID_TEXT_BOX15);
			this.receiveIdGroupBox15.Controls.Add(this.INAVLIDITY_CHECK_BOX15);
			resources.ApplyResources(this.receiveIdGroupBox15, "receiveIdGroupBox15");
			this.receiveIdGroupBox15.Name = "receiveIdGroupBox15";
			this.receiveIdGroupBox15.TabStop = false;
			// 
			// EX_BUTTON15
			// 
			resources.ApplyResources(this.EX_BUTTON15, "EX_BUTTON15");
			this.EX_BUTTON15.Name = "EX_BUTTON15";
			this.EX_BUTTON15.TabStop = true;
			this.EX_BUTTON15.UseVisualStyleBackColor = true;
			this.EX_BUTTON15.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON15
			// 
			resources.ApplyResources(this.ST_BUTTON15, "ST_BUTTON15");
			this.ST_BUTTON15.Name = "ST_BUTTON15";
			this.ST_BUTTON15.TabStop = true;
			this.ST_BUTTON15.UseVisualStyleBackColor = true;
			this.ST_BUTTON15.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX15
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX15, "ID_MASK_TEXT_BOX15");
			this.ID_MASK_TEXT_BOX15.Name = "ID_MASK_TEXT_BOX15";
			this.ID_MASK_TEXT_BOX15.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX15
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX15, "ID_COMPARISON_TEXT_BOX15");
			this.ID_COMPARISON_TEXT_BOX15.Name = "ID_COMPARISON_TEXT_BOX15";
			this.ID_COMPARISON_TEXT_BOX15.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX15
			// 
			resources.ApplyResources(this.ID_TEXT_BOX15, "ID_TEXT_BOX15");
			this.ID_TEXT_BOX15.Name = "ID_TEXT_BOX15";
			this.ID_TEXT_BOX15.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX15.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX15
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX15, "INAVLIDITY_CHECK_BOX15");
			this.INAVLIDITY_CHECK_BOX15.Name = "INAVLIDITY_CHECK_BOX15";
			this.INAVLIDITY_CHECK_BOX15.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX15.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// RECEPTION_ID_LABEL2
			// 
			resources.ApplyResources(this.RECEPTION_ID_LABEL2, "RECEPTION_ID_LABEL2");
			this.RECEPTION_ID_LABEL2.Name = "RECEPTION_ID_LABEL2";
			// 
			// receiveIdGroupBox14
			// 
			this.receiveIdGroupBox14.Controls.Add(this.EX_BUTTON14);
			this.receiveIdGroupBox14.Controls.Add(this.ST_BUTTON14);
			this.receiveIdGroupBox14.Controls.Add(this.ID_MASK_TEXT_BOX14);
			this.receiveIdGroupBox14.Controls.Add(this.ID_COMPARISON_TEXT_BOX14);
			this.receiveIdGroupBox14.Controls.Add(this.ID_TEXT_BOX14);
			this.receiveIdGroupBox14.Controls.Add(this.INAVLIDITY_CHECK_BOX14);
			resources.ApplyResources(this.receiveIdGroupBox14, "receiveIdGroupBox14");
			this.receiveIdGroupBox14.Name = "receiveIdGroupBox14";
			this.receiveIdGroupBox14.TabStop = false;
			// 
			// EX_BUTTON14
			// 
			resources.ApplyResources(this.EX_BUTTON14, "EX_BUTTON14");
			this.EX_BUTTON14.Name = "EX_BUTTON14";
			this.EX_BUTTON14.TabStop = true;
			this.EX_BUTTON14.UseVisualStyleBackColor = true;
			this.EX_BUTTON14.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON14
			// 
			resources.ApplyResources(this.ST_BUTTON14, "ST_BUTTON14");
			this.ST_BUTTON14.Name = "ST_BUTTON14";
			this.ST_BUTTON14.TabStop = true;
			this.ST_BUTTON14.UseVisualStyleBackColor = true;
			this.ST_BUTTON14.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX14
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX14, "ID_MASK_TEXT_BOX14");
			this.ID_MASK_TEXT_BOX14.Name = "ID_MASK_TEXT_BOX14";
			this.ID_MASK_TEXT_BOX14.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX14
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX14, "ID_COMPARISON_TEXT_BOX14");
			this.ID_COMPARISON_TEXT_BOX14.Name = "ID_COMPARISON_TEXT_BOX14";
			this.ID_COMPARISON_TEXT_BOX14.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX14
			// 
			resources.ApplyResources(this.ID_TEXT_BOX14, "ID_TEXT_BOX14");
			this.ID_TEXT_BOX14.Name = "ID_TEXT_BOX14";
			this.ID_TEXT_BOX14.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX14.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX14
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX14, "INAVLIDITY_CHECK_BOX14");
			this.INAVLIDITY_CHECK_BOX14.Name = "INAVLIDITY_CHECK_BOX14";
			this.INAVLIDITY_CHECK_BOX14.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX14.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// SETTING_MASK_LABEL2
			// 
			resources.ApplyResources(this.SETTING_MASK_LABEL2, "SETTING_MASK_LABEL2");
			this.SETTING_MASK_LABEL2.Name = "SETTING_MASK_LABEL2";
			// 
			// receiveIdGroupBox13
			// 
			this.receiveIdGroupBox13.Controls.Add(this.EX_BUTTON13);
			this.receiveIdGroupBox13.Controls.Add(this.ST_BUTTON13);
			this.receiveIdGroupBox13.Controls.Add(this.ID_MASK_TEXT_BOX13);
			this.receiveIdGroupBox13.Controls.Add(this.ID_COMPARISON_TEXT_BOX13);
			this.receiveIdGroupBox13.Controls.Add(this.ID_TEXT_BOX13);
			this.receiveIdGroupBox13.Controls.Add(this.INAVLIDITY_CHECK_BOX13);
			resources.ApplyResources(this.receiveIdGroupBox13, "receiveIdGroupBox13");
			this.receiveIdGroupBox13.Name = "receiveIdGroupBox13";
			this.receiveIdGroupBox13.TabStop = false;
			// 
			// EX_BUTTON13
			// 
			resources.ApplyResources(this.EX_BUTTON13, "EX_BUTTON13");
			this.EX_BUTTON13.Name = "EX_BUTTON13";
			this.EX_BUTTON13.TabStop = true;
			this.EX_BUTTON13.UseVisualStyleBackColor = true;
			this.EX_BUTTON13.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON13
			// 
			resources.ApplyResources(this.ST_BUTTON13, "ST_BUTTON13");
			this.ST_BUTTON13.Name = "ST_BUTTON13";
			this.ST_BUTTON13.TabStop = true;
			this.ST_BUTTON13.UseVisualStyleBackColor = true;
			this.ST_BUTTON13.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX13
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX13, "ID_MASK_TEXT_BOX13");
			this.ID_MASK_TEXT_BOX13.Name = "ID_MASK_TEXT_BOX13";
			this.ID_MASK_TEXT_BOX13.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX13
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX13, "ID_COMPARISON_TEXT_BOX13");
			this.ID_COMPARISON_TEXT_BOX13.Name = "ID_COMPARISON_TEXT_BOX13";
			this.ID_COMPARISON_TEXT_BOX13.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX13
			// 
			resources.ApplyResources(this.ID_TEXT_BOX13, "ID_TEXT_BOX13");
			this.ID_TEXT_BOX13.Name = "ID_TEXT_BOX13";
			this.ID_TEXT_BOX13.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX13.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX13
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX13, "INAVLIDITY_CHECK_BOX13");
			this.INAVLIDITY_CHECK_BOX13.Name = "INAVLIDITY_CHECK_BOX13";
			this.INAVLIDITY_CHECK_BOX13.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX13.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// COMPARISON_LABEL2
			// 
			resources.ApplyResources(this.COMPARISON_LABEL2, "COMPARISON_LABEL2");
			this.COMPARISON_LABEL2.Name = "COMPARISON_LABEL2";
			// 
			// receiveIdGroupBox12
			// 
			this.receiveIdGroupBox12.Controls.Add(this.EX_BUTTON12);
			this.receiveIdGroupBox12.Controls.Add(this.ST_BUTTON12);
			this.receiveIdGroupBox12.Controls.Add(this.ID_MASK_TEXT_BOX12);
			this.receiveIdGroupBox12.Controls.Add(this.ID_COMPARISON_TEXT_BOX12);
			this.receiveIdGroupBox12.Controls.Add(this.ID_TEXT_BOX12);
			this.receiveIdGroupBox12.Controls.Add(this.INAVLIDITY_CHECK_BOX12);
			resources.ApplyResources(this.receiveIdGroupBox12, "receiveIdGroupBox12");
			this.receiveIdGroupBox12.Name = "receiveIdGroupBox12";
			this.receiveIdGroupBox12.TabStop = false;
			// 
			// EX_BUTTON12
			// 
			resources.ApplyResources(this.EX_BUTTON12, "EX_BUTTON12");
			this.EX_BUTTON12.Name = "EX_BUTTON12";
			this.EX_BUTTON12.TabStop = true;
			this.EX_BUTTON12.UseVisualStyleBackColor = true;
			this.EX_BUTTON12.CheckedChanged += new System.EventHandler(this.receiveIdExtendRadioButtongCheckedChanged);
			// 
			// ST_BUTTON12
			// 
			resources.ApplyResources(this.ST_BUTTON12, "ST_BUTTON12");
			this.ST_BUTTON12.Name = "ST_BUTTON12";
			this.ST_BUTTON12.TabStop = true;
			this.ST_BUTTON12.UseVisualStyleBackColor = true;
			this.ST_BUTTON12.CheckedChanged += new System.EventHandler(this.idStandardButtonCheckedChanged);
			// 
			// ID_MASK_TEXT_BOX12
			// 
			resources.ApplyResources(this.ID_MASK_TEXT_BOX12, "ID_MASK_TEXT_BOX12");
			this.ID_MASK_TEXT_BOX12.Name = "ID_MASK_TEXT_BOX12";
			this.ID_MASK_TEXT_BOX12.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_MASK_TEXT_BOX12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idMaskTextBoxKeyUp);
			// 
			// ID_COMPARISON_TEXT_BOX12
			// 
			resources.ApplyResources(this.ID_COMPARISON_TEXT_BOX12, "ID_COMPARISON_TEXT_BOX12");
			this.ID_COMPARISON_TEXT_BOX12.Name = "ID_COMPARISON_TEXT_BOX12";
			this.ID_COMPARISON_TEXT_BOX12.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_COMPARISON_TEXT_BOX12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idComparisonTextBoxKeyPress);
			this.ID_COMPARISON_TEXT_BOX12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.idComparisonTextBoxKeyUp);
			// 
			// ID_TEXT_BOX12
			// 
			resources.ApplyResources(this.ID_TEXT_BOX12, "ID_TEXT_BOX12");
			this.ID_TEXT_BOX12.Name = "ID_TEXT_BOX12";
			this.ID_TEXT_BOX12.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.ID_TEXT_BOX12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.ID_TEXT_BOX12.TextChanged += new System.EventHandler(this.idTextChanged);
			// 
			// INAVLIDITY_CHECK_BOX12
			// 
			resources.ApplyResources(this.INAVLIDITY_CHECK_BOX12, "INAVLIDITY_CHECK_BOX12");
			this.INAVLIDITY_CHECK_BOX12.Name = "INAVLIDITY_CHECK_BOX12";
			this.INAVLIDITY_CHECK_BOX12.UseVisualStyleBackColor = true;
			this.INAVLIDITY_CHECK_BOX12.CheckStateChanged += new System.EventHandler(this.invalidityCheckBoxCheckedChanged);
			// 
			// allReceiveModeTab2RadioButton
			// 
			resources.ApplyResources(this.allReceiveModeTab2RadioButton, "allReceiveModeTab2RadioButton");
			this.allReceiveModeTab2RadioButton.Checked = true;
			this.allReceiveModeTab2RadioButton.Name = "allReceiveModeTab2RadioButton";
			this.allReceiveModeTab2RadioButton.TabStop = true;
			this.allReceiveModeTab2RadioButton.UseVisualStyleBackColor = true;
			this.allReceiveModeTab2RadioButton.CheckedChanged += new System.EventHandler(this.modeChangeRadioButtonCheckedChanged);
			// 
			// REMOTE_PAGE
			// 
			this.REMOTE_PAGE.BackColor = System.Drawing.SystemColors.Control;
			this.REMOTE_PAGE.Controls.Add(this.ID_LABEL2);
			this.REMOTE_PAGE.Controls.Add(this.ID_LABEL1);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP16);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP15);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP14);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP13);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP12);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP11);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP10);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP9);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP8);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP7);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP6);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP5);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP4);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP3);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP2);
			this.REMOTE_PAGE.Controls.Add(this.REMOTE_ID_GROUP1);
			resources.ApplyResources(this.REMOTE_PAGE, "REMOTE_PAGE");
			this.REMOTE_PAGE.Name = "REMOTE_PAGE";
			// 
			// ID_LABEL2
			// 
			resources.ApplyResources(this.ID_LABEL2, "ID_LABEL2");
			this.ID_LABEL2.Name = "ID_LABEL2";
			// 
			// ID_LABEL1
			// 
			resources.ApplyResources(this.ID_LABEL1, "ID_LABEL1");
			this.ID_LABEL1.Name = "ID_LABEL1";
			// 
			// REMOTE_ID_GROUP16
			// 
			this.REMOTE_ID_GROUP16.Controls.Add(this.REMOTE_EX_BUTTON16);
			this.REMOTE_ID_GROUP16.Controls.Add(this.REMOTE_ST_BUTTON16);
			this.REMOTE_ID_GROUP16.Controls.Add(this.REMOTE_ID_TEXT_BOX16);
			this.REMOTE_ID_GROUP16.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX16);
			resources.ApplyResources(this.REMOTE_ID_GROUP16, "REMOTE_ID_GROUP16");
			this.REMOTE_ID_GROUP16.Name = "REMOTE_ID_GROUP16";
			this.REMOTE_ID_GROUP16.TabStop = false;
			// 
			// REMOTE_EX_BUTTON16
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON16, "REMOTE_EX_BUTTON16");
			this.REMOTE_EX_BUTTON16.Name = "REMOTE_EX_BUTTON16";
			this.REMOTE_EX_BUTTON16.TabStop = true;
			this.REMOTE_EX_BUTTON16.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON16.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON16
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON16, "REMOTE_ST_BUTTON16");
			this.REMOTE_ST_BUTTON16.Name = "REMOTE_ST_BUTTON16";
			this.REMOTE_ST_BUTTON16.TabStop = true;
			this.REMOTE_ST_BUTTON16.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON16.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX16
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX16, "REMOTE_ID_TEXT_BOX16");
			this.REMOTE_ID_TEXT_BOX16.Name = "REMOTE_ID_TEXT_BOX16";
			this.REMOTE_ID_TEXT_BOX16.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX16
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX16, "REMOTE_INAVLIDITY_CHECK_BOX16");
			this.REMOTE_INAVLIDITY_CHECK_BOX16.Name = "REMOTE_INAVLIDITY_CHECK_BOX16";
			this.REMOTE_INAVLIDITY_CHECK_BOX16.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX16.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP15
			// 
			this.REMOTE_ID_GROUP15.Controls.Add(this.REMOTE_EX_BUTTON15);
			this.REMOTE_ID_GROUP15.Controls.Add(this.REMOTE_ST_BUTTON15);
			this.REMOTE_ID_GROUP15.Controls.Add(this.REMOTE_ID_TEXT_BOX15);
			this.REMOTE_ID_GROUP15.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX15);
			resources.ApplyResources(this.REMOTE_ID_GROUP15, "REMOTE_ID_GROUP15");
			this.REMOTE_ID_GROUP15.Name = "REMOTE_ID_GROUP15";
			this.REMOTE_ID_GROUP15.TabStop = false;
			// 
			// REMOTE_EX_BUTTON15
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON15, "REMOTE_EX_BUTTON15");
			this.REMOTE_EX_BUTTON15.Name = "REMOTE_EX_BUTTON15";
			this.REMOTE_EX_BUTTON15.TabStop = true;
			this.REMOTE_EX_BUTTON15.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON15.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON15
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON15, "REMOTE_ST_BUTTON15");
			this.REMOTE_ST_BUTTON15.Name = "REMOTE_ST_BUTTON15";
			this.REMOTE_ST_BUTTON15.TabStop = true;
			this.REMOTE_ST_BUTTON15.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON15.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX15
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX15, "REMOTE_ID_TEXT_BOX15");
			this.REMOTE_ID_TEXT_BOX15.Name = "REMOTE_ID_TEXT_BOX15";
			this.REMOTE_ID_TEXT_BOX15.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX15
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX15, "REMOTE_INAVLIDITY_CHECK_BOX15");
			this.REMOTE_INAVLIDITY_CHECK_BOX15.Name = "REMOTE_INAVLIDITY_CHECK_BOX15";
			this.REMOTE_INAVLIDITY_CHECK_BOX15.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX15.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP14
			// 
			this.REMOTE_ID_GROUP14.Controls.Add(this.REMOTE_EX_BUTTON14);
			this.REMOTE_ID_GROUP14.Controls.Add(this.REMOTE_ST_BUTTON14);
			this.REMOTE_ID_GROUP14.Controls.Add(this.REMOTE_ID_TEXT_BOX14);
			this.REMOTE_ID_GROUP14.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX14);
			resources.ApplyResources(this.REMOTE_ID_GROUP14, "REMOTE_ID_GROUP14");
			this.REMOTE_ID_GROUP14.Name = "REMOTE_ID_GROUP14";
			this.REMOTE_ID_GROUP14.TabStop = false;
			// 
			// REMOTE_EX_BUTTON14
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON14, "REMOTE_EX_BUTTON14");
			this.REMOTE_EX_BUTTON14.Name = "REMOTE_EX_BUTTON14";
			this.REMOTE_EX_BUTTON14.TabStop = true;
			this.REMOTE_EX_BUTTON14.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON14.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON14
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON14, "REMOTE_ST_BUTTON14");
			this.REMOTE_ST_BUTTON14.Name = "REMOTE_ST_BUTTON14";
			this.REMOTE_ST_BUTTON14.TabStop = true;
			this.REMOTE_ST_BUTTON14.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON14.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX14
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX14, "REMOTE_ID_TEXT_BOX14");
			this.REMOTE_ID_TEXT_BOX14.Name = "REMOTE_ID_TEXT_BOX14";
			this.REMOTE_ID_TEXT_BOX14.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX14
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX14, "REMOTE_INAVLIDITY_CHECK_BOX14");
			this.REMOTE_INAVLIDITY_CHECK_BOX14.Name = "REMOTE_INAVLIDITY_CHECK_BOX14";
			this.REMOTE_INAVLIDITY_CHECK_BOX14.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX14.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP13
			// 
			this.REMOTE_ID_GROUP13.Controls.Add(this.REMOTE_EX_BUTTON13);
			this.REMOTE_ID_GROUP13.Controls.Add(this.REMOTE_ST_BUTTON13);
			this.REMOTE_ID_GROUP13.Controls.Add(this.REMOTE_ID_TEXT_BOX13);
			this.REMOTE_ID_GROUP13.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX13);
			resources.ApplyResources(this.REMOTE_ID_GROUP13, "REMOTE_ID_GROUP13");
			this.REMOTE_ID_GROUP13.Name = "REMOTE_ID_GROUP13";
			this.REMOTE_ID_GROUP13.TabStop = false;
			// 
			// REMOTE_EX_BUTTON13
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON13, "REMOTE_EX_BUTTON13");
			this.REMOTE_EX_BUTTON13.Name = "REMOTE_EX_BUTTON13";
			this.REMOTE_EX_BUTTON13.TabStop = true;
			this.REMOTE_EX_BUTTON13.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON13.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON13
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON13, "REMOTE_ST_BUTTON13");
			this.REMOTE_ST_BUTTON13.Name = "REMOTE_ST_BUTTON13";
			this.REMOTE_ST_BUTTON13.TabStop = true;
			this.REMOTE_ST_BUTTON13.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON13.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX13
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX13, "REMOTE_ID_TEXT_BOX13");
			this.REMOTE_ID_TEXT_BOX13.Name = "REMOTE_ID_TEXT_BOX13";
			this.REMOTE_ID_TEXT_BOX13.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX13
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX13, "REMOTE_INAVLIDITY_CHECK_BOX13");
			this.REMOTE_INAVLIDITY_CHECK_BOX13.Name = "REMOTE_INAVLIDITY_CHECK_BOX13";
			this.REMOTE_INAVLIDITY_CHECK_BOX13.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX13.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP12
			// 
			this.REMOTE_ID_GROUP12.Controls.Add(this.REMOTE_EX_BUTTON12);
			this.REMOTE_ID_GROUP12.Controls.Add(this.REMOTE_ST_BUTTON12);
			this.REMOTE_ID_GROUP12.Controls.Add(this.REMOTE_ID_TEXT_BOX12);
			this.REMOTE_ID_GROUP12.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX12);
			resources.ApplyResources(this.REMOTE_ID_GROUP12, "REMOTE_ID_GROUP12");
			this.REMOTE_ID_GROUP12.Name = "REMOTE_ID_GROUP12";
			this.REMOTE_ID_GROUP12.TabStop = false;
			// 
			// REMOTE_EX_BUTTON12
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON12, "REMOTE_EX_BUTTON12");
			this.REMOTE_EX_BUTTON12.Name = "REMOTE_EX_BUTTON12";
			this.REMOTE_EX_BUTTON12.TabStop = true;
			this.REMOTE_EX_BUTTON12.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON12.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON12
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON12, "REMOTE_ST_BUTTON12");
			this.REMOTE_ST_BUTTON12.Name = "REMOTE_ST_BUTTON12";
			this.REMOTE_ST_BUTTON12.TabStop = true;
			this.REMOTE_ST_BUTTON12.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON12.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX12
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX12, "REMOTE_ID_TEXT_BOX12");
			this.REMOTE_ID_TEXT_BOX12.Name = "REMOTE_ID_TEXT_BOX12";
			this.REMOTE_ID_TEXT_BOX12.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX12
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX12, "REMOTE_INAVLIDITY_CHECK_BOX12");
			this.REMOTE_INAVLIDITY_CHECK_BOX12.Name = "REMOTE_INAVLIDITY_CHECK_BOX12";
			this.REMOTE_INAVLIDITY_CHECK_BOX12.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX12.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP11
			// 
			this.REMOTE_ID_GROUP11.Controls.Add(this.REMOTE_EX_BUTTON11);
			this.REMOTE_ID_GROUP11.Controls.Add(this.REMOTE_ST_BUTTON11);
			this.REMOTE_ID_GROUP11.Controls.Add(this.REMOTE_ID_TEXT_BOX11);
			this.REMOTE_ID_GROUP11.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX11);
			resources.ApplyResources(this.REMOTE_ID_GROUP11, "REMOTE_ID_GROUP11");
			this.REMOTE_ID_GROUP11.Name = "REMOTE_ID_GROUP11";
			this.REMOTE_ID_GROUP11.TabStop = false;
			// 
			// REMOTE_EX_BUTTON11
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON11, "REMOTE_EX_BUTTON11");
			this.REMOTE_EX_BUTTON11.Name = "REMOTE_EX_BUTTON11";
			this.REMOTE_EX_BUTTON11.TabStop = true;
			this.REMOTE_EX_BUTTON11.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON11.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON11
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON11, "REMOTE_ST_BUTTON11");
			this.REMOTE_ST_BUTTON11.Name = "REMOTE_ST_BUTTON11";
			this.REMOTE_ST_BUTTON11.TabStop = true;
			this.REMOTE_ST_BUTTON11.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON11.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX11
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX11, "REMOTE_ID_TEXT_BOX11");
			this.REMOTE_ID_TEXT_BOX11.Name = "REMOTE_ID_TEXT_BOX11";
			this.REMOTE_ID_TEXT_BOX11.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX11
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX11, "REMOTE_INAVLIDITY_CHECK_BOX11");
			this.REMOTE_INAVLIDITY_CHECK_BOX11.Name = "REMOTE_INAVLIDITY_CHECK_BOX11";
			this.REMOTE_INAVLIDITY_CHECK_BOX11.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX11.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP10
			// 
			this.REMOTE_ID_GROUP10.Controls.Add(this.REMOTE_EX_BUTTON10);
			this.REMOTE_ID_GROUP10.Controls.Add(this.REMOTE_ST_BUTTON10);
			this.REMOTE_ID_GROUP10.Controls.Add(this.REMOTE_ID_TEXT_BOX10);
			this.REMOTE_ID_GROUP10.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX10);
			resources.ApplyResources(this.REMOTE_ID_GROUP10, "REMOTE_ID_GROUP10");
			this.REMOTE_ID_GROUP10.Name = "REMOTE_ID_GROUP10";
			this.REMOTE_ID_GROUP10.TabStop = false;
			// 
			// REMOTE_EX_BUTTON10
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON10, "REMOTE_EX_BUTTON10");
			this.REMOTE_EX_BUTTON10.Name = "REMOTE_EX_BUTTON10";
			this.REMOTE_EX_BUTTON10.TabStop = true;
			this.REMOTE_EX_BUTTON10.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON10.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON10
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON10, "REMOTE_ST_BUTTON10");
			this.REMOTE_ST_BUTTON10.Name = "REMOTE_ST_BUTTON10";
			this.REMOTE_ST_BUTTON10.TabStop = true;
			this.REMOTE_ST_BUTTON10.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON10.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX10
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX10, "REMOTE_ID_TEXT_BOX10");
			this.REMOTE_ID_TEXT_BOX10.Name = "REMOTE_ID_TEXT_BOX10";
			this.REMOTE_ID_TEXT_BOX10.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX10
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX10, "REMOTE_INAVLIDITY_CHECK_BOX10");
			this.REMOTE_INAVLIDITY_CHECK_BOX10.Name = "REMOTE_INAVLIDITY_CHECK_BOX10";
			this.REMOTE_INAVLIDITY_CHECK_BOX10.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX10.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP9
			// 
			this.REMOTE_ID_GROUP9.Controls.Add(this.REMOTE_EX_BUTTON9);
			this.REMOTE_ID_GROUP9.Controls.Add(this.REMOTE_ST_BUTTON9);
			this.REMOTE_ID_GROUP9.Controls.Add(this.REMOTE_ID_TEXT_BOX9);
			this.REMOTE_ID_GROUP9.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX9);
			resources.ApplyResources(this.REMOTE_ID_GROUP9, "REMOTE_ID_GROUP9");
			this.REMOTE_ID_GROUP9.Name = "REMOTE_ID_GROUP9";
			this.REMOTE_ID_GROUP9.TabStop = false;
			// 
			// REMOTE_EX_BUTTON9
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON9, "REMOTE_EX_BUTTON9");
			this.REMOTE_EX_BUTTON9.Name = "REMOTE_EX_BUTTON9";
			this.REMOTE_EX_BUTTON9.TabStop = true;
			this.REMOTE_EX_BUTTON9.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON9.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON9
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON9, "REMOTE_ST_BUTTON9");
			this.REMOTE_ST_BUTTON9.Name = "REMOTE_ST_BUTTON9";
			this.REMOTE_ST_BUTTON9.TabStop = true;
			this.REMOTE_ST_BUTTON9.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON9.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX9
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX9, "REMOTE_ID_TEXT_BOX9");
			this.REMOTE_ID_TEXT_BOX9.Name = "REMOTE_ID_TEXT_BOX9";
			this.REMOTE_ID_TEXT_BOX9.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX9
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX9, "REMOTE_INAVLIDITY_CHECK_BOX9");
			this.REMOTE_INAVLIDITY_CHECK_BOX9.Name = "REMOTE_INAVLIDITY_CHECK_BOX9";
			this.REMOTE_INAVLIDITY_CHECK_BOX9.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX9.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP8
			// 
			this.REMOTE_ID_GROUP8.Controls.Add(this.REMOTE_EX_BUTTON8);
			this.REMOTE_ID_GROUP8.Controls.Add(this.REMOTE_ST_BUTTON8);
			this.REMOTE_ID_GROUP8.Controls.Add(this.REMOTE_ID_TEXT_BOX8);
			this.REMOTE_ID_GROUP8.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX8);
			resources.ApplyResources(this.REMOTE_ID_GROUP8, "REMOTE_ID_GROUP8");
			this.REMOTE_ID_GROUP8.Name = "REMOTE_ID_GROUP8";
			this.REMOTE_ID_GROUP8.TabStop = false;
			// 
			// REMOTE_EX_BUTTON8
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON8, "REMOTE_EX_BUTTON8");
			this.REMOTE_EX_BUTTON8.Name = "REMOTE_EX_BUTTON8";
			this.REMOTE_EX_BUTTON8.TabStop = true;
			this.REMOTE_EX_BUTTON8.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON8.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON8
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON8, "REMOTE_ST_BUTTON8");
			this.REMOTE_ST_BUTTON8.Name = "REMOTE_ST_BUTTON8";
			this.REMOTE_ST_BUTTON8.TabStop = true;
			this.REMOTE_ST_BUTTON8.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON8.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX8
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX8, "REMOTE_ID_TEXT_BOX8");
			this.REMOTE_ID_TEXT_BOX8.Name = "REMOTE_ID_TEXT_BOX8";
			this.REMOTE_ID_TEXT_BOX8.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX8
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX8, "REMOTE_INAVLIDITY_CHECK_BOX8");
			this.REMOTE_INAVLIDITY_CHECK_BOX8.Name = "REMOTE_INAVLIDITY_CHECK_BOX8";
			this.REMOTE_INAVLIDITY_CHECK_BOX8.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX8.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP7
			// 
			this.REMOTE_ID_GROUP7.Controls.Add(this.REMOTE_EX_BUTTON7);
			this.REMOTE_ID_GROUP7.Controls.Add(this.REMOTE_ST_BUTTON7);
			this.REMOTE_ID_GROUP7.Controls.Add(this.REMOTE_ID_TEXT_BOX7);
			this.REMOTE_ID_GROUP7.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX7);
			resources.ApplyResources(this.REMOTE_ID_GROUP7, "REMOTE_ID_GROUP7");
			this.REMOTE_ID_GROUP7.Name = "REMOTE_ID_GROUP7";
			this.REMOTE_ID_GROUP7.TabStop = false;
			// 
			// REMOTE_EX_BUTTON7
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON7, "REMOTE_EX_BUTTON7");
			this.REMOTE_EX_BUTTON7.Name = "REMOTE_EX_BUTTON7";
			this.REMOTE_EX_BUTTON7.TabStop = true;
			this.REMOTE_EX_BUTTON7.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON7.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON7
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON7, "REMOTE_ST_BUTTON7");
			this.REMOTE_ST_BUTTON7.Name = "REMOTE_ST_BUTTON7";
			this.REMOTE_ST_BUTTON7.TabStop = true;
			this.REMOTE_ST_BUTTON7.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON7.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX7
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX7, "REMOTE_ID_TEXT_BOX7");
			this.REMOTE_ID_TEXT_BOX7.Name = "REMOTE_ID_TEXT_BOX7";
			this.REMOTE_ID_TEXT_BOX7.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX7
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX7, "REMOTE_INAVLIDITY_CHECK_BOX7");
			this.REMOTE_INAVLIDITY_CHECK_BOX7.Name = "REMOTE_INAVLIDITY_CHECK_BOX7";
			this.REMOTE_INAVLIDITY_CHECK_BOX7.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX7.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP6
			// 
			this.REMOTE_ID_GROUP6.Controls.Add(this.REMOTE_EX_BUTTON6);
			this.REMOTE_ID_GROUP6.Controls.Add(this.REMOTE_ST_BUTTON6);
			this.REMOTE_ID_GROUP6.Controls.Add(this.REMOTE_ID_TEXT_BOX6);
			this.REMOTE_ID_GROUP6.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX6);
			resources.ApplyResources(this.REMOTE_ID_GROUP6, "REMOTE_ID_GROUP6");
			this.REMOTE_ID_GROUP6.Name = "REMOTE_ID_GROUP6";
			this.REMOTE_ID_GROUP6.TabStop = false;
			// 
			// REMOTE_EX_BUTTON6
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON6, "REMOTE_EX_BUTTON6");
			this.REMOTE_EX_BUTTON6.Name = "REMOTE_EX_BUTTON6";
			this.REMOTE_EX_BUTTON6.TabStop = true;
			this.REMOTE_EX_BUTTON6.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON6.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON6
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON6, "REMOTE_ST_BUTTON6");
			this.REMOTE_ST_BUTTON6.Name = "REMOTE_ST_BUTTON6";
			this.REMOTE_ST_BUTTON6.TabStop = true;
			this.REMOTE_ST_BUTTON6.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON6.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX6
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX6, "REMOTE_ID_TEXT_BOX6");
			this.REMOTE_ID_TEXT_BOX6.Name = "REMOTE_ID_TEXT_BOX6";
			this.REMOTE_ID_TEXT_BOX6.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX6
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX6, "REMOTE_INAVLIDITY_CHECK_BOX6");
			this.REMOTE_INAVLIDITY_CHECK_BOX6.Name = "REMOTE_INAVLIDITY_CHECK_BOX6";
			this.REMOTE_INAVLIDITY_CHECK_BOX6.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX6.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP5
			// 
			this.REMOTE_ID_GROUP5.Controls.Add(this.REMOTE_EX_BUTTON5);
			this.REMOTE_ID_GROUP5.Controls.Add(this.REMOTE_ST_BUTTON5);
			this.REMOTE_ID_GROUP5.Controls.Add(this.REMOTE_ID_TEXT_BOX5);
			this.REMOTE_ID_GROUP5.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX5);
			resources.ApplyResources(this.REMOTE_ID_GROUP5, "REMOTE_ID_GROUP5");
			this.REMOTE_ID_GROUP5.Name = "REMOTE_ID_GROUP5";
			this.REMOTE_ID_GROUP5.TabStop = false;
			// 
			// REMOTE_EX_BUTTON5
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON5, "REMOTE_EX_BUTTON5");
			this.REMOTE_EX_BUTTON5.Name = "REMOTE_EX_BUTTON5";
			this.REMOTE_EX_BUTTON5.TabStop = true;
			this.REMOTE_EX_BUTTON5.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON5.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON5
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON5, "REMOTE_ST_BUTTON5");
			this.REMOTE_ST_BUTTON5.Name = "REMOTE_ST_BUTTON5";
			this.REMOTE_ST_BUTTON5.TabStop = true;
			this.REMOTE_ST_BUTTON5.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON5.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX5
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX5, "REMOTE_ID_TEXT_BOX5");
			this.REMOTE_ID_TEXT_BOX5.Name = "REMOTE_ID_TEXT_BOX5";
			this.REMOTE_ID_TEXT_BOX5.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX5
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX5, "REMOTE_INAVLIDITY_CHECK_BOX5");
			this.REMOTE_INAVLIDITY_CHECK_BOX5.Name = "REMOTE_INAVLIDITY_CHECK_BOX5";
			this.REMOTE_INAVLIDITY_CHECK_BOX5.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX5.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP4
			// 
			this.REMOTE_ID_GROUP4.Controls.Add(this.REMOTE_EX_BUTTON4);
			this.REMOTE_ID_GROUP4.Controls.Add(this.REMOTE_ST_BUTTON4);
			this.REMOTE_ID_GROUP4.Controls.Add(this.REMOTE_ID_TEXT_BOX4);
			this.REMOTE_ID_GROUP4.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX4);
			resources.ApplyResources(this.REMOTE_ID_GROUP4, "REMOTE_ID_GROUP4");
			this.REMOTE_ID_GROUP4.Name = "REMOTE_ID_GROUP4";
			this.REMOTE_ID_GROUP4.TabStop = false;
			// 
			// REMOTE_EX_BUTTON4
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON4, "REMOTE_EX_BUTTON4");
			this.REMOTE_EX_BUTTON4.Name = "REMOTE_EX_BUTTON4";
			this.REMOTE_EX_BUTTON4.TabStop = true;
			this.REMOTE_EX_BUTTON4.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON4.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON4
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON4, "REMOTE_ST_BUTTON4");
			this.REMOTE_ST_BUTTON4.Name = "REMOTE_ST_BUTTON4";
			this.REMOTE_ST_BUTTON4.TabStop = true;
			this.REMOTE_ST_BUTTON4.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON4.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX4
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX4, "REMOTE_ID_TEXT_BOX4");
			this.REMOTE_ID_TEXT_BOX4.Name = "REMOTE_ID_TEXT_BOX4";
			this.REMOTE_ID_TEXT_BOX4.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX4
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX4, "REMOTE_INAVLIDITY_CHECK_BOX4");
			this.REMOTE_INAVLIDITY_CHECK_BOX4.Name = "REMOTE_INAVLIDITY_CHECK_BOX4";
			this.REMOTE_INAVLIDITY_CHECK_BOX4.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX4.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP3
			// 
			this.REMOTE_ID_GROUP3.Controls.Add(this.REMOTE_EX_BUTTON3);
			this.REMOTE_ID_GROUP3.Controls.Add(this.REMOTE_ST_BUTTON3);
			this.REMOTE_ID_GROUP3.Controls.Add(this.REMOTE_ID_TEXT_BOX3);
			this.REMOTE_ID_GROUP3.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX3);
			resources.ApplyResources(this.REMOTE_ID_GROUP3, "REMOTE_ID_GROUP3");
			this.REMOTE_ID_GROUP3.Name = "REMOTE_ID_GROUP3";
			this.REMOTE_ID_GROUP3.TabStop = false;
			// 
			// REMOTE_EX_BUTTON3
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON3, "REMOTE_EX_BUTTON3");
			this.REMOTE_EX_BUTTON3.Name = "REMOTE_EX_BUTTON3";
			this.REMOTE_EX_BUTTON3.TabStop = true;
			this.REMOTE_EX_BUTTON3.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON3.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON3
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON3, "REMOTE_ST_BUTTON3");
			this.REMOTE_ST_BUTTON3.Name = "REMOTE_ST_BUTTON3";
			this.REMOTE_ST_BUTTON3.TabStop = true;
			this.REMOTE_ST_BUTTON3.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON3.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX3
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX3, "REMOTE_ID_TEXT_BOX3");
			this.REMOTE_ID_TEXT_BOX3.Name = "REMOTE_ID_TEXT_BOX3";
			this.REMOTE_ID_TEXT_BOX3.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX3
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX3, "REMOTE_INAVLIDITY_CHECK_BOX3");
			this.REMOTE_INAVLIDITY_CHECK_BOX3.Name = "REMOTE_INAVLIDITY_CHECK_BOX3";
			this.REMOTE_INAVLIDITY_CHECK_BOX3.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX3.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP2
			// 
			this.REMOTE_ID_GROUP2.Controls.Add(this.REMOTE_EX_BUTTON2);
			this.REMOTE_ID_GROUP2.Controls.Add(this.REMOTE_ST_BUTTON2);
			this.REMOTE_ID_GROUP2.Controls.Add(this.REMOTE_ID_TEXT_BOX2);
			this.REMOTE_ID_GROUP2.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX2);
			resources.ApplyResources(this.REMOTE_ID_GROUP2, "REMOTE_ID_GROUP2");
			this.REMOTE_ID_GROUP2.Name = "REMOTE_ID_GROUP2";
			this.REMOTE_ID_GROUP2.TabStop = false;
			// 
			// REMOTE_EX_BUTTON2
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON2, "REMOTE_EX_BUTTON2");
			this.REMOTE_EX_BUTTON2.Name = "REMOTE_EX_BUTTON2";
			this.REMOTE_EX_BUTTON2.TabStop = true;
			this.REMOTE_EX_BUTTON2.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON2.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON2
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON2, "REMOTE_ST_BUTTON2");
			this.REMOTE_ST_BUTTON2.Name = "REMOTE_ST_BUTTON2";
			this.REMOTE_ST_BUTTON2.TabStop = true;
			this.REMOTE_ST_BUTTON2.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON2.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX2
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX2, "REMOTE_ID_TEXT_BOX2");
			this.REMOTE_ID_TEXT_BOX2.Name = "REMOTE_ID_TEXT_BOX2";
			this.REMOTE_ID_TEXT_BOX2.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX2
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX2, "REMOTE_INAVLIDITY_CHECK_BOX2");
			this.REMOTE_INAVLIDITY_CHECK_BOX2.Name = "REMOTE_INAVLIDITY_CHECK_BOX2";
			this.REMOTE_INAVLIDITY_CHECK_BOX2.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX2.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// REMOTE_ID_GROUP1
			// 
			this.REMOTE_ID_GROUP1.Controls.Add(this.REMOTE_EX_BUTTON1);
			this.REMOTE_ID_GROUP1.Controls.Add(this.REMOTE_ST_BUTTON1);
			this.REMOTE_ID_GROUP1.Controls.Add(this.REMOTE_ID_TEXT_BOX1);
			this.REMOTE_ID_GROUP1.Controls.Add(this.REMOTE_INAVLIDITY_CHECK_BOX1);
			resources.ApplyResources(this.REMOTE_ID_GROUP1, "REMOTE_ID_GROUP1");
			this.REMOTE_ID_GROUP1.Name = "REMOTE_ID_GROUP1";
			this.REMOTE_ID_GROUP1.TabStop = false;
			// 
			// REMOTE_EX_BUTTON1
			// 
			resources.ApplyResources(this.REMOTE_EX_BUTTON1, "REMOTE_EX_BUTTON1");
			this.REMOTE_EX_BUTTON1.Name = "REMOTE_EX_BUTTON1";
			this.REMOTE_EX_BUTTON1.UseVisualStyleBackColor = true;
			this.REMOTE_EX_BUTTON1.CheckedChanged += new System.EventHandler(this.remoteIdeExtendButtonCheckedChanged);
			// 
			// REMOTE_ST_BUTTON1
			// 
			resources.ApplyResources(this.REMOTE_ST_BUTTON1, "REMOTE_ST_BUTTON1");
			this.REMOTE_ST_BUTTON1.Checked = true;
			this.REMOTE_ST_BUTTON1.Name = "REMOTE_ST_BUTTON1";
			this.REMOTE_ST_BUTTON1.TabStop = true;
			this.REMOTE_ST_BUTTON1.UseVisualStyleBackColor = true;
			this.REMOTE_ST_BUTTON1.CheckedChanged += new System.EventHandler(this.remoteIdStandardRadioButtonCheckedChanged);
			// 
			// REMOTE_ID_TEXT_BOX1
			// 
			resources.ApplyResources(this.REMOTE_ID_TEXT_BOX1, "REMOTE_ID_TEXT_BOX1");
			this.REMOTE_ID_TEXT_BOX1.Name = "REMOTE_ID_TEXT_BOX1";
			this.REMOTE_ID_TEXT_BOX1.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_Jp.ReceptionLim;
			this.REMOTE_ID_TEXT_BOX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBoxKeyPress);
			this.REMOTE_ID_TEXT_BOX1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.remoteIdTextBoxKeyUp);
			// 
			// REMOTE_INAVLIDITY_CHECK_BOX1
			// 
			resources.ApplyResources(this.REMOTE_INAVLIDITY_CHECK_BOX1, "REMOTE_INAVLIDITY_CHECK_BOX1");
			this.REMOTE_INAVLIDITY_CHECK_BOX1.Name = "REMOTE_INAVLIDITY_CHECK_BOX1";
			this.REMOTE_INAVLIDITY_CHECK_BOX1.UseVisualStyleBackColor = true;
			this.REMOTE_INAVLIDITY_CHECK_BOX1.CheckStateChanged += new System.EventHandler(this.remoteInvalidityCheckBoxCheckedChanged);
			// 
			// havingRemoteNumberLabel
			// 
			resources.ApplyResources(this.havingRemoteNumberLabel, "havingRemoteNumberLabel");
			this.havingRemoteNumberLabel.Name = "havingRemoteNumberLabel";
			// 
			// invalidtityRemoteNumberLabel
			// 
			resources.ApplyResources(this.invalidtityRemoteNumberLabel, "invalidtityRemoteNumberLabel");
			this.invalidtityRemoteNumberLabel.Name = "invalidtityRemoteNumberLabel";
			// 
			// NOTES_LABEL
			// 
			resources.ApplyResources(this.NOTES_LABEL, "NOTES_LABEL");
			this.NOTES_LABEL.Name = "NOTES_LABEL";
			// 
			// Effect
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.NOTES_LABEL);
			this.Controls.Add(this.invalidtityRemoteNumberLabel);
			this.Controls.Add(this.havingRemoteNumberLabel);
			this.Controls.Add(this.EFFCT_TAB_CONTROL);
			this.Controls.Add(this.invalidtityNumberLabel);
			this.Controls.Add(this.havingNumberLabel);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Name = "Effect";
			this.EFFCT_TAB_CONTROL.ResumeLayout(false);
			this.EFFCT_PAGE1.ResumeLayout(false);
			this.RX_ID1_8_GROUPBOX.ResumeLayout(false);
			this.RX_ID1_8_GROUPBOX.PerformLayout();
			this.receiveIdGroupBox8.ResumeLayout(false);
			this.receiveIdGroupBox8.PerformLayout();
			this.receiveIdGroupBox7.ResumeLayout(false);
			this.receiveIdGroupBox7.PerformLayout();
			this.receiveIdGroupBox6.ResumeLayout(false);
			this.receiveIdGroupBox6.PerformLayout();
			this.receiveIdGroupBox5.ResumeLayout(false);
			this.receiveIdGroupBox5.PerformLayout();
			this.receiveIdGroupBox4.ResumeLayout(false);
			this.receiveIdGroupBox4.PerformLayout();
			this.receiveIdGroupBox3.ResumeLayout(false);
			this.receiveIdGroupBox3.PerformLayout();
			this.receiveIdGroupBox2.ResumeLayout(false);
			this.receiveIdGroupBox2.PerformLayout();
			this.receiveIdGroupBox1.ResumeLayout(false);
			this.receiveIdGroupBox1.PerformLayout();
			this.EFFCT_PAGE2.ResumeLayout(false);
			this.EFFCT_PAGE2.PerformLayout();
			this.RX_ID9_16_GROUPBOX.ResumeLayout(false);
			this.RX_ID9_16_GROUPBOX.PerformLayout();
			this.receiveIdGroupBox9.ResumeLayout(false);
			this.receiveIdGroupBox9.PerformLayout();
			this.receiveIdGroupBox10.ResumeLayout(false);
			this.receiveIdGroupBox10.PerformLayout();
			this.receiveIdGroupBox11.ResumeLayout(false);
			this.receiveIdGroupBox11.PerformLayout();
			this.receiveIdGroupBox16.ResumeLayout(false);
			this.receiveIdGroupBox16.PerformLayout();
			this.receiveIdGroupBox15.ResumeLayout(false);
			this.receiveIdGroupBox15.PerformLayout();
			this.receiveIdGroupBox14.ResumeLayout(false);
			this.receiveIdGroupBox14.PerformLayout();
			this.receiveIdGroupBox13.ResumeLayout(false);
			this.receiveIdGroupBox13.PerformLayout();
			this.receiveIdGroupBox12.ResumeLayout(false);
			this.receiveIdGroupBox12.PerformLayout();
			this.REMOTE_PAGE.ResumeLayout(false);
			this.REMOTE_PAGE.PerformLayout();
			this.REMOTE_ID_GROUP16.ResumeLayout(false);
			this.REMOTE_ID_GROUP16.PerformLayout();
			this.REMOTE_ID_GROUP15.ResumeLayout(false);
			this.REMOTE_ID_GROUP15.PerformLayout();
			this.REMOTE_ID_GROUP14.ResumeLayout(false);
			this.REMOTE_ID_GROUP14.PerformLayout();
			this.REMOTE_ID_GROUP13.ResumeLayout(false);
			this.REMOTE_ID_GROUP13.PerformLayout();
			this.REMOTE_ID_GROUP12.ResumeLayout(false);
			this.REMOTE_ID_GROUP12.PerformLayout();
			this.REMOTE_ID_GROUP11.ResumeLayout(false);
			this.REMOTE_ID_GROUP11.PerformLayout();
			this.REMOTE_ID_GROUP10.ResumeLayout(false);
			this.REMOTE_ID_GROUP10.PerformLayout();
			this.REMOTE_ID_GROUP9.ResumeLayout(false);
			this.REMOTE_ID_GROUP9.PerformLayout();
			this.REMOTE_ID_GROUP8.ResumeLayout(false);
			this.REMOTE_ID_GROUP8.PerformLayout();
			this.REMOTE_ID_GROUP7.ResumeLayout(false);
			this.REMOTE_ID_GROUP7.PerformLayout();
			this.REMOTE_ID_GROUP6.ResumeLayout(false);
			this.REMOTE_ID_GROUP6.PerformLayout();
			this.REMOTE_ID_GROUP5.ResumeLayout(false);
			this.REMOTE_ID_GROUP5.PerformLayout();
			this.REMOTE_ID_GROUP4.ResumeLayout(false);
			this.REMOTE_ID_GROUP4.PerformLayout();
			this.REMOTE_ID_GROUP3.ResumeLayout(false);
			this.REMOTE_ID_GROUP3.PerformLayout();
			this.REMOTE_ID_GROUP2.ResumeLayout(false);
			this.REMOTE_ID_GROUP2.PerformLayout();
			this.REMOTE_ID_GROUP1.ResumeLayout(false);
			this.REMOTE_ID_GROUP1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
