/*
 * Small fixed tool window with one centred bold label. label1 is public so a caller can replace
 * the translated message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
	/// <summary>
	/// Small "please wait" window shown while a chart, a file or a document is prepared.
	/// </summary>
	public class FormWait : Form
	{
		public Label label1;
		//---------------------------------------------
		public FormWait()
		{
			InitializeComponent();
			Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
		}
		//---------------------------------------------
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.Dock = DockStyle.Fill;
			this.label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.label1.Name = "label1";
			this.label1.Text = "Czekaj...";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			//
			// FormWait
			//
			this.BackColor = Color.Lavender;
			this.ClientSize = new Size(320, 80);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "FormWait";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Czekaj";
			this.ResumeLayout(false);
		}
	}
}
