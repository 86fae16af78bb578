/*
 * A small fixed dialog shows a progress bar that a caller advances by calling Progress once per
 * step. The counter wraps back to zero when it reaches Maximum, so the bar cycles instead of
 * running past its end. OnShown centres the window on its owner and copies iMax into the bar's
 * Maximum, so iMax must be set before the form is shown. Closing the form by any route, the button
 * included, sets bBreak on the public oRamka field when it is not null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
    public class FormOdczyt : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar1;
        public cRamka oRamka;
        private int Value;
        private System.Windows.Forms.Button buttonBreak;
        /// <summary>
        /// Read only in OnShown, so changing it after the form is shown does not alter the bar.
        /// </summary>
        public int iMax = 30;
        public FormOdczyt()
        {

            InitializeComponent();
            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
        }

        public void Progress(cRamka oRamka)
        {
            // With Maximum 30, the thirtieth call leaves Value at 30. The next call resets it to 0
            // and then increments it, so the bar shows 1.
            if (Value >= progressBar1.Maximum)  //prevent errorCode -2147483645
                Value = 0;

            Value++;
            SetProgressNoAnimation(progressBar1, Value);
            
            // This passes the frame from the parameter, not the oRamka field, which the parameter
            // shadows here.
            GM.FormOdczytProgressBar(oRamka);
        }

        private void FormOdczyt_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (oRamka != null)
                oRamka.bBreak = true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (Owner != null && this.StartPosition == FormStartPosition.Manual)
            {

                // Each form the owner already owns shifts the dialog by one pixel on both axes.
                // For example, 2 owned forms place it 2 pixels right of and below exact centre.
                int c = Owner.OwnedForms.Length;
                Point p = new Point(Owner.Left + Owner.Width / 2 - this.Width / 2 + c,
                                    Owner.Top + Owner.Height / 2 - this.Height / 2 + c);
                this.Location = p;
            }
            progressBar1.Maximum = iMax;
        }

        private void SetProgressNoAnimation(ProgressBar pb, int value)
        {
            // To get around the progressive animation, we need to move the 
            // progress bar backwards.
            if (value == pb.Maximum)
            {
                
                // When value equals Maximum, value+1 is out of range. Maximum is raised for a
                // moment, and lowering it again pulls Value back down to Maximum.
                pb.Maximum = value + 1;      // Special case as value can't be set greater than Maximum.
                pb.Value = value + 1;        // Move past
                pb.Maximum = value;       // Move back
            }
            else
            {
                // For any value below Maximum, value+1 is still within range.
                pb.Value = value + 1;       // Move past
            }

            pb.Value = value;        // Move to correct value
        }

        private void buttonBreak_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which sets the stop flag. The button's DialogResult of
            // Abort is what a modal caller gets back.
            Close();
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
            progressBar1 = new ProgressBar();
            buttonBreak = new Button();
            SuspendLayout();
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(35, 28);
            progressBar1.Margin = new Padding(4);
            progressBar1.MarqueeAnimationSpeed = 0;
            progressBar1.Maximum = 30;
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(315, 28);
            progressBar1.Step = 1;
            progressBar1.TabIndex = 0;
            progressBar1.Value = 20;
            // 
            // buttonBreak
            // 
            buttonBreak.DialogResult = DialogResult.Abort;
            buttonBreak.Location = new Point(139, 74);
            buttonBreak.Margin = new Padding(4);
            buttonBreak.Name = "buttonBreak";
            buttonBreak.Size = new Size(101, 34);
            buttonBreak.TabIndex = 6;
            buttonBreak.Text = "Przerwij";
            buttonBreak.UseVisualStyleBackColor = true;
            buttonBreak.Click += buttonBreak_Click;
            // 
            // FormOdczyt
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.AliceBlue;
            ClientSize = new Size(377, 119);
            Controls.Add(buttonBreak);
            Controls.Add(progressBar1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ImeMode = ImeMode.On;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormOdczyt";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Odczyt danych";
            FormClosed += FormOdczyt_FormClosed;
            ResumeLayout(false);
        }
    }
}
