namespace Logger
{
	partial class FormDateTimeCheckBox
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonToday;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.CheckBox checkBoxStartBtn;
		private System.Windows.Forms.CheckBox checkBoxStartTime;
		private GroupBoxEx.GroupBoxEx groupBoxEx;
		private System.Windows.Forms.DateTimePicker timePicker;
		private System.Windows.Forms.DateTimePicker datePicker;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonToday = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.checkBoxStartBtn = new System.Windows.Forms.CheckBox();
			this.checkBoxStartTime = new System.Windows.Forms.CheckBox();
			this.groupBoxEx = new GroupBoxEx.GroupBoxEx();
			this.timePicker = new System.Windows.Forms.DateTimePicker();
			this.datePicker = new System.Windows.Forms.DateTimePicker();
			this.groupBoxEx.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonToday
			// 
			this.buttonToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonToday.Location = new System.Drawing.Point(111, 189);
			this.buttonToday.Margin = new System.Windows.Forms.Padding(4);
			this.buttonToday.Name = "buttonToday";
			this.buttonToday.Size = new System.Drawing.Size(103, 34);
			this.buttonToday.TabIndex = 7;
			this.buttonToday.Text = "Aktualny czas";
			this.buttonToday.UseVisualStyleBackColor = true;
			this.buttonToday.Click += new System.EventHandler(this.buttonToday_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonCancel.Location = new System.Drawing.Point(392, 189);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(101, 34);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Anuluj";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonSave
			// 
			this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonSave.Location = new System.Drawing.Point(254, 189);
			this.buttonSave.Margin = new System.Windows.Forms.Padding(4);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(101, 34);
			this.buttonSave.TabIndex = 8;
			this.buttonSave.Text = "Zapisz";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// checkBoxStartBtn
			// 
			this.checkBoxStartBtn.AutoSize = true;
			this.checkBoxStartBtn.Location = new System.Drawing.Point(36, 100);
			this.checkBoxStartBtn.Name = "checkBoxStartBtn";
			this.checkBoxStartBtn.Size = new System.Drawing.Size(237, 24);
			this.checkBoxStartBtn.TabIndex = 33;
			this.checkBoxStartBtn.Text = "Przyciskiem na loggerze";
			this.checkBoxStartBtn.UseVisualStyleBackColor = true;
			// 
			// checkBoxStartTime
			// 
			this.checkBoxStartTime.AutoSize = true;
			this.checkBoxStartTime.Location = new System.Drawing.Point(36, 45);
			this.checkBoxStartTime.Name = "checkBoxStartTime";
			this.checkBoxStartTime.Size = new System.Drawing.Size(197, 24);
			this.checkBoxStartTime.TabIndex = 34;
			this.checkBoxStartTime.Text = "O ustalonym czasie";
			this.checkBoxStartTime.UseVisualStyleBackColor = true;
			this.checkBoxStartTime.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// groupBoxEx
			// 
			this.groupBoxEx.BackgroundPanelImage = null;
			this.groupBoxEx.Border_Width = 2;
			this.groupBoxEx.Controls.Add(this.checkBoxStartTime);
			this.groupBoxEx.Controls.Add(this.checkBoxStartBtn);
			this.groupBoxEx.Controls.Add(this.timePicker);
			this.groupBoxEx.Controls.Add(this.datePicker);
			this.groupBoxEx.CornerRadius = 20;
			this.groupBoxEx.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxEx.DrawGroupBorder = true;
			this.groupBoxEx.DropShadowVisible = false;
			this.groupBoxEx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxEx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.groupBoxEx.GroupBorderColor = System.Drawing.Color.Black;
			this.groupBoxEx.GroupPanelColor = System.Drawing.Color.Lavender;
			this.groupBoxEx.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxEx.Location = new System.Drawing.Point(10, 10);
			this.groupBoxEx.Margin = new System.Windows.Forms.Padding(0);
			this.groupBoxEx.Name = "groupBoxEx";
			this.groupBoxEx.Size = new System.Drawing.Size(590, 156);
			this.groupBoxEx.TabIndex = 47;
			this.groupBoxEx.TabStop = false;
			this.groupBoxEx.Text = "Nazwa";
			this.groupBoxEx.TextBackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBoxEx.TextBorderColor = System.Drawing.Color.Black;
			// 
			// timePicker
			// 
			this.timePicker.CustomFormat = "";
			this.timePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.timePicker.Location = new System.Drawing.Point(436, 45);
			this.timePicker.Name = "timePicker";
			this.timePicker.ShowUpDown = true;
			this.timePicker.Size = new System.Drawing.Size(131, 26);
			this.timePicker.TabIndex = 27;
			// 
			// datePicker
			// 
			this.datePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datePicker.Location = new System.Drawing.Point(274, 45);
			this.datePicker.Name = "datePicker";
			this.datePicker.Size = new System.Drawing.Size(138, 26);
			this.datePicker.TabIndex = 26;
			this.datePicker.Value = new System.DateTime(2013, 3, 24, 0, 0, 0, 0);
			// 
			// FormDateTimeCheckBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(610, 236);
			this.Controls.Add(this.groupBoxEx);
			this.Controls.Add(this.buttonToday);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDateTimeCheckBox";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Parametr";
			this.Load += new System.EventHandler(this.FormDateTimeCheckBox_Load);
			this.groupBoxEx.ResumeLayout(false);
			this.groupBoxEx.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
