/*
 * Downloads the update into a temporary file while a progress bar tracks it, and keeps the file
 * only if its MD5 matches the expected one. The transfer starts when the form is first shown. The
 * completion handler sets the dialog result, which closes the modal form. Closing the form earlier
 * cancels the transfer instead, and any download that fails a check is deleted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Logger
{
	//---------------------------------------------
	/// <summary>
	/// Downloads the new version into TempFilePath with a progress bar and checks its MD5.
	/// DialogResult: OK when downloaded and the MD5 agrees, Abort when Przerwij stops it, No otherwise.
	/// </summary>
	public class FormUpdateDownload : Form
	{
		/// <summary>
		/// GetTempFileName creates an empty file as soon as the form is constructed, and the
		/// download overwrites it.
		/// </summary>
		public readonly string TempFilePath = Path.GetTempFileName();
		private Uri oUri;
		private string sMD5;
		private WebClient oWebClient = new WebClient();
		private Label label1;
		private ProgressBar progressBar1;
		private Button buttonBreak;
		//---------------------------------------------
		public FormUpdateDownload(Uri oUri, string sMD5, Icon oIcon)
		{
			this.oUri = oUri;
			this.sMD5 = sMD5;
			InitializeComponent();
			Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
			this.Icon = oIcon;
			oWebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(oWebClient_DownloadProgressChanged);
			oWebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(oWebClient_DownloadFileCompleted);
		}
		//---------------------------------------------
		private void FormUpdateDownload_Shown(object sender, EventArgs e)
		{
			// Started once the form runs its message loop, so the events come back on this thread
			oWebClient.DownloadFileAsync(oUri, TempFilePath);
		}
		//---------------------------------------------
		private void oWebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			this.progressBar1.Value = e.ProgressPercentage;
		}
		//---------------------------------------------
		private void oWebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// Evaluation stops at the first false term, so the file is hashed only after a
			// transfer that finished without cancel or error. Letter case is ignored when the
			// hashes are compared.
			bool bOk = !e.Cancelled && e.Error == null && string.Equals(UpdateXml.GetMD5(TempFilePath), sMD5, StringComparison.OrdinalIgnoreCase);
			// A refused or broken-off download is not kept
			if (!bOk)
				File.Delete(TempFilePath);
			// Cancelled only by closing the form, which has already set its result
			if (!e.Cancelled)
				this.DialogResult = bOk ? DialogResult.OK : DialogResult.No;
		}
		//---------------------------------------------
		private void FormUpdateDownload_FormClosing(object sender, FormClosingEventArgs e)
		{
			// IsBusy is false once the completion handler has run, so a normal close keeps the
			// result that handler set.
			if (oWebClient.IsBusy)
			{
				oWebClient.CancelAsync();
				this.DialogResult = DialogResult.Abort;
			}
		}
		//---------------------------------------------
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.progressBar1 = new ProgressBar();
			this.buttonBreak = new Button();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.Location = new Point(29, 10);
			this.label1.Name = "label1";
			this.label1.Size = new Size(391, 20);
			this.label1.Text = "Pobieranie aktualizacji...";
			//
			// progressBar1
			//
			this.progressBar1.Location = new Point(29, 35);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(391, 28);
			this.progressBar1.TabIndex = 8;
			//
			// buttonBreak
			//
			this.buttonBreak.DialogResult = DialogResult.Abort;
			this.buttonBreak.Location = new Point(174, 80);
			this.buttonBreak.Name = "buttonBreak";
			this.buttonBreak.Size = new Size(101, 34);
			this.buttonBreak.TabIndex = 7;
			this.buttonBreak.Text = "Przerwij";
			this.buttonBreak.UseVisualStyleBackColor = true;
			//
			// FormUpdateDownload
			//
			this.BackColor = Color.AliceBlue;
			this.CancelButton = this.buttonBreak;
			this.ClientSize = new Size(444, 128);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.buttonBreak);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUpdateDownload";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Aktualizacja programu";
			this.FormClosing += new FormClosingEventHandler(this.FormUpdateDownload_FormClosing);
			this.Shown += new EventHandler(this.FormUpdateDownload_Shown);
			this.ResumeLayout(false);
		}
	}
}
