/*
 * Dialog for editing a boolean parameter with Tak and Nie radio buttons. The constructor
 * preselects Nie only when the value is "false", then translates the form. Save compares the
 * chosen t or f with the node text. When they differ, it blanks the node, marks the parameter
 * invalid and hands the new value to cSender.ChangeParametr.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;



namespace Logger
{
	public class FormBool : Form
	{
        private cBooleanParam oBooleanParam;

        private IContainer components = null;
        private Button buttonCancel;
        private Button buttonSave;
        private GroupBoxEx.GroupBoxEx groupBoxExBool;
        private RadioButton radioButtonTrue;
        private RadioButton radioButtonFalse;
        private Label label1;

        public FormBool(cBooleanParam oBooleanParam)
        {
            InitializeComponent();

            this.oBooleanParam = oBooleanParam;

            label1.Text = oBooleanParam.sLabelName + ":";

            // Any other value, including an empty one, preselects Tak.
            if(oBooleanParam.sValue == "false")            
                radioButtonFalse.Checked = true;
            
            else
                radioButtonTrue.Checked = true;




            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
        }



        private void buttonSave_Click(object sender, EventArgs e)
        {
            string sValue = "t";

            if (radioButtonFalse.Checked)
                sValue = "f";

            // An unchanged value returns early; the dialog still closes with OK because buttonSave
            // has a DialogResult.
            if (sValue == oBooleanParam.oNodeVar.InnerText)
                return;

			// The local node is blanked and refreshed before sending, so the old value is no
			// longer shown once the change has been handed off.
			oBooleanParam.oNodeVar.InnerText = "";
            oBooleanParam.bValueOk = false;
			oBooleanParam.Refresh();

			cSender.ChangeParametr(oBooleanParam.oNodeVar, sValue, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxExBool = new GroupBoxEx.GroupBoxEx();
            this.radioButtonTrue = new System.Windows.Forms.RadioButton();
            this.radioButtonFalse = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxExBool.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(261, 103);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(101, 34);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.Location = new System.Drawing.Point(112, 103);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(101, 34);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Zapisz";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxExBool
            // 
            this.groupBoxExBool.BackgroundPanelImage = null;
            this.groupBoxExBool.Border_Width = 2;
            this.groupBoxExBool.CaptionVisible = false;
            this.groupBoxExBool.Controls.Add(this.radioButtonTrue);
            this.groupBoxExBool.Controls.Add(this.radioButtonFalse);
            this.groupBoxExBool.Controls.Add(this.label1);
            this.groupBoxExBool.CornerRadius = 20;
            this.groupBoxExBool.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxExBool.DrawGroupBorder = true;
            this.groupBoxExBool.DropShadowVisible = false;
            this.groupBoxExBool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxExBool.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxExBool.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.groupBoxExBool.GroupBorderColor = System.Drawing.Color.Black;
            this.groupBoxExBool.GroupPanelColor = System.Drawing.Color.Lavender;
            this.groupBoxExBool.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.Rounded;
            this.groupBoxExBool.Location = new System.Drawing.Point(10, 10);
            this.groupBoxExBool.Name = "groupBoxExBool";
            this.groupBoxExBool.Size = new System.Drawing.Size(454, 74);
            this.groupBoxExBool.TabIndex = 43;
            this.groupBoxExBool.TabStop = false;
            this.groupBoxExBool.Text = "Dioda LED";
            this.groupBoxExBool.TextBackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxExBool.TextBorderColor = System.Drawing.Color.Black;
            // 
            // radioButtonTrue
            // 
            this.radioButtonTrue.AutoSize = true;
            this.radioButtonTrue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonTrue.Location = new System.Drawing.Point(364, 26);
            this.radioButtonTrue.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonTrue.Name = "radioButtonTrue";
            this.radioButtonTrue.Size = new System.Drawing.Size(60, 24);
            this.radioButtonTrue.TabIndex = 26;
            this.radioButtonTrue.TabStop = true;
            this.radioButtonTrue.Text = "Tak";
            this.radioButtonTrue.UseVisualStyleBackColor = true;
            // 
            // radioButtonFalse
            // 
            this.radioButtonFalse.AutoSize = true;
            this.radioButtonFalse.Checked = true;
            this.radioButtonFalse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonFalse.Location = new System.Drawing.Point(275, 25);
            this.radioButtonFalse.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonFalse.Name = "radioButtonFalse";
            this.radioButtonFalse.Size = new System.Drawing.Size(58, 24);
            this.radioButtonFalse.TabIndex = 25;
            this.radioButtonFalse.TabStop = true;
            this.radioButtonFalse.Text = "Nie";
            this.radioButtonFalse.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(35, 28);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 20);
            this.label1.TabIndex = 24;
            this.label1.Text = "Start od przycisku:";
            // 
            // FormBool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(474, 149);
            this.Controls.Add(this.groupBoxExBool);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBool";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametr";
            this.groupBoxExBool.ResumeLayout(false);
            this.groupBoxExBool.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
