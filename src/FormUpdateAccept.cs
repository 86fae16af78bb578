/*
 * Modal dialog that shows the offered version, the running version and the update's description,
 * and returns the user's choice as its dialog result. Enter picks Yes and Esc picks No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
	//---------------------------------------------
	/// <summary>
	/// Asks whether to install the new version: Tak gives DialogResult.Yes, Nie DialogResult.No.
	/// </summary>
	public class FormUpdateAccept : Form
	{
		private Label labelInfo;
		private Label labelNew;
		private Label labelNewVersion;
		private Label labelCurrent;
		private Label labelCurrentVersion;
		private TextBox textBoxDescription;
		private Button buttonYes;
		private Button buttonNo;
		//---------------------------------------------
		public FormUpdateAccept(Icon oIcon, UpdateXml oUpdate, Version oCurrentVersion)
		{
			InitializeComponent();
			// Translation works on the controls, so it must follow InitializeComponent, which
			// creates them.
			Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
			// Set after the translation: the values are not translated
			this.Icon = oIcon;
			this.labelNewVersion.Text = oUpdate.Version.ToString();
			this.labelCurrentVersion.Text = oCurrentVersion.ToString();
			this.textBoxDescription.Text = oUpdate.Description;
		}
		//---------------------------------------------
		private void InitializeComponent()
		{
			this.labelInfo = new Label();
			this.labelNew = new Label();
			this.labelNewVersion = new Label();
			this.labelCurrent = new Label();
			this.labelCurrentVersion = new Label();
			this.textBoxDescription = new TextBox();
			this.buttonYes = new Button();
			this.buttonNo = new Button();
			this.SuspendLayout();
			//
			// labelInfo
			//
			this.labelInfo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.labelInfo.Location = new Point(20, 15);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new Size(380, 22);
			this.labelInfo.Text = "Zainstalować nową wersję programu?";
			//
			// labelNew
			//
			this.labelNew.Location = new Point(20, 47);
			this.labelNew.Name = "labelNew";
			this.labelNew.Size = new Size(140, 20);
			this.labelNew.Text = "Nowa wersja:";
			//
			// labelNewVersion
			//
			this.labelNewVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.labelNewVersion.Location = new Point(160, 47);
			this.labelNewVersion.Name = "labelNewVersion";
			this.labelNewVersion.Size = new Size(200, 20);
			//
			// labelCurrent
			//
			this.labelCurrent.Location = new Point(20, 70);
			this.labelCurrent.Name = "labelCurrent";
			this.labelCurrent.Size = new Size(140, 20);
			this.labelCurrent.Text = "Obecna wersja:";
			//
			// labelCurrentVersion
			//
			this.labelCurrentVersion.Location = new Point(160, 70);
			this.labelCurrentVersion.Name = "labelCurrentVersion";
			this.labelCurrentVersion.Size = new Size(200, 20);
			//
			// textBoxDescription
			//
			this.textBoxDescription.Location = new Point(20, 98);
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.ReadOnly = true;
			this.textBoxDescription.ScrollBars = ScrollBars.Vertical;
			this.textBoxDescription.Size = new Size(380, 110);
			this.textBoxDescription.TabStop = false;
			//
			// buttonYes
			//
			this.buttonYes.DialogResult = DialogResult.Yes;
			this.buttonYes.Location = new Point(90, 222);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new Size(101, 30);
			this.buttonYes.TabIndex = 0;
			this.buttonYes.Text = "Tak";
			this.buttonYes.UseVisualStyleBackColor = true;
			//
			// buttonNo
			//
			this.buttonNo.DialogResult = DialogResult.No;
			this.buttonNo.Location = new Point(230, 222);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new Size(101, 30);
			this.buttonNo.TabIndex = 1;
			this.buttonNo.Text = "Nie";
			this.buttonNo.UseVisualStyleBackColor = true;
			//
			// FormUpdateAccept
			//
			this.AcceptButton = this.buttonYes;
			this.BackColor = Color.Lavender;
			this.CancelButton = this.buttonNo;
			this.ClientSize = new Size(420, 266);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.labelNew);
			this.Controls.Add(this.labelNewVersion);
			this.Controls.Add(this.labelCurrent);
			this.Controls.Add(this.labelCurrentVersion);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.buttonYes);
			this.Controls.Add(this.buttonNo);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUpdateAccept";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Aktualizacja programu";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
