using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using GarriNix.StickAnalyzerForCan.Resources;
using GarriNix.StickAnalyzerForCan.Properties;

namespace GarriNix.StickAnalyzerForCan.Device
{
    /// <summary>
    /// バージョンウィンドウを定義するコントローラです。
    /// </summary>
    public class VersionWindow : Form
    {
        /// <summary>
        /// コンポーネントのコンテナを保持します。
        /// </summary>
        private IContainer components;
        /// <summary>
        /// コントローラの参照を取得・設定します。
        /// </summary>
        private Label COPYRIGHT_LABEL;
        /// <summary>
        /// コントローラの参照を取得・設定します。
        /// </summary>
        private Button OK_BUTTON;
        /// <summary>
        /// コントローラの参照を取得・設定します。
        /// </summary>
        private PictureBox STICK_CAN_ANALUNZER_ICON_PICTURE_BOX;
        /// <summary>
        /// コントローラの参照を取得・設定します。
        /// </summary>
        private Label label1;
        /// <summary>
        /// コントローラの参照を取得・設定します。
        /// </summary>
        private TextBox PRODUCT_NAME_TEXT_BOX;
        /// <summary>
        /// 使用中のリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are released only on an explicit dispose, not
            // when called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// コントローラの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionWindow));
            this.COPYRIGHT_LABEL = new System.Windows.Forms.Label();
            this.OK_BUTTON = new System.Windows.Forms.Button();
            this.PRODUCT_NAME_TEXT_BOX = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.STICK_CAN_ANALUNZER_ICON_PICTURE_BOX = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.STICK_CAN_ANALUNZER_ICON_PICTURE_BOX)).BeginInit();
            this.SuspendLayout();
            // 
            // COPYRIGHT_LABEL
            // 
            resources.ApplyResources(this.COPYRIGHT_LABEL, "COPYRIGHT_LABEL");
            this.COPYRIGHT_LABEL.Name = "COPYRIGHT_LABEL";
            // 
            // OK_BUTTON
            // 
            resources.ApplyResources(this.OK_BUTTON, "OK_BUTTON");
            this.OK_BUTTON.Name = "OK_BUTTON";
            this.OK_BUTTON.UseVisualStyleBackColor = true;
            this.OK_BUTTON.Click += new System.EventHandler(this.OK_BUTTON_Click);
            // 
            // PRODUCT_NAME_TEXT_BOX
            // 
            this.PRODUCT_NAME_TEXT_BOX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.PRODUCT_NAME_TEXT_BOX, "PRODUCT_NAME_TEXT_BOX");
            this.PRODUCT_NAME_TEXT_BOX.Name = "PRODUCT_NAME_TEXT_BOX";
            this.PRODUCT_NAME_TEXT_BOX.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Image = global::GarriNix.StickAnalyzerForCan.Properties.Resources.sacan_help;
            this.label1.Name = "label1";
            // 
            // STICK_CAN_ANALUNZER_ICON_PICTURE_BOX
            // 
            this.STICK_CAN_ANALUNZER_ICON_PICTURE_BOX.Image = global::GarriNix.StickAnalyzerForCan.Properties.Resources.main_48;
            resources.ApplyResources(this.STICK_CAN_ANALUNZER_ICON_PICTURE_BOX, "STICK_CAN_ANALUNZER_ICON_PICTURE_BOX");
            this.STICK_CAN_ANALUNZER_ICON_PICTURE_BOX.Name = "STICK_CAN_ANALUNZER_ICON_PICTURE_BOX";
            this.STICK_CAN_ANALUNZER_ICON_PICTURE_BOX.TabStop = false;
            // 
            // VersionWindow
            // 
            this.AcceptButton = this.OK_BUTTON;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRODUCT_NAME_TEXT_BOX);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.STICK_CAN_ANALUNZER_ICON_PICTURE_BOX);
            this.Controls.Add(this.OK_BUTTON);
            this.Controls.Add(this.COPYRIGHT_LABEL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionWindow";
            ((System.ComponentModel.ISupportInitialize)(this.STICK_CAN_ANALUNZER_ICON_PICTURE_BOX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// バージョン情報を表示します。
        /// </summary>
        public VersionWindow()
        {
            // This must run first, because it creates the label and text box that the lines below
            // fill in.
            this.InitializeComponent();
            
            string outString = string.Empty;
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            // 著作権情報取得
            this.COPYRIGHT_LABEL.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(
                                                          myAssembly, typeof(AssemblyCopyrightAttribute))).Copyright;

            // プロダクト名
            outString = "ProductName ： " + ((AssemblyProductAttribute)Attribute.GetCustomAttribute(
                                                          myAssembly, typeof(AssemblyProductAttribute))).Product;

            //　GUIのバージョン
            string version  = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(
                                                          myAssembly , typeof(AssemblyFileVersionAttribute))).Version;

            string[] version2 = version.Split(new char[] { '.' });
            outString += Environment.NewLine + Environment.NewLine + string.Format("GUI Version ： V{0}.{1:00}",
                                           int.Parse(version2[0]), int.Parse(version2[1]));
            version = string.Empty;
            outString += Environment.NewLine + Environment.NewLine + "F/W Version ： ";
            // The device is opened only to read its version and then closed. A failed query or any
            // exception shows the CommandGetInformationAcquire resource text in place of the
            // version.
            try
            {
                DeviceManager.Instance.Open();
                if (ActionResult.Ok == DeviceManager.Instance.GetInformation(ref version))
                {
                    outString = outString + version;
                }
                else
                {
                    outString = outString + StickAnalyzerForCanMessageResources.CommandGetInformationAcquire;
                }
                DeviceManager.Instance.Close();
            }
            catch
            {
                outString = outString + StickAnalyzerForCanMessageResources.CommandGetInformationAcquire;
            }

            // 情報出力
            PRODUCT_NAME_TEXT_BOX.Text = outString;
        }

        /// <summary>
        /// バージョン情報画面の「OK」ボタンを押下した際の動作を定義します。
        /// </summary>
        private void OK_BUTTON_Click(object sender, EventArgs e)
        {
            // Closing the dialog returns control to whoever showed it.
            this.Close();
        }
    }
}
