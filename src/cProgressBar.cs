/*
 * Draws a strip of small status marks in a status-bar label, one per frame reported through the GM
 * delegates it subscribes to in its constructor. ResponseOk, ResponseError and
 * FormOdczytProgressBar append frames, the first two after moving to the owner control's UI
 * thread. When the strip is full the list is cleared and filling restarts from the left. The Paint
 * handler draws nothing while the port is closed, and a port status change to closed empties the
 * list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
    class cProgressBar
    {
        ToolStripStatusLabel toolStripProgressBar;
        List<cRamka> oObjectList = new List<cRamka>();
        Control oOwner;
        Rectangle oRectArea;
        int iMaxRect;
        const int iRectWidth = 6;
        const int iRectHeight = 15;
        const int iRectSpace = 2;
        public cProgressBar(ToolStripStatusLabel toolStripStatusLabel, Control oControl)
        {
            oOwner = oControl;
            toolStripProgressBar = toolStripStatusLabel;
            toolStripProgressBar.Paint += new PaintEventHandler(Paint);
            GM.delPortCableUSBConnected += PortStatusChanged;
            GM.delCableUSBDisconnected += PortStatusChanged;
            GM.delResponseOk += ResponseOk;
            GM.delResponseError += ResponseError;
            GM.delFormOdczytProgressBar += FormOdczytProgressBar;
            oRectArea = toolStripProgressBar.ContentRectangle;
            // Capacity is fixed from the label size at construction: each mark takes 8 pixels, so
            // a 100-pixel-wide area holds 12 marks.
            iMaxRect = oRectArea.Width / (iRectSpace+iRectWidth);
        }
        public void PortStatusChanged()
        {
            if (oOwner.InvokeRequired)
            {
                oOwner.BeginInvoke(new MethodInvoker(delegate { PortStatusChanged(); }));
                return;
            }
            if (GM.bPortOpen == false)
                oObjectList.Clear();
            toolStripProgressBar.Invalidate();
        }
        public void SendCommand(cRamka oRamka)
        {
        }
        public void ResponseOk(cRamka oRamka)
        {
            if (oOwner.InvokeRequired)
            {
                oOwner.BeginInvoke(new MethodInvoker(delegate { ResponseOk(oRamka); }));
                return;
            }
            Add(oRamka);
        }
        public void ResponseError(cRamka oRamka)
        {
            if (oOwner.InvokeRequired)
            {
                oOwner.BeginInvoke(new MethodInvoker(delegate { ResponseError(oRamka); }));
                return;
            }
            Add(oRamka);
        }
        public void FormOdczytProgressBar(cRamka oRamka)
        {
            // Only frames whose command is "f" are added from this source.
            if (oRamka.sCommand == "f")
                Add(oRamka);
        }
        void Add(cRamka oRamka)
        {
            // When full, the strip restarts empty instead of scrolling, so the new frame becomes
            // the first mark.
            if (oObjectList.Count >= iMaxRect)
                oObjectList.Clear();
            oObjectList.Add(oRamka);
            toolStripProgressBar.Invalidate();
        }
        void Paint(object sender, PaintEventArgs e)
        {
            if (GM.bPortOpen == false)
                return;
            using Brush oBrushOk = new SolidBrush(Color.Green);
            using Brush oBrushError = new SolidBrush(Color.Red);
            using Brush oBrushTimeout = new SolidBrush(Color.Yellow);
            // Marks are centred vertically in the area measured at construction: a 23-pixel-high
            // area gives y = (23 − 15) / 2 = 4.
            int iRectY = (oRectArea.Height - iRectHeight) / 2;
            Rectangle oRect = new Rectangle(0, iRectY, iRectWidth, iRectHeight);
            foreach (cRamka oObject in oObjectList)
            {
                // Frames with command "s" are circles, green on success and red otherwise; all
                // others are squares, yellow with neither flag set, red on error and green on
                // success, with green drawn last when both flags are set.
                if (oObject.sCommand == "s")
                {
                    if (oObject.bResponse_Ok)
                        e.Graphics.FillEllipse(oBrushOk, oRect);
                    else
                        e.Graphics.FillEllipse(oBrushError, oRect);
                }
                else
                {
                    if (oObject.bResponse_Ok == false && oObject.bResponse_Error == false)
                        e.Graphics.FillRectangle(oBrushTimeout, oRect);
                    if (oObject.bResponse_Error)
                        e.Graphics.FillRectangle(oBrushError, oRect);
                    if (oObject.bResponse_Ok)
                        e.Graphics.FillRectangle(oBrushOk, oRect);
                }
                oRect.X += iRectWidth + iRectSpace;
            }
        }
    }
}
