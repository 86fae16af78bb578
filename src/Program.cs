/*
 * Starts the WinForms app with a PDFsharp font resolver that draws every family from FreeSans
 * files in a fixed folder. It also defines two dialogs that send XML commands through cSender.
 * FormDate copies the ancestor chain of a cDateParam's XML node into a new document, adds year,
 * month and day elements, and queues an "s" command and then an "a" command. FormDownload queues
 * one "s" command per node and advances a progress bar on each response, closing once the response
 * count reaches the node count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
	//---------------------------------------------
	static class Program
	{
		//---------------------------------------------
		[STAThread]
		static void Main()
		{
			// Installed before the main form starts, so any PDF drawing begun from the UI already
			// uses this resolver.
			PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new cFontResolver();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
	//---------------------------------------------
	/// <summary>
	/// PDFsharp finds no system fonts off Windows: every family is drawn with FreeSans
	/// (Debian's fonts-freefont-ttf), in the asked style.
	/// </summary>
	class cFontResolver : PdfSharp.Fonts.IFontResolver
	{
		const string sFontFolder = "/usr/share/fonts/truetype/freefont/";
		//---------------------------------------------
		public PdfSharp.Fonts.FontResolverInfo ResolveTypeface(string sFamilyName, bool bBold, bool bItalic)
		{
			// The family name is ignored; bold plus italic gives "FreeSansBoldOblique", which
			// GetFont turns into that name plus ".ttf" in sFontFolder.
			return new PdfSharp.Fonts.FontResolverInfo("FreeSans" + (bBold ? "Bold" : "") + (bItalic ? "Oblique" : ""));
		}
		//---------------------------------------------
		public byte[] GetFont(string sFaceName)
		{
			// The face name comes from ResolveTypeface; a missing file makes ReadAllBytes throw.
			return System.IO.File.ReadAllBytes(sFontFolder + sFaceName + ".ttf");
		}
	}
	//---------------------------------------------
	public class FormDate : Form
	{
		//---------------------------------------------
		private cDateParam oDateParam;
		private System.ComponentModel.IContainer components = null;
		private Button buttonCancel;
		private Button buttonSave;
		private GroupBoxEx.GroupBoxEx groupBoxExDate;
		private DateTimePicker datePicker;
		private Label label1;
		//---------------------------------------------
		public FormDate(cDateParam oDateParam)
		{
			this.oDateParam = oDateParam;
			InitializeComponent();
			this.label1.Text = oDateParam.sLabelName + ":";
			// Rebuilding from Ticks keeps the same instant but gives a DateTime of Unspecified
			// kind.
			this.datePicker.Value = new DateTime(oDateParam.oDate.Ticks);
			//
			Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
		}
		//---------------------------------------------
		private void buttonSave_Click(object sender, EventArgs e)
		{
			// The stored value is emptied and flagged not ok before the command is queued, and
			// Refresh applies that state at once.
			this.oDateParam.oNodeVar.InnerText = "";
			this.oDateParam.bValueOk = false;
			this.oDateParam.Refresh();
			//
			System.Xml.XmlNode oNode = oDateParam.oNodeVar;
			Stack<System.Xml.XmlNode> oNodeStack = new Stack<System.Xml.XmlNode>();
			// Shallow clones (without children) are pushed from the node up to just below the
			// document, so the outermost element ends on top of the stack.
			while (oNode != null && oNode.Name != "#document")
			{
				oNodeStack.Push(oNode.CloneNode(false));
				oNode = oNode.ParentNode;
			}
			//
			System.Xml.XmlDocument oNewDocument = new System.Xml.XmlDocument();
			// Enumerating a Stack yields items in pop order without removing them, so each import
			// nests one level deeper. For the path root/a/b this builds <root><a><b/></a></root>,
			// with oNewNode left on b.
			System.Xml.XmlNode oNewNode = oNewDocument.ImportNode(oNodeStack.Pop(), false);
			System.Xml.XmlNode oRootNode = oNewNode;
			foreach (System.Xml.XmlNode oNode2 in oNodeStack)
			{
				System.Xml.XmlNode importNode = oNewDocument.ImportNode(oNode2, false);
				oNewNode.AppendChild(importNode);
				oNewNode = importNode;
			}
			//
			System.Xml.XmlNode nodeDate = oNewDocument.CreateNode(System.Xml.XmlNodeType.Element, "year", "");
			// The parts are unpadded: 5 March gives "3" and "5".
			nodeDate.InnerText = this.datePicker.Value.Year.ToString();
			oNewNode.AppendChild(nodeDate);
			nodeDate = oNewDocument.CreateNode(System.Xml.XmlNodeType.Element, "month", "");
			nodeDate.InnerText = this.datePicker.Value.Month.ToString();
			oNewNode.AppendChild(nodeDate);
			nodeDate = oNewDocument.CreateNode(System.Xml.XmlNodeType.Element, "day", "");
			nodeDate.InnerText = this.datePicker.Value.Day.ToString();
			oNewNode.AppendChild(nodeDate);
			//
			cSender.Add_Command(new cRamka("s", oRootNode.OuterXml)
			{
				delResponseError = delegate (cRamka oRamka2)
				{
					MessageBox.Show(Translate.Tr("Polecenie nie zostało wykonane"), Translate.Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			});
			// Queued after the save command, so it follows it in cSender's queue.
			cSender.Add_Command("a", "");
		}
		//---------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//---------------------------------------------
		private void InitializeComponent()
		{
			this.buttonCancel = new Button();
			this.buttonSave = new Button();
			this.groupBoxExDate = new GroupBoxEx.GroupBoxEx();
			this.datePicker = new DateTimePicker();
			this.label1 = new Label();
			this.groupBoxExDate.SuspendLayout();
			this.SuspendLayout();
			//
			// buttonCancel
			//
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.buttonCancel.Location = new Point(222, 101);
			this.buttonCancel.Margin = new Padding(5);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(101, 34);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Anuluj";
			this.buttonCancel.UseVisualStyleBackColor = true;
			//
			// buttonSave
			//
			this.buttonSave.DialogResult = DialogResult.OK;
			this.buttonSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.buttonSave.Location = new Point(67, 101);
			this.buttonSave.Margin = new Padding(5);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new Size(101, 34);
			this.buttonSave.TabIndex = 9;
			this.buttonSave.Text = "Zapisz";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
			//
			// groupBoxExDate
			//
			this.groupBoxExDate.BackgroundPanelImage = null;
			this.groupBoxExDate.Border_Width = 2;
			this.groupBoxExDate.CaptionVisible = false;
			this.groupBoxExDate.Controls.Add(this.datePicker);
			this.groupBoxExDate.Controls.Add(this.label1);
			this.groupBoxExDate.CornerRadius = 20;
			this.groupBoxExDate.Dock = DockStyle.Top;
			this.groupBoxExDate.DrawGroupBorder = true;
			this.groupBoxExDate.DropShadowVisible = false;
			this.groupBoxExDate.FlatStyle = FlatStyle.Flat;
			this.groupBoxExDate.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExDate.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExDate.GroupBorderColor = Color.Black;
			this.groupBoxExDate.GroupPanelColor = Color.Lavender;
			this.groupBoxExDate.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.Square;
			this.groupBoxExDate.Location = new Point(10, 10);
			this.groupBoxExDate.Name = "groupBoxExDate";
			this.groupBoxExDate.Size = new Size(381, 74);
			this.groupBoxExDate.TabIndex = 45;
			this.groupBoxExDate.TabStop = false;
			this.groupBoxExDate.Text = "Dioda LED";
			this.groupBoxExDate.TextBackColor = Color.WhiteSmoke;
			this.groupBoxExDate.TextBorderColor = Color.Black;
			//
			// datePicker
			//
			this.datePicker.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.datePicker.Format = DateTimePickerFormat.Short;
			this.datePicker.Location = new Point(182, 24);
			this.datePicker.Margin = new Padding(4);
			this.datePicker.Name = "datePicker";
			this.datePicker.Size = new Size(174, 26);
			this.datePicker.TabIndex = 23;
			this.datePicker.Value = new DateTime(2013, 3, 24, 0, 0, 0, 0);
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new Point(32, 25);
			this.label1.Margin = new Padding(5, 0, 5, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(71, 20);
			this.label1.TabIndex = 24;
			this.label1.Text = "Nazwa:";
			//
			// FormDate
			//
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Lavender;
			this.ClientSize = new Size(401, 149);
			this.Controls.Add(this.groupBoxExDate);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Margin = new Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDate";
			this.Padding = new Padding(10);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Parametr";
			this.groupBoxExDate.ResumeLayout(false);
			this.groupBoxExDate.PerformLayout();
			this.ResumeLayout(false);
		}
	}
	//---------------------------------------------
	public class FormDownload : Form
	{
		//---------------------------------------------
		private int iMax;
		/// <summary>
		/// Counts responses received, both ok and error.
		/// </summary>
		private int iValue;
		private System.ComponentModel.IContainer components = null;
		private Button buttonBreak;
		private ProgressBar progressBar1;
		//---------------------------------------------
		public FormDownload()
		{
			InitializeComponent();
			Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
		}
		//---------------------------------------------
		public void Download(System.Xml.XmlNodeList oNodeList)
		{
			iMax = oNodeList.Count;
			// The bar has one step fewer than the node count; with 5 nodes Maximum is 4.
			this.progressBar1.Maximum = oNodeList.Count - 1;
			this.iValue = 0;
			this.progressBar1.Value = 0;
			foreach (System.Xml.XmlNode oNode in oNodeList)
			{
				cSender.Add_Command(new cRamka("s", oNode.OuterXml)
				{
					delResponseError = Response,
					delResponseOk = Response
				});
			}
		}
		//---------------------------------------------
		public void Response(cRamka oRamka)
		{
			if (InvokeRequired)
			{
				// Responses can arrive off the UI thread; this posts the same call to the UI
				// thread and returns.
				BeginInvoke((MethodInvoker)delegate
				{
					Response(oRamka);
				});
				return;
			}
			//
			if (this.iValue < this.progressBar1.Maximum)
			{
				this.progressBar1.Value++;
			}
			this.iValue++;
			if (this.iValue >= iMax)
			{
				this.Close();
			}
		}
		//---------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//---------------------------------------------
		private void InitializeComponent()
		{
			this.buttonBreak = new Button();
			this.progressBar1 = new ProgressBar();
			this.SuspendLayout();
			//
			// buttonBreak
			//
			this.buttonBreak.DialogResult = DialogResult.Abort;
			this.buttonBreak.Location = new Point(174, 85);
			this.buttonBreak.Margin = new Padding(4);
			this.buttonBreak.Name = "buttonBreak";
			this.buttonBreak.Size = new Size(101, 34);
			this.buttonBreak.TabIndex = 7;
			this.buttonBreak.Text = "Przerwij";
			this.buttonBreak.UseVisualStyleBackColor = true;
			//
			// progressBar1
			//
			this.progressBar1.Location = new Point(29, 31);
			this.progressBar1.Margin = new Padding(4);
			this.progressBar1.MarqueeAnimationSpeed = 0;
			this.progressBar1.Maximum = 30;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(391, 28);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 8;
			this.progressBar1.Value = 1;
			//
			// FormDownload
			//
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.AliceBlue;
			this.ClientSize = new Size(444, 132);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.buttonBreak);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDownload";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Wysyłanie parametrów do loggera";
			this.ResumeLayout(false);
		}
	}
}
