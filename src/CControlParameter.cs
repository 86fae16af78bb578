using System;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Binds one path of the logger's data to its controls: a text box showing the value, a button
    /// opening the value's editor, and the panel, label and group box around them. The controls
    /// come from the designer, or are made by CreateControl/CreateButton for the service tabs.
    /// </summary>
    public class cControlParameter
    {
        public string sPath = "";
        public cParametr oParametr;
        public Control oGroupBox;
        public Panel oPanel;
        public Label oLabel;
        public TextBox oTextBox;
        public Button oButton;
        public bool bSizeable;

        public cControlParameter(string sName)
        {
        }

        /// <summary>
        /// Makes a group box titled sName; oControl receives the panel inside it that takes the
        /// group's children.
        /// </summary>
        public static Control CreateGroupBox(string sName, ref Control oControl)
        {
            GroupBoxEx.GroupBoxEx oGroupBox = new GroupBoxEx.GroupBoxEx();
            oGroupBox.Text = sName;
            oGroupBox.AutoSize = true;
            oGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            oGroupBox.GroupPanelColor = Color.Lavender;
            oGroupBox.ForeColor = Color.FromArgb(0, 0, 192);

            FlowLayoutPanel oFlowPanel = new FlowLayoutPanel();
            oFlowPanel.AutoSize = true;
            oFlowPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            oFlowPanel.FlowDirection = FlowDirection.TopDown;
            oFlowPanel.Location = new Point(6, 20);
            oFlowPanel.ForeColor = Color.Black;
            oGroupBox.Controls.Add(oFlowPanel);

            oControl = oFlowPanel;
            return oGroupBox;
        }

        /// <summary>
        /// Makes a panel holding a label with sName and a read-only text box for the value.
        /// </summary>
        public void CreateControl(string sName)
        {
            oPanel = new Panel();
            oPanel.Size = new Size(360, 28);

            oLabel = new Label();
            oLabel.Text = sName;
            oLabel.Location = new Point(0, 5);
            oLabel.Size = new Size(140, 20);
            oPanel.Controls.Add(oLabel);

            oTextBox = new TextBox();
            oTextBox.ReadOnly = true;
            oTextBox.Location = new Point(145, 2);
            oTextBox.Size = new Size(150, 22);
            oPanel.Controls.Add(oTextBox);
        }

        public void CreateButton()
        {
            oButton = new Button();
            oButton.Text = "...";
            oButton.Location = new Point(300, 1);
            oButton.Size = new Size(40, 24);
            oPanel.Controls.Add(oButton);
        }

        public void Add(Control oControl)
        {
            oControl.Controls.Add(oPanel);
        }

        /// <summary>
        /// A locked value (bLocked, or bLocked2 while its trigger is off) opens no editor.
        /// </summary>
        public void button_Click(object sender, EventArgs e)
        {
            if (oParametr == null || oParametr.bLocked || oParametr.bLocked2)
                return;

            oParametr.Change_Parametr();
        }

        /// <summary>
        /// Shows the value. With bOverwrite false, a text the user has changed in the box is kept.
        /// The button works only for a known value that is not locked.
        /// </summary>
        public virtual void Refresh(bool bOverwrite)
        {
            string sText = oParametr == null ? "" : oParametr.ToString();
            bool bValueOk = oParametr != null && oParametr.bValueOk;

            if (oTextBox != null)
            {
                if (bOverwrite || !oTextBox.Modified)
                {
                    oTextBox.Text = sText;
                    oTextBox.Modified = false;
                }
                oTextBox.Enabled = bValueOk;
                // Made for the service tabs: the box grows to show its whole value.
                if (bSizeable)
                    oTextBox.Width = Math.Max(150, TextRenderer.MeasureText(sText, oTextBox.Font).Width + 10);
            }

            if (oButton != null)
                oButton.Enabled = bValueOk && !oParametr.bLocked && !oParametr.bLocked2;
        }
    }

    /// <summary>
    /// A trigger shown as a check box: checked while its value is "true".
    /// </summary>
    public class cCheckBoxParameter : cControlParameter
    {
        public CheckBox oCheckBox;

        public cCheckBoxParameter(string sName) : base(sName)
        {
        }

        public override void Refresh(bool bOverwrite)
        {
            base.Refresh(bOverwrite);
            if (oCheckBox != null)
            {
                oCheckBox.Checked = oParametr != null && oParametr.sValue == "true";
                oCheckBox.Enabled = oParametr != null && oParametr.bValueOk;
            }
        }
    }

    /// <summary>
    /// A calibration value (x0/x1) of the service mode: its button is shown only while the logger
    /// has the value unlocked, that is in calibration mode.
    /// </summary>
    public class cControlParametrKalibracja : cControlParameter
    {
        public cControlParametrKalibracja(string sName) : base(sName)
        {
        }

        public override void Refresh(bool bOverwrite)
        {
            base.Refresh(bOverwrite);
            if (oButton != null)
                oButton.Visible = oParametr != null && !oParametr.bLocked;
        }
    }
}
