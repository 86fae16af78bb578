/*
 * Relays line events from the communication thread toward the user interface. Only a good response
 * carries data onward. When it is called from another thread, it is moved onto the thread of
 * oMainForm, and there its response words go to cModbusParManager, which offers them to every
 * parameter.
 */
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Sterowanie aplikacją
    /// </summary>
    public static class GM2
    {
        public static MainForm oMainForm;

        //**************************************
        //zdarzenia na linii
        public static void ModbusPortOpen()
        {
            ModbusStatus(null);
        }

        public static void ModbusPortError()
        {
            ModbusStatus(null);
        }

        public static void ModbusResponseError(cModbusFrame oRamka)
        {
            ModbusStatus(oRamka);
        }

        public static void ModbusResponseOk(cModbusFrame oRamka)
        {
            if (oMainForm.InvokeRequired)
            {
                // BeginInvoke queues the same call on the UI thread and returns at once, so the
                // worker does not wait for the refresh.
                oMainForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    ModbusResponseOk(oRamka);
                }));
                return;
            }
            ModbusStatus(oRamka);
            cModbusParManager.DataRead(oRamka.wStartingAddress, oRamka.oWordResponse);
        }

        public static void ModbusStatus(cModbusFrame oRamka)
        {
        }
    }
}
