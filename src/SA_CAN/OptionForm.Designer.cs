namespace SA_CAN
{
    partial class OptionForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING = new System.Windows.Forms.GroupBox();
            this.SACAN_EXIT_SAVE_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.MONITOR_START_SAVE_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.DISPLY_OUT_SETTING_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.MONITOR_OUT_COLOR_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.MONITOR_TIME_EXPRESSION_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.LOGFILE_BACKUP_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.SETTING_AND_RECEPTION_BACKUP_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.EVENT_BACKUP_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.BACKUP_SETTING_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.OK_BUTTON = new System.Windows.Forms.Button();
            this.CANCEL_BUTTON = new System.Windows.Forms.Button();
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.CAPACITY_INPUT_TEXT_BOX2 = new System.Windows.Forms.TextBox();
            this.CAPACITY_INPUT_TEXT_BOX1 = new System.Windows.Forms.TextBox();
            this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON = new System.Windows.Forms.RadioButton();
            this.FREE_SPACE_LABEL = new System.Windows.Forms.Label();
            this.CAPACITY_USER_INPUT_RADIO_BUTTON = new System.Windows.Forms.RadioButton();
            this.TOTAL_SIZE_LABEL = new System.Windows.Forms.Label();
            this.AUTO_STOP_TIMER_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.TIMER_LABE = new System.Windows.Forms.Label();
            this.AUTO_STOP_TIME_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.AUTO_STOP_TIMER_CONTROL_CHECK_BOX = new System.Windows.Forms.CheckBox();
            this.MONITOR_AUTO_STOP_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.SuspendLayout();
            this.DISPLY_OUT_SETTING_GROUP_BOX.SuspendLayout();
            this.BACKUP_SETTING_GROUP_BOX.SuspendLayout();
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.SuspendLayout();
            this.AUTO_STOP_TIMER_GROUP_BOX.SuspendLayout();
            this.MONITOR_AUTO_STOP_GROUP_BOX.SuspendLayout();
            this.SuspendLayout();
            // 
            // SETTING_FILE_SAVE_SETTING_GROUP_SETTING
            // 
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.Controls.Add(this.SACAN_EXIT_SAVE_CHECK_BOX);
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.Controls.Add(this.EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX);
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.Controls.Add(this.CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX);
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.Controls.Add(this.MONITOR_START_SAVE_CHECK_BOX);
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.Location = new System.Drawing.Point(12, 99);
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.Name = "SETTING_FILE_SAVE_SETTING_GROUP_SETTING";
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.Size = new System.Drawing.Size(549, 120);
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.TabIndex = 0;
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.TabStop = false;
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.Text = "設定ファイル保存設定";
            // 
            // SACAN_EXIT_SAVE_CHECK_BOX
            // 
            this.SACAN_EXIT_SAVE_CHECK_BOX.AutoSize = true;
            this.SACAN_EXIT_SAVE_CHECK_BOX.Location = new System.Drawing.Point(14, 91);
            this.SACAN_EXIT_SAVE_CHECK_BOX.Name = "SACAN_EXIT_SAVE_CHECK_BOX";
            this.SACAN_EXIT_SAVE_CHECK_BOX.Size = new System.Drawing.Size(134, 17);
            this.SACAN_EXIT_SAVE_CHECK_BOX.TabIndex = 4;
            this.SACAN_EXIT_SAVE_CHECK_BOX.Text = "モニタボタン押下時にモニタ画面に表示が有る場合、保存を行うか問いかけます";
            this.SACAN_EXIT_SAVE_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX
            // 
            this.EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.AutoSize = true;
            this.EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Location = new System.Drawing.Point(14, 43);
            this.EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Name = "EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX";
            this.EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Size = new System.Drawing.Size(178, 17);
            this.EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.TabIndex = 3;
            this.EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Text = "SA-CAN起動時に通信設定、受信/送信イベントの最新保存ファイルの読み込みを行います";
            this.EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX
            // 
            this.CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.AutoSize = true;
            this.CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Location = new System.Drawing.Point(14, 20);
            this.CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Name = "CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX";
            this.CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Size = new System.Drawing.Size(101, 17);
            this.CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.TabIndex = 2;
            this.CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.Text = "通信設定の終了時の自動保存、起動時の自動読込を行う";
            this.CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // MONITOR_START_SAVE_CHECK_BOX
            // 
            this.MONITOR_START_SAVE_CHECK_BOX.AutoSize = true;
            this.MONITOR_START_SAVE_CHECK_BOX.Location = new System.Drawing.Point(14, 67);
            this.MONITOR_START_SAVE_CHECK_BOX.Name = "MONITOR_START_SAVE_CHECK_BOX";
            this.MONITOR_START_SAVE_CHECK_BOX.Size = new System.Drawing.Size(134, 17);
            this.MONITOR_START_SAVE_CHECK_BOX.TabIndex = 1;
            this.MONITOR_START_SAVE_CHECK_BOX.Text = "モニタボタン押下時にモニタ画面に表示が有る場合、保存を行うか問いかけます";
            this.MONITOR_START_SAVE_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // DISPLY_OUT_SETTING_GROUP_BOX
            // 
            this.DISPLY_OUT_SETTING_GROUP_BOX.Controls.Add(this.MONITOR_OUT_COLOR_CHECK_BOX);
            this.DISPLY_OUT_SETTING_GROUP_BOX.Controls.Add(this.MONITOR_TIME_EXPRESSION_CHECK_BOX);
            this.DISPLY_OUT_SETTING_GROUP_BOX.Location = new System.Drawing.Point(12, 13);
            this.DISPLY_OUT_SETTING_GROUP_BOX.Name = "DISPLY_OUT_SETTING_GROUP_BOX";
            this.DISPLY_OUT_SETTING_GROUP_BOX.Size = new System.Drawing.Size(549, 80);
            this.DISPLY_OUT_SETTING_GROUP_BOX.TabIndex = 1;
            this.DISPLY_OUT_SETTING_GROUP_BOX.TabStop = false;
            this.DISPLY_OUT_SETTING_GROUP_BOX.Text = "表示設定";
            // 
            // MONITOR_OUT_COLOR_CHECK_BOX
            // 
            this.MONITOR_OUT_COLOR_CHECK_BOX.AutoSize = true;
            this.MONITOR_OUT_COLOR_CHECK_BOX.Location = new System.Drawing.Point(14, 43);
            this.MONITOR_OUT_COLOR_CHECK_BOX.Name = "MONITOR_OUT_COLOR_CHECK_BOX";
            this.MONITOR_OUT_COLOR_CHECK_BOX.Size = new System.Drawing.Size(127, 17);
            this.MONITOR_OUT_COLOR_CHECK_BOX.TabIndex = 1;
            this.MONITOR_OUT_COLOR_CHECK_BOX.Text = "モニタ画面のTime表示をモニタ開始からの統計時間を表示する";
            this.MONITOR_OUT_COLOR_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // MONITOR_TIME_EXPRESSION_CHECK_BOX
            // 
            this.MONITOR_TIME_EXPRESSION_CHECK_BOX.AutoSize = true;
            this.MONITOR_TIME_EXPRESSION_CHECK_BOX.Location = new System.Drawing.Point(14, 20);
            this.MONITOR_TIME_EXPRESSION_CHECK_BOX.Name = "MONITOR_TIME_EXPRESSION_CHECK_BOX";
            this.MONITOR_TIME_EXPRESSION_CHECK_BOX.Size = new System.Drawing.Size(127, 17);
            this.MONITOR_TIME_EXPRESSION_CHECK_BOX.TabIndex = 0;
            this.MONITOR_TIME_EXPRESSION_CHECK_BOX.Text = "モニタ画面のTime表示をモニタ開始からの統計時間を表示する";
            this.MONITOR_TIME_EXPRESSION_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // LOGFILE_BACKUP_CHECK_BOX
            // 
            this.LOGFILE_BACKUP_CHECK_BOX.AutoSize = true;
            this.LOGFILE_BACKUP_CHECK_BOX.Location = new System.Drawing.Point(14, 20);
            this.LOGFILE_BACKUP_CHECK_BOX.Name = "LOGFILE_BACKUP_CHECK_BOX";
            this.LOGFILE_BACKUP_CHECK_BOX.Size = new System.Drawing.Size(80, 17);
            this.LOGFILE_BACKUP_CHECK_BOX.TabIndex = 2;
            this.LOGFILE_BACKUP_CHECK_BOX.Text = "ログファイルのバックアップを作成する";
            this.LOGFILE_BACKUP_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // SETTING_AND_RECEPTION_BACKUP_CHECK_BOX
            // 
            this.SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.AutoSize = true;
            this.SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.Location = new System.Drawing.Point(14, 43);
            this.SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.Name = "SETTING_AND_RECEPTION_BACKUP_CHECK_BOX";
            this.SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.Size = new System.Drawing.Size(99, 17);
            this.SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.TabIndex = 3;
            this.SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.Text = "通信設定の/受信IDのバックアップを作成する";
            this.SETTING_AND_RECEPTION_BACKUP_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // EVENT_BACKUP_CHECK_BOX
            // 
            this.EVENT_BACKUP_CHECK_BOX.AutoSize = true;
            this.EVENT_BACKUP_CHECK_BOX.Location = new System.Drawing.Point(14, 67);
            this.EVENT_BACKUP_CHECK_BOX.Name = "EVENT_BACKUP_CHECK_BOX";
            this.EVENT_BACKUP_CHECK_BOX.Size = new System.Drawing.Size(106, 17);
            this.EVENT_BACKUP_CHECK_BOX.TabIndex = 4;
            this.EVENT_BACKUP_CHECK_BOX.Text = "送信メッセージ/受信イベントのバックアップを作成する";
            this.EVENT_BACKUP_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // BACKUP_SETTING_GROUP_BOX
            // 
            this.BACKUP_SETTING_GROUP_BOX.Controls.Add(this.LOGFILE_BACKUP_CHECK_BOX);
            this.BACKUP_SETTING_GROUP_BOX.Controls.Add(this.EVENT_BACKUP_CHECK_BOX);
            this.BACKUP_SETTING_GROUP_BOX.Controls.Add(this.SETTING_AND_RECEPTION_BACKUP_CHECK_BOX);
            this.BACKUP_SETTING_GROUP_BOX.Location = new System.Drawing.Point(12, 226);
            this.BACKUP_SETTING_GROUP_BOX.Name = "BACKUP_SETTING_GROUP_BOX";
            this.BACKUP_SETTING_GROUP_BOX.Size = new System.Drawing.Size(549, 90);
            this.BACKUP_SETTING_GROUP_BOX.TabIndex = 5;
            this.BACKUP_SETTING_GROUP_BOX.TabStop = false;
            this.BACKUP_SETTING_GROUP_BOX.Text = "バックアップ設定";
            // 
            // OK_BUTTON
            // 
            this.OK_BUTTON.Location = new System.Drawing.Point(449, 507);
            this.OK_BUTTON.Name = "OK_BUTTON";
            this.OK_BUTTON.Size = new System.Drawing.Size(52, 25);
            this.OK_BUTTON.TabIndex = 6;
            this.OK_BUTTON.Text = "OK";
            this.OK_BUTTON.UseVisualStyleBackColor = true;
            this.OK_BUTTON.Click += new System.EventHandler(this.button1_Click);
            // 
            // CANCEL_BUTTON
            // 
            this.CANCEL_BUTTON.Location = new System.Drawing.Point(509, 507);
            this.CANCEL_BUTTON.Name = "CANCEL_BUTTON";
            this.CANCEL_BUTTON.Size = new System.Drawing.Size(52, 25);
            this.CANCEL_BUTTON.TabIndex = 7;
            this.CANCEL_BUTTON.Text = "Cancel";
            this.CANCEL_BUTTON.UseVisualStyleBackColor = true;
            this.CANCEL_BUTTON.Click += new System.EventHandler(this.button2_Click);
            // 
            // AUTO_STOP_HD_CANPACITY_GROUP_BOX
            // 
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.Controls.Add(this.CAPACITY_INPUT_TEXT_BOX2);
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.Controls.Add(this.CAPACITY_INPUT_TEXT_BOX1);
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.Controls.Add(this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON);
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.Controls.Add(this.FREE_SPACE_LABEL);
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.Controls.Add(this.CAPACITY_USER_INPUT_RADIO_BUTTON);
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.Controls.Add(this.TOTAL_SIZE_LABEL);
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.Location = new System.Drawing.Point(6, 92);
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.Name = "AUTO_STOP_HD_CANPACITY_GROUP_BOX";
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.Size = new System.Drawing.Size(537, 80);
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.TabIndex = 9;
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.TabStop = false;
            // 
            // CAPACITY_INPUT_TEXT_BOX2
            // 
            this.CAPACITY_INPUT_TEXT_BOX2.Location = new System.Drawing.Point(405, 53);
            this.CAPACITY_INPUT_TEXT_BOX2.Name = "CAPACITY_INPUT_TEXT_BOX2";
            this.CAPACITY_INPUT_TEXT_BOX2.Size = new System.Drawing.Size(122, 20);
            this.CAPACITY_INPUT_TEXT_BOX2.TabIndex = 10;
            // 
            // CAPACITY_INPUT_TEXT_BOX1
            // 
            this.CAPACITY_INPUT_TEXT_BOX1.Location = new System.Drawing.Point(146, 53);
            this.CAPACITY_INPUT_TEXT_BOX1.Name = "CAPACITY_INPUT_TEXT_BOX1";
            this.CAPACITY_INPUT_TEXT_BOX1.Size = new System.Drawing.Size(122, 20);
            this.CAPACITY_INPUT_TEXT_BOX1.TabIndex = 9;
            // 
            // CAPACITY_PERCNET_INPUT_RADIO_BUTTON
            // 
            this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON.AutoSize = true;
            this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON.Location = new System.Drawing.Point(311, 54);
            this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON.Name = "CAPACITY_PERCNET_INPUT_RADIO_BUTTON";
            this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON.Size = new System.Drawing.Size(43, 17);
            this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON.TabIndex = 8;
            this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON.TabStop = true;
            this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON.Text = "％で指定する";
            this.CAPACITY_PERCNET_INPUT_RADIO_BUTTON.UseVisualStyleBackColor = true;
            // 
            // FREE_SPACE_LABEL
            // 
            this.FREE_SPACE_LABEL.AutoSize = true;
            this.FREE_SPACE_LABEL.Location = new System.Drawing.Point(6, 38);
            this.FREE_SPACE_LABEL.Name = "FREE_SPACE_LABEL";
            this.FREE_SPACE_LABEL.Size = new System.Drawing.Size(37, 13);
            this.FREE_SPACE_LABEL.TabIndex = 3;
            this.FREE_SPACE_LABEL.Text = "使用可能領域 = ";
            // 
            // CAPACITY_USER_INPUT_RADIO_BUTTON
            // 
            this.CAPACITY_USER_INPUT_RADIO_BUTTON.AutoSize = true;
            this.CAPACITY_USER_INPUT_RADIO_BUTTON.Location = new System.Drawing.Point(28, 54);
            this.CAPACITY_USER_INPUT_RADIO_BUTTON.Name = "CAPACITY_USER_INPUT_RADIO_BUTTON";
            this.CAPACITY_USER_INPUT_RADIO_BUTTON.Size = new System.Drawing.Size(73, 17);
            this.CAPACITY_USER_INPUT_RADIO_BUTTON.TabIndex = 7;
            this.CAPACITY_USER_INPUT_RADIO_BUTTON.TabStop = true;
            this.CAPACITY_USER_INPUT_RADIO_BUTTON.Text = "入力(MByte単位)";
            this.CAPACITY_USER_INPUT_RADIO_BUTTON.UseVisualStyleBackColor = true;
            // 
            // TOTAL_SIZE_LABEL
            // 
            this.TOTAL_SIZE_LABEL.AutoSize = true;
            this.TOTAL_SIZE_LABEL.Location = new System.Drawing.Point(6, 21);
            this.TOTAL_SIZE_LABEL.Name = "TOTAL_SIZE_LABEL";
            this.TOTAL_SIZE_LABEL.Size = new System.Drawing.Size(28, 13);
            this.TOTAL_SIZE_LABEL.TabIndex = 2;
            this.TOTAL_SIZE_LABEL.Text = "総容量 = ";
            // 
            // AUTO_STOP_TIMER_GROUP_BOX
            // 
            this.AUTO_STOP_TIMER_GROUP_BOX.Controls.Add(this.TIMER_LABE);
            this.AUTO_STOP_TIMER_GROUP_BOX.Controls.Add(this.AUTO_STOP_TIME_COMBO_BOX);
            this.AUTO_STOP_TIMER_GROUP_BOX.Controls.Add(this.AUTO_STOP_TIMER_CONTROL_CHECK_BOX);
            this.AUTO_STOP_TIMER_GROUP_BOX.Location = new System.Drawing.Point(6, 20);
            this.AUTO_STOP_TIMER_GROUP_BOX.Name = "AUTO_STOP_TIMER_GROUP_BOX";
            this.AUTO_STOP_TIMER_GROUP_BOX.Size = new System.Drawing.Size(537, 66);
            this.AUTO_STOP_TIMER_GROUP_BOX.TabIndex = 8;
            this.AUTO_STOP_TIMER_GROUP_BOX.TabStop = false;
            // 
            // TIMER_LABE
            // 
            this.TIMER_LABE.AutoSize = true;
            this.TIMER_LABE.Location = new System.Drawing.Point(6, 30);
            this.TIMER_LABE.Name = "TIMER_LABE";
            this.TIMER_LABE.Size = new System.Drawing.Size(58, 13);
            this.TIMER_LABE.TabIndex = 2;
            this.TIMER_LABE.Text = "設定した時間でモニタを停止する ：";
            // 
            // AUTO_STOP_TIME_COMBO_BOX
            // 
            this.AUTO_STOP_TIME_COMBO_BOX.FormattingEnabled = true;
            this.AUTO_STOP_TIME_COMBO_BOX.Location = new System.Drawing.Point(181, 27);
            this.AUTO_STOP_TIME_COMBO_BOX.Name = "AUTO_STOP_TIME_COMBO_BOX";
            this.AUTO_STOP_TIME_COMBO_BOX.Size = new System.Drawing.Size(173, 21);
            this.AUTO_STOP_TIME_COMBO_BOX.TabIndex = 1;
            // 
            // AUTO_STOP_TIMER_CONTROL_CHECK_BOX
            // 
            this.AUTO_STOP_TIMER_CONTROL_CHECK_BOX.AutoSize = true;
            this.AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Location = new System.Drawing.Point(8, 0);
            this.AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Name = "AUTO_STOP_TIMER_CONTROL_CHECK_BOX";
            this.AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Size = new System.Drawing.Size(96, 17);
            this.AUTO_STOP_TIMER_CONTROL_CHECK_BOX.TabIndex = 0;
            this.AUTO_STOP_TIMER_CONTROL_CHECK_BOX.Text = "AutoStopTimer";
            this.AUTO_STOP_TIMER_CONTROL_CHECK_BOX.UseVisualStyleBackColor = true;
            // 
            // MONITOR_AUTO_STOP_GROUP_BOX
            // 
            this.MONITOR_AUTO_STOP_GROUP_BOX.Controls.Add(this.AUTO_STOP_TIMER_GROUP_BOX);
            this.MONITOR_AUTO_STOP_GROUP_BOX.Controls.Add(this.AUTO_STOP_HD_CANPACITY_GROUP_BOX);
            this.MONITOR_AUTO_STOP_GROUP_BOX.Location = new System.Drawing.Point(12, 322);
            this.MONITOR_AUTO_STOP_GROUP_BOX.Name = "MONITOR_AUTO_STOP_GROUP_BOX";
            this.MONITOR_AUTO_STOP_GROUP_BOX.Size = new System.Drawing.Size(549, 179);
            this.MONITOR_AUTO_STOP_GROUP_BOX.TabIndex = 11;
            this.MONITOR_AUTO_STOP_GROUP_BOX.TabStop = false;
            this.MONITOR_AUTO_STOP_GROUP_BOX.Text = "モニタ自動停止設定";
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 538);
            this.Controls.Add(this.MONITOR_AUTO_STOP_GROUP_BOX);
            this.Controls.Add(this.CANCEL_BUTTON);
            this.Controls.Add(this.OK_BUTTON);
            this.Controls.Add(this.BACKUP_SETTING_GROUP_BOX);
            this.Controls.Add(this.DISPLY_OUT_SETTING_GROUP_BOX);
            this.Controls.Add(this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING);
            this.Name = "Option";
            this.Text = "オプション設定";
            this.Load += new System.EventHandler(this.Option_Load);
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.ResumeLayout(false);
            this.SETTING_FILE_SAVE_SETTING_GROUP_SETTING.PerformLayout();
            this.DISPLY_OUT_SETTING_GROUP_BOX.ResumeLayout(false);
            this.DISPLY_OUT_SETTING_GROUP_BOX.PerformLayout();
            this.BACKUP_SETTING_GROUP_BOX.ResumeLayout(false);
            this.BACKUP_SETTING_GROUP_BOX.PerformLayout();
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.ResumeLayout(false);
            this.AUTO_STOP_HD_CANPACITY_GROUP_BOX.PerformLayout();
            this.AUTO_STOP_TIMER_GROUP_BOX.ResumeLayout(false);
            this.AUTO_STOP_TIMER_GROUP_BOX.PerformLayout();
            this.MONITOR_AUTO_STOP_GROUP_BOX.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox SETTING_FILE_SAVE_SETTING_GROUP_SETTING;
        private System.Windows.Forms.CheckBox MONITOR_START_SAVE_CHECK_BOX;
        private System.Windows.Forms.GroupBox DISPLY_OUT_SETTING_GROUP_BOX;
        private System.Windows.Forms.CheckBox MONITOR_TIME_EXPRESSION_CHECK_BOX;
        private System.Windows.Forms.CheckBox LOGFILE_BACKUP_CHECK_BOX;
        private System.Windows.Forms.CheckBox CAN_SETTING_AUTO_SAVE_LOAD_CHECK_BOX;
        private System.Windows.Forms.CheckBox SETTING_AND_RECEPTION_BACKUP_CHECK_BOX;
        private System.Windows.Forms.CheckBox EVENT_BACKUP_CHECK_BOX;
        private System.Windows.Forms.GroupBox BACKUP_SETTING_GROUP_BOX;
        private System.Windows.Forms.Button OK_BUTTON;
        private System.Windows.Forms.Button CANCEL_BUTTON;
        private System.Windows.Forms.GroupBox AUTO_STOP_HD_CANPACITY_GROUP_BOX;
        private System.Windows.Forms.Label FREE_SPACE_LABEL;
        private System.Windows.Forms.Label TOTAL_SIZE_LABEL;
        private System.Windows.Forms.GroupBox AUTO_STOP_TIMER_GROUP_BOX;
        private System.Windows.Forms.Label TIMER_LABE;
        private System.Windows.Forms.ComboBox AUTO_STOP_TIME_COMBO_BOX;
        private System.Windows.Forms.CheckBox AUTO_STOP_TIMER_CONTROL_CHECK_BOX;
        private System.Windows.Forms.GroupBox MONITOR_AUTO_STOP_GROUP_BOX;
        private System.Windows.Forms.CheckBox MONITOR_OUT_COLOR_CHECK_BOX;
        private System.Windows.Forms.CheckBox EVENT_SETTING_AUTO_SAVE_LOAD_CHECK_BOX;
        private System.Windows.Forms.CheckBox SACAN_EXIT_SAVE_CHECK_BOX;
        private System.Windows.Forms.TextBox CAPACITY_INPUT_TEXT_BOX1;
        private System.Windows.Forms.RadioButton CAPACITY_PERCNET_INPUT_RADIO_BUTTON;
        private System.Windows.Forms.RadioButton CAPACITY_USER_INPUT_RADIO_BUTTON;
        private System.Windows.Forms.TextBox CAPACITY_INPUT_TEXT_BOX2;
    }
}
