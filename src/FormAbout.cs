/*
 * Shows an about box with the product name and the executing assembly's version, prefixed by the
 * translated "Wersja ", then translates the form's controls from Polish into the current language.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Logger
{
	/// <summary>
	/// Pomoc → O programie: the product name and its version.
	/// </summary>
	public class FormAbout : Form
	{
		private Label labelProduct;
		private Label labelVersion;
		private Button buttonOk;
		//---------------------------------------------
		public FormAbout()
		{
			InitializeComponent();
			this.labelProduct.Text = Application.ProductName;
			this.labelVersion.Text = Translate.Tr("Wersja ") + Assembly.GetExecutingAssembly().GetName().Version.ToString();
			// Runs after the texts are set, so the label captions are passed through the
			// translator as well.
			Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
		}
		//---------------------------------------------
		private void InitializeComponent()
		{
			this.labelProduct = new Label();
			this.labelVersion = new Label();
			this.buttonOk = new Button();
			this.SuspendLayout();
			//
			// labelProduct
			//
			this.labelProduct.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.labelProduct.Location = new Point(20, 20);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.Size = new Size(300, 26);
			//
			// labelVersion
			//
			this.labelVersion.Location = new Point(20, 56);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new Size(300, 22);
			//
			// buttonOk
			//
			this.buttonOk.DialogResult = DialogResult.OK;
			this.buttonOk.Location = new Point(120, 92);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new Size(101, 30);
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			//
			// FormAbout
			//
			this.AcceptButton = this.buttonOk;
			this.BackColor = Color.Lavender;
			this.ClientSize = new Size(340, 136);
			this.Controls.Add(this.labelProduct);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "O programie";
			this.ResumeLayout(false);
		}
	}
}
