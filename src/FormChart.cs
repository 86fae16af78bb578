/*
 * Shows one logger file's temperature and humidity records in three linked views: a zoomable main
 * chart, an overview chart of the whole file with a draggable selection, and a table whose rows
 * mirror the visible range. The shared view state is a start record and a size, both in 1-based
 * record numbers (fMainViewRecordMin, fMainViewSize). Every zoom button, wheel turn, pan, overview
 * drag and table menu command writes those fields or the main chart's scale view and then goes
 * through RefreshAll. RefreshAll clamps the fields and pushes them back to both charts, the grid
 * highlight and the mark panel. LoadData must run once with a non-empty log list before any of
 * these handlers, because they index chart points and read oFile.
 */
namespace Logger
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Drawing.Printing;
    using System.Drawing.Text;
    using System.IO;
    using HidSharp;
    using System.Collections.Generic;

    public class FormChart : Form
    {

        /// <summary>
        /// The file shown by LoadData; the humidity toggle, print and save handlers read it
        /// afterwards, so it stays null until LoadData has run.
        /// </summary>
        private LoggerFile oFile;
        private ChartArea oChartArea;
        private ChartArea oChartAreaAll;

        /// <summary>
        /// Visible range of the main chart in record numbers. It is fractional because the chart's
        /// scale view can start and end between points, and RefreshAll recomputes
        /// fMainViewRecordMax as start plus size.
        /// </summary>
        private double fMainViewRecordMin;
        private double fMainViewRecordMax;
        private double fMainViewSize;
        /// <summary>
        /// Integer bounds of the visible range, 1-based and rounded inward; the table highlight,
        /// the mark panel, the table shortcut buttons and printing all use these.
        /// </summary>
        private int iMainViewRecordMin;
        private int iMainViewRecordMax;

        /// <summary>
        /// Number of loaded records, kept as a float so the range arithmetic in RefreshAll and
        /// panelMark_Paint stays in floating point.
        /// </summary>
        private float glMaxRecord;
        /// <summary>
        /// Dates of the first and last whole records in view, taken from the chart points in
        /// RefreshAll.
        /// </summary>
        private DateTime glFirstDate;
        private DateTime glLastDate;
        /// <summary>
        /// Toggle states that mirror the toolbar buttons; bEnableTemp and bEnableHum also decide
        /// which values the cursor readout shows.
        /// </summary>
        private bool bEnableLabels;
        private bool bEnableAlarms;
        private bool bEnableMarker;
        private bool bEnableTemp;
        private bool bEnableHum;

        /// <summary>
        /// Set on each mouse move over the overview chart: true within 5 px inside the left or
        /// right selection edge, or anywhere between the edges.
        /// </summary>
        private bool bMouseOverLeftEdge;
        private bool bMouseOverRightEdge;
        private bool bMouseOverSelected;
        /// <summary>
        /// Values under the main chart's vertical cursor, read on mouse move and formatted by
        /// ShowCursorData.
        /// </summary>
        private DateTime oCursorDateTime;
        private double fCursorTempY;
        private double fCursorHumY;

        /// <summary>
        /// Drag state for the overview chart. iAllMouseBeginPoz is the pixel X of the previous
        /// mouse event, so each move applies only the delta since then.
        /// </summary>
        private bool bAllMouseLeftDown;
        private bool bAllMouseMiddleDown;
        private bool bAllMoveSelection;
        private bool bAllMoveLeftEdge;
        private bool bAllMoveRightEdge;
        private int iAllMouseBeginPoz;
        /// <summary>
        /// Middle-button panning state of the main chart; fMainBeginPoz is the axis value under the
        /// pointer at the previous mouse event.
        /// </summary>
        private bool bMainMouseMiddleDown;
        private double fMainBeginPoz;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonLabels;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripButton toolStripButtonAlarms;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Backing table of the grid; LoadData resets and refills it for each file.
        /// </summary>
        private DataTable oDataTable = new DataTable();
        private PageSetupDialog pageSetupDialog1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonZoomIn;
        private ToolStripButton toolStripButtonZoomOut;
        private ToolStripButton toolStripButtonZoomOriginal;
        private StatusStrip statusStrip1;
        private Chart chartAll;
        private TabControl tabControl;
        private TabPage tabWykres;
        private Chart chart1;
        private TabPage tabTabela;
        private DataGridView dataGridViewData;
        private ContextMenuStrip contextMenuStripTableChart;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem BeginChartToolStripMenuItem;
        private ToolStripMenuItem EndChartToolStripMenuItem;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButtonAllMin;
        private ToolStripButton toolStripButtonAllMax;
        private Panel panel1;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButtonMainMin;
        private ToolStripButton toolStripButtonMainMax;
        public Panel panelMark;
        private ToolStripButton toolStripButtonTemp;
        private ToolStripButton toolStripButtonHum;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private ToolStripButton toolStripButtonSave;
        /// <summary>
        /// Cursor readout labels, translated once when the form is built.
        /// </summary>
        private string sTempName = Translate.Tr("Temperatura");
        private string sHumName = Translate.Tr("Wilgotność");
        private string sDateName = Translate.Tr("Data");

        /// <summary>
        /// Wires the wheel handlers, which the designer code does not attach, and keeps the chart
        /// areas that every view calculation uses. It also restores the labels and alarms toggles
        /// from cRejestr, though LoadData turns labels off again for each file.
        /// </summary>
        public FormChart()
        {
            InitializeComponent();
            dataGridViewData.RowPrePaint += dataGridViewData_RowPrePaint;
            chart1.MouseWheel += new MouseEventHandler(this.chart_MouseWheel);
            chartAll.MouseWheel += new MouseEventHandler(this.chart_MouseWheel);

            oChartArea = chart1.ChartAreas["ChartArea1"];
            oChartAreaAll = chartAll.ChartAreas["ChartArea1"];

            chart1.Series["Temp"].Points.Clear();
            chart1.Series["Hum"].Points.Clear();

            chart1.Series["Temp_Max"].Points.Clear();
            chart1.Series["Temp_Min"].Points.Clear();
            // The alarm limit lines start hidden; LoadData shows them according to the restored
            // alarms toggle.
            chart1.Series["Temp_Max"].Enabled = false;
            chart1.Series["Temp_Min"].Enabled = false;

            chartAll.Series["Temp"].Points.Clear();
            chartAll.Series["Hum"].Points.Clear();
            chart1.ChartAreas["ChartArea1"].AxisY.Title = Tr("Temperatura") + " [" + "°C" + "]";
            chart1.ChartAreas["ChartArea1"].AxisY2.Title = Tr("Wilgotność") + " [" + "%" + "]";
            chart1.ChartAreas["ChartArea1"].AxisX.Title = Tr("Data");

            bEnableLabels = cRejestr.GetValue("Chart_Labels", false);
            toolStripButtonLabels.Checked = bEnableLabels;
            bEnableAlarms = cRejestr.GetValue("Chart_Alarms", false);
            toolStripButtonAlarms.Checked = bEnableAlarms;

            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
            Translate.TranslateControl(contextMenuStripTableChart, Translate.eLang, Translate.eLanguages.Polish);
        }

        /// <summary>
        /// Grid rows are 0-based while record numbers are 1-based, so each highlighted row is one
        /// lower than its record. For a view of records 5 to 10, rows 4 to 9 are painted
        /// yellow-green and every other row white. RefreshAll calls dataGridViewData.Refresh, so
        /// this runs again whenever the view moves.
        /// </summary>
        private void dataGridViewData_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if ((e.RowIndex >= (iMainViewRecordMin - 1)) && (e.RowIndex <= (iMainViewRecordMax - 1)))
                dataGridViewData.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.YellowGreen;
            else
                dataGridViewData.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
        }

        /// <summary>
        /// Fills both charts and the table from the file's logs, then resets the main chart to the
        /// whole range. The log list must hold at least one entry, since the first and last logs
        /// and the first chart point are read without checks.
        /// </summary>
        public void LoadData(LoggerFile oFile)
        {
            this.oFile = oFile;
            this.Text = oFile.ToString() + "  " + Tr("Nazwa:") + " " + oFile.sLoggerName + "  " + Tr("Numer seryjny:") + " " + oFile.sSerialNumber;

            chart1.Series["Temp"].Points.Clear();
            chart1.Series["Temp_Max"].Points.Clear();
            chart1.Series["Temp_Min"].Points.Clear();

            chart1.Series["Hum"].Points.Clear();
            chartAll.Series["Temp"].Points.Clear();
            chartAll.Series["Hum"].Points.Clear();

            // Labels start off for each file, whatever the stored setting or the previous file
            // had.
            bEnableLabels = false;
            toolStripButtonLabels.Checked = bEnableLabels;

            bEnableTemp = true;
            toolStripButtonTemp.Checked = bEnableTemp;
            // Humidity is shown only when the file has a humidity sensor; the toggle handler later
            // refuses to switch it on otherwise.
            if (oFile.bSensorHum == true)
                bEnableHum = true;
            else
                bEnableHum = false;

            toolStripButtonHum.Checked = bEnableHum;
            chart1.Series["Temp"].Enabled = bEnableTemp;
            chart1.Series["Hum"].Enabled = bEnableHum;
            chartAll.Series["Temp"].Enabled = bEnableTemp;
            chartAll.Series["Hum"].Enabled = bEnableHum;
            chart1.Series["Temp_Max"].Enabled = bEnableAlarms;
            chart1.Series["Temp_Min"].Enabled = bEnableAlarms;

            // Paints the cleared charts before the wait window appears.
            this.Refresh();

            FormWait oWait = new FormWait();
            oWait.StartPosition = FormStartPosition.Manual;
            // Centres the wait window over this form. For a form at Left 100 and Width 800 and a
            // wait window 200 wide, its left edge lands at 100 + 400 - 100 = 400.
            oWait.Location = new Point(this.Left + this.Width / 2 - oWait.Width / 2, this.Top + this.Height / 2 - oWait.Height / 2);
            oWait.Show(this);
            // The wait window is painted now because the fill loop below runs on the UI thread and
            // processes no messages until it ends.
            oWait.Refresh();
            this.Refresh();




            // Reset drops columns as well as rows, so the columns are added again. Their names
            // match the grid columns' DataPropertyName values, and with AutoGenerateColumns turned
            // off only those designer columns are bound.
            oDataTable.Reset();
            oDataTable.Columns.Add("Numer", typeof(int));
            oDataTable.Columns.Add("Data", typeof(DateTime));
            // Data and Czas hold the same DateTime; the grid shows one as a short date and the
            // other as a long time.
            oDataTable.Columns.Add("Czas", typeof(DateTime));
            oDataTable.Columns.Add("Temperatura", typeof(Single));
            oDataTable.Columns.Add("Wilgotność", typeof(Single));

            for (int i = 0; i < oFile.oLogs.Count; i++)
            {
                Log log = oFile.oLogs[i];
                // The alarm limits become constant lines with one point per record, so they line
                // up with the temperature points on the indexed X axis.
                chart1.Series["Temp_Max"].Points.AddXY(log.oDateTime, oFile.fAlarmMax);
                chart1.Series["Temp_Min"].Points.AddXY(log.oDateTime, oFile.fAlarmMin);
                chart1.Series["Temp"].Points.AddXY(log.oDateTime, log.fTemp);
                chartAll.Series["Temp"].Points.AddXY(log.oDateTime, log.fTemp);

                // Humidity points are added only when a sensor is present, while each table row
                // still carries fHum; that column is hidden below when there is no sensor.
                if (oFile.bSensorHum == true)
                {
                    chart1.Series["Hum"].Points.AddXY(log.oDateTime, log.fHum);
                    chartAll.Series["Hum"].Points.AddXY(log.oDateTime, log.fHum);
                }
                // Row number i + 1 is the same 1-based record number the charts use as their X
                // position.
                oDataTable.Rows.Add(i + 1, log.oDateTime, log.oDateTime, log.fTemp, log.fHum);
            }

            glMaxRecord = oFile.oLogs.Count;

            dataGridViewData.Columns[4].Visible = oFile.bSensorHum;

            dataGridViewData.AutoGenerateColumns = false;
            dataGridViewData.DataSource = oDataTable;
            oWait.Close();
            // ZoomReset(0) clears every stored zoom level and leaves the scale view unzoomed.
            // MainChart_AxisViewChanged then reads NaN, and RefreshAll falls back to the whole
            // range.
            oChartArea.AxisX.ScaleView.ZoomReset(0);
            MainChart_AxisViewChanged();
            // The overview bar labels show the times of the first and last records of the whole
            // file.
            DateTime oFirst = oFile.oLogs[0].oDateTime;
            DateTime oLast = oFile.oLogs[oFile.oLogs.Count - 1].oDateTime;
            toolStripButtonAllMin.Text = Tr("Od: ") + oFirst.ToShortDateString() + " " + oFirst.ToLongTimeString();
            toolStripButtonAllMax.Text = Tr("Do: ") + oLast.ToShortDateString() + " " + oLast.ToLongTimeString();

            RefreshAll();
        }


        /// <summary>
        /// Synchronises every view from the shared fields. It clamps them to the loaded records,
        /// derives the integer bounds, and writes the view to the main chart and the overview
        /// selection. It then adapts markers and value labels to the zoom level, updates the
        /// visible-range labels and repaints the grid and mark panel. Each handler that changes the
        /// view ends by calling this.
        /// </summary>
        private void RefreshAll()
        {

            // The chart reports NaN while it is not zoomed. That case becomes the full range,
            // records 1 to glMaxRecord, with a size of glMaxRecord - 1.
            if (double.IsNaN(fMainViewRecordMin) || double.IsNaN(fMainViewSize))
            {
                fMainViewRecordMin = 1;
                fMainViewSize = glMaxRecord - 1;
            }
            if (fMainViewRecordMin < 1)
                fMainViewRecordMin = 1;
            if (fMainViewRecordMin > glMaxRecord)
                fMainViewRecordMin = glMaxRecord;
            // The size is cut so the view never ends past the last record. With 100 records, a
            // start of 95.5 and a size of 10 become a size of 4.5 and an end of 100.
            if ((fMainViewRecordMin + fMainViewSize) > glMaxRecord)
                fMainViewSize = (glMaxRecord - fMainViewRecordMin);
            fMainViewRecordMax = fMainViewRecordMin + fMainViewSize;

            // Bounds are rounded inward so only whole records inside the view count; a start of
            // 2.3 with a size of 5 gives records 3 to 7.
            iMainViewRecordMin = (int)Math.Ceiling(fMainViewRecordMin);
            iMainViewRecordMax = (int)Math.Floor(fMainViewRecordMin + fMainViewSize);

            if (iMainViewRecordMin < 1)
                iMainViewRecordMin = 1;
            if (iMainViewRecordMax > glMaxRecord)
                iMainViewRecordMax = (int)glMaxRecord;

            // Values are written only when they differ, so a view that already matches the chart
            // is left as it is.
            if (fMainViewRecordMin != oChartArea.AxisX.ScaleView.Position)
                oChartArea.AxisX.ScaleView.Position = fMainViewRecordMin;
            if (fMainViewSize != oChartArea.AxisX.ScaleView.Size)
                oChartArea.AxisX.ScaleView.Size = fMainViewSize;

            // The overview selection is set to the same range as the main view.
            if (fMainViewRecordMin != oChartAreaAll.CursorX.SelectionStart)
                oChartAreaAll.CursorX.SelectionStart = fMainViewRecordMin;
            if (fMainViewRecordMax != oChartAreaAll.CursorX.SelectionEnd)
                oChartAreaAll.CursorX.SelectionEnd = fMainViewRecordMax;


            // Markers appear once a record spans at least one pixel. Value labels appear only at
            // five pixels or more, and only while the labels toggle is on, so dense views stay
            // readable.
            double fPixel = CheckPixelDistant();
            if (fPixel < 1.0)
            {
                bEnableMarker = false;
                chart1.Series["Temp"].MarkerStyle = MarkerStyle.None;
                chart1.Series["Hum"].MarkerStyle = MarkerStyle.None;
            }
            else
            {
                bEnableMarker = true;
                chart1.Series["Temp"].MarkerStyle = MarkerStyle.Square;
                chart1.Series["Hum"].MarkerStyle = MarkerStyle.Square;
            }
            if (fPixel < 5.0)
            {
                chart1.Series["Temp"].IsValueShownAsLabel = false;
                chart1.Series["Hum"].IsValueShownAsLabel = false;

            }
            else
            {
                chart1.Series["Temp"].IsValueShownAsLabel = bEnableLabels;
                chart1.Series["Hum"].IsValueShownAsLabel = bEnableLabels;
            }

            // Records are 1-based and chart points 0-based; these two points supply the dates
            // shown on the visible-range buttons.
            DataPoint oDataMin = chart1.Series["Temp"].Points[iMainViewRecordMin - 1];
            DataPoint oDataMax = chart1.Series["Temp"].Points[iMainViewRecordMax - 1];

            // Points added with a DateTime keep their X as an OLE Automation date, hence
            // FromOADate.
            glFirstDate = DateTime.FromOADate(oDataMin.XValue);
            glLastDate = DateTime.FromOADate(oDataMax.XValue);

            toolStripButtonMainMin.Text = Tr("Od: ") + glFirstDate.ToShortDateString() + " " + glFirstDate.ToLongTimeString();
            toolStripButtonMainMax.Text = Tr("Do: ") + glLastDate.ToShortDateString() + " " + glLastDate.ToLongTimeString();

            dataGridViewData.Refresh();
            panelMark.Invalidate();

        }

        /// <summary>
        /// Copies the main chart's current scale view into the shared fields and runs RefreshAll.
        /// It runs from the chart's AxisViewChanged event and after the zoom buttons, the pan and
        /// LoadData change the scale view.
        /// </summary>
        private void MainChart_AxisViewChanged()
        {
            fMainViewRecordMin = oChartArea.AxisX.ScaleView.Position;
            fMainViewSize = oChartArea.AxisX.ScaleView.Size;

            RefreshAll();
        }

        private void chart1_AxisViewChanged(object sender, ViewEventArgs e)
        {
            MainChart_AxisViewChanged();
        }

        /// <summary>
        /// Applies the overview selection as the main view. The two branches accept a selection
        /// drawn in either direction, so a start of 40 and an end of 10 give a start of 10 and a
        /// size of 30.
        /// </summary>
        private void chartAll_SelectionRangeChanged()
        {
            double fBegin = oChartAreaAll.CursorX.SelectionStart;
            double fEnd = oChartAreaAll.CursorX.SelectionEnd;


            if (fEnd > fBegin)
            {
                fMainViewRecordMin = fBegin;
                fMainViewSize = fEnd - fBegin;

            }
            else
            {
                fMainViewRecordMin = fEnd;
                fMainViewSize = fBegin - fEnd;

            }

            RefreshAll();
        }

        private void chartAll_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            chartAll_SelectionRangeChanged();
        }


        /// <summary>
        /// Measures how many pixels one record occupies at the left of the main view by converting
        /// two adjacent record positions to pixels; with 500 px showing 100 records, the result is
        /// about 5. A view minimum of 0 or NaN returns a large value, which makes RefreshAll enable
        /// markers and labels.
        /// </summary>
        private double CheckPixelDistant()
        {
            double fPozA = 0;
            fPozA = oChartArea.AxisX.ScaleView.ViewMinimum;
            if (fPozA == 0)
                return 1000;
            if (double.IsNaN(fPozA))
                return 10000;
            double fPixA = oChartArea.AxisX.ValueToPixelPosition(fPozA);
            double fPixB = oChartArea.AxisX.ValueToPixelPosition(fPozA + 1);

            return (fPixB - fPixA);
        }

        /// <summary>
        /// Tracks the pointer over the overview selection edges and carries out drags started in
        /// chartAll_MouseDown. An edge drag moves one edge and a middle-button drag moves both by
        /// the same pixel delta. Each such move is applied to the main view at once.
        /// </summary>
        private void chartAll_MouseMove(object sender, MouseEventArgs e)
        {
            double fSelectionStart = oChartAreaAll.AxisX.ValueToPixelPosition(oChartAreaAll.CursorX.SelectionStart);
            double fSelectionEnd = oChartAreaAll.AxisX.ValueToPixelPosition(oChartAreaAll.CursorX.SelectionEnd);

            bMouseOverLeftEdge = ((e.X >= fSelectionStart) && (e.X < fSelectionStart + 5));
            bMouseOverRightEdge = ((e.X >= fSelectionEnd - 5) && (e.X < fSelectionEnd));
            bMouseOverSelected = ((e.X > fSelectionStart) && (e.X < fSelectionEnd));

            if (bAllMoveSelection)
            {
                // Pixel distance the pointer has moved since the previous event; iAllMouseBeginPoz
                // is updated below so the next delta is again incremental.
                double difference = (e.X - iAllMouseBeginPoz);
                float iPosNew, iEndNew;
                if (bAllMoveLeftEdge)
                {
                    // Dragging the left edge keeps the end fixed, dragging the right edge keeps
                    // the start fixed, and a middle drag moves both.
                    iEndNew = (float)(fSelectionEnd);
                }
                else
                {
                    iEndNew = (float)(fSelectionEnd + difference);
                }
                if (bAllMoveRightEdge)
                {
                    iPosNew = (float)(fSelectionStart);
                }
                else
                {

                    iPosNew = (float)(fSelectionStart + difference);
                }


                // When a dragged left edge is pulled past the right edge, the start is pinned to
                // the end and the edge flags are swapped. Further movement then drives the other
                // edge, so the selection never turns inside out.
                if (iPosNew > iEndNew)
                {
                    iPosNew = iEndNew;
                    bool bT = bAllMoveLeftEdge;
                    bAllMoveLeftEdge = bAllMoveRightEdge;
                    bAllMoveRightEdge = bT;
                }

                iAllMouseBeginPoz = e.X;
                // Pixel positions are turned back into axis values, rounded to the cursor
                // interval, and the new selection is pushed into the main view.
                oChartAreaAll.CursorX.SetSelectionPixelPosition(new PointF(iPosNew, 0), new PointF(iEndNew, 0), true);
                chartAll_SelectionRangeChanged();
            }
            else if (bAllMouseLeftDown)
            {
                // A left drag that did not start on an edge draws a new selection from the press
                // point; it is applied to the main view only on mouse-up.
                oChartAreaAll.CursorX.SetSelectionPixelPosition(new PointF(iAllMouseBeginPoz, 0), new PointF(e.X, 0), true);
            }

            ChangeCursor();
        }

        /// <summary>
        /// With the middle button held, pans the main chart so the data follows the pointer.
        /// Otherwise it snaps the main chart's cursor to the pointer and shows the values of the
        /// record under it.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            if (bMainMouseMiddleDown)
            {
                double fPoz = oChartArea.AxisX.ScaleView.Position;
                // Change, in records, of the axis value under the pointer since the last event;
                // the view position moves by the opposite amount. With a previous value of 50, the
                // pointer now at 52 and the view starting at 30, the view moves to 28.
                double fNew = oChartArea.AxisX.PixelPositionToValue(e.X) - fMainBeginPoz;
                double fPozNew = fPoz - fNew;
                // The pan is skipped when it would put the start at 1 or below, or the end past
                // the last record.
                if (fPozNew > 1 && (fPozNew + fMainViewSize) <= glMaxRecord)
                    oChartArea.AxisX.ScaleView.Position = fPozNew;
                MainChart_AxisViewChanged();
                chart1.Update();
                // The axis has moved, so the value under the pointer is read again as the base for
                // the next event.
                fMainBeginPoz = oChartArea.AxisX.PixelPositionToValue(e.X);
                return;
            }

            oChartArea.CursorX.SetCursorPixelPosition(new PointF(e.X, 0), true);
            // The cursor position is truncated to a record number; 0 means the pointer is left of
            // the first record and nothing is shown.
            int iRecord = (int)oChartArea.CursorX.Position;
            if (iRecord > 0)
            {
                DataPoint oData = chart1.Series["Temp"].Points[iRecord - 1];
                fCursorTempY = oData.YValues[0];
                oCursorDateTime = DateTime.FromOADate(oData.XValue);
                if (bEnableHum)
                {
                    DataPoint oDataHum = chart1.Series["Hum"].Points[iRecord - 1];
                    fCursorHumY = oDataHum.YValues[0];
                }
                // The horizontal cursor follows temperature, or humidity when only humidity is
                // shown.
                if (bEnableTemp)
                    oChartArea.CursorY.Position = fCursorTempY;
                if (bEnableTemp == false && bEnableHum == true)
                    oChartArea.CursorY.Position = fCursorHumY;

                ShowCursorData();
            }
        }

        /// <summary>
        /// Builds the readout in the chart title from the cursor fields. It lists only the enabled
        /// quantities, then the date and time; temperature gets up to two decimals and humidity up
        /// to one.
        /// </summary>
        private void ShowCursorData()
        {
            string sText = "";
            try
            {
                if (bEnableTemp)
                {

                    sText = sText + sTempName + ": " + string.Format("{0:0.##}°C", fCursorTempY);
                    if (bEnableHum)
                        sText = sText + "   ";
                }
                if (bEnableHum)
                {
                    sText = sText + sHumName + ": " + string.Format("{0:0.#}%", fCursorHumY);
                }
                sText = sText + "   " + sDateName + ": " + oCursorDateTime.ToShortDateString() + "   " + oCursorDateTime.ToLongTimeString();
            }
            finally
            {
                // Whatever text was built, even if formatting stopped part way, replaces the
                // title.
                chart1.Titles["Title1"].Text = sText;
            }
        }

        /// <summary>
        /// A left press remembers which edge is under the pointer. Only a press on an edge starts
        /// an edge drag; otherwise a new selection is drawn. A middle press moves the whole
        /// selection, because neither edge flag is set and so both edges shift.
        /// </summary>
        private void chartAll_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                bAllMouseLeftDown = true;

                bAllMoveLeftEdge = bMouseOverLeftEdge;
                bAllMoveRightEdge = bMouseOverRightEdge;
                bAllMoveSelection = (bMouseOverLeftEdge || bMouseOverRightEdge);
                iAllMouseBeginPoz = e.X;
            }

            if (e.Button == MouseButtons.Middle)
            {
                bAllMouseMiddleDown = true;
                bAllMoveSelection = true;
                iAllMouseBeginPoz = e.X;
            }

            ChangeCursor();
        }

        /// <summary>
        /// A middle press on the main chart starts panning from the axis value under the pointer.
        /// </summary>
        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                bMainMouseMiddleDown = true;
                fMainBeginPoz = oChartArea.AxisX.PixelPositionToValue(e.X);
                ChangeCursor();
            }
        }

        /// <summary>
        /// A new selection drawn with the left button is applied here, while edge and middle drags
        /// were already applied during the moves. Releasing any button then clears all overview
        /// drag flags.
        /// </summary>
        private void chartAll_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                bAllMouseMiddleDown = false;
            }
            if (bAllMouseLeftDown)
            {
                if (bAllMoveSelection == false)
                    chartAll_SelectionRangeChanged();
            }
            bAllMoveSelection = false;
            bAllMoveLeftEdge = false;
            bAllMoveRightEdge = false;
            bAllMouseLeftDown = false;
            ChangeCursor();
        }

        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                bMainMouseMiddleDown = false;
                ChangeCursor();
            }
        }

        /// <summary>
        /// Picks the pointer shape in priority order: an overview edge under the pointer, an
        /// overview middle drag, a main chart pan, then the default for both charts.
        /// </summary>
        private void ChangeCursor()
        {
            if (bMouseOverRightEdge || bMouseOverLeftEdge)
            {
                chartAll.Cursor = Cursors.NoMoveHoriz;
                return;
            }
            if (bAllMouseMiddleDown)
            {
                chartAll.Cursor = Cursors.Hand;
                return;
            }
            if (bMainMouseMiddleDown)
            {
                chart1.Cursor = Cursors.Hand;
                return;
            }
            chartAll.Cursor = Cursors.Default;
            chart1.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Narrows the main view by 10 percent, 5 percent from each side, clamped to the axis
        /// limits; a view starting at 1 with a size of 99 becomes 5.95 to 95.05. An unzoomed view
        /// (NaN) is first replaced by the full axis range.
        /// </summary>
        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            double fPozA = oChartArea.AxisX.ScaleView.Position;
            double fPozB = oChartArea.AxisX.ScaleView.Size;
            double fPozC = oChartArea.AxisX.ScaleView.Position + oChartArea.AxisX.ScaleView.Size;

            if (double.IsNaN(fPozA) || double.IsNaN(fPozB))
            {
                fPozA = oChartArea.AxisX.Minimum;
                fPozB = oChartArea.AxisX.Maximum - oChartArea.AxisX.Minimum;
                fPozC = oChartArea.AxisX.Maximum;
            }
            double fOffset = fPozB * 0.1 / 2;
            if ((fPozA + fOffset) < oChartArea.AxisX.Maximum)
                fPozA = fPozA + fOffset;
            else
                fPozA = oChartArea.AxisX.Maximum;
            if ((fPozC - fOffset) > oChartArea.AxisX.Minimum)
                fPozC = fPozC - fOffset;
            else
                fPozC = oChartArea.AxisX.Minimum;

            // Keeps the start from passing the end when both were clamped.
            if (fPozA > fPozC)
                fPozA = fPozC;

            oChartArea.AxisX.ScaleView.Zoom(fPozA, fPozC);
            MainChart_AxisViewChanged();
        }

        /// <summary>
        /// Widens the main view by 5 percent of its size on each side, clamped to the axis limits;
        /// a view from 20 with a size of 40 becomes 18 to 62.
        /// </summary>
        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            double fPozA = oChartArea.AxisX.ScaleView.Position;
            double fPozB = oChartArea.AxisX.ScaleView.Size;
            double fPozC = oChartArea.AxisX.ScaleView.Position + oChartArea.AxisX.ScaleView.Size;

            if (double.IsNaN(fPozA) || double.IsNaN(fPozB))
            {
                fPozA = oChartArea.AxisX.Minimum;
                fPozB = oChartArea.AxisX.Maximum;
                fPozC = oChartArea.AxisX.Maximum;
            }

            double fOffset = fPozB * 0.1 / 2;
            if ((fPozA - fOffset) > oChartArea.AxisX.Minimum)
                fPozA = fPozA - fOffset;
            else
                fPozA = oChartArea.AxisX.Minimum;
            if ((fPozC + fOffset) < oChartArea.AxisX.Maximum)
                fPozC = fPozC + fOffset;
            else
                fPozC = oChartArea.AxisX.Maximum;
            oChartArea.AxisX.ScaleView.Zoom(fPozA, fPozC);
            MainChart_AxisViewChanged();
        }

        /// <summary>
        /// Clears every zoom level; RefreshAll then resets the markers and labels set here to suit
        /// the full range.
        /// </summary>
        private void toolStripButtonZoomOriginal_Click(object sender, EventArgs e)
        {

            chart1.Series["Temp"].MarkerStyle = MarkerStyle.None;
            chart1.Series["Temp"].IsValueShownAsLabel = false;


            oChartArea.AxisX.ScaleView.ZoomReset(0);

            MainChart_AxisViewChanged();
        }

        /// <summary>
        /// The button checks on click, so Checked already holds the new state when this runs. The
        /// state is stored and applied through RefreshAll, which still hides labels below five
        /// pixels per record.
        /// </summary>
        private void toolStripButtonOpis_Click(object sender, EventArgs e)
        {
            bEnableLabels = toolStripButtonLabels.Checked;
            cRejestr.SetValue("Chart_Labels", toolStripButtonLabels.Checked);
            RefreshAll();
        }

        /// <summary>
        /// Recalculating the axes lets the Y range grow to include the alarm lines, or shrink back
        /// when they are hidden; the state is stored for the next form.
        /// </summary>
        private void toolStripButtonAlarms_Click(object sender, EventArgs e)
        {
            if (toolStripButtonAlarms.Checked == true)
            {
                chart1.Series["Temp_Max"].Enabled = true;
                chart1.Series["Temp_Min"].Enabled = true;
                chart1.ChartAreas["ChartArea1"].RecalculateAxesScale();
            }
            else
            {
                chart1.Series["Temp_Max"].Enabled = false;
                chart1.Series["Temp_Min"].Enabled = false;
                chart1.ChartAreas["ChartArea1"].RecalculateAxesScale();

            }
            cRejestr.SetValue("Chart_Alarms", toolStripButtonAlarms.Checked);
        }

        /// <summary>
        /// Focus follows the pointer so the wheel events wired in the constructor reach the
        /// overview chart; leaving hands focus back to the parent.
        /// </summary>
        private void chartAll_MouseEnter(object sender, EventArgs e)
        {
            chartAll.Focus();
        }

        private void chartAll_MouseLeave(object sender, EventArgs e)
        {
            chartAll.Parent.Focus();
        }

        /// <summary>
        /// Same focus handling for the main chart, so wheel zoom works while the pointer is over
        /// it.
        /// </summary>
        private void chart_MouseEnter(object sender, EventArgs e)
        {
            chart1.Focus();
        }

        private void chart_MouseLeave(object sender, EventArgs e)
        {
            chart1.Parent.Focus();
        }


        /// <summary>
        /// Wheel up zooms in and wheel down zooms out by one step; a zero delta does nothing.
        /// </summary>
        private void chart_MouseWheel(object sender, MouseEventArgs e)
        {

            if (e.Delta > 0)
            {
                toolStripButtonZoomIn_Click(this, e);
            }
            if (e.Delta < 0)
            {
                toolStripButtonZoomOut_Click(this, e);
            }
        }


        string Tr(string sTekst)
        {
            return Translate.Tr(sTekst);
        }

        /// <summary>
        /// Print event handler, prints the chart image.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // The chart is serialised before printing and loaded back in finally, which undoes the
            // border widths scaled below even if printing throws.
            using (MemoryStream m = new MemoryStream())
            {
                chart1.Serializer.Save(m);
                System.Drawing.Drawing2D.GraphicsState oS = ev.Graphics.Save();
                try
                {
                    // The chart is drawn at the page margin with its on-screen size.
                    Rectangle oR = new Rectangle(ev.MarginBounds.X, ev.MarginBounds.Y, chart1.Width, chart1.Height);
                    // With Display units, each unit is a hundredth of an inch on a printer, so
                    // sizes are converted to device pixels by multiplying by DPI / 100. The cast
                    // truncates, so 600 DPI gives a factor of 6 and 150 DPI a factor of 1.
                    if (ev.Graphics.PageUnit == GraphicsUnit.Display)
                    {
                        ev.Graphics.PageUnit = GraphicsUnit.Pixel;
                        oR.Width *= (int)(ev.Graphics.DpiX / 100.0F);
                        oR.Height *= (int)(ev.Graphics.DpiY / 100.0F);
                        oR.X *= (int)(ev.Graphics.DpiX / 100.0F);
                        oR.Y *= (int)(ev.Graphics.DpiY / 100.0F);
                        foreach (Series oSer in chart1.Series)
                            oSer.BorderWidth *= (int)(ev.Graphics.DpiX / 100.0F);
                    }
                    chart1.Printing.PrintPaint(ev.Graphics, oR);

                }
                finally
                {
                    ev.Graphics.Restore(oS);
                    m.Position = 0;
                    chart1.Serializer.Load(m);

                }
            }
        }

        /// <summary>
        /// bChart tells FormPrint whether the chart tab is selected, and the visible range is
        /// passed as 0-based row indices.
        /// </summary>
        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            bool bChart = false;
            if (tabControl.SelectedIndex == 0)
                bChart = true;
            using FormPrint oPrint = new FormPrint(chart1, oFile, (iMainViewRecordMin - 1), (iMainViewRecordMax - 1), dataGridViewData, bChart);

            oPrint.ShowDialog();
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            FormSave oForm;

            // A Logi.iLastIndex of -1 stops the save with a warning.
            if (Logi.iLastIndex == -1)
            {
                MessageBox.Show(this, Tr("Nie wybrałeś pliku."), Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            oForm = new FormSave();
            oForm.oFile = oFile;
            oForm.ShowDialog();

        }

        private void contextMenuStripTableChart_Opened(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves the start of the main view to the record of the table's current row while keeping
        /// the end where it was. With a view of records 10 to 50 and row index 19 chosen, the start
        /// becomes 20 and the size shrinks by 10 to 30.
        /// </summary>
        private void BeginChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow oR = dataGridViewData.CurrentRow;
            int iEnd = iMainViewRecordMax;
            int iBegin = oR.Index + 1;
            int iSize = iBegin - iMainViewRecordMin;
            // If the chosen begin row lies after the current end, it is applied as the new end
            // instead. EndChartToolStripMenuItem_Click will not call back here, because its row
            // then cannot be before the start.
            if (iBegin > iEnd)
            {
                EndChartToolStripMenuItem_Click(sender, e);
                return;
            }

            fMainViewRecordMin = iBegin;
            if (iBegin < iEnd)
                fMainViewSize = fMainViewSize - iSize;
            RefreshAll();

        }

        /// <summary>
        /// Sets the end of the main view to the record of the current row, keeping the start. With
        /// a start of 10 and row index 29, the size becomes 20 and the view ends at record 30; a
        /// row before the start is handled as a new start instead.
        /// </summary>
        private void EndChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow oR = dataGridViewData.CurrentRow;
            int iEnd = oR.Index + 1;
            if (iEnd < iMainViewRecordMin)
            {
                BeginChartToolStripMenuItem_Click(sender, e);
                return;
            }


            fMainViewSize = iEnd - fMainViewRecordMin;
            RefreshAll();
        }

        private void labelMainMin_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the table at the first visible record, selected and placed near the top.
        /// </summary>
        private void toolStripButtonMainMin_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabTabela;
            ScrollToRow(iMainViewRecordMin - 1, true, true);
        }

        /// <summary>
        /// Shows the table at the last visible record, selected and placed near the bottom.
        /// </summary>
        private void toolStripButtonMainMax_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabTabela;
            ScrollToRow(iMainViewRecordMax - 1, true, false, true);
        }

        /// <summary>
        /// Shows the table at the first record of the whole file.
        /// </summary>
        private void toolStripButtonAllMin_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabTabela;

            ScrollToRow(0, true, true);

        }

        /// <summary>
        /// Shows the table at the last record of the whole file.
        /// </summary>
        private void toolStripButtonAllMax_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabTabela;
            ScrollToRow(dataGridViewData.RowCount - 1, true, false, true);
        }

        /// <summary>
        /// Selects the row and scrolls so it lands as the third displayed row when bUp is set, the
        /// second-to-last displayed row when bDown is set, and in the middle otherwise. With 20
        /// rows displayed and index 100, bDown makes row 82 the first shown. An index out of range
        /// does nothing, and when the offset would go below row 0 the row itself becomes the first
        /// shown.
        /// </summary>
        private void ScrollToRow(int iIndex, bool bSelected, bool bUp = false, bool bDown = false)
        {
            if (iIndex > dataGridViewData.RowCount - 1 || iIndex < 0)
                return;

            if (bSelected == true)
                dataGridViewData.Rows[iIndex].Selected = true;


            int iSeek;
            if (bUp == true)
                iSeek = -2;
            else if (bDown == true)
                iSeek = -(dataGridViewData.DisplayedRowCount(false) - 2);
            else
                iSeek = -(dataGridViewData.DisplayedRowCount(false) / 2);

            if (iIndex + iSeek >= 0)
                iIndex += iSeek;
            dataGridViewData.FirstDisplayedScrollingRowIndex = iIndex;
        }

        /// <summary>
        /// Moves the overview chart's vertical cursor to the selected record (row index + 1) and
        /// repaints the mark panel so its red line follows.
        /// </summary>
        private void dataGridViewData_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection oR = dataGridViewData.SelectedRows;
            if (oR == null)
                return;
            if (oR.Count < 1)
                return;

            oChartAreaAll.CursorX.Position = oR[0].Index + 1;

            panelMark.Invalidate();


        }

        /// <summary>
        /// Draws the visible range as a yellow-green band and the selected row as a 3 px red line,
        /// scaling record numbers to the panel height minus 24 px at top and bottom. With a panel
        /// 515 px high the area is 467 px, and with 101 records the ratio is 466 / 100 = 4.66 px
        /// per record. A view of records 11 to 21 then becomes a band starting at 24 + 46.6 and
        /// 46.6 px tall.
        /// </summary>
        private void panelMark_Paint(object sender, PaintEventArgs e)
        {
            Panel oP = sender as Panel;
            if (oP == null) return;


            Rectangle oMarkArea = new Rectangle(0, 24, (oP.ClientRectangle.Width - 1), (oP.ClientRectangle.Height - 48));
            float fRatio = ((float)oMarkArea.Height - 1) / (glMaxRecord - 1);

            float iRectTop = ((iMainViewRecordMin - 1) * fRatio);
            float iRectBottom = ((iMainViewRecordMax - 1) * fRatio);
            e.Graphics.FillRectangle(Brushes.YellowGreen, 0, oMarkArea.Top + iRectTop, oMarkArea.Right, iRectBottom - iRectTop);

            DataGridViewSelectedRowCollection oR = dataGridViewData.SelectedRows;
            if (oR != null)
            {
                if (oR.Count >= 1)
                {
                    float iPos = oR[0].Index * fRatio;
                    Rectangle oRectMark = new Rectangle(0, oMarkArea.Top + (int)iPos, oMarkArea.Width, 3);
                    e.Graphics.FillRectangle(Brushes.Red, oRectMark);

                }
            }
        }

        private void dataGridViewData_Scroll(object sender, ScrollEventArgs e)
        {
            panelMark.Invalidate();
        }

        private void dataGridViewData_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Hides or shows temperature in both charts together with its Y axis, then recalculates
        /// both scales so the remaining series fills the area.
        /// </summary>
        private void toolStripButtonTemp_Click(object sender, EventArgs e)
        {
            bEnableTemp = !bEnableTemp;
            if (bEnableTemp)
                chart1.ChartAreas["ChartArea1"].AxisY.Enabled = AxisEnabled.True;
            else
                chart1.ChartAreas["ChartArea1"].AxisY.Enabled = AxisEnabled.False;
            toolStripButtonTemp.Checked = bEnableTemp;
            chart1.Series["Temp"].Enabled = bEnableTemp;
            chartAll.Series["Temp"].Enabled = bEnableTemp;
            ShowCursorData();
            chart1.ChartAreas[0].RecalculateAxesScale();
            chartAll.ChartAreas[0].RecalculateAxesScale();
        }

        /// <summary>
        /// Humidity can be switched on only when the file has a humidity sensor; otherwise the
        /// click keeps it off. It is drawn against the secondary Y axis.
        /// </summary>
        private void toolStripButtonHum_Click(object sender, EventArgs e)
        {
            if (oFile.bSensorHum)
                bEnableHum = !bEnableHum;
            else
                bEnableHum = false;
            if (bEnableHum)
                chart1.ChartAreas["ChartArea1"].AxisY2.Enabled = AxisEnabled.True;
            else
                chart1.ChartAreas["ChartArea1"].AxisY2.Enabled = AxisEnabled.False;
            toolStripButtonHum.Checked = bEnableHum;
            chart1.Series["Hum"].Enabled = bEnableHum;
            chartAll.Series["Hum"].Enabled = bEnableHum;
            chart1.ChartAreas[0].RecalculateAxesScale();
            chartAll.ChartAreas[0].RecalculateAxesScale();
            ShowCursorData();
        }

        private void chart1_Click(object sender, EventArgs e)
        {

        }

        private void tabControl_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Printing is offered only on the chart tab and saving only on the table tab, matching the
        /// Save button starting disabled while the chart tab is selected.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex == 0) //Chart
            {
                toolStripButtonPrint.Enabled = true;
                toolStripButtonSave.Enabled = false;
            }
            if (tabControl.SelectedIndex == 1)//Table
            {
                toolStripButtonPrint.Enabled = false;
                toolStripButtonSave.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChart));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            panelMark = new System.Windows.Forms.Panel();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButtonLabels = new System.Windows.Forms.ToolStripButton();
            toolStripButtonAlarms = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonTemp = new System.Windows.Forms.ToolStripButton();
            toolStripButtonHum = new System.Windows.Forms.ToolStripButton();
            toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            toolStripButtonZoomOriginal = new System.Windows.Forms.ToolStripButton();
            pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            chartAll = new System.Windows.Forms.DataVisualization.Charting.Chart();
            tabControl = new System.Windows.Forms.TabControl();
            tabWykres = new System.Windows.Forms.TabPage();
            chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            tabTabela = new System.Windows.Forms.TabPage();
            dataGridViewData = new System.Windows.Forms.DataGridView();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            contextMenuStripTableChart = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            BeginChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            EndChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStrip3 = new System.Windows.Forms.ToolStrip();
            toolStripButtonAllMin = new System.Windows.Forms.ToolStripButton();
            toolStripButtonAllMax = new System.Windows.Forms.ToolStripButton();
            panel1 = new System.Windows.Forms.Panel();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            toolStripButtonMainMin = new System.Windows.Forms.ToolStripButton();
            toolStripButtonMainMax = new System.Windows.Forms.ToolStripButton();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chartAll)).BeginInit();
            tabControl.SuspendLayout();
            tabWykres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chart1)).BeginInit();
            tabTabela.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewData)).BeginInit();
            contextMenuStripTableChart.SuspendLayout();
            toolStrip3.SuspendLayout();
            toolStrip2.SuspendLayout();
            SuspendLayout();
            // 
            // panelMark
            // 
            panelMark.BackColor = System.Drawing.SystemColors.Control;
            panelMark.Dock = System.Windows.Forms.DockStyle.Right;
            panelMark.Location = new System.Drawing.Point(1151, 2);
            panelMark.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            panelMark.Name = "panelMark";
            panelMark.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            panelMark.Size = new System.Drawing.Size(19, 515);
            panelMark.TabIndex = 30;
            panelMark.Paint += panelMark_Paint;
            // 
            // toolStrip1
            // 
            toolStrip1.AutoSize = false;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonLabels, toolStripButtonAlarms, toolStripSeparator1, toolStripButtonTemp, toolStripButtonHum, toolStripButtonPrint, toolStripButtonSave, toolStripSeparator2, toolStripButtonZoomIn, toolStripButtonZoomOut, toolStripButtonZoomOriginal });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1181, 47);
            toolStrip1.TabIndex = 3;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonLabels
            // 
            toolStripButtonLabels.CheckOnClick = true;
            toolStripButtonLabels.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            toolStripButtonLabels.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonLabels.Image");
            toolStripButtonLabels.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonLabels.Name = "toolStripButtonLabels";
            toolStripButtonLabels.Size = new System.Drawing.Size(82, 44);
            toolStripButtonLabels.Text = "Etykiety";
            toolStripButtonLabels.Click += toolStripButtonOpis_Click;
            // 
            // toolStripButtonAlarms
            // 
            toolStripButtonAlarms.CheckOnClick = true;
            toolStripButtonAlarms.Image = Properties.Resources.Line_chart_icon;
            toolStripButtonAlarms.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonAlarms.Name = "toolStripButtonAlarms";
            toolStripButtonAlarms.Size = new System.Drawing.Size(80, 44);
            toolStripButtonAlarms.Text = "Alarmy";
            toolStripButtonAlarms.Click += toolStripButtonAlarms_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 47);
            // 
            // toolStripButtonTemp
            // 
            toolStripButtonTemp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButtonTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            toolStripButtonTemp.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonTemp.Image");
            toolStripButtonTemp.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonTemp.Name = "toolStripButtonTemp";
            toolStripButtonTemp.Size = new System.Drawing.Size(44, 44);
            toolStripButtonTemp.Text = "  °C  ";
            toolStripButtonTemp.ToolTipText = "Pokaż temperaturę";
            toolStripButtonTemp.Click += toolStripButtonTemp_Click;
            // 
            // toolStripButtonHum
            // 
            toolStripButtonHum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButtonHum.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            toolStripButtonHum.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonHum.Image");
            toolStripButtonHum.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonHum.Name = "toolStripButtonHum";
            toolStripButtonHum.Size = new System.Drawing.Size(46, 44);
            toolStripButtonHum.Text = "   %  ";
            toolStripButtonHum.ToolTipText = "Pokaż wilgotność";
            toolStripButtonHum.Click += toolStripButtonHum_Click;
            // 
            // toolStripButtonPrint
            // 
            toolStripButtonPrint.Image = Properties.Resources.print_icon;
            toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonPrint.Name = "toolStripButtonPrint";
            toolStripButtonPrint.Size = new System.Drawing.Size(76, 44);
            toolStripButtonPrint.Text = "Drukuj";
            toolStripButtonPrint.Click += toolStripButtonPrint_Click;
            // 
            // toolStripButtonSave
            // 
            toolStripButtonSave.Enabled = false;
            toolStripButtonSave.Image = Properties.Resources.save;
            toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonSave.Name = "toolStripButtonSave";
            toolStripButtonSave.Size = new System.Drawing.Size(76, 44);
            toolStripButtonSave.Text = "Zapisz";
            toolStripButtonSave.ToolTipText = "Zapisz";
            toolStripButtonSave.Click += toolStripButtonSave_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 47);
            // 
            // toolStripButtonZoomIn
            // 
            toolStripButtonZoomIn.AutoSize = false;
            toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonZoomIn.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonZoomIn.Image");
            toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
            toolStripButtonZoomIn.Size = new System.Drawing.Size(50, 36);
            toolStripButtonZoomIn.Text = "toolStripButton1";
            toolStripButtonZoomIn.ToolTipText = "Powiększ";
            toolStripButtonZoomIn.Click += toolStripButtonZoomIn_Click;
            // 
            // toolStripButtonZoomOut
            // 
            toolStripButtonZoomOut.AutoSize = false;
            toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonZoomOut.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonZoomOut.Image");
            toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            toolStripButtonZoomOut.Size = new System.Drawing.Size(50, 36);
            toolStripButtonZoomOut.Text = "toolStripButton2";
            toolStripButtonZoomOut.ToolTipText = "Pomniejsz";
            toolStripButtonZoomOut.Click += toolStripButtonZoomOut_Click;
            // 
            // toolStripButtonZoomOriginal
            // 
            toolStripButtonZoomOriginal.AutoSize = false;
            toolStripButtonZoomOriginal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonZoomOriginal.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonZoomOriginal.Image");
            toolStripButtonZoomOriginal.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonZoomOriginal.Name = "toolStripButtonZoomOriginal";
            toolStripButtonZoomOriginal.Size = new System.Drawing.Size(50, 36);
            toolStripButtonZoomOriginal.Text = "toolStripButton3";
            toolStripButtonZoomOriginal.ToolTipText = "Rozmiar orginalny";
            toolStripButtonZoomOriginal.Click += toolStripButtonZoomOriginal_Click;
            // 
            // pageSetupDialog1
            // 
            pageSetupDialog1.ShowNetwork = false;
            // 
            // statusStrip1
            // 
            statusStrip1.AutoSize = false;
            statusStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            statusStrip1.Location = new System.Drawing.Point(0, 783);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            statusStrip1.Size = new System.Drawing.Size(1181, 27);
            statusStrip1.TabIndex = 7;
            statusStrip1.Text = "statusStrip1";
            // 
            // chartAll
            // 
            chartAll.BackColor = System.Drawing.Color.WhiteSmoke;
            chartAll.BorderlineColor = System.Drawing.Color.Transparent;
            chartAll.BorderlineWidth = 0;
            chartArea1.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.All;
            chartArea1.Area3DStyle.WallWidth = 10;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.Format = " hh:mm:ss";
            chartArea1.AxisX.LabelStyle.Interval = 0D;
            chartArea1.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea1.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea1.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea1.AxisX.LabelStyle.IsStaggered = true;
            chartArea1.AxisX.LabelStyle.TruncatedLabels = true;
            chartArea1.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.ScaleView.MinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea1.AxisX.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea1.AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea1.AxisX.ScaleView.Zoomable = false;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.FromArgb(64, 64, 64);
            chartArea1.AxisX.ScrollBar.Enabled = false;
            chartArea1.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea1.AxisX.ScrollBar.Size = 16D;
            chartArea1.AxisX.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated90;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LineWidth = 0;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LineWidth = 0;
            chartArea1.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BorderWidth = 0;
            chartArea1.CursorX.Interval = 0D;
            chartArea1.CursorX.SelectionColor = System.Drawing.Color.Gray;
            chartArea1.CursorY.AutoScroll = false;
            chartArea1.Name = "ChartArea1";
            chartAll.ChartAreas.Add(chartArea1);
            chartAll.Cursor = System.Windows.Forms.Cursors.Default;
            chartAll.Dock = System.Windows.Forms.DockStyle.Bottom;
            chartAll.Location = new System.Drawing.Point(0, 646);
            chartAll.Margin = new System.Windows.Forms.Padding(4);
            chartAll.Name = "chartAll";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.DarkRed;
            series1.IsVisibleInLegend = false;
            series1.IsXValueIndexed = true;
            series1.LabelFormat = "0.0";
            series1.MarkerBorderColor = System.Drawing.Color.FromArgb(0, 0, 64);
            series1.MarkerColor = System.Drawing.Color.Blue;
            series1.MarkerSize = 3;
            series1.Name = "Temp";
            series1.SmartLabelStyle.Enabled = false;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.DarkBlue;
            series2.IsXValueIndexed = true;
            series2.Name = "Hum";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            chartAll.Series.Add(series1);
            chartAll.Series.Add(series2);
            chartAll.Size = new System.Drawing.Size(1181, 100);
            chartAll.TabIndex = 39;
            chartAll.Text = "chart2";
            chartAll.MouseDown += chartAll_MouseDown;
            chartAll.MouseEnter += chartAll_MouseEnter;
            chartAll.MouseLeave += chartAll_MouseLeave;
            chartAll.MouseMove += chartAll_MouseMove;
            chartAll.MouseUp += chartAll_MouseUp;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabWykres);
            tabControl.Controls.Add(tabTabela);
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            tabControl.Location = new System.Drawing.Point(0, 47);
            tabControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(1181, 552);
            tabControl.TabIndex = 10;
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            tabControl.Click += tabControl_Click;
            // 
            // tabWykres
            // 
            tabWykres.Controls.Add(chart1);
            tabWykres.Location = new System.Drawing.Point(4, 29);
            tabWykres.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabWykres.Name = "tabWykres";
            tabWykres.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabWykres.Size = new System.Drawing.Size(1173, 519);
            tabWykres.TabIndex = 0;
            tabWykres.Text = "Wykres";
            tabWykres.UseVisualStyleBackColor = true;
            // 
            // chart1
            // 
            chart1.BackColor = System.Drawing.Color.WhiteSmoke;
            chart1.BorderlineWidth = 0;
            chartArea2.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.All;
            chartArea2.Area3DStyle.WallWidth = 10;
            chartArea2.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisX.IsMarginVisible = false;
            chartArea2.AxisX.IsStartedFromZero = false;
            chartArea2.AxisX.LabelAutoFitMaxFontSize = 6;
            chartArea2.AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.StaggeredLabels | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30 | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
            chartArea2.AxisX.LabelStyle.Format = "yyyy:MM:dd HH:mm:ss";
            chartArea2.AxisX.LabelStyle.Interval = 0D;
            chartArea2.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea2.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisX.LabelStyle.IsStaggered = true;
            chartArea2.AxisX.LabelStyle.TruncatedLabels = true;
            chartArea2.AxisX.MajorGrid.Interval = 0D;
            chartArea2.AxisX.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisX.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.AxisX.MajorTickMark.Interval = 0D;
            chartArea2.AxisX.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.None;
            chartArea2.AxisX.ScaleBreakStyle.Enabled = true;
            chartArea2.AxisX.ScaleView.MinSize = 0D;
            chartArea2.AxisX.ScaleView.MinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea2.AxisX.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea2.AxisX.ScaleView.SmallScrollMinSize = 0D;
            chartArea2.AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea2.AxisX.ScrollBar.ButtonColor = System.Drawing.SystemColors.ScrollBar;
            chartArea2.AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea2.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea2.AxisX.ScrollBar.Size = 20D;
            chartArea2.AxisX.Title = "Czas";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            chartArea2.AxisX2.IsLabelAutoFit = false;
            chartArea2.AxisX2.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
            chartArea2.AxisX2.ScaleView.Position = 0D;
            chartArea2.AxisX2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            chartArea2.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.MajorGrid.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisY.MajorGrid.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea2.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.AxisY.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.Straight;
            chartArea2.AxisY.ScaleBreakStyle.Spacing = 1D;
            chartArea2.AxisY.Title = "Temperatura [°C]";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            chartArea2.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisY2.IsLabelAutoFit = false;
            chartArea2.AxisY2.IsStartedFromZero = false;
            chartArea2.AxisY2.MajorGrid.Enabled = false;
            chartArea2.AxisY2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            chartArea2.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea2.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea2.BorderWidth = 0;
            chartArea2.CursorX.IsUserEnabled = true;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.CursorX.LineColor = System.Drawing.Color.Black;
            chartArea2.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.CursorX.SelectionColor = System.Drawing.Color.Beige;
            chartArea2.CursorY.Interval = 0.01D;
            chartArea2.CursorY.LineColor = System.Drawing.Color.Black;
            chartArea2.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.Name = "ChartArea1";
            chartArea2.ShadowColor = System.Drawing.Color.Gray;
            chart1.ChartAreas.Add(chartArea2);
            chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            chart1.Location = new System.Drawing.Point(3, 2);
            chart1.Margin = new System.Windows.Forms.Padding(0);
            chart1.Name = "chart1";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.DarkRed;
            series3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            series3.IsVisibleInLegend = false;
            series3.IsXValueIndexed = true;
            series3.LabelFormat = "0.00";
            series3.Legend = "Legend1";
            series3.MarkerBorderColor = System.Drawing.Color.FromArgb(0, 0, 64);
            series3.MarkerColor = System.Drawing.Color.Maroon;
            series3.MarkerSize = 3;
            series3.Name = "Temp";
            series3.SmartLabelStyle.AllowOutsidePlotArea = System.Windows.Forms.DataVisualization.Charting.LabelOutsidePlotAreaStyle.Yes;
            series3.SmartLabelStyle.MaxMovingDistance = 1D;
            series3.SmartLabelStyle.MinMovingDistance = 1D;
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series4.BorderWidth = 2;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Enabled = false;
            series4.IsXValueIndexed = true;
            series4.Legend = "Legend1";
            series4.MarkerColor = System.Drawing.Color.Red;
            series4.Name = "Temp_Max";
            series4.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series5.BorderWidth = 2;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Enabled = false;
            series5.IsXValueIndexed = true;
            series5.Legend = "Legend1";
            series5.MarkerColor = System.Drawing.Color.FromArgb(0, 0, 192);
            series5.Name = "Temp_Min";
            series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.Color.DarkBlue;
            series6.IsXValueIndexed = true;
            series6.LabelFormat = "0.0";
            series6.MarkerColor = System.Drawing.Color.MidnightBlue;
            series6.MarkerSize = 3;
            series6.Name = "Hum";
            series6.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series6.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            chart1.Series.Add(series3);
            chart1.Series.Add(series4);
            chart1.Series.Add(series5);
            chart1.Series.Add(series6);
            chart1.Size = new System.Drawing.Size(1167, 515);
            chart1.TabIndex = 6;
            title1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            title1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.DiagonalRight;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            title1.Name = "Title1";
            title1.Text = "Temperatura: 12C. Data:  2013-02-05  06:10:01";
            chart1.Titles.Add(title1);
            chart1.AxisViewChanged += chart1_AxisViewChanged;
            chart1.Click += chart1_Click;
            chart1.MouseDown += chart_MouseDown;
            chart1.MouseEnter += chart_MouseEnter;
            chart1.MouseLeave += chart_MouseLeave;
            chart1.MouseMove += chart1_MouseMove;
            chart1.MouseUp += chart_MouseUp;
            // 
            // tabTabela
            // 
            tabTabela.Controls.Add(dataGridViewData);
            tabTabela.Controls.Add(panelMark);
            tabTabela.Location = new System.Drawing.Point(4, 29);
            tabTabela.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabTabela.Name = "tabTabela";
            tabTabela.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tabTabela.Size = new System.Drawing.Size(1173, 519);
            tabTabela.TabIndex = 1;
            tabTabela.Text = "Tabela";
            tabTabela.UseVisualStyleBackColor = true;
            // 
            // dataGridViewData
            // 
            dataGridViewData.AllowUserToAddRows = false;
            dataGridViewData.AllowUserToDeleteRows = false;
            dataGridViewData.AllowUserToResizeColumns = false;
            dataGridViewData.AllowUserToResizeRows = false;
            dataGridViewData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewData.BackgroundColor = System.Drawing.Color.White;
            dataGridViewData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewData.ColumnHeadersHeight = 27;
            dataGridViewData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column1, Column2, Column3, Column4, Column5 });
            dataGridViewData.ContextMenuStrip = contextMenuStripTableChart;
            dataGridViewData.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridViewData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dataGridViewData.EnableHeadersVisualStyles = false;
            dataGridViewData.Location = new System.Drawing.Point(3, 2);
            dataGridViewData.Margin = new System.Windows.Forms.Padding(0);
            dataGridViewData.MultiSelect = false;
            dataGridViewData.Name = "dataGridViewData";
            dataGridViewData.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewData.RowHeadersVisible = false;
            dataGridViewData.RowHeadersWidth = 5;
            dataGridViewData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewData.RowTemplate.Height = 24;
            dataGridViewData.RowTemplate.ReadOnly = true;
            dataGridViewData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridViewData.ShowCellToolTips = false;
            dataGridViewData.ShowEditingIcon = false;
            dataGridViewData.ShowRowErrors = false;
            dataGridViewData.Size = new System.Drawing.Size(1148, 515);
            dataGridViewData.TabIndex = 29;
            dataGridViewData.Scroll += dataGridViewData_Scroll;
            dataGridViewData.SelectionChanged += dataGridViewData_SelectionChanged;
            dataGridViewData.Paint += dataGridViewData_Paint;
            // 
            // Column1
            // 
            Column1.DataPropertyName = "Numer";
            Column1.FillWeight = 31.31748F;
            Column1.HeaderText = "Numer";
            Column1.MinimumWidth = 6;
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            Column2.DataPropertyName = "Data";
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            Column2.DefaultCellStyle = dataGridViewCellStyle5;
            Column2.FillWeight = 92.38657F;
            Column2.HeaderText = "Data";
            Column2.MinimumWidth = 6;
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            Column3.DataPropertyName = "Czas";
            dataGridViewCellStyle6.Format = "T";
            dataGridViewCellStyle6.NullValue = null;
            Column3.DefaultCellStyle = dataGridViewCellStyle6;
            Column3.FillWeight = 92.38657F;
            Column3.HeaderText = "Czas";
            Column3.MinimumWidth = 6;
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            Column4.DataPropertyName = "Temperatura";
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            Column4.DefaultCellStyle = dataGridViewCellStyle7;
            Column4.FillWeight = 92.38657F;
            Column4.HeaderText = "Temperatura";
            Column4.MinimumWidth = 6;
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            Column5.DataPropertyName = "Wilgotność";
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            Column5.DefaultCellStyle = dataGridViewCellStyle8;
            Column5.HeaderText = "Wilgotność";
            Column5.MinimumWidth = 6;
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripTableChart
            // 
            contextMenuStripTableChart.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStripTableChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator3, BeginChartToolStripMenuItem, EndChartToolStripMenuItem });
            contextMenuStripTableChart.Name = "contextMenuStripTableChart";
            contextMenuStripTableChart.Size = new System.Drawing.Size(239, 58);
            contextMenuStripTableChart.Opened += contextMenuStripTableChart_Opened;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(235, 6);
            // 
            // BeginChartToolStripMenuItem
            // 
            BeginChartToolStripMenuItem.Name = "BeginChartToolStripMenuItem";
            BeginChartToolStripMenuItem.Size = new System.Drawing.Size(238, 24);
            BeginChartToolStripMenuItem.Text = "Ustaw początek wykresu";
            BeginChartToolStripMenuItem.Click += BeginChartToolStripMenuItem_Click;
            // 
            // EndChartToolStripMenuItem
            // 
            EndChartToolStripMenuItem.Name = "EndChartToolStripMenuItem";
            EndChartToolStripMenuItem.Size = new System.Drawing.Size(238, 24);
            EndChartToolStripMenuItem.Text = "Ustaw koniec wykresu";
            EndChartToolStripMenuItem.Click += EndChartToolStripMenuItem_Click;
            // 
            // toolStrip3
            // 
            toolStrip3.BackColor = System.Drawing.SystemColors.Control;
            toolStrip3.Dock = System.Windows.Forms.DockStyle.Bottom;
            toolStrip3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonAllMin, toolStripButtonAllMax });
            toolStrip3.Location = new System.Drawing.Point(0, 746);
            toolStrip3.Name = "toolStrip3";
            toolStrip3.Padding = new System.Windows.Forms.Padding(5);
            toolStrip3.Size = new System.Drawing.Size(1181, 37);
            toolStrip3.TabIndex = 44;
            toolStrip3.Text = "toolStrip3";
            // 
            // toolStripButtonAllMin
            // 
            toolStripButtonAllMin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButtonAllMin.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonAllMin.Image");
            toolStripButtonAllMin.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonAllMin.Name = "toolStripButtonAllMin";
            toolStripButtonAllMin.Size = new System.Drawing.Size(40, 24);
            toolStripButtonAllMin.Text = "Od:";
            toolStripButtonAllMin.ToolTipText = "Pierwszy pomiar odczytany z loggera";
            toolStripButtonAllMin.Click += toolStripButtonAllMin_Click;
            // 
            // toolStripButtonAllMax
            // 
            toolStripButtonAllMax.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripButtonAllMax.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButtonAllMax.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonAllMax.Image");
            toolStripButtonAllMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonAllMax.Name = "toolStripButtonAllMax";
            toolStripButtonAllMax.Size = new System.Drawing.Size(40, 24);
            toolStripButtonAllMax.Text = "Do:";
            toolStripButtonAllMax.ToolTipText = "Ostatni pomiar odczytany z loggera";
            toolStripButtonAllMax.Click += toolStripButtonAllMax_Click;
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 636);
            panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1181, 10);
            panel1.TabIndex = 45;
            // 
            // toolStrip2
            // 
            toolStrip2.BackColor = System.Drawing.SystemColors.Control;
            toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            toolStrip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonMainMin, toolStripButtonMainMax });
            toolStrip2.Location = new System.Drawing.Point(0, 599);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Padding = new System.Windows.Forms.Padding(5);
            toolStrip2.Size = new System.Drawing.Size(1181, 37);
            toolStrip2.TabIndex = 47;
            toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonMainMin
            // 
            toolStripButtonMainMin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButtonMainMin.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonMainMin.Image");
            toolStripButtonMainMin.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonMainMin.Name = "toolStripButtonMainMin";
            toolStripButtonMainMin.Size = new System.Drawing.Size(81, 24);
            toolStripButtonMainMin.Text = "Od: Data";
            toolStripButtonMainMin.ToolTipText = "Pierwszy widoczny pomiar na wykresie głównym";
            toolStripButtonMainMin.Click += toolStripButtonMainMin_Click;
            // 
            // toolStripButtonMainMax
            // 
            toolStripButtonMainMax.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripButtonMainMax.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButtonMainMax.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonMainMax.Image");
            toolStripButtonMainMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonMainMax.Name = "toolStripButtonMainMax";
            toolStripButtonMainMax.Size = new System.Drawing.Size(81, 24);
            toolStripButtonMainMax.Text = "Do: Data";
            toolStripButtonMainMax.ToolTipText = "Ostatni widoczny pomiar na wykresie głównym";
            toolStripButtonMainMax.Click += toolStripButtonMainMax_Click;
            // 
            // FormChart
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1181, 810);
            Controls.Add(tabControl);
            Controls.Add(toolStrip2);
            Controls.Add(panel1);
            Controls.Add(chartAll);
            Controls.Add(toolStrip1);
            Controls.Add(toolStrip3);
            Controls.Add(statusStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FormChart";
            Text = "Wykres";
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(chartAll)).EndInit();
            tabControl.ResumeLayout(false);
            tabWykres.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chart1)).EndInit();
            tabTabela.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dataGridViewData)).EndInit();
            contextMenuStripTableChart.ResumeLayout(false);
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
