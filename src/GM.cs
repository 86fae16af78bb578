/*
 * Acts as a static hub between the serial-port code and the user interface. Other classes add
 * handlers to its delegate fields, and callers report events through its methods, which raise
 * those delegates only when they are set. The status methods (PortError, PortOpen,
 * StartReadConfiguration, ReadConfigurationOk, ResponseError) first write eLoggerStatus and then
 * call LoggerStatusChanged, which raises delLoggerStatusChanged only when the status differs from
 * the last one reported. LoggerActive and LoggerNotActive switch the controls and menu items
 * registered through AddEnableObject on or off. Log and Exception write to a tree view, the
 * console and the debug output, re-posting themselves to the UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Logger
{
    static public class GM
    {
        public delegate void delegateCableUSBConnected();
        public delegate void delegateCableUSBDisconnected();
        public delegate void delegateFormOdczytProgressBar(cRamka oRamka);
        public delegate void delegateLoggerActive();
        public delegate void delegateLoggerNotActive();
        public delegate void delegateLoggerStatusChanged();
        public delegate void delegateReadBlock(cRamka oRamka);
        public delegate void delegateResponseError(cRamka oRamka);
        public delegate void delegateResponseOk(cRamka oRamka);
        public delegate void delegateSendCommand(cRamka oRamka);

        /// <summary>
        /// oMainForm is the control every UI-thread re-post in this class goes through, so it must
        /// be assigned before LoggerNotActive, Enable, Log or a marshalled Exception runs.
        /// </summary>
        static public MainForm oMainForm;
        static public TreeView oTreeViewOutput;
        public static delegateCableUSBDisconnected delCableUSBDisconnected;
        public static delegateCableUSBConnected delPortCableUSBConnected;
        public static delegateSendCommand delSendCommand;
        public static delegateReadBlock delReadBlock;
        public static delegateResponseOk delResponseOk;
        public static delegateResponseError delResponseError;
        public static delegateLoggerNotActive delLoggerNotActive;
        public static delegateLoggerActive delLoggerActive;
        public static delegateLoggerStatusChanged delLoggerStatusChanged;
        public static delegateFormOdczytProgressBar delFormOdczytProgressBar;
        /// <summary>
        /// Current status, written by the status methods below; eLoggerStatusOld holds the last
        /// value passed on to delLoggerStatusChanged.
        /// </summary>
        static public E_LoggerStatus eLoggerStatus = E_LoggerStatus.UNKNOWN;
        static public E_LoggerStatus eLoggerStatusOld = E_LoggerStatus.UNKNOWN;

        static public bool bPortOpen = false;
        static public bool bLoggerActive = false;

        /// <summary>
        /// Objects registered through AddObject; DataRead calls IData.DataRead on those that
        /// implement it and skips the rest.
        /// </summary>
        static List<Object> oObjectList = new List<Object>();
        /// <summary>
        /// Objects registered through AddEnableObject; Enable toggles those that are a Control or a
        /// ToolStripMenuItem and ignores any other type. Duplicates are kept and set twice to the
        /// same value.
        /// </summary>
        static List<Object> oEnableList = new List<Object>();

        static public void LoggerStatusChanged()
        {
            // Comparing with the last reported status makes the notification fire on change only:
            // two ResponseError calls in a row raise delLoggerStatusChanged once.
            if (eLoggerStatus == eLoggerStatusOld)
                return;
            eLoggerStatusOld = eLoggerStatus;
            if (delLoggerStatusChanged != null)
                delLoggerStatusChanged();
        }
        static public void PortError()
        {
            eLoggerStatus = E_LoggerStatus.PORT_ERROR;
            bPortOpen = false;
            if (delCableUSBDisconnected != null)
                delCableUSBDisconnected();
            // Disconnect handlers run first, then the registered controls are disabled, then the
            // status change is reported.
            LoggerNotActive();
            LoggerStatusChanged();
        }
        static public void PortOpen()
        {
            eLoggerStatus = E_LoggerStatus.PORT_OPEN;
            bPortOpen = true;
            if (delPortCableUSBConnected != null)
                delPortCableUSBConnected();
            LoggerStatusChanged();
        }
        static public void StartReadConfiguration()
        {
            eLoggerStatus = E_LoggerStatus.START_READ_CONFIGURATION;
            LoggerStatusChanged();
        }
        static public void ReadConfigurationOk()
        {
            // A successful configuration read moves the status to READ_DATA and enables the
            // registered controls.
            eLoggerStatus = E_LoggerStatus.READ_DATA;
            LoggerActive();
            LoggerStatusChanged();
        }
        static public void ResponseError(cRamka oRamka)
        {
            eLoggerStatus = E_LoggerStatus.LOGGER_NOT_RESPONDING;
            if (delResponseError != null)
                delResponseError(oRamka);
            LoggerNotActive();
            LoggerStatusChanged();
        }
        static public void LoggerNotActive()
        {
            // From a non-UI thread this re-posts itself and returns at once, so the flag and the
            // controls change later, asynchronously.
            if (oMainForm.InvokeRequired)
            {
                oMainForm.BeginInvoke(new MethodInvoker(delegate { LoggerNotActive(); }));
                return;
            }
            bLoggerActive = false;
            if (delLoggerNotActive != null)
                delLoggerNotActive();
            Enable(false);
        }
        static public void LoggerActive()
        {
            // Unlike LoggerNotActive, the flag and delLoggerActive are handled on the calling
            // thread; only Enable moves to the UI thread.
            bLoggerActive = true;
            if (delLoggerActive != null)
                delLoggerActive();
            Enable(true);
        }
        static public void Enable(bool bEnable)
        {
            if (oMainForm.InvokeRequired)
            {
                oMainForm.BeginInvoke(new MethodInvoker(delegate { Enable(bEnable); }));
                return;
            }
            foreach (Object oObject in oEnableList)
            {
                Control oControl = oObject as Control;
                if (oControl != null)
                    oControl.Enabled = bEnable;
                ToolStripMenuItem oMenu = oObject as ToolStripMenuItem;
                if (oMenu != null)
                    oMenu.Enabled = bEnable;
            }
        }
        static public void AddEnableObject(Object oObject)
        {
            oEnableList.Add(oObject);
        }
        static public void SendCommand(cRamka oRamka)
        {
            if (delSendCommand != null)
                delSendCommand(oRamka);
        }
        static public void ReadBlock(cRamka oRamka)
        {
            if (delReadBlock != null)
                delReadBlock(oRamka);
        }
        static public void ResponseOk(cRamka oRamka)
        {
            if (delResponseOk != null)
                delResponseOk(oRamka);
        }
        static public void RepeatCommad(cRamka oRamka)
        {
        }
        static public void FormOdczytProgressBar(cRamka oRamka)
        {
            if (delFormOdczytProgressBar != null)
                delFormOdczytProgressBar(oRamka);
        }
        static public void AddObject(Object oObject)
        {
            oObjectList.Add(oObject);
        }
        static public void DataRead()
        {
            foreach (Object oObject in oObjectList)
            {
                IData oData = oObject as IData;
                if (oData != null)
                    oData.DataRead();
            }
        }
        #region Temp
        static public void Exception(Exception ex)
        {
            // The thread check runs only when a tree view is set; with none, the exception goes
            // straight to SaveExceptionToTreeView with a null tree view.
            if (oTreeViewOutput != null && oTreeViewOutput.InvokeRequired)
            {
                oMainForm.BeginInvoke(new MethodInvoker(delegate { Exception(ex); }));
                return;
            }
            cTreeView.SaveExceptionToTreeView(oTreeViewOutput, ex);
            System.Console.WriteLine(ex.Message);
            System.Diagnostics.Debug.WriteLine(ex.Message);
        }
        static public void Log(string sMessage1, String sMessage2=null)
        {
            // oTreeViewOutput is read here without a null check, so it must be assigned before the
            // first call.
            if (oTreeViewOutput.InvokeRequired)
            {
                oMainForm.BeginInvoke(new MethodInvoker(delegate { Log(sMessage1, sMessage2); }));
                return;
            }
            System.Diagnostics.StackTrace oStackTrace = new System.Diagnostics.StackTrace(1/*to not include this function*/);
            cTreeView.SaveInfoToTreeView(oTreeViewOutput, sMessage1, sMessage2, oStackTrace);
            System.Console.WriteLine(sMessage1);
            System.Diagnostics.Debug.WriteLine(sMessage1);
        }
        #endregion
    }
}
