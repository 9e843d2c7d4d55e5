/*
 * Edits CAN communication settings: the bus speed class, normal or read-only mode, a baud rate
 * picked from a preset list or typed in kbps, and optionally the bit timing. The constructor fills
 * the lists and a 500 kbps default. can_Load copies a saved CanSetting into the controls, and OK
 * checks the rate against the chosen speed, writes the CanSetting, raises CanSettingUpdateEvent
 * and closes. Timing comes from LabelChange's fixed table per preset or from Detection, which
 * tries bit times 8 to 25 with each prescaler divisor and lists every segment split. The combo
 * handlers then narrow that list by bit time, sample point and jump width, sharing
 * baud_rate_struct as the current pick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SA_CAN;

namespace GarriNix.StickAnalyzerForCan.Setting.Can
{
    /// <summary>
    /// All working state lives in fields that the handlers share. Many handlers trigger each other,
    /// because assigning SelectedIndex, Text or Checked raises the change events wired in the
    /// constructor. So the order of assignments inside a method decides which handler runs and
    /// which values it sees.
    /// </summary>
    public class CanSettingForm : Form
    {
        /// <summary>
        /// Preset rates as the list shows them, in kbps. The constructor adds them after the
        /// free-input entry, so 33.3 sits at index 1 and 1000 at index 7, and every switch on
        /// BAUD_RATE_COMBO_BOX.SelectedIndex relies on that order.
        /// </summary>
        const string canBaud33k = "33.3";
        /// <summary>
        /// Shown as 83.3 but saved as 83333 bps by OK_BUTTON_Click and BaudRateString, and searched
        /// as 83333. No prescaler and bit time pair gives that rate exactly; the nearest, divisor
        /// 18 with bit time 16, gives 83,333.31, so its candidates come from the tolerant pass.
        /// </summary>
        const string canBaud83k = "83.3";
        const string canBaud100k = "100";
        const string canBaud125k = "125";
        const string canBaud250k = "250";
        const string canBaud500k = "500";
        /// <summary>
        /// 1000 kbps is also the upper limit of both searches; a rate above 1,000,000 bps is
        /// refused.
        /// </summary>
        const string canBaud1M = "1000";

        /// <summary>
        /// Speed values are stored in CanSetting.Speed and used directly as SPEED_COMBO_BOX indexes
        /// in can_Load and OK_BUTTON_Click. So 0 must stay the high-speed item, which is added
        /// first, and 1 the low-speed item.
        /// </summary>
        const short speedHigh = 0;
        const short speedLow = 1;
        /// <summary>
        /// Mode values run opposite to MODE_COMBO_BOX order. The normal item is at index 0 but
        /// stored as 1, and the read-only item at index 1 is stored as 0, so can_Load and
        /// OK_BUTTON_Click both translate explicitly.
        /// </summary>
        const byte modeNomal = 1;
        const byte modeReadOnly = 0;

        /// <summary>
        /// Secondary window opened by DATA_BIT_TIME_BUTTON. It is created once in the constructor,
        /// so its DataBitTimeEvent subscription and its BaudRate value carry over from one opening
        /// to the next.
        /// </summary>
        DataBitTime dataBitTime;

        /// <summary>
        /// Candidate timings found by the last search. Each entry is a BaudrateStruct with its own
        /// four-element split. The list is rebuilt by each search and read by ComboBoxAddRow,
        /// SamplePointSearch, SamplingPointSearch and the sample point handler.
        /// </summary>
        ArrayList dataBitTimeCompositionArray;

        /// <summary>
        /// Settings record that can_Load copies into the controls and OK_BUTTON_Click writes back.
        /// Callers read or replace it through CanSettingStaruct.
        /// </summary>
        CanSetting can_setting_struct;

        /// <summary>
        /// Current working timing. LabelChange fills it from the preset table, AddBaudRateSturct
        /// points it at the newest candidate, and the sample point handler points it at the chosen
        /// one. OK_BUTTON_Click copies from it, so what gets saved depends on which of these ran
        /// last.
        /// </summary>
        BaudrateStruct baud_rate_struct;

        /// <summary>
        /// ボーレート
        /// </summary>
        float baudRate;

        /// <summary>
        /// DBTの構成
        /// </summary>
        short[] composition;

        /// <summary>
        /// Segment split saved on OK when details are on, in the order sync, propagation, phase 1,
        /// phase 2. It is kept apart from baud_rate_struct because the DataBitTime window event
        /// supplies its own split, which must win over the search result.
        /// </summary>
        short[] dataBitTimeComposition;

        /// <summary>
        /// 比較して重複したときTrue
        /// </summary>
        bool flag;

        /// <summary>
        /// Set to true only in dataBitTime_DataBitTimeEvent. The baud rate, key, data bit time,
        /// sample point and check box handlers clear it. It is therefore saved as
        /// IsDataBitTimeDetails only when no other edit followed the window's choice.
        /// </summary>
        bool detailsFlag;

        /// <summary>
        /// 誤差以内にする場合True
        /// </summary>
        bool baudRateErrorFlag;

        /// <summary>
        /// システムクロックを請け負う
        /// </summary>
        short priscara;

        /// <summary>
        /// システムクロックを計算するのに使う
        /// </summary>
        double systemClock;

        /// <summary>
        /// サンプリングポイントを計算するのに使う
        /// </summary>
        double samplingClock;

        /// <summary>
        /// ボーレートの誤差を計算するのに使う
        /// </summary>
        double errorMargin;

        /// <summary>
        /// Bit time loop counter, 8 to 25 time quanta per bit. It is a field so AddBaudRateSturct
        /// and ChackAddBaudRateSturct can read it, and a double so dividing by it is not an integer
        /// division.
        /// </summary>
        double dataBitTimeCount;

        /// <summary>
        /// Sample point labels such as "75%". SamplePointSearch rebuilds them for each bit time
        /// before loading them into SAMPLING_POINT_COMBO_BOX.
        /// </summary>
        string[] dataBitTimeNumer;

        /// <summary>
        /// Releaseself resources.
        /// </summary>
        /// <param name="disposing">If the true valid otherwise disabled.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this check skips
            // the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs on both paths, so the form's handle and child controls are
            // released even when components is null.
            base.Dispose(disposing);
        }

        #region ウィンドウズフォームデザイナによって生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarriNix.StickAnalyzerForCan.Setting.Can.CanSettingForm));
            this.DETAILS_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.DATA_BIT_TIME_BUTTON = new System.Windows.Forms.Button();
            this.SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.SJW_BOX_LABEL = new System.Windows.Forms.Label();
            this.SAMPLING_POINT_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.SAMPLE_POINT_LABEL = new System.Windows.Forms.Label();
            this.DATA_BIT_TIME_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.DATA_BIT_TIME_LABEL = new System.Windows.Forms.Label();
            this.BAUD_RATE_LABEL = new System.Windows.Forms.Label();
            this.SPEED_LABEL = new System.Windows.Forms.Label();
            this.SPEED_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.MODE_LABEL = new System.Windows.Forms.Label();
            this.MODE_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.COMM_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.KBPS_LABEL = new System.Windows.Forms.Label();
            this.BAUD_RATE_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.DETAILS_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.OK_BUTTON = new System.Windows.Forms.Button();
            this.CANCEL_BUTTON = new System.Windows.Forms.Button();
            this.DETAILS_GROUP_BOX.SuspendLayout();
            this.COMM_GROUP_BOX.SuspendLayout();
            this.SuspendLayout();
            // 
            // DETAILS_GROUP_BOX
            // 
            this.DETAILS_GROUP_BOX.Controls.Add(this.DATA_BIT_TIME_BUTTON);
            this.DETAILS_GROUP_BOX.Controls.Add(this.SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX);
            this.DETAILS_GROUP_BOX.Controls.Add(this.SJW_BOX_LABEL);
            this.DETAILS_GROUP_BOX.Controls.Add(this.SAMPLING_POINT_COMBO_BOX);
            this.DETAILS_GROUP_BOX.Controls.Add(this.SAMPLE_POINT_LABEL);
            this.DETAILS_GROUP_BOX.Controls.Add(this.DATA_BIT_TIME_COMBO_BOX);
            this.DETAILS_GROUP_BOX.Controls.Add(this.DATA_BIT_TIME_LABEL);
            this.DETAILS_GROUP_BOX.Location = new System.Drawing.Point(255, 10);
            this.DETAILS_GROUP_BOX.Name = "DETAILS_GROUP_BOX";
            this.DETAILS_GROUP_BOX.Size = new System.Drawing.Size(259, 127);
            this.DETAILS_GROUP_BOX.TabIndex = 25;
            this.DETAILS_GROUP_BOX.TabStop = false;
            // 
            // DATA_BIT_TIME_BUTTON
            // 
            this.DATA_BIT_TIME_BUTTON.Location = new System.Drawing.Point(162, 102);
            this.DATA_BIT_TIME_BUTTON.Name = "DATA_BIT_TIME_BUTTON";
            this.DATA_BIT_TIME_BUTTON.Size = new System.Drawing.Size(86, 19);
            this.DATA_BIT_TIME_BUTTON.TabIndex = 21;
            this.DATA_BIT_TIME_BUTTON.Text = "DBT";
            this.DATA_BIT_TIME_BUTTON.UseVisualStyleBackColor = true;
            // 
            // SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX
            // 
            this.SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.FormattingEnabled = true;
            this.SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Location = new System.Drawing.Point(118, 78);
            this.SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Name = "SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX";
            this.SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Size = new System.Drawing.Size(130, 20);
            this.SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.TabIndex = 7;
            // 
            // SJW_BOX_LABEL
            // 
            this.SJW_BOX_LABEL.AutoSize = true;
            this.SJW_BOX_LABEL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SJW_BOX_LABEL.Location = new System.Drawing.Point(13, 80);
            this.SJW_BOX_LABEL.Name = "SJW_BOX_LABEL";
            this.SJW_BOX_LABEL.Size = new System.Drawing.Size(93, 13);
            this.SJW_BOX_LABEL.TabIndex = 9;
            this.SJW_BOX_LABEL.Text = "同期ジャンプ幅：";
            // 
            // SAMPLING_POINT_COMBO_BOX
            // 
            this.SAMPLING_POINT_COMBO_BOX.FormattingEnabled = true;
            this.SAMPLING_POINT_COMBO_BOX.Location = new System.Drawing.Point(118, 48);
            this.SAMPLING_POINT_COMBO_BOX.Name = "SAMPLING_POINT_COMBO_BOX";
            this.SAMPLING_POINT_COMBO_BOX.Size = new System.Drawing.Size(130, 20);
            this.SAMPLING_POINT_COMBO_BOX.TabIndex = 6;
            // 
            // SAMPLE_POINT_LABEL
            // 
            this.SAMPLE_POINT_LABEL.AutoSize = true;
            this.SAMPLE_POINT_LABEL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SAMPLE_POINT_LABEL.Location = new System.Drawing.Point(13, 50);
            this.SAMPLE_POINT_LABEL.Name = "SAMPLE_POINT_LABEL";
            this.SAMPLE_POINT_LABEL.Size = new System.Drawing.Size(95, 13);
            this.SAMPLE_POINT_LABEL.TabIndex = 7;
            this.SAMPLE_POINT_LABEL.Text = "サンプルポイント：";
            // 
            // DATA_BIT_TIME_COMBO_BOX
            // 
            this.DATA_BIT_TIME_COMBO_BOX.FormattingEnabled = true;
            this.DATA_BIT_TIME_COMBO_BOX.Items.AddRange(new object[] {
            "１回",
            "３回"});
            this.DATA_BIT_TIME_COMBO_BOX.Location = new System.Drawing.Point(118, 17);
            this.DATA_BIT_TIME_COMBO_BOX.Name = "DATA_BIT_TIME_COMBO_BOX";
            this.DATA_BIT_TIME_COMBO_BOX.Size = new System.Drawing.Size(130, 20);
            this.DATA_BIT_TIME_COMBO_BOX.TabIndex = 5;
            // 
            // DATA_BIT_TIME_LABEL
            // 
            this.DATA_BIT_TIME_LABEL.AutoSize = true;
            this.DATA_BIT_TIME_LABEL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DATA_BIT_TIME_LABEL.Location = new System.Drawing.Point(13, 19);
            this.DATA_BIT_TIME_LABEL.Name = "DATA_BIT_TIME_LABEL";
            this.DATA_BIT_TIME_LABEL.Size = new System.Drawing.Size(100, 13);
            this.DATA_BIT_TIME_LABEL.TabIndex = 2;
            this.DATA_BIT_TIME_LABEL.Text = "データビットタイム：";
            // 
            // BAUD_RATE_LABEL
            // 
            this.BAUD_RATE_LABEL.AutoSize = true;
            this.BAUD_RATE_LABEL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BAUD_RATE_LABEL.Location = new System.Drawing.Point(14, 90);
            this.BAUD_RATE_LABEL.Name = "BAUD_RATE_LABEL";
            this.BAUD_RATE_LABEL.Size = new System.Drawing.Size(66, 13);
            this.BAUD_RATE_LABEL.TabIndex = 1;
            this.BAUD_RATE_LABEL.Text = "ボーレート：";
            // 
            // SPEED_LABEL
            // 
            this.SPEED_LABEL.AutoSize = true;
            this.SPEED_LABEL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SPEED_LABEL.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.SPEED_LABEL.Location = new System.Drawing.Point(14, 19);
            this.SPEED_LABEL.Name = "SPEED_LABEL";
            this.SPEED_LABEL.Size = new System.Drawing.Size(91, 13);
            this.SPEED_LABEL.TabIndex = 0;
            this.SPEED_LABEL.Text = "CAN通信規格：";
            // 
            // SPEED_COMBO_BOX
            // 
            this.SPEED_COMBO_BOX.FormattingEnabled = true;
            this.SPEED_COMBO_BOX.Location = new System.Drawing.Point(111, 17);
            this.SPEED_COMBO_BOX.Name = "SPEED_COMBO_BOX";
            this.SPEED_COMBO_BOX.Size = new System.Drawing.Size(105, 20);
            this.SPEED_COMBO_BOX.TabIndex = 1;
            // 
            // MODE_LABEL
            // 
            this.MODE_LABEL.AutoSize = true;
            this.MODE_LABEL.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MODE_LABEL.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MODE_LABEL.Location = new System.Drawing.Point(14, 55);
            this.MODE_LABEL.Name = "MODE_LABEL";
            this.MODE_LABEL.Size = new System.Drawing.Size(70, 13);
            this.MODE_LABEL.TabIndex = 2;
            this.MODE_LABEL.Text = "モード選択：";
            // 
            // MODE_COMBO_BOX
            // 
            this.MODE_COMBO_BOX.FormattingEnabled = true;
            this.MODE_COMBO_BOX.Location = new System.Drawing.Point(111, 53);
            this.MODE_COMBO_BOX.Name = "MODE_COMBO_BOX";
            this.MODE_COMBO_BOX.Size = new System.Drawing.Size(105, 20);
            this.MODE_COMBO_BOX.TabIndex = 2;
            // 
            // COMM_GROUP_BOX
            // 
            this.COMM_GROUP_BOX.Controls.Add(this.KBPS_LABEL);
            this.COMM_GROUP_BOX.Controls.Add(this.BAUD_RATE_COMBO_BOX);
            this.COMM_GROUP_BOX.Controls.Add(this.DETAILS_CHECK_BOX);
            this.COMM_GROUP_BOX.Controls.Add(this.BAUD_RATE_LABEL);
            this.COMM_GROUP_BOX.Controls.Add(this.MODE_COMBO_BOX);
            this.COMM_GROUP_BOX.Controls.Add(this.DETAILS_GROUP_BOX);
            this.COMM_GROUP_BOX.Controls.Add(this.MODE_LABEL);
            this.COMM_GROUP_BOX.Controls.Add(this.SPEED_COMBO_BOX);
            this.COMM_GROUP_BOX.Controls.Add(this.SPEED_LABEL);
            this.COMM_GROUP_BOX.Location = new System.Drawing.Point(8, 7);
            this.COMM_GROUP_BOX.Name = "COMM_GROUP_BOX";
            this.COMM_GROUP_BOX.Size = new System.Drawing.Size(522, 143);
            this.COMM_GROUP_BOX.TabIndex = 4;
            this.COMM_GROUP_BOX.TabStop = false;
            this.COMM_GROUP_BOX.Text = "通信設定";
            // 
            // KBPS_LABEL
            // 
            this.KBPS_LABEL.AutoSize = true;
            this.KBPS_LABEL.Location = new System.Drawing.Point(219, 91);
            this.KBPS_LABEL.Name = "KBPS_LABEL";
            this.KBPS_LABEL.Size = new System.Drawing.Size(30, 12);
            this.KBPS_LABEL.TabIndex = 24;
            this.KBPS_LABEL.Text = "Kbps";
            // 
            // BAUD_RATE_COMBO_BOX
            // 
            this.BAUD_RATE_COMBO_BOX.FormattingEnabled = true;
            this.BAUD_RATE_COMBO_BOX.Location = new System.Drawing.Point(112, 88);
            this.BAUD_RATE_COMBO_BOX.Name = "BAUD_RATE_COMBO_BOX";
            this.BAUD_RATE_COMBO_BOX.Size = new System.Drawing.Size(104, 20);
            this.BAUD_RATE_COMBO_BOX.TabIndex = 3;
            // 
            // DETAILS_CHECK_BOX
            // 
            this.DETAILS_CHECK_BOX.AutoSize = true;
            this.DETAILS_CHECK_BOX.Location = new System.Drawing.Point(251, 11);
            this.DETAILS_CHECK_BOX.Name = "DETAILS_CHECK_BOX";
            this.DETAILS_CHECK_BOX.Size = new System.Drawing.Size(72, 16);
            this.DETAILS_CHECK_BOX.TabIndex = 4;
            this.DETAILS_CHECK_BOX.Text = "詳細設定";
            this.DETAILS_CHECK_BOX.UseVisualStyleBackColor = true;
            this.DETAILS_CHECK_BOX.CheckedChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
            // 
            // OK_BUTTON
            // 
            this.OK_BUTTON.Location = new System.Drawing.Point(352, 156);
            this.OK_BUTTON.Name = "OK_BUTTON";
            this.OK_BUTTON.Size = new System.Drawing.Size(86, 19);
            this.OK_BUTTON.TabIndex = 9;
            this.OK_BUTTON.Text = "OK";
            this.OK_BUTTON.UseVisualStyleBackColor = true;
            // 
            // CANCEL_BUTTON
            // 
            this.CANCEL_BUTTON.Location = new System.Drawing.Point(444, 156);
            this.CANCEL_BUTTON.Name = "CANCEL_BUTTON";
            this.CANCEL_BUTTON.Size = new System.Drawing.Size(86, 19);
            this.CANCEL_BUTTON.TabIndex = 10;
            this.CANCEL_BUTTON.Text = "Cancel";
            this.CANCEL_BUTTON.UseVisualStyleBackColor = true;
            this.CANCEL_BUTTON.Click += new System.EventHandler(this.CANCEL_BUTTON_Click);
            // 
            // CanSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 180);
            this.Controls.Add(this.COMM_GROUP_BOX);
            this.Controls.Add(this.OK_BUTTON);
            this.Controls.Add(this.CANCEL_BUTTON);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CanSetting";
            this.Text = "CAN通信設定";
            this.Load += new System.EventHandler(this.can_Load);
            this.DETAILS_GROUP_BOX.ResumeLayout(false);
            this.DETAILS_GROUP_BOX.PerformLayout();
            this.COMM_GROUP_BOX.ResumeLayout(false);
            this.COMM_GROUP_BOX.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Builds the controls, localizes the texts, fills the fixed lists and sets a 500 kbps
        /// default. Only then does it attach the change handlers, so the selections made during
        /// setup run no search.
        /// </summary>
        public CanSettingForm()
        {
            // Must run first, because every later line touches controls created here.
            InitializeComponent();

            // Reused by DATA_BIT_TIME_BUTTON_Click for every opening; its event handler is
            // attached further down.
            dataBitTime = new DataBitTime();
            dataBitTimeCompositionArray = new ArrayList();
            baud_rate_struct = new BaudrateStruct();
            // Gives the working timing a four-element split before anything reads it. The 500 kbps
            // default further down replaces it.
            baud_rate_struct.DataBitTimeCompostion = new short[4];
            //各コントロールのテキストをローカライズする。
            COMM_GROUP_BOX.Text = LocalizeLibrary.GetLocalizeValue("CommunicationSettingText");
            SPEED_LABEL.Text = LocalizeLibrary.GetLocalizeValue("SpeedLabel");
            MODE_LABEL.Text = LocalizeLibrary.GetLocalizeValue("ModeLabel");
            BAUD_RATE_LABEL.Text = LocalizeLibrary.GetLocalizeValue("BaudRate");
            DETAILS_CHECK_BOX.Text = LocalizeLibrary.GetLocalizeValue("DBTComposition");
            DATA_BIT_TIME_LABEL.Text = LocalizeLibrary.GetLocalizeValue("DBTLabel");
            SAMPLE_POINT_LABEL.Text = LocalizeLibrary.GetLocalizeValue("SamplePointLabel");
            SJW_BOX_LABEL.Text = LocalizeLibrary.GetLocalizeValue("SJW");
            DATA_BIT_TIME_BUTTON.Text = LocalizeLibrary.GetLocalizeValue("DetailsSettingText");
            // Speed items are added high first, then low, so their indexes equal speedHigh and
            // speedLow.
            SPEED_COMBO_BOX.Items.Add(LocalizeLibrary.GetLocalizeValue("HightSpeed"));
            SPEED_COMBO_BOX.Items.Add(LocalizeLibrary.GetLocalizeValue("LowSpeed"));
            // Normal first, then read-only. This order fixes the index mapping that can_Load and
            // OK_BUTTON_Click translate to modeNomal and modeReadOnly.
            MODE_COMBO_BOX.Items.Add(LocalizeLibrary.GetLocalizeValue("NormalMode"));
            MODE_COMBO_BOX.Items.Add(LocalizeLibrary.GetLocalizeValue("ReadOnlyMode"));
            // Index 0 is the localized free-input entry, followed by the seven presets. Selecting
            // index 0 makes BAUD_RATE_COMBO_BOX_SelectedIndexChanged write "0" into the box so the
            // user can type a rate over it.
            BAUD_RATE_COMBO_BOX.Items.AddRange(new object[] {
                LocalizeLibrary.GetLocalizeValue("BaudRateArbitrarinessInput"),
                canBaud33k,
                canBaud83k,
                canBaud100k,
                canBaud125k,
                canBaud250k,
                canBaud500k,
                canBaud1M
            });
            // Selects 500, the same rate as the default record below. The SelectedIndexChanged
            // handler is not attached yet, so LabelChange is called explicitly at the end instead.
            BAUD_RATE_COMBO_BOX.SelectedIndex = 6;
            // Five characters fit inputs such as "125.5" or "1000";
            // BAUD_RATE_COMBO_BOX_TextChanged also limits the text to one decimal.
            BAUD_RATE_COMBO_BOX.MaxLength = 5;

            // First default record: high speed, read-only mode, 500000 bps, prescaler value 4, bit
            // time 16. The block after the handler hookups assigns these fields again with normal
            // mode and prescaler 2, and that second set is what can_Load reads.
            can_setting_struct = new CanSetting();
            can_setting_struct.Speed = speedHigh;
            can_setting_struct.Mode = modeReadOnly;
            can_setting_struct.BaudRate = "500000";
            can_setting_struct.IsDetails = false;
            can_setting_struct.IsDataBitTimeDetails = false;
            can_setting_struct.Baudrate = new BaudrateStruct();
            // 1+6+5+4 adds up to the bit time of 16 set next, and the sample point is (1+6+5)/16 =
            // 75%.
            can_setting_struct.Baudrate.DataBitTimeCompostion = new short[] { 1, 6, 5, 4 };
            can_setting_struct.Baudrate.DataBitTime = 16;
            can_setting_struct.Baudrate.Priscara = 4;
            can_setting_struct.Baudrate.SynchronizJampWidth = 2;
            // Jump width choices 1 to 4. SynchronizedJampSet later narrows them to the phase 2
            // length of the chosen candidate.
            SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Items.Add("1");
            SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Items.Add("2");
            SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Items.Add("3");
            SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Items.Add("4");

            // This array is replaced by the preset split a few lines below, before any handler can
            // read it.
            dataBitTimeComposition = new short[4];
            dataBitTimeComposition[0] = 16;
            dataBitTimeComposition[1] = 11;
            dataBitTimeComposition[2] = 4;
            dataBitTimeComposition[3] = 2;

            // Attached only after the initial baud selection, so setup triggers no search through
            // these handlers.
            this.BAUD_RATE_COMBO_BOX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BAUD_RATE_COMBO_BOX_KeyUp);
            this.BAUD_RATE_COMBO_BOX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BAUD_RATE_COMBO_BOX_KeyPress);
            this.BAUD_RATE_COMBO_BOX.TextChanged += new System.EventHandler(this.BAUD_RATE_COMBO_BOX_TextChanged);
            this.BAUD_RATE_COMBO_BOX.SelectedIndexChanged += new System.EventHandler(this.BAUD_RATE_COMBO_BOX_SelectedIndexChanged);
            this.DATA_BIT_TIME_BUTTON.Click += new System.EventHandler(this.DATA_BIT_TIME_BUTTON_Click);
            this.OK_BUTTON.Click += new System.EventHandler(this.OK_BUTTON_Click);
            this.DATA_BIT_TIME_COMBO_BOX.SelectedIndexChanged += new System.EventHandler(this.DATA_BIT_TIME_COMBO_BOX_SelectedIndexChanged);
            this.SAMPLING_POINT_COMBO_BOX.SelectedIndexChanged += new System.EventHandler(this.SAMPLING_POINT_COMBO_BOX_SelectedIndexChanged);
            this.SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndexChanged += new System.EventHandler(this.SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX_SelectedIndexChanged);
            // The DataBitTime window reports its chosen rate and timing through this event;
            // dataBitTime_DataBitTimeEvent applies them.
            dataBitTime.DataBitTimeEvent += new DataBitTimeCall(this.dataBitTime_DataBitTimeEvent);
            // On close, the controls are reset to unselected, so the next assignment of a real
            // index raises the change handlers again.
            FormClosed += new FormClosedEventHandler(this.CanSetting_FormClosed);

            // Final defaults: 500000 bps, normal mode, high speed, details off.
            this.can_setting_struct.BaudRate = "500000";
            this.can_setting_struct.IsDataBitTimeDetails = false;
            this.can_setting_struct.IsDetails = false;
            this.can_setting_struct.Mode = modeNomal;
            this.can_setting_struct.Speed = speedHigh;
            // The 500 kbps preset has bit time 16 with prescaler value 2, the same as
            // LabelChange's index 6 entry. With the search formula, 24,000,000 / (2 + 1) / 16 =
            // 500,000.
            baud_rate_struct.DataBitTime = 16;
            baud_rate_struct.DataBitTimeCompostion = new short[] { 1, 6, 5, 4 };
            // Both fields now refer to the same split array, so the detail-mode split saved on OK
            // starts as 1,6,5,4.
            this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
            baud_rate_struct.Priscara = 2;
            baud_rate_struct.SamplePoint = 75;
            baud_rate_struct.SynchronizJampWidth = 2;
            // The settings record takes the 500 kbps timing just built.
            this.can_setting_struct.Baudrate = baud_rate_struct;

            // Speed and mode can only be picked from their lists. The detail boxes switch between
            // list-only and free text in checkBox1_CheckStateChanged.
            SPEED_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;
            MODE_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;
            // With details off and index 6 selected, this writes the 500 kbps preset texts into
            // the three detail boxes.
            LabelChange();
        }

        /// <summary>
        /// Loads the distinct bit times found by the last search into DATA_BIT_TIME_COMBO_BOX in
        /// the order first seen. That order is ascending, because the search walks bit times
        /// upward. It then selects the first and lists its sample points. For 500,000 bps the exact
        /// search gives bit times 8, 12, 16 and 24, with divisors 6, 4, 3 and 2, so the list shows
        /// those four.
        /// </summary>
        private void ComboBoxAddRow()
        {
            BaudrateStruct tempBaudrateStruct;
            tempBaudrateStruct = new BaudrateStruct();

            ArrayList dataBitTimeNumerList = new ArrayList();
            // Seeds the list with the first candidate's bit time, so the inner loop always has an
            // entry to compare. An empty candidate list would throw here, so Detection returns
            // before calling this when nothing was found.
            tempBaudrateStruct = (BaudrateStruct)dataBitTimeCompositionArray[0];
            dataBitTimeNumerList.Add(tempBaudrateStruct.DataBitTime);

            short number; //dataBitsLengthが入る

            // For each candidate, the inner loop stops at a matching bit time. It appends only
            // when it reaches the last list entry without a match, so each value appears once.
            for (int i = 0; i < dataBitTimeCompositionArray.Count; i++) //dataObjectの要素数分ループ
            {
                tempBaudrateStruct = (BaudrateStruct)dataBitTimeCompositionArray[i];
                for (int j = 0; j < dataBitTimeNumerList.Count; j++) //dataBitsLengthの要素数分ループ
                {
                    number = (short)dataBitTimeNumerList[j];
                    if (number == tempBaudrateStruct.DataBitTime)
                    {
                        break;
                    }
                    else if (j == dataBitTimeNumerList.Count - 1)
                    {
                        dataBitTimeNumerList.Add(tempBaudrateStruct.DataBitTime);
                    }
                }
            }

            // One string per distinct bit time, in the list order built above.
            string[] dataNumber = new string[dataBitTimeNumerList.Count];

            for (int i = 0; i < dataNumber.Length; i++)
            {
                dataNumber[i] = Convert.ToString((short)dataBitTimeNumerList[i]);
            }

            // After clearing, selecting index 0 is a change, so
            // DATA_BIT_TIME_COMBO_BOX_SelectedIndexChanged runs. With details on, that handler
            // already calls SamplePointSearch once for this bit time.
            DATA_BIT_TIME_COMBO_BOX.Items.Clear();
            DATA_BIT_TIME_COMBO_BOX.Items.AddRange(dataNumber);
            DATA_BIT_TIME_COMBO_BOX.SelectedIndex = 0;
            // Explicit call, so the sample point list is filled even when details are off and the
            // index handler skips it. With details on, this is the second run for the same bit
            // time.
            SamplePointSearch(DATA_BIT_TIME_COMBO_BOX.Text);
        }

        /// <summary>
        /// Applies the fixed timing table for the selected preset, and only when details are off.
        /// Each entry uses a 75% sample point and jump width 2. The prescaler value is one less
        /// than the divisor in the search formula. Index 0, index -1, or details on leave
        /// baud_rate_struct as it was.
        /// </summary>
        private void LabelChange()
        {
            if (!DETAILS_CHECK_BOX.Checked)
            {
                switch (BAUD_RATE_COMBO_BOX.SelectedIndex)
                {
                    // 33.3 kbps: 24,000,000 / (59 + 1) / 12 = 33,333.3. The split 1+1+7+3 = 12
                    // gives a sample point of (1+1+7)/12 = 75%.
                    case 1:
                        #region 33.3

                        baud_rate_struct.DataBitTime = 12;
                        baud_rate_struct.DataBitTimeCompostion = new short[] { 1, 1, 7, 3 };
                        this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
                        baud_rate_struct.Priscara = 59;
                        baud_rate_struct.SamplePoint = 75;
                        baud_rate_struct.SynchronizJampWidth = 2;
                        // The texts are set directly. With details off the boxes are in free-text
                        // style, so these values show even though the lists are empty.
                        DATA_BIT_TIME_COMBO_BOX.Text = "12";
                        SAMPLING_POINT_COMBO_BOX.Text = "75%";
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = "2";
                        #endregion
                        break;
                    // 83.3 kbps: divisor 18 with bit time 16 gives 1,333,333 / 16 = 83,333.3. The
                    // split 1+5+6+4 puts the sample point at 12/16 = 75%.
                    case 2:
                        #region 83.3

                        baud_rate_struct.DataBitTime = 16;
                        baud_rate_struct.DataBitTimeCompostion = new short[] { 1, 5, 6, 4 };
                        this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
                        baud_rate_struct.Priscara = 17;
                        baud_rate_struct.SamplePoint = 75;
                        baud_rate_struct.SynchronizJampWidth = 2;
                        DATA_BIT_TIME_COMBO_BOX.Text = "16";
                        SAMPLING_POINT_COMBO_BOX.Text = "75%";
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = "2";
                        #endregion
                        break;
                    // 100 kbps: 24,000,000 / 15 / 16 = 100,000 exactly. The split is 1+3+8+4 = 16,
                    // and the sample point is again 12/16.
                    case 3:
                        #region 100

                        baud_rate_struct.DataBitTime = 16;
                        baud_rate_struct.DataBitTimeCompostion = new short[] { 1, 3, 8, 4 };
                        this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
                        baud_rate_struct.Priscara = 14;
                        baud_rate_struct.SamplePoint = 75;
                        baud_rate_struct.SynchronizJampWidth = 2;
                        DATA_BIT_TIME_COMBO_BOX.Text = "16";
                        SAMPLING_POINT_COMBO_BOX.Text = "75%";
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = "2";
                        #endregion
                        break;
                    // 125 kbps: 24,000,000 / 12 / 16 = 125,000. The split is the same as 500 kbps;
                    // only the prescaler differs.
                    case 4:
                        #region 125

                        baud_rate_struct.DataBitTime = 16;
                        baud_rate_struct.DataBitTimeCompostion = new short[] { 1, 6, 5, 4 };
                        this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
                        baud_rate_struct.Priscara = 11;
                        baud_rate_struct.SamplePoint = 75;
                        baud_rate_struct.SynchronizJampWidth = 2;
                        DATA_BIT_TIME_COMBO_BOX.Text = "16";
                        SAMPLING_POINT_COMBO_BOX.Text = "75%";
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = "2";
                        #endregion
                        break;
                    // 250 kbps: 24,000,000 / 8 / 12 = 250,000. The split is 1+2+6+3 = 12, with
                    // sample point 9/12 = 75%.
                    case 5:
                        #region 250

                        baud_rate_struct.DataBitTime = 12;
                        baud_rate_struct.DataBitTimeCompostion = new short[] { 1, 2, 6, 3 };
                        this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
                        baud_rate_struct.Priscara = 7;
                        baud_rate_struct.SamplePoint = 75;
                        baud_rate_struct.SynchronizJampWidth = 2;
                        DATA_BIT_TIME_COMBO_BOX.Text = "12";
                        SAMPLING_POINT_COMBO_BOX.Text = "75%";
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = "2";
                        #endregion
                        break;
                    // 500 kbps: 24,000,000 / 3 / 16 = 500,000. The constructor uses the same
                    // values as its default.
                    case 6:
                        #region 500

                        baud_rate_struct.DataBitTime = 16;
                        baud_rate_struct.DataBitTimeCompostion = new short[] { 1, 6, 5, 4 };
                        this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
                        baud_rate_struct.Priscara = 2;
                        baud_rate_struct.SamplePoint = 75;
                        baud_rate_struct.SynchronizJampWidth = 2;
                        DATA_BIT_TIME_COMBO_BOX.Text = "16";
                        SAMPLING_POINT_COMBO_BOX.Text = "75%";
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = "2";
                        #endregion
                        break;
                    // 1000 kbps: 24,000,000 / 2 / 12 = 1,000,000. The split is 1+5+3+3 = 12, and
                    // phase 2 of 3 still allows jump width 2.
                    case 7:
                        #region 1000

                        baud_rate_struct.DataBitTime = 12;
                        baud_rate_struct.DataBitTimeCompostion = new short[] { 1, 5, 3, 3 };
                        this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
                        baud_rate_struct.Priscara = 1;
                        baud_rate_struct.SamplePoint = 75;
                        baud_rate_struct.SynchronizJampWidth = 2;
                        DATA_BIT_TIME_COMBO_BOX.Text = "12";
                        SAMPLING_POINT_COMBO_BOX.Text = "75%";
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = "2";
                        #endregion
                        break;
                }

                // Keeps the detail-mode split in step with whichever preset was just applied.
                this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
            }
        }

        /// <summary>
        /// Picks one candidate from the last search when no list is shown. It takes the first at
        /// exactly 75.00%, otherwise the first between 60% and 85%, and writes the pick into
        /// baud_rate_struct and the three detail box texts. The parameterless Detection uses it.
        /// Example: typing 500 puts the bit time 8 candidates first, and the second of them, split
        /// 1,1,4,2 at 75% with prescaler value 5, is taken.
        /// </summary>
        private void SamplingPointSearch()
        {
            // With no candidates, nothing is chosen and baud_rate_struct keeps its earlier timing.
            if (dataBitTimeCompositionArray.Count != 0)
            {
                // Local flag, separate from the field of the same name that ChackAddBaudRateSturct
                // uses.
                bool flag = false;
                double samplePoint = 75.00;
                for (int i = 0; i < dataBitTimeCompositionArray.Count; i++)
                {
                    BaudrateStruct b = (BaudrateStruct)dataBitTimeCompositionArray[i];
                    // An exact comparison works for 75 because sample points are floored to two
                    // decimals, and splits such as 12 of 16 quanta give exactly 75.
                    if (samplePoint == b.SamplePoint)
                    {
                        baud_rate_struct.DataBitTime = b.DataBitTime;
                        DATA_BIT_TIME_COMBO_BOX.Text = baud_rate_struct.DataBitTime.ToString();
                        baud_rate_struct.DataBitTimeCompostion = b.DataBitTimeCompostion;
                        baud_rate_struct.Priscara = b.Priscara;
                        baud_rate_struct.SamplePoint = b.SamplePoint;
                        // The sample point is shown with a trailing %, the form the sample point
                        // handler and OK strip before parsing.
                        SAMPLING_POINT_COMBO_BOX.Text = Convert.ToString(baud_rate_struct.SamplePoint) + "%";
                        baud_rate_struct.SynchronizJampWidth = b.SynchronizJampWidth;
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = baud_rate_struct.SynchronizJampWidth.ToString();
                        flag = true;
                        break;
                    }
                }
                // The fallback takes the first candidate in search order between 60% and 85%: the
                // lowest bit time and the earliest split.
                if (!flag) //75%がpublic ArrayList dataBitTimeCompositionに無ければこっち
                {
                    for (int i = 0; i < dataBitTimeCompositionArray.Count; i++)
                    {
                        BaudrateStruct b = (BaudrateStruct)dataBitTimeCompositionArray[i];
                        if (b.SamplePoint >= 60 && b.SamplePoint <= 85) //60%～85%の範囲内に入っていたらこっち
                        {
                            baud_rate_struct.DataBitTime = b.DataBitTime;
                            DATA_BIT_TIME_COMBO_BOX.Text = baud_rate_struct.DataBitTime.ToString();
                            baud_rate_struct.DataBitTimeCompostion = b.DataBitTimeCompostion;
                            baud_rate_struct.Priscara = b.Priscara;
                            baud_rate_struct.SamplePoint = b.SamplePoint;
                            SAMPLING_POINT_COMBO_BOX.Text = Convert.ToString(baud_rate_struct.SamplePoint) + "%";
                            baud_rate_struct.SynchronizJampWidth = b.SynchronizJampWidth;
                            SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = baud_rate_struct.SynchronizJampWidth.ToString();
                            flag = true;
                            break;
                        }
                    }
                }
                if (!flag)  //60%～85%の範囲になかったらこっち
                {
                    BaudrateStruct b = (BaudrateStruct)dataBitTimeCompositionArray[0];
                    if (b.SamplePoint >= 60 && b.SamplePoint <= 85) //60%～85%の範囲内に入っていたらこっち
                    {
                        baud_rate_struct.DataBitTime = b.DataBitTime;
                        DATA_BIT_TIME_COMBO_BOX.Text = baud_rate_struct.DataBitTime.ToString();
                        baud_rate_struct.DataBitTimeCompostion = b.DataBitTimeCompostion;
                        baud_rate_struct.Priscara = b.Priscara;
                        baud_rate_struct.SamplePoint = b.SamplePoint;
                        SAMPLING_POINT_COMBO_BOX.Text = Convert.ToString(baud_rate_struct.SamplePoint) + "%";
                        baud_rate_struct.SynchronizJampWidth = b.SynchronizJampWidth;
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = baud_rate_struct.SynchronizJampWidth.ToString();
                        flag = true;
                    }
                }
                // Keeps the detail-mode split equal to the timing just chosen.
                this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
            }
        }

        /// <summary>
        /// ボーレート計算メソッド
        /// </summary>
        /// <param name="baud">指定ボーレート</param>
        private void Detection(float baud)
        {
            //--- 第１度数探索　---

            dataBitTimeCompositionArray = new ArrayList();
            // Cleared first; only the tolerant second pass sets it. OK_BUTTON_Click turns it into
            // a confirmation prompt for typed rates.
            baudRateErrorFlag = false;
            // Stored in the field so later code sees the rate last searched. Callers pass bps, for
            // example 33333 for the 33.3 preset.
            this.baudRate = baud;

            // The upper limit is 1,000,000 bps. There is no lower limit here, but the slowest pair
            // gives 24,000,000 / 256 / 25 = 3,750 bps. A rate well below that matches nothing and
            // ends in the no-setting warning.
            if (baudRate <= 1000000)
            {
                dataBitTimeCompositionArray.Clear();
                dataBitTimeNumer = new string[17];

                //ボードレートの算出
                //ボーレート＝1/（Dataビットタイム＊1/システムクロック）

                for (dataBitTimeCount = 8; dataBitTimeCount < 26; dataBitTimeCount++)
                {
                    // Every divisor from 1 to 256 is tried for each bit time. The stored prescaler
                    // is the divisor minus one, so 0 to 255.
                    for (priscara = 1; priscara < 257; priscara++)
                    {
                        // Both operands are integers, so this division truncates before the result
                        // is widened. Divisor 7 gives 3,428,571, not 3,428,571.43, and the
                        // exact-match test compares against that truncated clock.
                        systemClock = 24000000 / priscara;
                        // dataBitTimeCount is a double, so 1 / 16 is 0.0625 rather than integer
                        // zero.
                        samplingClock = 1 / (dataBitTimeCount);
                        // systemClock now holds the bit rate this pair produces. Divisor 3 with
                        // bit time 16 gives 8,000,000 × 0.0625 = 500,000.
                        systemClock *= samplingClock;

                        // Exact equality between the float rate and the double result. 83333 does
                        // not pass here, since the nearest pair gives 83,333.31, so such rates are
                        // left to the tolerant pass.
                        if (baudRate == systemClock)
                        {
                            int bitSegment1;

                            // Each segment starts at one quantum. With sync fixed at one, that
                            // accounts for 4 quanta, which is why the fill loop below distributes
                            // the bit time minus 4.
                            int s = 1; //PropagationSegment
                            int o = 1; //PhaseBufferSegment1
                            int p = 1; //PhaseBufferSegment2

                            composition = new short[4];

                            #region SyncSegmentは1固定

                            // The remaining quanta go into phase 1 up to 8, then phase 2 up to 8,
                            // then propagation. For bit time 16, 12 remain: phase 1 reaches 8
                            // after 7 of them and phase 2 reaches 6 after 5, giving 1,1,8,6.
                            bitSegment1 = (int)(dataBitTimeCount - 4); //ビットタイムからシンクを引かれてくる数
                            while (bitSegment1 > 0)
                            {
                                if (o < 8)
                                {
                                    o += 1;
                                }
                                else if (p < 8)
                                {
                                    p += 1;
                                }
                                else
                                {
                                    s += 1;
                                }
                                bitSegment1 -= 1;
                            }
                            #endregion

                            // Every split in this class uses the index order sync, propagation,
                            // phase 1, phase 2, and its four values add up to the bit time.
                            composition[0] = 1;
                            composition[1] = (short)s; //PropagationSegment //Xに入る
                            composition[2] = (short)o; //PhaseBufferSegment1  //Yに入る
                            composition[3] = (short)p; //PhaseBufferSegment2  //Zに入る

                            // Records the starting split. For bit time 16 that is 1,1,8,6, with
                            // sample point 10/16 = 62.5% and jump width 2 when details are off.
                            AddBaudRateSturct();

                            //*************************************************************************

                            #region 計算 Detection

                            bitSegment1 = (int)(dataBitTimeCount);

                            // Each case walks the remaining splits for its bit time. It moves one
                            // quantum from phase 1 to phase 2 while phase 1 stays at least as
                            // long. Otherwise it raises propagation by one and refills the phases.
                            // It stops at the case's final split; the cases differ only in that
                            // final split.
                            switch (bitSegment1)
                            {
                                // Bit time 8 starts at 1,1,5,1 and ends at propagation 5 with both
                                // phases at 1. That makes nine splits, whose sample points are
                                // 87.5%, 75% or 62.5%.
                                case 8:
                                    #region 8  8

                                    bitSegment1 = 8;
                                    do
                                    {
                                        // Final split for bit time 8. Propagation 5 with both
                                        // phases at 1 fills all 8 quanta, so no further split
                                        // exists.
                                        if (composition[1] == 5 && composition[2] == 1 && composition[3] == 1)
                                            break;

                                        // Move step, allowed only while phase 1 would still be at
                                        // least phase 2 afterwards. Phases 5,1 become 4,2 and then
                                        // 3,3, and 3,3 moves no further.
                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            // Propagation step. The phases reset to one each
                                            // before refilling, so the new split is the most
                                            // phase-1-heavy one for this propagation; after 1,3,3
                                            // comes 2,4,1.
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            // Refills until the four segments add up to the bit
                                            // time, phase 1 first up to 8, then phase 2.
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            // Records the refilled split; every split reached by
                                            // either step becomes a candidate.
                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 9 starts at 1,1,6,1, with sample point 8/9 = 88.88%,
                                // and ends at propagation 6 with both phases at 1.
                                case 9:
                                    #region 9  9

                                    bitSegment1 = 9;
                                    do
                                    {
                                        if (composition[1] == 6 && composition[2] == 1 && composition[3] == 1)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 10 starts at 1,1,7,1, with sample point 90%, and ends
                                // at 7,1,1.
                                case 10:
                                    #region 10　10

                                    bitSegment1 = 10;
                                    do
                                    {
                                        if (composition[1] == 7 && composition[2] == 1 && composition[3] == 1)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 11 is the first whose enumeration ends at propagation
                                // 8, with 1+8+1+1 = 11. It starts at 1,1,8,1.
                                case 11:
                                    #region 11 11

                                    bitSegment1 = 11;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 1 && composition[3] == 1)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 12 starts at 1,1,8,2 (83.33%). It passes 2,6,3 and
                                // 5,3,3 (propagation, phase 1, phase 2), the 250 kbps and 1000
                                // kbps preset splits, before ending at 8,2,1.
                                case 12:
                                    #region 12　12

                                    bitSegment1 = 12;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 2 && composition[3] == 1)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 13 starts at 1,1,8,3, with sample point 10/13 = 76.92%,
                                // and ends at 8,2,2.
                                case 13:
                                    #region 13 13

                                    bitSegment1 = 13;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 2 && composition[3] == 2)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 14 starts at 1,1,8,4 (71.42%) and ends at 8,3,2. The 5
                                // quanta left after sync and propagation 8 are split as evenly as
                                // the move rule allows.
                                case 14:
                                    #region 14 14

                                    bitSegment1 = 14;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 3 && composition[3] == 2)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 15 starts at 1,1,8,5 (66.66%) and ends at 8,3,3.
                                case 15:
                                    #region 15

                                    bitSegment1 = 15;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 3 && composition[3] == 3)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;
                                #endregion
                                // Bit time 16 runs 1,1,8,6, then 1,7,7, then 2,8,5 and onward. The
                                // preset splits 3,8,4 (100 kbps), 5,6,4 (83.3 kbps) and 6,5,4 (125
                                // and 500 kbps) all appear before 8,4,3 ends it.
                                case 16:
                                    #region 16

                                    bitSegment1 = 16;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 4 && composition[3] == 3)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 17 starts at 1,1,8,7 (58.82%) and ends at 8,4,4.
                                case 17:
                                    #region 17

                                    bitSegment1 = 17;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 4 && composition[3] == 4)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 18 fills both phases to 8 in the start split 1,1,8,8.
                                // The first move is refused because 7 is less than 9, so
                                // propagation rises to 2 with phases 8,7.
                                case 18:
                                    #region 18

                                    bitSegment1 = 18;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 5 && composition[3] == 4)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;
                                #endregion
                                // Bit time 19 overflows both phases during the fill, so it starts
                                // with propagation 2: 1,2,8,8 at 57.89%. It ends at 8,5,5.
                                case 19:
                                    #region 19

                                    bitSegment1 = 19;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 5 && composition[3] == 5)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;

                                #endregion
                                // Bit time 20 starts at 1,3,8,8 (60%), and its splits run 4,8,7,
                                // then 5,8,6, then 5,7,7, up to 8,6,5.
                                case 20:
                                    #region 20

                                    bitSegment1 = 20;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 6 && composition[3] == 5)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;
                                #endregion
                                // Bit time 21 starts at 1,4,8,8 (61.90%) and ends at 8,6,6.
                                case 21:
                                    #region 21

                                    bitSegment1 = 21;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 6 && composition[3] == 6)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;
                                #endregion
                                // Bit time 22 starts at 1,5,8,8 (63.63%) and ends at 8,7,6.
                                case 22:
                                    #region 22

                                    bitSegment1 = 22;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 7 && composition[3] == 6)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;
                                #endregion
                                // Bit time 23 starts at 1,6,8,8 (65.21%) and ends at 8,7,7.
                                case 23:
                                    #region 23

                                    bitSegment1 = 23;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 7 && composition[3] == 7)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;
                                #endregion
                                // Bit time 24 gives only two splits: the start 1,7,8,8, then one
                                // propagation step to 8,8,7, which is the end.
                                case 24:
                                    #region 24

                                    bitSegment1 = 24;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 8 && composition[3] == 7)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }
                                    } while (true);
                                    break;
                                #endregion
                                // Bit time 25 starts at 1,8,8,8, which already meets the end
                                // condition, so the loop breaks at once and only the start split
                                // is recorded.
                                case 25:
                                    #region 25

                                    bitSegment1 = 25;
                                    do
                                    {
                                        if (composition[1] == 8 && composition[2] == 8 && composition[3] == 8)
                                            break;

                                        if (composition[2] - 1 >= composition[3] + 1)
                                        {
                                            composition[2] -= 1;
                                            composition[3] += 1;
                                            AddBaudRateSturct();
                                        }
                                        else
                                        {
                                            composition[1] += 1;
                                            composition[2] = 1;
                                            composition[3] = 1;

                                            int check = composition[0] + composition[1];
                                            while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                            {
                                                if (composition[2] < 8)
                                                {
                                                    composition[2] += 1;
                                                }
                                                else if (composition[3] < 8)
                                                {
                                                    composition[3] += 1;
                                                }
                                                check += 1;
                                            }

                                            AddBaudRateSturct();
                                        }

                                    } while (true);
                                    break;
                                    #endregion
                            }
                            #endregion

                        }
                    }
                }

                // Second pass, run only when no exact pair exists; it accepts any pair within
                // ±0.5% of the requested rate. For 83333, divisor 18 with bit time 16 gives
                // 83,333.31, inside the 416.67 margin, so that pair and its splits become
                // candidates.
                if (dataBitTimeCompositionArray.Count == 0)
                {
                    //第２度数探索
                    flag = false;
                    errorMargin = 0;

                    for (dataBitTimeCount = 8; dataBitTimeCount < 26; dataBitTimeCount++)
                    {
                        for (priscara = 1; priscara < 257; priscara++)
                        {
                            systemClock = 24000000 / priscara;
                            // The margin is 0.5% of the requested rate. For 33333 it is 166.67, so
                            // results from about 33,166 to 33,500 pass.
                            errorMargin = baudRate * 0.005;
                            samplingClock = 1 / (dataBitTimeCount);
                            systemClock *= samplingClock;

                            // Window test as two comparisons: the result minus the margin is not
                            // above the rate, and the result plus the margin is not below it.
                            if ((systemClock - errorMargin <= baudRate) && (systemClock + errorMargin >= baudRate))
                            {
                                // Marks the candidates as approximate. OK_BUTTON_Click asks for
                                // confirmation when the rate was typed in.
                                baudRateErrorFlag = true;
                                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                                item.Text = dataBitTimeCount.ToString();

                                int bitSegment1;

                                int a = 1; //PropagationSegment
                                int c = 1; //PhaseBufferSegment1
                                int d = 1; //PhaseBufferSegment2

                                composition = new short[4];

                                #region SyncSegmentは1固定

                                // Same starting split as the exact pass: the bit time minus 4
                                // quanta go into phase 1, then phase 2, then propagation.
                                bitSegment1 = (int)(dataBitTimeCount - 4); //ビットタイムからシンクを引かれてくる数
                                while (bitSegment1 > 0)
                                {
                                    if (c < 8)
                                    {
                                        c += 1;
                                    }
                                    else if (d < 8)
                                    {
                                        d += 1;
                                    }
                                    else
                                    {
                                        a += 1;
                                    }
                                    bitSegment1 -= 1;
                                }
                                #endregion

                                composition[0] = 1;
                                composition[1] = (short)a; //PropagationSegment //Xに入る
                                composition[2] = (short)c; //PhaseBufferSegment1  //Yに入る
                                composition[3] = (short)d; //PhaseBufferSegment2  //Zに入る

                                // The starting split is added without the comparison against
                                // earlier entries; only the enumerated splits go through
                                // ChackAddBaudRateSturct.
                                AddBaudRateSturct();

                                // ChackAddBaudRateSturct expects this field to be false on entry.
                                flag = false;

                                //*************************************************************************

                                #region 計算 Detection

                                bitSegment1 = (int)(dataBitTimeCount);

                                // Same enumeration as the exact pass, but each split goes to
                                // ChackAddBaudRateSturct, which scans the list before adding.
                                switch (bitSegment1)
                                {
                                    // For 83333, the bit time 8 pair is divisor 36: 666,666 / 8 =
                                    // 83,333.25, within the margin, so these nine splits are added
                                    // for it.
                                    case 8:
                                        #region 8  8

                                        bitSegment1 = 8;
                                        do
                                        {
                                            if (composition[1] == 5 && composition[2] == 1 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // For 83333, divisor 32 gives 750,000 / 9 = 83,333.33, also
                                    // accepted, so bit time 9 adds splits from 1,1,6,1 to 6,1,1.
                                    case 9:
                                        #region 9  9

                                        bitSegment1 = 9;
                                        do
                                        {
                                            if (composition[1] == 6 && composition[2] == 1 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // For 33333, divisor 72 gives 333,333 / 10 = 33,333.3, which
                                    // is accepted; bit time 10 ends at 7,1,1.
                                    case 10:
                                        #region 10　10

                                        bitSegment1 = 10;
                                        do
                                        {
                                            if (composition[1] == 7 && composition[2] == 1 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // Bit time 11 ends at 8,1,1, with sample point (1+8+1)/11 =
                                    // 90.90%.
                                    case 11:
                                        #region 11 11

                                        bitSegment1 = 11;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 1 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // For 33333, divisor 60 gives 400,000 / 12 = 33,333.33. This
                                    // is the pair behind the 33.3 kbps preset value 59, and its
                                    // split 1,1,7,3 is the first move here.
                                    case 12:
                                        #region 12　12

                                        bitSegment1 = 12;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 2 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // Bit time 13 ends at 8,2,2. Phase 2 of 2 means jump width 2
                                    // when details are off.
                                    case 13:
                                        #region 13 13

                                        bitSegment1 = 13;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 2 && composition[3] == 2)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // Bit time 14 ends at 8,3,2. Splits with phase 2 of 1 get jump
                                    // width 1 when details are off.
                                    case 14:
                                        #region 14 14

                                        bitSegment1 = 14;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 3 && composition[3] == 2)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // Bit time 15 ends at 8,3,3, after starting from 1,1,8,5.
                                    case 15:
                                        #region 15

                                        bitSegment1 = 15;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 3 && composition[3] == 3)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // For 83333 this is the pair named above, divisor 18; its
                                    // splits run from 1,1,8,6 to 8,4,3.
                                    case 16:
                                        #region 16

                                        bitSegment1 = 16;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 4 && composition[3] == 3)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // For 83333, divisor 17 gives 1,411,764 / 17 = 83,044.9. That
                                    // is 288 below the rate, inside the 416.67 margin, so bit time
                                    // 17 is also accepted.
                                    case 17:
                                        #region 17

                                        bitSegment1 = 17;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 4 && composition[3] == 4)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // For 83333, divisor 16 gives 1,500,000 / 18 = 83,333.33,
                                    // accepted. The start split 1,1,8,8 is the only one with both
                                    // phases at 8.
                                    case 18:
                                        #region 18

                                        bitSegment1 = 18;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 5 && composition[3] == 4)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // Bit time 19 starts at propagation 2, because its 15 free
                                    // quanta exceed the two phases' 14.
                                    case 19:
                                        #region 19

                                        bitSegment1 = 19;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 5 && composition[3] == 5)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // Bit time 20 needs 16 free quanta, so it starts at 1,3,8,8
                                    // and ends at 8,6,5.
                                    case 20:
                                        #region 20

                                        bitSegment1 = 20;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 6 && composition[3] == 5)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // Bit time 21 ends at 8,6,6, splitting the 11 quanta after
                                    // propagation 8 evenly.
                                    case 21:
                                        #region 21

                                        bitSegment1 = 21;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 6 && composition[3] == 6)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // Bit time 22 ends at 8,7,6.
                                    case 22:
                                        #region 22

                                        bitSegment1 = 22;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 7 && composition[3] == 6)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // Bit time 23 ends at 8,7,7.
                                    case 23:
                                        #region 23

                                        bitSegment1 = 23;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 7 && composition[3] == 7)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // For 83333, divisor 12 gives 2,000,000 / 24 = 83,333.33,
                                    // accepted. Bit time 24 contributes only its two splits.
                                    case 24:
                                        #region 24

                                        bitSegment1 = 24;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 8 && composition[3] == 7)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // Bit time 25 contributes only its start split, since the
                                    // start already meets the end condition.
                                    case 25:
                                        #region 25

                                        bitSegment1 = 25;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 8 && composition[3] == 8)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                ChackAddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                ChackAddBaudRateSturct();
                                            }

                                        } while (true);
                                        break;
                                        #endregion
                                }
                                #endregion
                            }
                        }
                    }
                }
                // Neither pass found a pair. The user is warned, and the detail lists keep their
                // previous contents.
                if (dataBitTimeCompositionArray.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(LocalizeLibrary.GetLocalizeValue("InputBaudRateSettingError"), LocalizeLibrary.GetLocalizeValue("BaudRateInputError"),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                // Loads the bit times and, through SamplePointSearch, the sample points and jump
                // widths for the candidates.
                ComboBoxAddRow();
            }
            else
            {
                // Rates above 1,000,000 bps get the overflow warning and no search; the candidate
                // list is already empty at this point.
                System.Windows.Forms.MessageBox.Show(LocalizeLibrary.GetLocalizeValue("InputBaudRateOverFlowError"), LocalizeLibrary.GetLocalizeValue("BaudRateInputError"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Searches timing for the rate in BAUD_RATE_COMBO_BOX text, then lets SamplingPointSearch
        /// choose one candidate instead of filling the lists. It shows no message. Empty text does
        /// nothing, and a rate over 1,000,000 leaves the candidate list empty; OK_BUTTON_Click
        /// reports that empty list.
        /// </summary>
        private void Detection()
        {
            // Cleared before anything else, so a failed parse or an empty text leaves no
            // approximate mark from an earlier search.
            baudRateErrorFlag = false;
            if (BAUD_RATE_COMBO_BOX.Text != string.Empty)
            {
                // New list for each search; OK_BUTTON_Click checks its Count afterwards.
                dataBitTimeCompositionArray = new ArrayList();
                // float.Parse throws on text that is not a number.
                baudRate = float.Parse(BAUD_RATE_COMBO_BOX.Text);
                // Index -1 means the text was typed, so it is in kbps: "50" becomes 50,000.
                if (BAUD_RATE_COMBO_BOX.SelectedIndex == -1)
                {
                    baudRate *= 1000;
                }

                if (baudRate <= 1000000)
                {
                    dataBitTimeNumer = new string[17];

                    //ボードレートの算出
                    //ボーレート＝1/（Databitタイム　＊　1/システムクロック）

                    for (dataBitTimeCount = 8; dataBitTimeCount < 26; dataBitTimeCount++)
                    {
                        // Divisors run from 1 to 255 here, one fewer than in Detection(float), so
                        // stored prescaler values stay between 0 and 254.
                        for (priscara = 1; priscara < 256; priscara++)
                        {
                            // Truncating integer division again: 24,000,000 / 60 = 400,000.
                            systemClock = 24000000 / priscara;
                            samplingClock = 1 / (dataBitTimeCount);
                            systemClock *= samplingClock;
                            // For a typed 50 kbps, an exact pair exists wherever divisor × bit
                            // time = 480.
                            if (baudRate == systemClock)
                            {
                                int bitSegment1;

                                int s = 1; //PropagationSegment
                                int o = 1; //PhaseBufferSegment1
                                int p = 1; //PhaseBufferSegment2

                                composition = new short[4];

                                #region SyncSegmentは1固定

                                // Start split as in the other search: bit time 10 leaves 6 quanta,
                                // all of them into phase 1, giving 1,1,7,1.
                                bitSegment1 = (int)(dataBitTimeCount - 4); //ビットタイムからシンクを引かれてくる数
                                while (bitSegment1 > 0)
                                {
                                    if (o < 8)
                                    {
                                        o += 1;
                                    }
                                    else if (p < 8)
                                    {
                                        p += 1;
                                    }
                                    else
                                    {
                                        s += 1;
                                    }
                                    bitSegment1 -= 1;
                                }
                                #endregion

                                composition[0] = 1;
                                composition[1] = (short)s; //PropagationSegment //Xに入る
                                composition[2] = (short)o; //PhaseBufferSegment1  //Yに入る
                                composition[3] = (short)p; //PhaseBufferSegment2  //Zに入る

                                // For 50,000 bps, the first candidate added is bit time 8, divisor
                                // 60, split 1,1,5,1 at 87.5%.
                                AddBaudRateSturct();

                                //*************************************************************************

                                #region 計算

                                bitSegment1 = (int)(dataBitTimeCount);

                                // The enumeration matches Detection(float); only the set of bit
                                // times that reach it depends on the rate.
                                switch (bitSegment1)
                                {
                                    // For a typed 50 kbps, this bit time comes with divisor 60.
                                    // Its second split 1,1,4,2 is the first 75% candidate overall,
                                    // which SamplingPointSearch then picks.
                                    case 8:
                                        #region 8  8

                                        bitSegment1 = 8;
                                        do
                                        {
                                            if (composition[1] == 5 && composition[2] == 1 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // 480 is not divisible by 9, so a typed 50 kbps has no exact
                                    // pair at bit time 9. Since other bit times do match, the
                                    // tolerant pass does not run.
                                    case 9:
                                        #region 9  9

                                        bitSegment1 = 9;
                                        do
                                        {
                                            if (composition[1] == 6 && composition[2] == 1 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // 50 kbps: divisor 48 gives 500,000 / 10 = 50,000; the splits
                                    // run from 1,1,7,1 to 7,1,1.
                                    case 10:
                                        #region 10　10

                                        bitSegment1 = 10;
                                        do
                                        {
                                            if (composition[1] == 7 && composition[2] == 1 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // From bit time 11 on, the enumeration ends at propagation 8;
                                    // here that leaves one quantum for each phase.
                                    case 11:
                                        #region 11 11

                                        bitSegment1 = 11;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 1 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // 50 kbps: divisor 40 gives 600,000 / 12 = 50,000.
                                    case 12:
                                        #region 12　12

                                        bitSegment1 = 12;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 2 && composition[3] == 1)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // For 500 kbps no divisor fits bit time 13: 24,000,000 / 13 /
                                    // 500,000 is about 3.7.
                                    case 13:
                                        #region 13 13

                                        bitSegment1 = 13;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 2 && composition[3] == 2)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // For 250 kbps there is no exact divisor at bit time 14
                                    // either: 24,000,000 / 14 / 250,000 is about 6.86.
                                    case 14:
                                        #region 14 14

                                        bitSegment1 = 14;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 3 && composition[3] == 2)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // 50 kbps: divisor 32 gives 750,000 / 15 = 50,000; the splits
                                    // run from 1,1,8,5 to 8,3,3.
                                    case 15:
                                        #region 15

                                        bitSegment1 = 15;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 3 && composition[3] == 3)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // 50 kbps: divisor 30 gives 800,000 / 16 = 50,000.
                                    case 16:
                                        #region 16

                                        bitSegment1 = 16;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 4 && composition[3] == 3)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // 125 kbps would need divisor 11.3 at bit time 17, so it has
                                    // no exact pair here.
                                    case 17:
                                        #region 17

                                        bitSegment1 = 17;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 4 && composition[3] == 4)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // For 100 kbps there is no exact divisor: 24,000,000 / 18 /
                                    // 100,000 is about 13.3.
                                    case 18:
                                        #region 18

                                        bitSegment1 = 18;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 5 && composition[3] == 4)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // For 125 kbps, 24,000,000 / 19 / 125,000 is about 10.1, so
                                    // there is no exact pair.
                                    case 19:
                                        #region 19

                                        bitSegment1 = 19;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 5 && composition[3] == 5)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;

                                    #endregion
                                    // 50 kbps: divisor 24 gives 1,000,000 / 20 = 50,000. 100 kbps:
                                    // divisor 12 gives 2,000,000 / 20 = 100,000.
                                    case 20:
                                        #region 20

                                        bitSegment1 = 20;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 6 && composition[3] == 5)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // For 250 kbps, 24,000,000 / 21 / 250,000 is about 4.57, so
                                    // there is no exact pair.
                                    case 21:
                                        #region 21

                                        bitSegment1 = 21;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 6 && composition[3] == 6)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // For 1,000 kbps the divisor would be about 1.09, so bit time
                                    // 22 serves only slower rates.
                                    case 22:
                                        #region 22

                                        bitSegment1 = 22;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 7 && composition[3] == 6)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // For 125 kbps, 24,000,000 / 23 / 125,000 is about 8.35, so
                                    // there is no exact pair.
                                    case 23:
                                        #region 23

                                        bitSegment1 = 23;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 7 && composition[3] == 7)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // 50 kbps: divisor 20 gives 1,200,000 / 24 = 50,000. 500 kbps:
                                    // divisor 2 gives 12,000,000 / 24 = 500,000.
                                    case 24:
                                        #region 24

                                        bitSegment1 = 24;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 8 && composition[3] == 7)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                    #endregion
                                    // The fastest rate at bit time 25 is 24,000,000 / 1 / 25 =
                                    // 960,000, so 1,000 kbps cannot match here.
                                    case 25:
                                        #region 25

                                        bitSegment1 = 25;
                                        do
                                        {
                                            if (composition[1] == 8 && composition[2] == 8 && composition[3] == 8)
                                                break;

                                            if (composition[2] - 1 >= composition[3] + 1)
                                            {
                                                composition[2] -= 1;
                                                composition[3] += 1;
                                                AddBaudRateSturct();
                                            }
                                            else
                                            {
                                                composition[1] += 1;
                                                composition[2] = 1;
                                                composition[3] = 1;

                                                int check = composition[0] + composition[1];
                                                while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                {
                                                    if (composition[2] < 8)
                                                    {
                                                        composition[2] += 1;
                                                    }
                                                    else if (composition[3] < 8)
                                                    {
                                                        composition[3] += 1;
                                                    }
                                                    check += 1;
                                                }

                                                AddBaudRateSturct();
                                            }
                                        } while (true);
                                        break;
                                        #endregion
                                }
                                #endregion
                            }
                        }
                    }

                    // Tolerant pass for typed rates with no exact pair. For 50.5 kbps, bit time 19
                    // with divisor 25 gives 960,000 / 19 = 50,526.3, within the 252.5 margin.
                    if (dataBitTimeCompositionArray.Count == 0)
                    {
                        errorMargin = 0;
                        flag = false;

                        for (dataBitTimeCount = 8; dataBitTimeCount < 26; dataBitTimeCount++)
                        {
                            for (priscara = 1; priscara < 256; priscara++)
                            {
                                systemClock = 24000000 / priscara;
                                // 0.5% of the rate; for 50,500 that is 252.5.
                                errorMargin = baudRate * 0.005;
                                samplingClock = 1 / (dataBitTimeCount);
                                systemClock *= samplingClock;

                                if ((systemClock - errorMargin <= baudRate) && (systemClock + errorMargin >= baudRate))
                                {
                                    // Because this rate came from free text, OK_BUTTON_Click will
                                    // ask the user to accept the approximation.
                                    baudRateErrorFlag = true;
                                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                                    item.Text = dataBitTimeCount.ToString();

                                    int bitSegment1;

                                    int a = 1; //PropagationSegment
                                    int c = 1; //PhaseBufferSegment1
                                    int d = 1; //PhaseBufferSegment2

                                    composition = new short[4];

                                    #region SyncSegmentは1固定

                                    // Same fill as every other pass: phase 1 first, then phase 2,
                                    // then propagation.
                                    bitSegment1 = (int)(dataBitTimeCount - 4); //ビットタイムからシンクを引かれてくる数
                                    while (bitSegment1 > 0)
                                    {
                                        if (c < 8)
                                        {
                                            c += 1;
                                        }
                                        else if (d < 8)
                                        {
                                            d += 1;
                                        }
                                        else
                                        {
                                            a += 1;
                                        }
                                        bitSegment1 -= 1;
                                    }
                                    #endregion

                                    composition[0] = 1;
                                    composition[1] = (short)a; //PropagationSegment //Xに入る
                                    composition[2] = (short)c; //PhaseBufferSegment1  //Yに入る
                                    composition[3] = (short)d; //PhaseBufferSegment2  //Zに入る

                                    // The start split is recorded directly; the splits after it go
                                    // through the duplicate scan.
                                    AddBaudRateSturct();

                                    // Cleared before each enumeration so ChackAddBaudRateSturct
                                    // starts from false.
                                    flag = false;

                                    //*************************************************************************

                                    #region 計算 Detection

                                    bitSegment1 = (int)(dataBitTimeCount);

                                    // Identical walk to the exact pass; only the add call differs.
                                    switch (bitSegment1)
                                    {
                                        // Bit time 8 has three 75% splits: 1,4,2, then 2,3,2, then
                                        // 3,2,2 (propagation, phase 1, phase 2).
                                        // SamplingPointSearch's first pass takes whichever comes
                                        // first in the list.
                                        case 8:
                                            #region 8  8

                                            bitSegment1 = 8;
                                            do
                                            {
                                                if (composition[1] == 5 && composition[2] == 1 && composition[3] == 1)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // 9 is not a multiple of 4, so no split here reaches
                                        // exactly 75%; these candidates can only be picked by the
                                        // 60% to 85% pass.
                                        case 9:
                                            #region 9  9

                                            bitSegment1 = 9;
                                            do
                                            {
                                                if (composition[1] == 6 && composition[2] == 1 && composition[3] == 1)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // The same holds for bit time 10: 75% would need 7.5
                                        // quanta before the sample point.
                                        case 10:
                                            #region 10　10

                                            bitSegment1 = 10;
                                            do
                                            {
                                                if (composition[1] == 7 && composition[2] == 1 && composition[3] == 1)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // Bit time 11 starts and ends at 90.90%. In-range picks
                                        // come from the splits in between, such as 1,6,3 at
                                        // 72.72%.
                                        case 11:
                                            #region 11 11

                                            bitSegment1 = 11;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 1 && composition[3] == 1)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // The 75% splits at bit time 12 are 1,7,3, 2,6,3, 3,5,3,
                                        // 4,4,3 and 5,3,3. All have phase 2 of 3, and so jump
                                        // width 2 when details are off.
                                        case 12:
                                            #region 12　12

                                            bitSegment1 = 12;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 2 && composition[3] == 1)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // The closest value to 75% here is 10 of 13 quanta,
                                        // 76.92%.
                                        case 13:
                                            #region 13 13

                                            bitSegment1 = 13;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 2 && composition[3] == 2)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // The closest values are 10/14 = 71.42% and 11/14 =
                                        // 78.57%.
                                        case 14:
                                            #region 14 14

                                            bitSegment1 = 14;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 3 && composition[3] == 2)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // 11/15 = 73.33% and 12/15 = 80% bracket 75% here.
                                        case 15:
                                            #region 15

                                            bitSegment1 = 15;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 3 && composition[3] == 3)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;
                                        #endregion
                                        // The first 75% split for bit time 16 in search order is
                                        // 3,8,4, the 100 kbps preset split.
                                        case 16:
                                            #region 16

                                            bitSegment1 = 16;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 4 && composition[3] == 3)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // 13/17 = 76.47% is the nearest value to 75%.
                                        case 17:
                                            #region 17

                                            bitSegment1 = 17;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 4 && composition[3] == 4)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // The nearest values are 13/18 = 72.22% and 14/18 =
                                        // 77.77%.
                                        case 18:
                                            #region 18

                                            bitSegment1 = 18;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 5 && composition[3] == 4)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;
                                        #endregion
                                        // 14/19 = 73.68% is the nearest value to 75%.
                                        case 19:
                                            #region 19

                                            bitSegment1 = 19;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 5 && composition[3] == 5)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;

                                        #endregion
                                        // The first 75% split here is 6,8,5, since 1 + 6 + 8 = 15
                                        // of 20 quanta.
                                        case 20:
                                            #region 20

                                            bitSegment1 = 20;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 6 && composition[3] == 5)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;
                                        #endregion
                                        // 16/21 = 76.19% is the nearest value.
                                        case 21:
                                            #region 21

                                            bitSegment1 = 21;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 6 && composition[3] == 6)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;
                                        #endregion
                                        // 16/22 = 72.72% and 17/22 = 77.27% bracket 75%.
                                        case 22:
                                            #region 22

                                            bitSegment1 = 22;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 7 && composition[3] == 6)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;
                                        #endregion
                                        // 17/23 = 73.91% is the nearest value.
                                        case 23:
                                            #region 23

                                            bitSegment1 = 23;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 7 && composition[3] == 7)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;
                                        #endregion
                                        // There are only two splits, at 66.66% and 70.83%. 24 is a
                                        // multiple of 4, yet no split reaches 75% because the walk
                                        // ends at 8,8,7.
                                        case 24:
                                            #region 24

                                            bitSegment1 = 24;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 8 && composition[3] == 7)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }
                                            } while (true);
                                            break;
                                        #endregion
                                        // A single split, 1,8,8,8, at 17/25 = 68%, which falls
                                        // inside the 60% to 85% range.
                                        case 25:
                                            #region 25

                                            bitSegment1 = 25;
                                            do
                                            {
                                                if (composition[1] == 8 && composition[2] == 8 && composition[3] == 8)
                                                    break;

                                                if (composition[2] - 1 >= composition[3] + 1)
                                                {
                                                    composition[2] -= 1;
                                                    composition[3] += 1;
                                                    ChackAddBaudRateSturct();
                                                }
                                                else
                                                {
                                                    composition[1] += 1;
                                                    composition[2] = 1;
                                                    composition[3] = 1;

                                                    int check = composition[0] + composition[1];
                                                    while (bitSegment1 > composition[0] + composition[1] + composition[2] + composition[3])
                                                    {
                                                        if (composition[2] < 8)
                                                        {
                                                            composition[2] += 1;
                                                        }
                                                        else if (composition[3] < 8)
                                                        {
                                                            composition[3] += 1;
                                                        }
                                                        check += 1;
                                                    }

                                                    ChackAddBaudRateSturct();
                                                }

                                            } while (true);
                                            break;
                                            #endregion
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                    // A pick is made only when a candidate exists. Otherwise baud_rate_struct
                    // keeps its previous timing, and OK reports the empty list.
                    if (dataBitTimeCompositionArray.Count != 0)
                    {
                        SamplingPointSearch();
                    }
                }
            }
        }

        /// <summary>
        /// Appends the current split as a new candidate built from the loop state. The bit time
        /// comes from dataBitTimeCount and the prescaler is the divisor minus one; the sample point
        /// and jump width are computed here. A new four-element array is made on each call, so
        /// later changes to composition do not alter entries already in the list. baud_rate_struct
        /// ends up as the newest candidate.
        /// </summary>
        private void AddBaudRateSturct()
        {
            baud_rate_struct = new BaudrateStruct();
            baud_rate_struct.DataBitTimeCompostion = new short[4];

            baud_rate_struct.DataBitTime = (short)dataBitTimeCount;

            // Copied element by element into the new array, because composition keeps changing as
            // the enumeration continues.
            baud_rate_struct.DataBitTimeCompostion[0] = composition[0];
            baud_rate_struct.DataBitTimeCompostion[1] = composition[1];
            baud_rate_struct.DataBitTimeCompostion[2] = composition[2];
            baud_rate_struct.DataBitTimeCompostion[3] = composition[3];

            // Sample point in percent, floored to two decimals: sync plus propagation plus phase
            // 1, over the bit time. 1,1,8,6 of 16 gives 0.625 × 10,000 = 6,250, divided by 100 is
            // 62.5. 10/12 gives 8,333.33, floored to 83.33.
            baud_rate_struct.SamplePoint = (Math.Floor(((composition[1] + composition[0] + composition[2]) / dataBitTimeCount) * 100 * 100)) / 100;

            // Stored as the divisor minus one, so divisor 3 becomes 2, the value LabelChange uses
            // for 500 kbps.
            baud_rate_struct.Priscara = (short)(priscara - 1);

            // With details on, the width comes from the combo box, and byte.Parse throws on empty
            // text. That is why the check box, baud rate and key handlers select index 0 before
            // searching.
            if (DETAILS_CHECK_BOX.Checked)
            {
                baud_rate_struct.SynchronizJampWidth = byte.Parse(SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text);
            }
            else if (baud_rate_struct.DataBitTimeCompostion[3] == 1)
            {
                // A phase 2 of one quantum allows only jump width 1; any longer phase 2 gets 2, as
                // in the preset table.
                baud_rate_struct.SynchronizJampWidth = 1;
            }
            else
            {
                baud_rate_struct.SynchronizJampWidth = 2;
            }

            // Candidates are appended in search order: bit time ascending, then divisor ascending,
            // then split order.
            dataBitTimeCompositionArray.Add(baud_rate_struct);
        }

        /// <summary>
        /// Lists the distinct sample points of the candidates with the given bit time, in the order
        /// found, as percent strings. It then selects the first, which raises
        /// SAMPLING_POINT_COMBO_BOX_SelectedIndexChanged to pick the matching candidate. For
        /// 500,000 bps at bit time 8 the list is 87.5%, 75%, 62.5%.
        /// </summary>
        private void SamplePointSearch(string dbtString)
        {
            // Throws on empty or non-numeric text. Callers pass bit times taken from the list
            // ComboBoxAddRow built.
            short dbt = short.Parse(dbtString);
            ArrayList baudRateNumberList = new ArrayList();
            BaudrateStruct b;
            b = new BaudrateStruct();
            for (int k = 0; k < dataBitTimeCompositionArray.Count; k++)
            {
                b = (BaudrateStruct)dataBitTimeCompositionArray[k];
                if (dbt == b.DataBitTime)
                {
                    // The extra Count == 0 condition lets the loop run once on an empty list to
                    // add the first value. After that it appends only after checking the last
                    // entry without finding a match.
                    for (int i = 0; i < baudRateNumberList.Count || baudRateNumberList.Count == 0; i++)
                    {
                        if (baudRateNumberList.Count != 0)
                        {
                            double samplePoint = (double)baudRateNumberList[i];
                            if (b.SamplePoint == samplePoint)
                            {
                                break;
                            }
                            else if (i == baudRateNumberList.Count - 1)
                            {
                                baudRateNumberList.Add(b.SamplePoint);
                            }
                        }
                        else
                        {
                            baudRateNumberList.Add(b.SamplePoint);
                        }
                    }
                }
            }

            // Rebuilt for each call, one label per distinct sample point.
            dataBitTimeNumer = new string[baudRateNumberList.Count];

            for (int i = 0; i < baudRateNumberList.Count; i++)
            {
                dataBitTimeNumer[i] = Convert.ToString((double)baudRateNumberList[i]) + "%";
            }
            // Runs before the list is reloaded, so it sizes the jump width list from
            // baud_rate_struct as it stands now. The sample point handler calls it again once the
            // matching candidate is chosen.
            SynchronizedJampSet();
            SAMPLING_POINT_COMBO_BOX.Items.Clear();
            SAMPLING_POINT_COMBO_BOX.Items.AddRange(dataBitTimeNumer);
            // Requires at least one candidate with this bit time; with an empty list, selecting
            // index 0 throws.
            SAMPLING_POINT_COMBO_BOX.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds a candidate exactly as AddBaudRateSturct does; the tolerant passes use it. Before
        /// appending, it scans the list and leaves the split out when the scan sets flag. flag is
        /// cleared at the end, so the next call starts from false.
        /// </summary>
        private void ChackAddBaudRateSturct()
        {
            baud_rate_struct = new BaudrateStruct();
            baud_rate_struct.DataBitTimeCompostion = new short[4];

            baud_rate_struct.DataBitTime = (short)dataBitTimeCount;

            baud_rate_struct.DataBitTimeCompostion[0] = composition[0];
            baud_rate_struct.DataBitTimeCompostion[1] = composition[1];
            baud_rate_struct.DataBitTimeCompostion[2] = composition[2];
            baud_rate_struct.DataBitTimeCompostion[3] = composition[3];

            // Same two-decimal floor as AddBaudRateSturct, so the sample points of both kinds of
            // entry compare alike.
            baud_rate_struct.SamplePoint = (Math.Floor(((composition[1] + composition[0] + composition[2]) / dataBitTimeCount) * 100 * 100)) / 100;

            baud_rate_struct.Priscara = (short)(priscara - 1);

            if (DETAILS_CHECK_BOX.Checked)
            {
                baud_rate_struct.SynchronizJampWidth = byte.Parse(SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text);
            }
            else if (baud_rate_struct.DataBitTimeCompostion[3] == 1)
            {
                baud_rate_struct.SynchronizJampWidth = 1;
            }
            else
            {
                baud_rate_struct.SynchronizJampWidth = 2;
            }

            for (int i = 0; i < dataBitTimeCompositionArray.Count; i++)
            {
                BaudrateStruct b = (BaudrateStruct)dataBitTimeCompositionArray[i];
                if (b.DataBitTime == baud_rate_struct.DataBitTime
                    && b.DataBitTimeCompostion == baud_rate_struct.DataBitTimeCompostion
                    && b.Priscara == baud_rate_struct.Priscara
                    && b.SamplePoint == baud_rate_struct.SamplePoint)
                {
                    flag = true;
                    break;
                }
            }

            // Appended only when the scan above found no matching entry.
            if (!flag)
            {
                dataBitTimeCompositionArray.Add(baud_rate_struct);
            }
            // Reset for the next call; the tolerant passes also clear it before each enumeration.
            flag = false;
        }

        /// <summary>
        /// Applies the rate held by the DataBitTime window. The rate is shown as free input in kbps
        /// and a full search runs. The bit time, sample point and jump width of the timing held
        /// before the search are then written back into the combo boxes.
        /// </summary>
        public void SetBaudRateStruct()
        {
            // Index 0 is the free-input entry, so LabelChange applies no preset. Its text is
            // replaced by the window's rate in kbps on the next line.
            BAUD_RATE_COMBO_BOX.SelectedIndex = 0;
            // For example, 50,000 bps shows as 50.
            BAUD_RATE_COMBO_BOX.Text = (dataBitTime.BaudRate / 1000).ToString();
            BaudrateStruct tempBaudrateStruct;
            tempBaudrateStruct = new BaudrateStruct();

            // Taken before Detection, which points baud_rate_struct at new candidates. So the
            // values written below are the ones that were current before the search.
            tempBaudrateStruct = baud_rate_struct;
            // The search takes the window's rate in bps.
            Detection(dataBitTime.BaudRate);
            DATA_BIT_TIME_COMBO_BOX.Text = tempBaudrateStruct.DataBitTime.ToString();
            SAMPLING_POINT_COMBO_BOX.Text = tempBaudrateStruct.SamplePoint.ToString();

            // Jump widths 1 to 4 map to list indexes 0 to 3; other values leave the selection as
            // the search left it.
            switch (tempBaudrateStruct.SynchronizJampWidth)
            {
                case 1:
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 0;
                    break;

                case 2:
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 1;
                    break;

                case 3:
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 2;
                    break;

                case 4:
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 3;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Set and Get canSetting struct.
        /// </summary>
        public CanSetting CanSettingStaruct
        {
            get
            {
                // Returns the record as OK_BUTTON_Click last wrote it, or as the constructor or a
                // caller set it.
                return can_setting_struct;
            }
            set
            {
                // A record set here is what can_Load copies into the controls when the form loads.
                can_setting_struct = value;
            }
        }

        /// <summary>
        /// Saved rate in bps, parsed from the stored string; throws if that string is not numeric.
        /// </summary>
        public float BaudRate
        {
            get
            {
                return float.Parse(can_setting_struct.BaudRate);
            }
        }

        /// <summary>
        /// Rate in bps as a string for the current selection. Presets map to fixed values such as
        /// "33333". A typed kbps value is multiplied by 1000 and accepted from 5,000 to 1,000,000;
        /// otherwise "500000" is returned. "50" gives "50000", and "2000" gives "500000".
        /// </summary>
        public string BaudRateString
        {
            get
            {
                switch (BAUD_RATE_COMBO_BOX.SelectedIndex)
                {
                    case 1:
                        return "33333";

                    case 2:
                        return "83333";

                    case 3:
                        return "100000";

                    case 4:
                        return "125000";

                    case 5:
                        return "250000";

                    case 6:
                        return "500000";

                    case 7:
                        return "1000000";

                    default:
                        float baudRate = 0;
                        // Text of one character is treated as no input, so "5" falls back to
                        // "500000" even though 5,000 would be in range.
                        if (BAUD_RATE_COMBO_BOX.Text.Length > 1 && float.TryParse(BAUD_RATE_COMBO_BOX.Text, out baudRate))
                        {
                            float temp = float.Parse(BAUD_RATE_COMBO_BOX.Text);
                            temp *= 1000;
                            if (temp >= 5000 && temp <= 1000000)
                            {
                                return temp.ToString();
                            }
                            else
                            {
                                return "500000";
                            }
                        }
                        else
                        {
                            return "500000";
                        }
                }
            }
        }

        /// <summary>
        /// Write-only. Lets a caller seed the working timing, which LabelChange, the searches or OK
        /// then read or replace.
        /// </summary>
        public BaudrateStruct BaudRateStruct
        {
            set
            {
                baud_rate_struct = value;
            }
        }

        /// <summary>
        /// Parses the jump width box; throws when its text is empty or not a number.
        /// </summary>
        public byte SJW
        {
            get
            {
                return byte.Parse(SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text);
            }
        }

        #region フィールド

        #region ウィンドウズフォームデザイナで使用されるメソッド

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox DETAILS_GROUP_BOX;
        private System.Windows.Forms.Label BAUD_RATE_LABEL;
        private System.Windows.Forms.ComboBox SPEED_COMBO_BOX;
        private System.Windows.Forms.Label SPEED_LABEL;
        private System.Windows.Forms.ComboBox MODE_COMBO_BOX;
        private System.Windows.Forms.Label MODE_LABEL;
        private System.Windows.Forms.GroupBox COMM_GROUP_BOX;
        private System.Windows.Forms.ComboBox DATA_BIT_TIME_COMBO_BOX;
        private System.Windows.Forms.Label DATA_BIT_TIME_LABEL;
        private System.Windows.Forms.ComboBox SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX;
        private System.Windows.Forms.Label SJW_BOX_LABEL;
        private System.Windows.Forms.ComboBox SAMPLING_POINT_COMBO_BOX;
        private System.Windows.Forms.Label SAMPLE_POINT_LABEL;
        private System.Windows.Forms.Button CANCEL_BUTTON;
        private System.Windows.Forms.Button OK_BUTTON;
        private System.Windows.Forms.CheckBox DETAILS_CHECK_BOX;
        private System.Windows.Forms.ComboBox BAUD_RATE_COMBO_BOX;
        private System.Windows.Forms.Button DATA_BIT_TIME_BUTTON;
        private System.Windows.Forms.Label KBPS_LABEL;

        #endregion

        /// <summary>
        /// Raised by OK_BUTTON_Click with the saved settings. A handler must be attached before OK
        /// is pressed, since the notification calls the delegate directly and a null delegate
        /// throws.
        /// </summary>
        public event CanSettingUpdateCall CanSettingUpdateEvent;

        /// <summary>
        /// Wraps the record in event arguments and raises the event with this form as sender.
        /// </summary>
        private void CanSettingUpdateNotification(CanSetting can_setting_struct)
        {
            CanSettingUpdateEventArgs canSettingUpdateEvent = new CanSettingUpdateEventArgs(can_setting_struct);
            CanSettingUpdateEvent(this, canSettingUpdateEvent);
        }
        #endregion

        #region イベント処理メソッド

        /// <summary>
        /// Copies can_setting_struct into the controls when the form loads. Each assignment can
        /// raise a handler: a preset index runs LabelChange, a typed rate runs Detection, and
        /// checking the details box runs the detail search. The final LabelChange reapplies the
        /// preset table when details are off.
        /// </summary>
        private void can_Load(object sender, System.EventArgs e)
        {
            //コントロールの初期設定
            //システムの保存情報によって各CanSettingクラスのコントロールに初期値を入れる

            SPEED_COMBO_BOX.SelectedIndex = can_setting_struct.Speed;

            // Stored mode 1 (normal) selects index 0 and 0 (read-only) selects index 1; any other
            // value leaves the mode unselected.
            switch (can_setting_struct.Mode)
            {
                case 1:
                    MODE_COMBO_BOX.SelectedIndex = 0;
                    break;

                case 0:
                    MODE_COMBO_BOX.SelectedIndex = 1;
                    break;

                default:
                    break;
            }

            // Stored rates are bps strings as written by OK_BUTTON_Click; only these exact strings
            // map to presets.
            switch (can_setting_struct.BaudRate)
            {
                case "33333":
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 1;
                    break;

                case "83333":
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 2;
                    break;

                case "100000":
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 3;
                    break;

                case "125000":
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 4;
                    break;

                case "250000":
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 5;
                    break;

                case "500000":
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 6;
                    break;

                case "1000000":
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 7;
                    break;

                // Any other rate is shown as free input in kbps: "50500" becomes 50.5, and
                // Detection then picks timing for 50,500 bps.
                default:
                    // Index -1 is what makes Detection treat the text as kbps and multiply it by
                    // 1000.
                    BAUD_RATE_COMBO_BOX.SelectedIndex = -1;
                    float baudRate = float.Parse(can_setting_struct.BaudRate);
                    baudRate /= 1000;
                    BAUD_RATE_COMBO_BOX.Text = baudRate.ToString();
                    Detection();
                    break;
            }

            // Checking the box raises CheckedChanged when the value changes. That runs the
            // detail search and fills the bit time list the loops below walk.
            DETAILS_CHECK_BOX.Checked = can_setting_struct.IsDetails;
            // The group is enabled only with details on. The check box handler also sets this, but
            // it does not run when Checked keeps its previous value.
            DETAILS_GROUP_BOX.Enabled = DETAILS_CHECK_BOX.Checked;
            if (DETAILS_CHECK_BOX.Checked)
            {
                // Sets the texts first; the loops below then select the matching list entries so
                // the selection handlers run.
                DATA_BIT_TIME_COMBO_BOX.Text = can_setting_struct.Baudrate.DataBitTime.ToString();
                SAMPLING_POINT_COMBO_BOX.Text = can_setting_struct.Baudrate.SamplePoint.ToString();

                // Each selection raises DATA_BIT_TIME_COMBO_BOX_SelectedIndexChanged and rebuilds
                // the sample point list for that bit time. The loop stops on the saved bit time
                // or, if none matches, on the last item.
                for (int i = 0; i < DATA_BIT_TIME_COMBO_BOX.Items.Count; i++)
                {
                    DATA_BIT_TIME_COMBO_BOX.SelectedIndex = i;
                    if (DATA_BIT_TIME_COMBO_BOX.Text == can_setting_struct.Baudrate.DataBitTime.ToString())
                    {
                        break;
                    }
                }

                // Each selection raises SAMPLING_POINT_COMBO_BOX_SelectedIndexChanged, which moves
                // baud_rate_struct to the candidate with that bit time and sample point.
                for (int i = 0; i < SAMPLING_POINT_COMBO_BOX.Items.Count; i++)
                {
                    SAMPLING_POINT_COMBO_BOX.SelectedIndex = i;
                    // Cuts the trailing % before parsing, so "75%" compares as 75.
                    double samplePoint = double.Parse(SAMPLING_POINT_COMBO_BOX.Text.Substring(0, SAMPLING_POINT_COMBO_BOX.Text.Length - 1));
                    if (samplePoint == can_setting_struct.Baudrate.SamplePoint)
                    {
                        break;
                    }
                }

                // The jump width is restored last, because picking a sample point rebuilds the
                // jump width list and resets it to 1.
                SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = can_setting_struct.Baudrate.SynchronizJampWidth.ToString();
            }
            // Reapplies the preset timing when details are off, so the box texts match the
            // selected preset.
            LabelChange();
        }

        /// <summary>
        /// "送信と閉じる"ボタンをクリックした時
        /// </summary>
        /// <param name="sender">Send</param>
        /// <param name="e">Event</param>
        private void OK_BUTTON_Click(object sender, System.EventArgs e)
        {
            //if first time ,below process cannot work. 
            if (can_setting_struct.Baudrate.DataBitTimeCompostion != null)
            {
                // Stays Yes unless the user declines the approximation warning below.
                DialogResult result = DialogResult.Yes;
                // A list selection, including the free-input entry at index 0, clears the
                // approximate-rate mark; only free text at index -1 can raise the warning.
                if (BAUD_RATE_COMBO_BOX.SelectedIndex != -1)
                {
                    baudRateErrorFlag = false;
                }
                if (baudRateErrorFlag)
                {
                    // Declining leaves the dialog open with nothing saved.
                    if (MessageBox.Show(LocalizeLibrary.GetLocalizeValue("BaudRateSettingErrorMarginErrorText"), LocalizeLibrary.GetLocalizeValue("BaudRateSettingErrorMarginError"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                    {
                        result = DialogResult.No;
                    }
                }
                if (result == DialogResult.Yes)
                {
                    // Presets map to fixed bps values; 33.3 and 83.3 are stored as 33333 and
                    // 83333.
                    switch (BAUD_RATE_COMBO_BOX.SelectedIndex)
                    {
                        case 1:
                            baudRate = 33333;
                            break;

                        case 2:
                            baudRate = 83333;
                            break;

                        case 3:
                            baudRate = 100000;
                            break;

                        case 4:
                            baudRate = 125000;
                            break;

                        case 5:
                            baudRate = 250000;
                            break;

                        case 6:
                            baudRate = 500000;
                            break;

                        case 7:
                            baudRate = 1000000;
                            break;

                        default:
                            float text = 0;
                            // Free text must parse as a number; it is in kbps and is converted to
                            // bps below.
                            if (BAUD_RATE_COMBO_BOX.Text == string.Empty || !float.TryParse(BAUD_RATE_COMBO_BOX.Text, out text))
                            {
                                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("BaudRateNoInputError"), LocalizeLibrary.GetLocalizeValue("BaudRateError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else
                            {
                                // For example, "62.5" becomes 62,500 bps.
                                baudRate = float.Parse(BAUD_RATE_COMBO_BOX.Text) * 1000;
                            }
                            break;
                    }

                    int speed = SPEED_COMBO_BOX.SelectedIndex;

                    // High speed (index 0) accepts 100,000 to 1,000,000 bps and low speed (index
                    // 1) accepts 5,000 to 125,000. With no speed selected, no range is enforced. A
                    // 250 kbps preset with low speed is refused, and the dialog stays open.
                    switch (speed)
                    {
                        case 0:
                            if (baudRate < 100000 || baudRate > 1000000)
                            {
                                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("BaudRateHightSpeedError"), LocalizeLibrary.GetLocalizeValue("BaudRateError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            break;

                        case 1:
                            if (baudRate < 5000 || baudRate > 125000)
                            {
                                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("BaudRateLowSpeedError"), LocalizeLibrary.GetLocalizeValue("BaudRateError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            break;

                        default:
                            break;
                    }

                    // Stored as the float's string: 33333 becomes "33333", which can_Load maps
                    // back to index 1.
                    can_setting_struct.BaudRate = baudRate.ToString();

                    // The index is stored as is; 0 and 1 equal speedHigh and speedLow.
                    can_setting_struct.Speed = (short)SPEED_COMBO_BOX.SelectedIndex;

                    // Index 0 saves modeNomal (1) and index 1 saves modeReadOnly (0); no selection
                    // keeps the previous mode.
                    switch (MODE_COMBO_BOX.SelectedIndex)
                    {
                        case 0:
                            can_setting_struct.Mode = modeNomal;
                            break;

                        case 1:
                            can_setting_struct.Mode = modeReadOnly;
                            break;

                        default:
                            break;
                    }

                    can_setting_struct.IsDetails = DETAILS_CHECK_BOX.Checked;
                    // There are three ways to fill the timing: the preset table when details are
                    // off and a preset is selected, a fresh search for typed or free-input rates,
                    // or the detail boxes when details are on.
                    if (!DETAILS_CHECK_BOX.Checked && BAUD_RATE_COMBO_BOX.SelectedIndex > 0)
                    {
                        // baud_rate_struct may still hold a searched candidate, so the preset
                        // table is applied again before copying.
                        LabelChange();
                        can_setting_struct.Baudrate.DataBitTime = baud_rate_struct.DataBitTime;
                        can_setting_struct.Baudrate.DataBitTimeCompostion = baud_rate_struct.DataBitTimeCompostion;
                        can_setting_struct.Baudrate.Priscara = baud_rate_struct.Priscara;
                        can_setting_struct.Baudrate.SamplePoint = baud_rate_struct.SamplePoint;
                        can_setting_struct.Baudrate.SynchronizJampWidth = baud_rate_struct.SynchronizJampWidth;
                        can_setting_struct.IsDataBitTimeDetails = detailsFlag;
                    }
                    else if (!DETAILS_CHECK_BOX.Checked && BAUD_RATE_COMBO_BOX.SelectedIndex <= 0)
                    {
                        // Detection puts its pick into baud_rate_struct. If it finds no candidate,
                        // a warning is shown and the timing is not saved.
                        Detection();
                        if (dataBitTimeCompositionArray.Count == 0)
                        {
                            MessageBox.Show(LocalizeLibrary.GetLocalizeValue("InputBaudRateSettingError"), LocalizeLibrary.GetLocalizeValue("BaudRateInputError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        can_setting_struct.Baudrate.DataBitTime = baud_rate_struct.DataBitTime;
                        can_setting_struct.Baudrate.DataBitTimeCompostion = baud_rate_struct.DataBitTimeCompostion;
                        can_setting_struct.Baudrate.Priscara = baud_rate_struct.Priscara;
                        can_setting_struct.Baudrate.SamplePoint = baud_rate_struct.SamplePoint;
                        can_setting_struct.Baudrate.SynchronizJampWidth = baud_rate_struct.SynchronizJampWidth;
                        can_setting_struct.IsDataBitTimeDetails = detailsFlag;
                    }
                    else
                    {
                        // Detail mode reads the visible selections. The split comes from
                        // dataBitTimeComposition, set by the sample point handler or the
                        // DataBitTime window, and the prescaler comes from the candidate in
                        // baud_rate_struct.
                        can_setting_struct.Baudrate.DataBitTime = short.Parse(DATA_BIT_TIME_COMBO_BOX.Text);
                        can_setting_struct.Baudrate.DataBitTimeCompostion = dataBitTimeComposition;
                        can_setting_struct.Baudrate.Priscara = baud_rate_struct.Priscara;
                        // Strips the trailing % from entries such as "75%".
                        can_setting_struct.Baudrate.SamplePoint = double.Parse(SAMPLING_POINT_COMBO_BOX.Text.Substring(0, SAMPLING_POINT_COMBO_BOX.Text.Length - 1));
                        can_setting_struct.Baudrate.SynchronizJampWidth = byte.Parse(SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text);
                        can_setting_struct.IsDataBitTimeDetails = detailsFlag;
                    }
                    // Listeners receive the saved record; the form then closes, and
                    // CanSetting_FormClosed resets its controls.
                    CanSettingUpdateNotification(can_setting_struct);
                    Close();
                }
            }
            else
            {
                // Reached when the saved timing has no split array.
                MessageBox.Show(LocalizeLibrary.GetLocalizeValue("BaudRateNotSelectedError"), LocalizeLibrary.GetLocalizeValue("BaudRateError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "キャンセル"ボタンがクリックされたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CANCEL_BUTTON_Click(object sender, System.EventArgs e)
        {
            // Closes without saving; can_setting_struct keeps what OK last stored, and FormClosed
            // still resets the controls.
            Close();
        }

        /// <summary>
        /// Opens the DataBitTime window modally with this form as owner. Its choice arrives through
        /// dataBitTime_DataBitTimeEvent.
        /// </summary>
        private void DATA_BIT_TIME_BUTTON_Click(object sender, System.EventArgs e)
        {
            dataBitTime.ShowInTaskbar = false;
            dataBitTime.ShowDialog(this);
        }

        /// <summary>
        /// Switches between preset timing and the detail search. Turning details on makes the three
        /// detail boxes list-only and runs Detection with the selected rate in bps. Turning them
        /// off empties the lists, reselects the baud rate to rerun LabelChange, and runs the
        /// parameterless search.
        /// </summary>
        private void checkBox1_CheckStateChanged(object sender, System.EventArgs e)
        {
            //チェックボックスをオフからオンにしたら

            detailsFlag = false;

            if (DETAILS_CHECK_BOX.Checked)
            {
                DETAILS_GROUP_BOX.Enabled = true;
                // List-only style, so only values the search produced can be chosen.
                SAMPLING_POINT_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;
                SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;
                DATA_BIT_TIME_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDownList;
                // Must come before Detection, because with details on each candidate takes its
                // jump width from this box.
                SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 0;

                // The list texts are in kbps, so presets pass fixed bps values rather than the box
                // text.
                switch (BAUD_RATE_COMBO_BOX.SelectedIndex)
                {
                    case 1:
                        #region 33.3
                        Detection(33333);
                        break;
                    #endregion
                    case 2:
                        #region 83.3
                        Detection(83333);
                        break;
                    #endregion
                    case 3:
                        #region 100
                        Detection(100000);
                        break;

                    #endregion
                    case 4:
                        #region 125
                        Detection(125000);
                        break;
                    #endregion
                    case 5:
                        #region 250

                        Detection(250000);
                        break;

                    #endregion
                    case 6:
                        #region 500
                        Detection(500000);
                        break;
                    #endregion
                    case 7:
                        #region 1000
                        Detection(1000000);

                        break;
                    #endregion
                    default:
                        float text = 0;
                        // Free input must be longer than one character, numeric, and between 5 and
                        // 1,000 kbps after conversion; otherwise the detail lists are emptied.
                        if (BAUD_RATE_COMBO_BOX.Text.Length > 1 && float.TryParse(BAUD_RATE_COMBO_BOX.Text, out text))
                        {
                            float baudrate = float.Parse(BAUD_RATE_COMBO_BOX.Text);
                            baudrate *= 1000;
                            if (baudrate >= 5000 && baudrate <= 1000000)
                            {
                                Detection(baudrate);
                            }
                            else
                            {
                                DATA_BIT_TIME_COMBO_BOX.Items.Clear();
                                DATA_BIT_TIME_COMBO_BOX.Text = string.Empty;
                                SAMPLING_POINT_COMBO_BOX.Items.Clear();
                                SAMPLING_POINT_COMBO_BOX.Text = string.Empty;
                            }
                        }
                        else
                        {
                            DATA_BIT_TIME_COMBO_BOX.Items.Clear();
                            DATA_BIT_TIME_COMBO_BOX.Text = string.Empty;
                            SAMPLING_POINT_COMBO_BOX.Items.Clear();
                            SAMPLING_POINT_COMBO_BOX.Text = string.Empty;
                        }
                        break;
                }
            }
            else
            {
                //チェックボックスがオフになったら          

                DETAILS_GROUP_BOX.Enabled = false;
                // Free-text style lets LabelChange show values that are not in the now-empty
                // lists.
                SAMPLING_POINT_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDown;
                SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDown;
                DATA_BIT_TIME_COMBO_BOX.DropDownStyle = ComboBoxStyle.DropDown;
                DATA_BIT_TIME_COMBO_BOX.Items.Clear();
                DATA_BIT_TIME_COMBO_BOX.Text = string.Empty;
                SAMPLING_POINT_COMBO_BOX.Items.Clear();
                SAMPLING_POINT_COMBO_BOX.Text = string.Empty;
                // Leaves no jump width selected; candidates then get 1 or 2 from their phase 2.
                SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = -1;
                // Setting -1 and then the old index raises SelectedIndexChanged twice, so the
                // handler reruns LabelChange for the preset. If the old index was -1, neither
                // assignment changes anything.
                int temp = BAUD_RATE_COMBO_BOX.SelectedIndex;
                BAUD_RATE_COMBO_BOX.SelectedIndex = -1;
                BAUD_RATE_COMBO_BOX.SelectedIndex = temp;
                // Searches again for the rate in the box text and lets SamplingPointSearch narrow
                // the result to one candidate.
                Detection();
            }
        }

        /// <summary>
        /// Runs on every baud rate selection. It applies the preset table, and with details on it
        /// repeats the detail search for the new rate.
        /// </summary>
        private void BAUD_RATE_COMBO_BOX_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            detailsFlag = false;
            // Choosing the free-input entry puts "0" in the box for the user to type over;
            // LabelChange has no table entry for index 0.
            if (BAUD_RATE_COMBO_BOX.SelectedIndex == 0)
            {
                BAUD_RATE_COMBO_BOX.SelectedIndex = 0;
                BAUD_RATE_COMBO_BOX.Text = "0";
                LabelChange();
            }
            else
            {
                LabelChange();
            }

            if (DETAILS_CHECK_BOX.Checked)
            {
                // Resets to the first jump width so each candidate of the coming search can parse
                // it.
                SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 0;

                switch (BAUD_RATE_COMBO_BOX.SelectedIndex)
                {
                    case 1:
                        #region 33.3
                        Detection(33333);
                        break;
                    #endregion
                    case 2:
                        #region 83.3
                        Detection(83333);
                        break;
                    #endregion
                    case 3:
                        #region 100
                        Detection(100000);
                        break;

                    #endregion
                    case 4:
                        #region 125
                        Detection(125000);
                        break;
                    #endregion
                    case 5:
                        #region 250

                        Detection(250000);
                        break;

                    #endregion
                    case 6:
                        #region 500

                        Detection(500000);
                        break;
                    #endregion
                    case 7:
                        #region 1000

                        Detection(1000000);
                        break;
                    #endregion
                    default:
                        // Unlike the check box handler, this sends the text straight to
                        // float.Parse once it is longer than one character.
                        if (BAUD_RATE_COMBO_BOX.Text.Length > 1)
                        {
                            float baudrate = float.Parse(BAUD_RATE_COMBO_BOX.Text);
                            baudrate *= 1000;
                            // The same 5 to 1,000 kbps window as the other free-input paths;
                            // outside it the lists are emptied.
                            if (baudrate >= 5000 && baudrate <= 1000000)
                            {
                                Detection(baudrate);
                            }
                            else
                            {
                                DATA_BIT_TIME_COMBO_BOX.Items.Clear();
                                DATA_BIT_TIME_COMBO_BOX.Text = string.Empty;
                                SAMPLING_POINT_COMBO_BOX.Items.Clear();
                                SAMPLING_POINT_COMBO_BOX.Text = string.Empty;
                            }
                        }
                        else
                        {
                            DATA_BIT_TIME_COMBO_BOX.Items.Clear();
                            DATA_BIT_TIME_COMBO_BOX.Text = string.Empty;
                            SAMPLING_POINT_COMBO_BOX.Items.Clear();
                            SAMPLING_POINT_COMBO_BOX.Text = string.Empty;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the sample point list for the chosen bit time, and only with details on.
        /// </summary>
        private void DATA_BIT_TIME_COMBO_BOX_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            detailsFlag = false;
            if (DETAILS_CHECK_BOX.Checked)
            {
                SamplePointSearch(DATA_BIT_TIME_COMBO_BOX.Text);
            }
        }

        /// <summary>
        /// Finds the candidate with the shown bit time and sample point and makes it the working
        /// timing. If none matches, the loop ends with baud_rate_struct on the last candidate. Both
        /// texts are parsed, so it expects a numeric bit time and a sample point text with one
        /// trailing character to cut.
        /// </summary>
        private void SAMPLING_POINT_COMBO_BOX_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            detailsFlag = false;
            short DBT = short.Parse(DATA_BIT_TIME_COMBO_BOX.Text);
            double samplePoint = double.Parse(SAMPLING_POINT_COMBO_BOX.Text.Substring(0, SAMPLING_POINT_COMBO_BOX.Text.Length - 1));
            for (int i = 0; i < dataBitTimeCompositionArray.Count; i++)
            {
                // Reassigned on each pass, so after the break it holds the match.
                baud_rate_struct = (BaudrateStruct)dataBitTimeCompositionArray[i];
                DBT = short.Parse(DATA_BIT_TIME_COMBO_BOX.Text);
                if (DBT == baud_rate_struct.DataBitTime && samplePoint == baud_rate_struct.SamplePoint)
                {
                    break;
                }
            }
            // The split saved on OK in detail mode follows the chosen candidate.
            this.dataBitTimeComposition = baud_rate_struct.DataBitTimeCompostion;
            // Rebuilds the jump width list from the chosen candidate's phase 2 and selects width
            // 1.
            SynchronizedJampSet();

            // Has an effect only with details off, where it restores the preset table values.
            LabelChange();
        }

        /// <summary>
        /// Offers jump widths from 1 up to phase 2 of baud_rate_struct, capped at 4. Phase 2 of 3
        /// lists 1, 2, 3; phase 2 of 6 lists 1 to 4. Selecting index 0 raises the jump width
        /// handler, so the working width becomes 1.
        /// </summary>
        private void SynchronizedJampSet()
        {
            string[] syncNumber;
            // Reads the split of the current working timing, so callers set baud_rate_struct
            // before this runs.
            switch (baud_rate_struct.DataBitTimeCompostion[3])
            {
                case 1:
                    syncNumber = new string[1];
                    break;

                case 2:
                    syncNumber = new string[2];
                    break;

                case 3:
                    syncNumber = new string[3];
                    break;

                // Any other value, including every phase 2 of 4 or more, gives four choices.
                default:
                    syncNumber = new string[4];
                    break;
            }
            for (int i = 0; i < syncNumber.Length; i++)
            {
                // Labels "1", "2" and so on, which the jump width handler and OK parse back with
                // byte.Parse.
                syncNumber[i] = string.Format("{0}", i + 1);
            }
            SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Items.Clear();
            SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Items.AddRange(syncNumber);
            SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps the working timing's jump width in step with the box. It does nothing when no item
        /// is selected, as after details are turned off.
        /// </summary>
        private void SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex != -1)
            {
                baud_rate_struct.SynchronizJampWidth = byte.Parse(SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text);
            }
        }

        /// <summary>
        /// DATA_BIT_TIMEウインドウでボーレート選択されたらコンボボックス取得
        /// </summary>
        /// <param name="sender">送信</param>
        /// <param name="e">イベントデータ</param>
        private void dataBitTime_DataBitTimeEvent(object sender, DataBitTimeEventArgs e)
        {
            // The rate is truncated to a whole number by the uint cast before matching; 83333
            // selects index 2.
            switch ((uint)e.BaudRate)
            {
                case 33333:
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 1;
                    break;

                case 83333:
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 2;
                    break;

                case 100000:
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 3;
                    break;

                case 125000:
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 4;
                    break;

                case 250000:
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 5;
                    break;

                case 500000:
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 6;
                    break;

                case 1000000:
                    BAUD_RATE_COMBO_BOX.SelectedIndex = 7;
                    break;

                default:
                    // Non-preset rates are shown as free input in kbps. The rate is divided to
                    // format the text and then multiplied back before the search.
                    BAUD_RATE_COMBO_BOX.SelectedIndex = -1;
                    e.BaudRate /= 1000;
                    BAUD_RATE_COMBO_BOX.Text = e.BaudRate.ToString();
                    e.BaudRate *= 1000;
                    break;
            }

            // Any index change above has already run the index handler. This search refills the
            // candidate lists for the window's rate, after which the window's own bit time and
            // sample point are shown.
            Detection(e.BaudRate);
            DATA_BIT_TIME_COMBO_BOX.Text = e.BaudRateStruct.DataBitTime.ToString();
            SAMPLING_POINT_COMBO_BOX.Text = e.BaudRateStruct.SamplePoint.ToString() + "%";

            switch (e.BaudRateStruct.SynchronizJampWidth)
            {
                case 1:
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 0;
                    break;

                case 2:
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 1;
                    break;

                case 3:
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 2;
                    break;

                case 4:
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 3;
                    break;

                default:
                    // Other widths select the third entry, which needs at least three entries in
                    // the jump width list rebuilt by the search.
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 2;
                    break;
            }
            // The window's split replaces the searched one, so OK saves it in detail mode.
            dataBitTimeComposition = e.BaudRateStruct.DataBitTimeCompostion;
            // Set last, after every handler triggered above has cleared it; the next edit clears
            // it again.
            detailsFlag = true;
        }

        /// <summary>
        /// Resets the controls. When details were on, unchecking raises the check box handler,
        /// which empties the detail lists and runs a search. Every index becomes -1, so later
        /// assignments count as changes.
        /// </summary>
        private void CanSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            DETAILS_CHECK_BOX.Checked = false;
            SPEED_COMBO_BOX.SelectedIndex = -1;
            MODE_COMBO_BOX.SelectedIndex = -1;
            BAUD_RATE_COMBO_BOX.SelectedIndex = -1;
        }

        /// <summary>
        /// Reruns the search as the user types a free rate: the detail search for the converted
        /// rate when details are on, otherwise the parameterless search. Out-of-range or
        /// non-numeric text empties the detail lists and the jump width text.
        /// </summary>
        private void BAUD_RATE_COMBO_BOX_KeyUp(object sender, KeyEventArgs e)
        {
            if (BAUD_RATE_COMBO_BOX.SelectedIndex == -1)
            {
                float baudRate = 0;
                detailsFlag = false;
                // Unlike the other free-input checks, a single character is accepted here, so "5"
                // is searched as 5,000 bps.
                if (BAUD_RATE_COMBO_BOX.Text.Length >= 1 && float.TryParse(BAUD_RATE_COMBO_BOX.Text, out baudRate))
                {
                    float temp = float.Parse(BAUD_RATE_COMBO_BOX.Text);
                    temp *= 1000;
                    // Searched only between 5 and 1,000 kbps, the same window the other free-input
                    // paths use.
                    if (temp >= 5000 && temp <= 1000000)
                    {
                        if (DETAILS_CHECK_BOX.Checked)
                        {
                            SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.SelectedIndex = 0;
                            Detection(temp);
                        }
                        else
                        {
                            Detection();
                        }
                    }
                    else
                    {
                        DATA_BIT_TIME_COMBO_BOX.Items.Clear();
                        DATA_BIT_TIME_COMBO_BOX.Text = string.Empty;
                        SAMPLING_POINT_COMBO_BOX.Items.Clear();
                        SAMPLING_POINT_COMBO_BOX.Text = string.Empty;
                        SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = string.Empty;
                    }
                }
                else
                {
                    DATA_BIT_TIME_COMBO_BOX.Items.Clear();
                    DATA_BIT_TIME_COMBO_BOX.Text = string.Empty;
                    SAMPLING_POINT_COMBO_BOX.Items.Clear();
                    SAMPLING_POINT_COMBO_BOX.Text = string.Empty;
                    SYNCHRONIZED_JAMP_WIDTH_COMBO_BOX.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Filters keys in the rate box. With a preset selected, all typing is refused. Otherwise
        /// digits and backspace pass, and a decimal point passes only while the text has none: "12"
        /// then '.' gives "12.", and a second '.' is dropped.
        /// </summary>
        private void BAUD_RATE_COMBO_BOX_KeyPress(object sender, KeyPressEventArgs e)
        {
            detailsFlag = false;

            // Index 0, the free-input entry, and index -1 still accept typing.
            if (BAUD_RATE_COMBO_BOX.SelectedIndex > 0)
            {
                e.Handled = true;
                return;
            }

            if (BAUD_RATE_COMBO_BOX.Text.Contains("."))
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    // 8 is the backspace character, so deleting stays possible once a point is
                    // present.
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != '.')
                    {
                        if (e.KeyChar != 8)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Normalizes typed or assigned rate text to at most one digit after the first point. ".5"
        /// loses its leading point, "12.34" becomes "12.3", and "1.2.3" becomes "1.2". Assigning
        /// Text here raises this handler again, which then finds nothing more to change.
        /// </summary>
        private void BAUD_RATE_COMBO_BOX_TextChanged(object sender, EventArgs e)
        {
            if (BAUD_RATE_COMBO_BOX.Text != string.Empty)
            {
                if (BAUD_RATE_COMBO_BOX.Text[0] == '.')
                {
                    BAUD_RATE_COMBO_BOX.Text = BAUD_RATE_COMBO_BOX.Text.Remove(0, 1);
                }

                // Splitting at every point keeps only the whole part and the first fraction part.
                string[] text = BAUD_RATE_COMBO_BOX.Text.Split('.');
                if (text.Length > 1)
                {
                    if (text[1].Length > 0)
                    {
                        BAUD_RATE_COMBO_BOX.Text = text[0] + '.' + text[1].Substring(0, 1);
                    }
                    else
                    {
                        BAUD_RATE_COMBO_BOX.Text = text[0] + '.';
                    }
                    // Puts the caret after the last character so typing continues at the end.
                    BAUD_RATE_COMBO_BOX.Select(BAUD_RATE_COMBO_BOX.Text.Length, BAUD_RATE_COMBO_BOX.Text.Length);
                }
            }
        }
        #endregion
    }
}
