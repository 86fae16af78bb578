/*
 * Edits the date and time of a cDateTimeParam with two pickers that both start from its value. On
 * save it builds one value from the date picker's day and the time picker's time of day, queues an
 * "s" frame carrying the parameter's XML through cSender, and then queues an "a" command. The
 * dialog closes through the save button's DialogResult whether or not the command later succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
	//---------------------------------------------
	/// <summary>
	/// Date and time editor for a cDateTimeParam.
	/// </summary>
	public class FormDateTime : Form
	{
		//---------------------------------------------
		private cDateTimeParam oDateTimeParam;
		private Button buttonCancel;
		private Button buttonSave;
		private GroupBoxEx.GroupBoxEx groupBoxExDateTime;
		private DateTimePicker datePicker;
		private DateTimePicker timePicker;
		private Label label1;
		//---------------------------------------------
		public FormDateTime(cDateTimeParam oDateTimeParam)
		{
			this.oDateTimeParam = oDateTimeParam;
			InitializeComponent();
			this.label1.Text = oDateTimeParam.sLabelName + ":";
			// Both pickers get the same value, each showing only its own half, the date or the
			// time.
			this.datePicker.Value = new DateTime(oDateTimeParam.oDateTime.Ticks);
			this.timePicker.Value = new DateTime(oDateTimeParam.oDateTime.Ticks);
			//
			Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
		}
		//---------------------------------------------
		private void buttonSave_Click(object sender, EventArgs e)
		{
			// Whole seconds are kept and any fraction of a second is dropped, so the saved value
			// is exact to the second.
			DateTime oDT = new DateTime(datePicker.Value.Year, datePicker.Value.Month, datePicker.Value.Day,
										timePicker.Value.Hour, timePicker.Value.Minute, timePicker.Value.Second);
			// A failure is reported only through this delegate, with a message box, after the
			// dialog has already closed.
			cSender.Add_Command(new cRamka("s", oDateTimeParam.Get_XML(oDT).OuterXml)
			{
				delResponseError = delegate (cRamka oRamka2)
				{
					MessageBox.Show(Translate.Tr("Polecenie nie zostało wykonane"), Translate.Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			});
			// Queued right after the "s" frame and regardless of its outcome.
			cSender.Add_Command("a", "");
		}
		//---------------------------------------------
		private void InitializeComponent()
		{
			this.buttonCancel = new Button();
			this.buttonSave = new Button();
			this.groupBoxExDateTime = new GroupBoxEx.GroupBoxEx();
			this.datePicker = new DateTimePicker();
			this.timePicker = new DateTimePicker();
			this.label1 = new Label();
			this.groupBoxExDateTime.SuspendLayout();
			this.SuspendLayout();
			//
			// buttonCancel
			//
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(222, 101);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(101, 34);
			this.buttonCancel.Text = "Anuluj";
			this.buttonCancel.UseVisualStyleBackColor = true;
			//
			// buttonSave
			//
			this.buttonSave.DialogResult = DialogResult.OK;
			this.buttonSave.Location = new Point(67, 101);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new Size(101, 34);
			this.buttonSave.Text = "Zapisz";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
			//
			// groupBoxExDateTime
			//
			this.groupBoxExDateTime.CaptionVisible = false;
			this.groupBoxExDateTime.Controls.Add(this.datePicker);
			this.groupBoxExDateTime.Controls.Add(this.timePicker);
			this.groupBoxExDateTime.Controls.Add(this.label1);
			this.groupBoxExDateTime.Dock = DockStyle.Top;
			this.groupBoxExDateTime.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExDateTime.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExDateTime.GroupPanelColor = Color.Lavender;
			this.groupBoxExDateTime.Location = new Point(10, 10);
			this.groupBoxExDateTime.Name = "groupBoxExDateTime";
			this.groupBoxExDateTime.Size = new Size(401, 74);
			//
			// datePicker
			//
			this.datePicker.Format = DateTimePickerFormat.Short;
			this.datePicker.Location = new Point(150, 24);
			this.datePicker.Name = "datePicker";
			this.datePicker.Size = new Size(135, 26);
			//
			// timePicker
			//
			this.timePicker.Format = DateTimePickerFormat.Time;
			this.timePicker.Location = new Point(291, 24);
			this.timePicker.Name = "timePicker";
			this.timePicker.ShowUpDown = true;
			this.timePicker.Size = new Size(105, 26);
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 25);
			this.label1.Name = "label1";
			this.label1.Text = "Nazwa:";
			//
			// FormDateTime
			//
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Lavender;
			this.ClientSize = new Size(421, 149);
			this.Controls.Add(this.groupBoxExDateTime);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDateTime";
			this.Padding = new Padding(10);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Parametr";
			this.groupBoxExDateTime.ResumeLayout(false);
			this.groupBoxExDateTime.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
