namespace GarriNix.StickAnalyzerForCan.Event.ReceiveEvent
{
    partial class ReceiveEventSettingForm
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveEventSettingForm));
            this.EXIT_BUTTON = new System.Windows.Forms.Button();
            this.ADD_BUTTON = new System.Windows.Forms.Button();
            this.RX_EVENT_GROUP_BOX = new System.Windows.Forms.GroupBox();
            this.RX_DATA_TEXT_BOX7 = new System.Windows.Forms.TextBox();
            this.RX_DATA_TEXT_BOX6 = new System.Windows.Forms.TextBox();
            this.RX_DATA_TEXT_BOX4 = new System.Windows.Forms.TextBox();
            this.RX_DATA_TEXT_BOX8 = new System.Windows.Forms.TextBox();
            this.RX_DATA_TEXT_BOX5 = new System.Windows.Forms.TextBox();
            this.RX_DATA_TEXT_BOX3 = new System.Windows.Forms.TextBox();
            this.RX_DATA_TEXT_BOX2 = new System.Windows.Forms.TextBox();
            this.RX_ID_TEXT_BOX = new System.Windows.Forms.RichTextBox();
            this.RX_FONT_COLOR_SELECT_BUTTON = new System.Windows.Forms.Button();
            this.RX_BACK_COLOR_SELECT_BUTTON = new System.Windows.Forms.Button();
            this.RX_FONT_COLOR_TEXT_BOX = new System.Windows.Forms.TextBox();
            this.RX_BACK_COLOR_TEXT_BOX = new System.Windows.Forms.TextBox();
            this.INPUT_UPPER_BOUND_LABEL = new System.Windows.Forms.Label();
            this.RX_EXTRA_TEXT_BOX = new System.Windows.Forms.TextBox();
            this.BACK_COLOR_LABEL = new System.Windows.Forms.Label();
            this.FONT_COLOR_EVENT = new System.Windows.Forms.Label();
            this.USER_INPUT_LABEL = new System.Windows.Forms.Label();
            this.RX_EVENT_CONTENT_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.RX_FRAME_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.RX_IDE_COMBO_BOX = new System.Windows.Forms.ComboBox();
            this.RX_DATA_TEXT_BOX1 = new System.Windows.Forms.TextBox();
            this.RX_DLC_TEXT_BOX = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.EVENT_CONTENT_LABEL = new System.Windows.Forms.Label();
            this.RX_EVENT_NUMBER_LABEL = new System.Windows.Forms.Label();
            this.EVENT_COUNTER_LABEL = new System.Windows.Forms.Label();
            this.RX_EVENT_GROUP_BOX.SuspendLayout();
            this.SuspendLayout();
            // 
            // EXIT_BUTTON
            // 
            resources.ApplyResources(this.EXIT_BUTTON, "EXIT_BUTTON");
            this.EXIT_BUTTON.Name = "EXIT_BUTTON";
            this.EXIT_BUTTON.UseVisualStyleBackColor = true;
            // 
            // ADD_BUTTON
            // 
            resources.ApplyResources(this.ADD_BUTTON, "ADD_BUTTON");
            this.ADD_BUTTON.Name = "ADD_BUTTON";
            this.ADD_BUTTON.UseVisualStyleBackColor = true;
            // 
            // RX_EVENT_GROUP_BOX
            // 
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_DATA_TEXT_BOX7);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_DATA_TEXT_BOX6);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_DATA_TEXT_BOX4);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_DATA_TEXT_BOX8);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_DATA_TEXT_BOX5);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_DATA_TEXT_BOX3);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_DATA_TEXT_BOX2);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_ID_TEXT_BOX);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_FONT_COLOR_SELECT_BUTTON);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_BACK_COLOR_SELECT_BUTTON);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_FONT_COLOR_TEXT_BOX);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_BACK_COLOR_TEXT_BOX);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.INPUT_UPPER_BOUND_LABEL);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_EXTRA_TEXT_BOX);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.BACK_COLOR_LABEL);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.FONT_COLOR_EVENT);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.USER_INPUT_LABEL);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_EVENT_CONTENT_COMBO_BOX);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_FRAME_COMBO_BOX);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_IDE_COMBO_BOX);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_DATA_TEXT_BOX1);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.RX_DLC_TEXT_BOX);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.label6);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.label5);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.label4);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.label3);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.label2);
            this.RX_EVENT_GROUP_BOX.Controls.Add(this.EVENT_CONTENT_LABEL);
            resources.ApplyResources(this.RX_EVENT_GROUP_BOX, "RX_EVENT_GROUP_BOX");
            this.RX_EVENT_GROUP_BOX.Name = "RX_EVENT_GROUP_BOX";
            this.RX_EVENT_GROUP_BOX.TabStop = false;
            // 
            // RX_DATA_TEXT_BOX7
            // 
            resources.ApplyResources(this.RX_DATA_TEXT_BOX7, "RX_DATA_TEXT_BOX7");
            this.RX_DATA_TEXT_BOX7.Name = "RX_DATA_TEXT_BOX7";
            // 
            // RX_DATA_TEXT_BOX6
            // 
            resources.ApplyResources(this.RX_DATA_TEXT_BOX6, "RX_DATA_TEXT_BOX6");
            this.RX_DATA_TEXT_BOX6.Name = "RX_DATA_TEXT_BOX6";
            // 
            // RX_DATA_TEXT_BOX4
            // 
            resources.ApplyResources(this.RX_DATA_TEXT_BOX4, "RX_DATA_TEXT_BOX4");
            this.RX_DATA_TEXT_BOX4.Name = "RX_DATA_TEXT_BOX4";
            // 
            // RX_DATA_TEXT_BOX8
            // 
            resources.ApplyResources(this.RX_DATA_TEXT_BOX8, "RX_DATA_TEXT_BOX8");
            this.RX_DATA_TEXT_BOX8.Name = "RX_DATA_TEXT_BOX8";
            // 
            // RX_DATA_TEXT_BOX5
            // 
            resources.ApplyResources(this.RX_DATA_TEXT_BOX5, "RX_DATA_TEXT_BOX5");
            this.RX_DATA_TEXT_BOX5.Name = "RX_DATA_TEXT_BOX5";
            // 
            // RX_DATA_TEXT_BOX3
            // 
            resources.ApplyResources(this.RX_DATA_TEXT_BOX3, "RX_DATA_TEXT_BOX3");
            this.RX_DATA_TEXT_BOX3.Name = "RX_DATA_TEXT_BOX3";
            // 
            // RX_DATA_TEXT_BOX2
            // 
            resources.ApplyResources(this.RX_DATA_TEXT_BOX2, "RX_DATA_TEXT_BOX2");
            this.RX_DATA_TEXT_BOX2.Name = "RX_DATA_TEXT_BOX2";
            // 
            // RX_ID_TEXT_BOX
            // 
            resources.ApplyResources(this.RX_ID_TEXT_BOX, "RX_ID_TEXT_BOX");
            this.RX_ID_TEXT_BOX.Name = "RX_ID_TEXT_BOX";
            this.RX_ID_TEXT_BOX.Text = GarriNix.StickAnalyzerForCan.Resources.Resource_En.ReceptionLim;
            // 
            // RX_FONT_COLOR_SELECT_BUTTON
            // 
            resources.ApplyResources(this.RX_FONT_COLOR_SELECT_BUTTON, "RX_FONT_COLOR_SELECT_BUTTON");
            this.RX_FONT_COLOR_SELECT_BUTTON.Name = "RX_FONT_COLOR_SELECT_BUTTON";
            this.RX_FONT_COLOR_SELECT_BUTTON.UseVisualStyleBackColor = true;
            // 
            // RX_BACK_COLOR_SELECT_BUTTON
            // 
            resources.ApplyResources(this.RX_BACK_COLOR_SELECT_BUTTON, "RX_BACK_COLOR_SELECT_BUTTON");
            this.RX_BACK_COLOR_SELECT_BUTTON.Name = "RX_BACK_COLOR_SELECT_BUTTON";
            this.RX_BACK_COLOR_SELECT_BUTTON.UseVisualStyleBackColor = true;
            // 
            // RX_FONT_COLOR_TEXT_BOX
            // 
            resources.ApplyResources(this.RX_FONT_COLOR_TEXT_BOX, "RX_FONT_COLOR_TEXT_BOX");
            this.RX_FONT_COLOR_TEXT_BOX.Name = "RX_FONT_COLOR_TEXT_BOX";
            // 
            // RX_BACK_COLOR_TEXT_BOX
            // 
            resources.ApplyResources(this.RX_BACK_COLOR_TEXT_BOX, "RX_BACK_COLOR_TEXT_BOX");
            this.RX_BACK_COLOR_TEXT_BOX.Name = "RX_BACK_COLOR_TEXT_BOX";
            // 
            // INPUT_UPPER_BOUND_LABEL
            // 
            resources.ApplyResources(this.INPUT_UPPER_BOUND_LABEL, "INPUT_UPPER_BOUND_LABEL");
            this.INPUT_UPPER_BOUND_LABEL.Name = "INPUT_UPPER_BOUND_LABEL";
            // 
            // RX_EXTRA_TEXT_BOX
            // 
            resources.ApplyResources(this.RX_EXTRA_TEXT_BOX, "RX_EXTRA_TEXT_BOX");
            this.RX_EXTRA_TEXT_BOX.Name = "RX_EXTRA_TEXT_BOX";
            // 
            // BACK_COLOR_LABEL
            // 
            resources.ApplyResources(this.BACK_COLOR_LABEL, "BACK_COLOR_LABEL");
            this.BACK_COLOR_LABEL.Name = "BACK_COLOR_LABEL";
            // 
            // FONT_COLOR_EVENT
            // 
            resources.ApplyResources(this.FONT_COLOR_EVENT, "FONT_COLOR_EVENT");
            this.FONT_COLOR_EVENT.Name = "FONT_COLOR_EVENT";
            // 
            // USER_INPUT_LABEL
            // 
            resources.ApplyResources(this.USER_INPUT_LABEL, "USER_INPUT_LABEL");
            this.USER_INPUT_LABEL.Name = "USER_INPUT_LABEL";
            // 
            // RX_EVENT_CONTENT_COMBO_BOX
            // 
            this.RX_EVENT_CONTENT_COMBO_BOX.FormattingEnabled = true;
            resources.ApplyResources(this.RX_EVENT_CONTENT_COMBO_BOX, "RX_EVENT_CONTENT_COMBO_BOX");
            this.RX_EVENT_CONTENT_COMBO_BOX.Name = "RX_EVENT_CONTENT_COMBO_BOX";
            // 
            // RX_FRAME_COMBO_BOX
            // 
            this.RX_FRAME_COMBO_BOX.FormattingEnabled = true;
            resources.ApplyResources(this.RX_FRAME_COMBO_BOX, "RX_FRAME_COMBO_BOX");
            this.RX_FRAME_COMBO_BOX.Name = "RX_FRAME_COMBO_BOX";
            // 
            // RX_IDE_COMBO_BOX
            // 
            this.RX_IDE_COMBO_BOX.FormattingEnabled = true;
            resources.ApplyResources(this.RX_IDE_COMBO_BOX, "RX_IDE_COMBO_BOX");
            this.RX_IDE_COMBO_BOX.Name = "RX_IDE_COMBO_BOX";
            // 
            // RX_DATA_TEXT_BOX1
            // 
            resources.ApplyResources(this.RX_DATA_TEXT_BOX1, "RX_DATA_TEXT_BOX1");
            this.RX_DATA_TEXT_BOX1.Name = "RX_DATA_TEXT_BOX1";
            // 
            // RX_DLC_TEXT_BOX
            // 
            resources.ApplyResources(this.RX_DLC_TEXT_BOX, "RX_DLC_TEXT_BOX");
            this.RX_DLC_TEXT_BOX.Name = "RX_DLC_TEXT_BOX";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // EVENT_CONTENT_LABEL
            // 
            resources.ApplyResources(this.EVENT_CONTENT_LABEL, "EVENT_CONTENT_LABEL");
            this.EVENT_CONTENT_LABEL.Name = "EVENT_CONTENT_LABEL";
            // 
            // RX_EVENT_NUMBER_LABEL
            // 
            resources.ApplyResources(this.RX_EVENT_NUMBER_LABEL, "RX_EVENT_NUMBER_LABEL");
            this.RX_EVENT_NUMBER_LABEL.Name = "RX_EVENT_NUMBER_LABEL";
            // 
            // EVENT_COUNTER_LABEL
            // 
            resources.ApplyResources(this.EVENT_COUNTER_LABEL, "EVENT_COUNTER_LABEL");
            this.EVENT_COUNTER_LABEL.Name = "EVENT_COUNTER_LABEL";
            // 
            // ReceiveEventSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EXIT_BUTTON);
            this.Controls.Add(this.ADD_BUTTON);
            this.Controls.Add(this.RX_EVENT_GROUP_BOX);
            this.Controls.Add(this.EVENT_COUNTER_LABEL);
            this.Controls.Add(this.RX_EVENT_NUMBER_LABEL);
            this.Name = "RxSetting";
            this.RX_EVENT_GROUP_BOX.ResumeLayout(false);
            this.RX_EVENT_GROUP_BOX.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button EXIT_BUTTON;
        private System.Windows.Forms.Button ADD_BUTTON;
        private System.Windows.Forms.GroupBox RX_EVENT_GROUP_BOX;
        private System.Windows.Forms.Label RX_EVENT_NUMBER_LABEL;
        private System.Windows.Forms.Label EVENT_COUNTER_LABEL;
        private System.Windows.Forms.TextBox RX_DATA_TEXT_BOX1;
        private System.Windows.Forms.TextBox RX_DLC_TEXT_BOX;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label EVENT_CONTENT_LABEL;
        private System.Windows.Forms.ComboBox RX_EVENT_CONTENT_COMBO_BOX;
        private System.Windows.Forms.ComboBox RX_FRAME_COMBO_BOX;
        private System.Windows.Forms.Label BACK_COLOR_LABEL;
        private System.Windows.Forms.Label FONT_COLOR_EVENT;
        private System.Windows.Forms.Label USER_INPUT_LABEL;
        private System.Windows.Forms.Label INPUT_UPPER_BOUND_LABEL;
        private System.Windows.Forms.TextBox RX_EXTRA_TEXT_BOX;
        private System.Windows.Forms.Button RX_FONT_COLOR_SELECT_BUTTON;
        private System.Windows.Forms.Button RX_BACK_COLOR_SELECT_BUTTON;
        private System.Windows.Forms.TextBox RX_FONT_COLOR_TEXT_BOX;
        private System.Windows.Forms.TextBox RX_BACK_COLOR_TEXT_BOX;
        private System.Windows.Forms.RichTextBox RX_ID_TEXT_BOX;
        private System.Windows.Forms.ComboBox RX_IDE_COMBO_BOX;
        private System.Windows.Forms.TextBox RX_DATA_TEXT_BOX7;
        private System.Windows.Forms.TextBox RX_DATA_TEXT_BOX6;
        private System.Windows.Forms.TextBox RX_DATA_TEXT_BOX4;
        private System.Windows.Forms.TextBox RX_DATA_TEXT_BOX8;
        private System.Windows.Forms.TextBox RX_DATA_TEXT_BOX5;
        private System.Windows.Forms.TextBox RX_DATA_TEXT_BOX3;
        private System.Windows.Forms.TextBox RX_DATA_TEXT_BOX2;
    }
}
