/*
 * Holds the data model for readings downloaded from the logger and the code that fills it and
 * shows it in two grids. LoadData parses an XML response into one LoggerFile per file element,
 * decoding each element's base64 data into Log records spaced at a fixed interval from the start
 * time, and binds the file list to the files grid. Init must run first: it stores the grids and
 * text box and hooks the files grid's selection event, which then shows the selected file's
 * summary and binds its records to the data grid. GenerateRandomData builds test files with random
 * values through the same binding path.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Logger
{
    /// <summary>
    /// One recording session; Nazwa, Data and Pomiary give read-only text for grid columns, and
    /// oTimeSpan is the step GetLogs adds between consecutive record times.
    /// </summary>
    public class LoggerFile
    {
        /// <summary>
        /// 1-based position of the file within the response, assigned by LoadData.
        /// </summary>
        public int iCount;
        public String sLoggerName;
        public String sSerialNumber;
        public DateTime oStartDateTime;
        public DateTime oStopDateTime;
        public TimeSpan oTimeSpan;
        public List<Log> oLogs = new List<Log>();
        public int iSensors;
        public bool bSensorHum;
        public bool bSensorTemp;
        public String sStart;
        public String sStop;
        public decimal fAlarmMax;
        public decimal fAlarmMin;
        /// <summary>
        /// Each file keeps its own binding source; the selection handler points it at oLogs before
        /// handing it to the data grid.
        /// </summary>
        public BindingSource oBindingSource = new BindingSource();
        public string Nazwa { get { return Tr("Plik ") + iCount.ToString(); } }
        public string Data { get { return oStartDateTime.ToString(); } }
        public string Pomiary { get { return oLogs.Count.ToString(); } }
        public string GetTimeSpan()
        {
            // Components are written without padding, so 1 min 10 s gives "0d:0h:1m:10s"; spans
            // over a day carry the excess in the Days part.
            return oTimeSpan.Days.ToString() + "d:" +
                   oTimeSpan.Hours.ToString() + "h:" +
                   oTimeSpan.Minutes.ToString() + "m:" +
                   oTimeSpan.Seconds.ToString() + "s";
        }

        public override string ToString()
        {
            return Tr("Plik ") + iCount.ToString() + "  " + oStartDateTime.ToString() + "  " + oLogs.Count.ToString();
        }
        public string GetInfo()
        {
            String sInfo1 = Tr("Plik ") + iCount.ToString() ;
            String sInfo2 = Tr("Start: ") + oStartDateTime.ToString() + "  " + Tr("Okres: ") + GetTimeSpan() ;
            String sInfo3 = Tr("Liczba rekordów: ") + oLogs.Count.ToString();
            return sInfo1+Environment.NewLine+sInfo2+ Environment.NewLine+sInfo3;
        }
        /// <summary>
        /// Every label this class produces passes through Translate.Tr.
        /// </summary>
        String Tr(String sTekst)
        {
            return Translate.Tr(sTekst);
        }

    }
    /// <summary>
    /// One reading; bSensor0 and bSensor1 mark whether fTemp and fHum hold measured values, and the
    /// s-prefixed properties give display text for grid columns.
    /// </summary>
    public class Log
    {
        public int iCount { get; set; }
        public bool bSensor0 = true;
        public bool bSensor1 = false;
        public DateTime oDateTime { get; set; }
        public float fTemp { get; set; }
        public float fHum { get; set; }
        public string sLp { get { return iCount.ToString(); } }
        public string sDate { get { return oDateTime.ToShortDateString(); } }
        public string sTime { get { return oDateTime.ToLongTimeString(); } }
        public string sTemp { get { return Global.Temperature_To_String(fTemp); } }
        public string sHum { get { return Global.Humidity_To_String(fHum); } }
        public override string ToString()
        {
            // Argument 1 is formatted twice, once as a short date and once as a long time. For
            // example, count 7 gives "0007" left-aligned in 10 characters.
            String sLog = string.Format("{0, -10:0000}{1,-14:d}{1,-19:T}", iCount, oDateTime);
            // Each enabled sensor adds a field 10 characters wide with two decimals, so 23.5
            // becomes "23.50" followed by five spaces.
            if (bSensor0)
                sLog += string.Format("{0,-10:0.00}", fTemp);
            if (bSensor1)
                sLog += string.Format("{0,-10:0.00}", fHum);

            return sLog;
        }
    }
    #region Testy danych
    /// <summary>
    /// Static store of the downloaded files and of the controls that show them.
    /// </summary>
    class Logi
    {
        public static List<LoggerFile> oFiles = new List<LoggerFile>();
        static XmlDocument oXmlDocument = new XmlDocument();
        static DataGridView oDataGridViewData;
        static DataGridView oDataGridViewFiles;
        /// <summary>
        /// Row of the files grid last selected, or -1 when none; Reset and the selection handler
        /// keep it in step with the grid.
        /// </summary>
        public static int iLastIndex = -1;
        static TextBox oTextBoxInfo;

        /// <summary>
        /// Builds iCount records starting one interval after the start time (GetLogs puts its first
        /// record at the start itself), with temperatures from 20.0 to 29.9 and humidity from 40.0
        /// to 59.9 in steps of 0.1, then appends the file and rebinds the files grid.
        /// </summary>
        public static LoggerFile GenerateRandomData(int iCount)
        {
            LoggerFile oLoggerFile = new LoggerFile();
            oLoggerFile.sLoggerName = "Nazwa Loggera";
            oLoggerFile.sSerialNumber = "1223";
            oLoggerFile.oStartDateTime = new DateTime(2013, 2, 27, 13, 23, 18);
            oLoggerFile.oTimeSpan = new TimeSpan(0, 0, 1, 10, 0);
            oLoggerFile.sStart = "b";
            oLoggerFile.sStop = "c";
            oLoggerFile.fAlarmMax = 40;
            oLoggerFile.fAlarmMin = 10;
            oLoggerFile.bSensorHum = true;
            oLoggerFile.bSensorTemp = true;
            oLoggerFile.oLogs = new List<Log>();
            DateTime oTime = new DateTime(oLoggerFile.oStartDateTime.Ticks);
            Random r = new Random();
            for (int i = 0; i < iCount; i++)
            {
                Log oLog = new Log();
                oLog.iCount = i + 1;
                oTime += oLoggerFile.oTimeSpan;
                oLog.oDateTime = oTime;
                oLog.bSensor0 = true;
                oLog.fTemp = r.Next(200, 300) / 10f;
                oLog.bSensor1 = true;
                oLog.fHum = r.Next(400, 600) / 10f;
                oLoggerFile.oLogs.Add(oLog);
            }
            oFiles.Add(oLoggerFile);
            oDataGridViewData.AutoGenerateColumns = false;
            // Setting DataSource to null first forces a rebind; assigning the same list instance
            // again would not refresh the rows.
            oDataGridViewFiles.DataSource = null;
            oDataGridViewFiles.DataSource = oFiles;
            return oLoggerFile;
        }
        /// <summary>
        /// Stores the controls in static fields and subscribes the selection handler; every further
        /// call subscribes it once more.
        /// </summary>
        static public void Init(DataGridView oDataGridViewFiles, TextBox oTextBoxInfo, DataGridView oDataGridView)
        {
            Logi.oDataGridViewFiles = oDataGridViewFiles;
            oDataGridViewFiles.SelectionChanged += DataGridViewFiles_SelectionChanged;
            Logi.oTextBoxInfo = oTextBoxInfo;
            oDataGridViewData = oDataGridView;
        }
        static public void Reset()
        {
            // The data grid is unbound before the list is cleared, so it never shows records of a
            // file that is gone.
            oDataGridViewData.DataSource = null;
            oFiles.Clear();
            // A new BindingContext: the next binding of this list makes a fresh manager, at its
            // first row, not at the old position past the rows that are left.
            oDataGridViewFiles.BindingContext = new BindingContext();
            oDataGridViewFiles.DataSource = null;
            oTextBoxInfo.Clear();
            iLastIndex = -1;
        }
        static public void LoadData(String sResponse)
        {
            // A null response leaves the current files and grids as they are.
            if (sResponse == null)
                return;
            try
            {
                // The XML is parsed before Reset, so malformed input throws before anything shown
                // is cleared.
                oXmlDocument.LoadXml(sResponse);
                Reset();
                XmlNodeList oFilesXmlNodeList = oXmlDocument.GetElementsByTagName("file");
                int iCount = 1;

                foreach (XmlNode oFileXmlNode in oFilesXmlNodeList)
                {
                    LoggerFile oLoggerFile = new LoggerFile();
                    oLoggerFile.oBindingSource = new BindingSource();
                    oLoggerFile.iCount = iCount++;
                    // Name, serial number and alarm limits come from the global parameters, not
                    // from the XML, so every file of one response gets the same values.
                    oLoggerFile.sLoggerName = Global.oLoggerName.oParametr.ToString();
                    oLoggerFile.sSerialNumber = Global.oSerialNumber.oParametr.ToString();
                    oLoggerFile.oStartDateTime = GetStartDateTime(oFileXmlNode);
                    oLoggerFile.oTimeSpan = GetDuration(oFileXmlNode);
                    oLoggerFile.fAlarmMax = GetValue(Global.oAlarmMax.oParametr.ToString());
                    oLoggerFile.fAlarmMin = GetValue(Global.oAlarmMin.oParametr.ToString());
                    // SelectSingleNode yields null for a missing child, so a file element without
                    // evStart, evStop or sensors throws and ends the whole load.
                    oLoggerFile.sStart = oFileXmlNode.SelectSingleNode("evStart").InnerText;
                    oLoggerFile.sStop = oFileXmlNode.SelectSingleNode("evStop").InnerText;
                    String sSensors = oFileXmlNode.SelectSingleNode("sensors").InnerText;
                    oLoggerFile.iSensors = Convert.ToInt32(sSensors);
                    // Bit 0 of sensors marks the temperature channel and bit 1 the humidity
                    // channel; a value of 3 enables both, 1 only temperature.
                    oLoggerFile.bSensorTemp = Convert.ToBoolean(oLoggerFile.iSensors & 0x1);
                    oLoggerFile.bSensorHum = Convert.ToBoolean(oLoggerFile.iSensors & 0x2);
                    oLoggerFile.oLogs = GetLogs(oFileXmlNode, oLoggerFile.oStartDateTime, oLoggerFile.oTimeSpan, oLoggerFile.iSensors);
                    // The stop time is the time of the last record; with no records it equals the
                    // start time.
                    if (oLoggerFile.oLogs.Count > 0)
                    {
                        Log oLast = oLoggerFile.oLogs[oLoggerFile.oLogs.Count - 1];
                        oLoggerFile.oStopDateTime = oLast.oDateTime;
                    }
                    else
                        oLoggerFile.oStopDateTime = oLoggerFile.oStartDateTime;
                    oFiles.Add(oLoggerFile);
                }
                oDataGridViewFiles.AutoGenerateColumns = false;
                oDataGridViewFiles.DataSource = null;
                oDataGridViewFiles.DataSource = oFiles;
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown; files added before it stay in oFiles but are
                // never bound, since the grids were already reset.
                GM.Exception(ex);
                throw ex;
            }
        }
        private static void DataGridViewFiles_SelectionChanged(object sender, EventArgs e)
        {
            // Selection events raised while a grid is unbound or the list is empty are ignored.
            if (oDataGridViewFiles.DataSource == null)
                return;
            if (oFiles.Count == 0)
                return;
            if (oDataGridViewFiles.CurrentRow == null)
                iLastIndex = -1;
            else
                iLastIndex = oDataGridViewFiles.CurrentRow.Index;
            if (iLastIndex == -1)
            {
                oTextBoxInfo.Clear();
                return;
            }
            // The grid row index is used directly as an index into oFiles, relying on the grid
            // being bound to that list in list order.
            LoggerFile oFile = oFiles[iLastIndex];
            oTextBoxInfo.Text = oFile.GetInfo();
            oTextBoxInfo.Refresh();
            // Column 4 of the data grid is shown only when the file has the humidity channel, so
            // the grid must define at least five columns.
            oDataGridViewData.Columns[4].Visible = oFile.bSensorHum;
            oDataGridViewData.ColumnHeadersVisible = true;
            oDataGridViewData.AutoGenerateColumns = false;
            oFile.oBindingSource.DataSource = oFile.oLogs;
            oDataGridViewData.DataSource = oFile.oBindingSource;
            oDataGridViewData.ClearSelection();
        }
        /// <summary>
        /// Parses with the current culture; any text Convert.ToDecimal rejects yields 0 instead of
        /// an exception.
        /// </summary>
        static decimal GetValue(string sValue)
        {
            try
            {
                return Convert.ToDecimal(sValue);
            }
            catch 
            {
                return 0;
            }
        }
        static DateTime GetStartDateTime(XmlNode oFileNode)
        {
            // Reads six integer children of the time element; an impossible combination such as
            // month 13 makes the DateTime constructor throw, which ends LoadData.
            XmlNode oDateTimeNode = oFileNode.SelectSingleNode("time");
            int iYear = Convert.ToInt32(oDateTimeNode["year"].InnerText);
            int iMonth = Convert.ToInt32(oDateTimeNode["month"].InnerText);
            int iDay = Convert.ToInt32(oDateTimeNode["day"].InnerText);
            int iHour = Convert.ToInt32(oDateTimeNode["hour"].InnerText);
            int iMin = Convert.ToInt32(oDateTimeNode["min"].InnerText);
            int iSec = Convert.ToInt32(oDateTimeNode["sec"].InnerText);
            return new DateTime(iYear, iMonth, iDay, iHour, iMin, iSec);
        }
        static TimeSpan GetDuration(XmlNode oFileNode)
        {
            // The five fields become TimeSpan components, so 0 days, 0 h, 1 min, 10 s and 0 ms
            // give a 70-second step.
            XmlElement dur = oFileNode["duration"];
            int iDays = Convert.ToInt32(dur["days"].InnerText);
            int iHours = Convert.ToInt32(dur["hours"].InnerText);
            int iMins = Convert.ToInt32(dur["mins"].InnerText);
            int iSecs = Convert.ToInt32(dur["secs"].InnerText);
            int iMSecs = Convert.ToInt32(dur["msecs"].InnerText);
            return new TimeSpan(iDays, iHours, iMins, iSecs, iMSecs);
        }
        static List<Log> GetLogs(XmlNode oFileNode, DateTime oStartDateTime, TimeSpan oTimeSpan, int iSensors)
        {
            List<Log> oLogs = new List<Log>();
            DateTime oTime = new DateTime(oStartDateTime.Ticks);
            bool bSensorTemp = Convert.ToBoolean(iSensors & 0x1);
            bool bSensorHum = Convert.ToBoolean(iSensors & 0x2);
            // The bytes are 4-byte big-endian signed integers in thousandths: one per record, or a
            // temperature-then-humidity pair per record when bit 1 is set.
            byte[] b = Convert.FromBase64String(oFileNode["data"].InnerText);
            int iCount = 1;
            for (int i = 0; i < b.Length; i += 4)
            {
                // Reversing each group in place turns big-endian into the little-endian order
                // BitConverter reads on little-endian machines; bytes 00 00 5B CC become 23500,
                // stored as 23.5.
                Array.Reverse(b, i, 4);
                int t = BitConverter.ToInt32(b, i);
                int h = 0;
                // A humidity value is taken only if four more bytes follow; a final unpaired
                // temperature gets humidity 0.
                if (bSensorHum && i + 4 < b.Length)
                {
                    i += 4;
                    Array.Reverse(b, i, 4);
                    h = BitConverter.ToInt32(b, i);
                }
                Log oLog = new Log();
                oLog.bSensor0 = bSensorTemp;
                oLog.bSensor1 = bSensorHum;
                oLog.iCount = iCount++;
                // The first record carries the start time and each later one is one step later:
                // start 12:00:00 with a 70 s step gives 12:00:00, 12:01:10, 12:02:20.
                oLog.oDateTime = oTime;
                oTime += oTimeSpan;
                if (bSensorTemp)
                    oLog.fTemp = t / 1000f;
                if (bSensorHum)
                    oLog.fHum = h / 1000f;
                oLogs.Add(oLog);
            }
            return oLogs;
        }
        /// <summary>
        /// Decodes base64 and reads the bytes as UTF-16 little-endian text through
        /// Encoding.Unicode.
        /// </summary>
        public static string DecodeFrom64(string encodedData)
        {
            byte[] encodedDataAsBytes = Convert.FromBase64String(encodedData);
            return Encoding.Unicode.GetString(encodedDataAsBytes);
        }
    }
    #endregion
}
