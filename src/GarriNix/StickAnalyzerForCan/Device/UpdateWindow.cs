using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using GarriNix.StickAnalyzerForCan.Resources;
using GarriNix.StickAnalyzerForCan.Utility.Converter;

namespace GarriNix.StickAnalyzerForCan.Device
{
	/// <summary>
	/// デバイスの更新を行うウインドウ
	/// </summary>
	public class UpdateWindow : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button REFERENCE_BUTTON;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button OK_BUTTON;

		/// <summary>
		/// アップロードを実行するスレッド
		/// </summary>
		private Thread updateThread = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateWindow));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.REFERENCE_BUTTON = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.OK_BUTTON = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			// 
			// REFERENCE_BUTTON
			// 
			resources.ApplyResources(this.REFERENCE_BUTTON, "REFERENCE_BUTTON");
			this.REFERENCE_BUTTON.Name = "REFERENCE_BUTTON";
			this.REFERENCE_BUTTON.UseVisualStyleBackColor = true;
			this.REFERENCE_BUTTON.Click += new System.EventHandler(this.REFERENCE_BUTTON_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// OK_BUTTON
			// 
			resources.ApplyResources(this.OK_BUTTON, "OK_BUTTON");
			this.OK_BUTTON.Name = "OK_BUTTON";
			this.OK_BUTTON.UseVisualStyleBackColor = true;
			this.OK_BUTTON.Click += new System.EventHandler(this.OK_BUTTON_Click);
			// 
			// UploadWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.OK_BUTTON);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.REFERENCE_BUTTON);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "UploadWindow";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public UpdateWindow()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// [参照]ボタンをクリックした時に実行されるメソッド
		/// ファイルを指定するダイアログボックスを開く
		/// </summary>
		/// <param name="sender">被操作オブジェクト</param>
		/// <param name="e">System.EventArg</param>
		private void REFERENCE_BUTTON_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog filedialogBox = new OpenFileDialog();
			filedialogBox.CheckFileExists = true;
			filedialogBox.CheckPathExists = true;
			filedialogBox.Title = StickAnalyzerForCanMessageResources.UploadFileSelectedTitle;
			filedialogBox.Filter = StickAnalyzerForCanMessageResources.HexFileFilter;

			if (filedialogBox.ShowDialog() == DialogResult.OK)
			{
				this.textBox1.Text = filedialogBox.FileName;
			}
		}

		/// <summary>
		/// ファームウェアの更新を実行する
		/// </summary>
		private void update()
		{
			// additionalData starts empty and is passed by ref so FirmwareUpdate can replace it.
			// Nothing in this class reads it afterwards. A bad hex file or reply is shown as an
			// upload error here, since an exception on this thread would end the program.
			ActionResult result;
			try
			{
				byte[] fMBinaryData = HexConverter.ConvertHexFileToBinaryData(this.textBox1.Text);
				byte[] additionalData = new byte[0];

				// アップロードを実行する
				result = DeviceManager.Instance.FirmwareUpdate(fMBinaryData, ref additionalData);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(StickAnalyzerForCanMessageResources.UploadError, ex.Message), StickAnalyzerForCanMessageResources.UploadErrorDialogBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// アップロードが失敗していると、エラーダイアログを表示する
			if (result != ActionResult.Success)
			{
				// エラーダイアログを表示する
				MessageBox.Show(string.Format(StickAnalyzerForCanMessageResources.UploadError, result), StickAnalyzerForCanMessageResources.UploadErrorDialogBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				MessageBox.Show(StickAnalyzerForCanMessageResources.UploadSuccess, StickAnalyzerForCanMessageResources.UploadSuccessTitle);
			}
		}
		
		/// <summary>
		///	[アップロード]ボタンをクリックした時に実行されるメソッド
		///	指定ファイルのチェックをしてアップロードを実行する
		/// </summary>
		/// <param name="sender">被操作オブジェクト</param>
		/// <param name="e">System.EventArg</param>
		private void OK_BUTTON_Click(object sender, System.EventArgs e)
		{
			// ファイルパスの入力チェック
			if (string.IsNullOrEmpty(this.textBox1.Text))
			{
				// テキストボックスが空白の場合、エラーダイアログを表示する
				MessageBox.Show(StickAnalyzerForCanMessageResources.UploadFileUnselectedError, StickAnalyzerForCanMessageResources.UploadFileUnselectedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (File.Exists(this.textBox1.Text) == true)
			{
				// アップロードを実行する
				try
				{
					// The messages pumped below would let a second click start another update.
					this.OK_BUTTON.Enabled = false;
					// The device must be open before the worker thread starts. It is closed below
					// only when this open succeeded, so a failed open is never followed by a
					// close.
					ActionResult result = DeviceManager.Instance.Open();
					if (result == ActionResult.Success)
					{
						// The flash runs on its own thread. This loop keeps pumping window
						// messages so the dialog still repaints while it waits, and Sleep(0) gives
						// up the rest of the time slice between pumps.
						this.updateThread = new Thread(this.update);
						this.updateThread.Start();

						while (this.updateThread.IsAlive)
						{
							Thread.Sleep(0);
							Application.DoEvents();
						}
					}
					else
					{
						MessageBox.Show(StickAnalyzerForCanMessageResources.FtdiAccessError + result.ToString(), StickAnalyzerForCanMessageResources.FtdiAccessErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// result still holds the value returned by Open here, because the worker's
					// result stays local to update().
					if (result == ActionResult.Success)
					{
						result = DeviceManager.Instance.Close();
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, StickAnalyzerForCanMessageResources.UploadErrorDialogBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// The dialog closes after any attempt, whether it succeeded, failed or threw. Only
				// an empty path or a missing file leaves it open.
				this.Close();
			}
			else
			{
				// 指定されたファイルが存在しないときはエラーダイアログを表示する
				MessageBox.Show(StickAnalyzerForCanMessageResources.UploadFileUnselectedError, StickAnalyzerForCanMessageResources.UploadFileUnselectedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
