/*
 * Binds a Modbus parameter to a WinForms container: the constructor finds the container's TextBox
 * and Button, subscribes to the parameter's refresh delegate, starts switched off and registers
 * itself in a static list. A button click asks the parameter to change unless it is locked.
 * Refresh writes the parameter's text into the TextBox. The static manager refreshes or switches
 * all registered bindings at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Logger
{
    public class cModbusBaseControlPar
    {
        protected cModbusBasePar oModbusPar = null;
        protected Control oParentControl;
        protected TextBox oTextBox = null;
        protected Button oButton = null;
        public bool bOnOff;

        // ************************************************
        public cModbusBaseControlPar(
            cModbusBasePar oModbusPar,
            Control oParentControl)
        {
            this.oModbusPar = oModbusPar;
            this.oParentControl = oParentControl;

            // Subscribing lets the parameter push its new value by invoking Refresh.
            if (oModbusPar != null)
                oModbusPar.delRefresh += new cModbusBasePar.delegateRefresh(Refresh);

            // cerco controlli TextBox e Button tra i figli del parentcontrol

            foreach (Control oControl in oParentControl.Controls)
            {
                // With several TextBoxes or Buttons, the last one found is kept in the field, but
                // every Button found gets the click handler.
                if (oControl is TextBox)
                {
                    oTextBox = (TextBox)oControl;
                    oTextBox.Enabled = false;
                }

                if (oControl is Button)
                {
                    oButton = (Button)oControl;
                    oButton.Enabled = false;
                    oButton.Click += new EventHandler(button_Click);
                }
            }

            //setto off
            OnOff(false);



            cControlManager2.oControlList.Add(this);
        }

        // ************************************************
        void button_Click(object sender, EventArgs e)
        {
            //protezioni
            if (oModbusPar == null)
                return;

            if (oModbusPar.bLocked)
                return;

            this.oModbusPar.ChangeParameter();
        }

        // ************************************************
        public void Refresh()
        {
            String sText = "";
            if (oModbusPar != null)
                sText = this.oModbusPar.ToString();

            // While switched off, the TextBox is blanked even when a parameter exists.
            if (!bOnOff)
                sText = "";

            //visualizzo testo su controlli figli
            if (oTextBox != null)
                oTextBox.Text = sText;
        }

        // ************************************************
        public void OnOff(Boolean bOnOff)
        {
            this.bOnOff = bOnOff;
            // Disabling the container and each direct child keeps the button unclickable while
            // off; the trailing Refresh then matches the text to the new state.
            oParentControl.Enabled = bOnOff;

            foreach (Control oControl in oParentControl.Controls)
            {
                oControl.Enabled = bOnOff;
            }


            Refresh();
        }
    }

    // ************************************************
    static class cControlManager2
    {
        /// <summary>
        /// Each binding adds itself here on construction, and the shown code never removes one, so
        /// both methods reach all of them.
        /// </summary>
        public static List<cModbusBaseControlPar> oControlList = new List<cModbusBaseControlPar>();

        public static void RefreshControls()
        {
            foreach (cModbusBaseControlPar oControlPar in oControlList)
            {
                oControlPar.Refresh();
            }
        }

        public static void OnOff(Boolean bOnOff)
        {
            foreach (cModbusBaseControlPar oControlPar in oControlList)
            {
                oControlPar.OnOff(bOnOff);
            }
        }
    }

}
