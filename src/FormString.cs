/*
 * A dialog edits one text value. It is built either from a label, a maximum length and an initial
 * string, or from a cStringParam that supplies all three. On Save, the trimmed text goes into the
 * public sValue in the first mode. In the second mode, a changed value clears the parameter's node
 * text, resets bValueOk and refreshes it, then is passed to cSender.ChangeParametr. Save and
 * Cancel carry DialogResult OK and Cancel, so a modal caller reads the outcome from ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
    public class FormString : Form
    {
        private cStringParam oStringParam = null;
        /// <summary>
        /// This holds the initial text, and after Save the trimmed text, but only when no
        /// cStringParam was given. Cancel leaves the initial value in place.
        /// </summary>
        public string sValue = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private GroupBoxEx.GroupBoxEx groupBoxExString;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;

        
        public FormString(string sLabelName,int iMax, string sValue)
        {
            InitializeComponent();
            this.sValue = sValue;
            label1.Text = sLabelName + ":"; 
            textBox1.MaxLength = iMax;
            textBox1.Text = sValue;
            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
        }

        public FormString(cStringParam oStringParam)
        {
            this.oStringParam = oStringParam;
            InitializeComponent();
            label1.Text = oStringParam.sLabelName + ":";
            textBox1.MaxLength = oStringParam.GetMax();
            textBox1.Text = oStringParam.ToString();
            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
        }

        /// <summary>
        /// Activated fires each time the window regains focus, so the text box takes the cursor
        /// again every time.
        /// </summary>
        private void FormString_Activated(object sender, EventArgs e)
        {
            textBox1.Focus();
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped, so "  abc " is saved as "abc".
            string sValue = textBox1.Text.Trim();

            if (oStringParam == null)
            {
                this.sValue = sValue;
                return;
            }

            // An unchanged value sends nothing, although the dialog still closes with OK.
            if (sValue == oStringParam.sValue)
                return;

            // The parameter is marked as not confirmed and redrawn before the new value is sent.
            oStringParam.oNodeVar.InnerText = "";
            oStringParam.bValueOk = false;
            oStringParam.Refresh();


            cSender.ChangeParametr(oStringParam.oNodeVar, sValue, true);

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            buttonCancel = new Button();
            buttonSave = new Button();
            groupBoxExString = new GroupBoxEx.GroupBoxEx();
            textBox1 = new TextBox();
            label1 = new Label();
            groupBoxExString.SuspendLayout();
            SuspendLayout();
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(341, 101);
            buttonCancel.Margin = new Padding(4, 4, 4, 4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(101, 34);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Anuluj";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            buttonSave.DialogResult = DialogResult.OK;
            buttonSave.Location = new Point(163, 101);
            buttonSave.Margin = new Padding(4, 4, 4, 4);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(101, 34);
            buttonSave.TabIndex = 2;
            buttonSave.Text = "Zapisz";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += buttonSave_Click;
            // 
            // groupBoxExString
            // 
            groupBoxExString.BackgroundPanelImage = null;
            groupBoxExString.Border_Width = 2;
            groupBoxExString.CaptionVisible = false;
            groupBoxExString.Controls.Add(textBox1);
            groupBoxExString.Controls.Add(label1);
            groupBoxExString.CornerRadius = 20;
            groupBoxExString.Dock = DockStyle.Top;
            groupBoxExString.DrawGroupBorder = true;
            groupBoxExString.DropShadowVisible = false;
            groupBoxExString.FlatStyle = FlatStyle.Flat;
            groupBoxExString.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, 238);
            groupBoxExString.ForeColor = Color.FromArgb(0, 0, 192);
            groupBoxExString.GroupBorderColor = Color.Black;
            groupBoxExString.GroupPanelColor = Color.Lavender;
            groupBoxExString.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.Shape3;
            groupBoxExString.Location = new Point(10, 10);
            groupBoxExString.Name = "groupBoxExString";
            groupBoxExString.Size = new Size(575, 74);
            groupBoxExString.TabIndex = 46;
            groupBoxExString.TabStop = false;
            groupBoxExString.Text = "Dioda LED";
            groupBoxExString.TextBackColor = Color.WhiteSmoke;
            groupBoxExString.TextBorderColor = Color.Black;
            // 
            // textBox1
            // 
            textBox1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 238);
            textBox1.Location = new Point(155, 24);
            textBox1.Margin = new Padding(4, 4, 4, 4);
            textBox1.MaxLength = 0;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(399, 26);
            textBox1.TabIndex = 24;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 238);
            label1.Location = new Point(41, 25);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(71, 20);
            label1.TabIndex = 23;
            label1.Text = "Nazwa:";
            // 
            // FormString
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Lavender;
            CancelButton = buttonCancel;
            ClientSize = new Size(595, 147);
            Controls.Add(groupBoxExString);
            Controls.Add(buttonCancel);
            Controls.Add(buttonSave);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Margin = new Padding(4, 4, 4, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormString";
            Padding = new Padding(10);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Parametr";
            Activated += FormString_Activated;
            groupBoxExString.ResumeLayout(false);
            groupBoxExString.PerformLayout();
            ResumeLayout(false);
        }
    }
}
