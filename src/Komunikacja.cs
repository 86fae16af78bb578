using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace Logger
{
    //---------------------------------------------
    /// <summary>
    /// Klasa wątku obsługującego połączenie z loggerem: the port "USB" is the FT260 bridge
    /// (LibFT260), any other name a serial port at 115200 8N1. Frames come from cSender; with the
    /// queue empty the thread reads "c", then "a", then "d" every 2 s itself.
    /// </summary>
    public class Komunikacja
    {
        const byte SOH = 0x01, EOT = 0x04, ACK = 0x06, NAK = 0x15, CAN = 0x18, CR = 0x0D;
        const int iTimeOut = 1000;      // ms na każdy oczekiwany bajt

        private enum E_Wynik { OK, ERROR, BREAK, TIMEOUT }

        private MainForm oMainForm;
        private Thread oThread;
        private bool bRunning;

        public string sWybranyPort = "USB";
        public E_StatusPort eStatusPort = E_StatusPort.CABLE_USB_DISCONNECTED;
        public E_StatusXModem eStatusXModem = E_StatusXModem.CABLE_USB_DISCONNECTED;
        public bool bResponse_C_OK = false, bResponse_A_OK = false;

        private string sOtwartyPort = null;     // port otwarty przez wątek, null gdy zamknięty
        private bool bStatusZgloszony = false;
        private int iCzasPortu, iCzasD;
        private LibFT260 oFT260 = new LibFT260();
        private SerialPort oSerialPort;
        private byte[] oRecBufor = new byte[512];
        private int iRecIndex, iRecCount;

        //---------------------------------------------
        public Komunikacja(MainForm oMainForm)
        {
            this.oMainForm = oMainForm;
            oThread = new Thread(Execute);
            oThread.Name = "Komunikacja";
            // The program's end does not wait for the link.
            oThread.IsBackground = true;
        }

        //---------------------------------------------
        public void Start()
        {
            bRunning = true;
            oThread.Start();
        }

        //---------------------------------------------
        public void Close()
        {
            bRunning = false;
            oThread.Join();
        }

        //---------------------------------------------
        /// <summary>
        /// Petla programu: the port is kept open, then one frame is taken and answered.
        /// </summary>
        private void Execute()
        {
            while (bRunning)
            {
                try
                {
                    PortCheck();
                    cRamka oRamka = cSender.Get_New_Command() ?? Odpytuj();
                    if (oRamka == null)
                    {
                        Thread.Sleep(5);
                        continue;
                    }

                    E_Wynik eWynik;
                    bool bPortError = false;
                    try
                    {
                        eWynik = Wymiana(oRamka);
                    }
                    catch (Exception ex)
                    {
                        // The port failed in the middle of the exchange.
                        GM.Exception(ex);
                        oRamka.sStatus += " " + ex.Message;
                        eWynik = E_Wynik.ERROR;
                        bPortError = true;
                    }
                    Zakoncz(oRamka, eWynik);
                    // Closed after the frame's failure, so the window ends with the port's state.
                    if (bPortError)
                        PortClose();
                }
                catch (Exception ex)
                {
                    GM.Exception(ex);
                }
            }

            PortClose();
        }

        //---------------------------------------------
        /// <summary>
        /// The automatic read due, with the queue empty: only with the port open and no bootloader
        /// session. It is sent at once, not queued, so it never fails for a port closed meanwhile.
        /// </summary>
        private cRamka Odpytuj()
        {
            if (!IsPortOpen() || Global.bTrybBootLoader)
                return null;

            if (!bResponse_C_OK)
                return new cRamka("c", "");
            if (!bResponse_A_OK)
                return new cRamka("a", "");
            if (Environment.TickCount - iCzasD < 2000)
                return null;
            iCzasD = Environment.TickCount;
            return new cRamka("d", "");
        }

        //---------------------------------------------
        /// <summary>
        /// One frame, sent again from the command while iRepeatCommand allows after a timeout. The
        /// flags are cleared first, as BootLoader sends the same frame again with a new command.
        /// </summary>
        private E_Wynik Wymiana(cRamka oRamka)
        {
            oRamka.sStatus = oRamka.sCommand;
            oRamka.bResponse_Ok = oRamka.bResponse_Error = false;
            oRamka.sResponse = null;

            if (!IsPortOpen())
            {
                oRamka.sStatus += " Port is not open";
                return E_Wynik.ERROR;
            }

            byte[][] oBloki = oRamka.cBlokList != null ? oRamka.cBlokList.ToArray() : new byte[0][];
            while (true)
            {
                E_Wynik eWynik = Nadaj(oRamka, oBloki);
                if (eWynik != E_Wynik.TIMEOUT)
                    return eWynik;
                if (oRamka.iRepeatCommand <= 0)
                {
                    oRamka.sStatus += " TimeOut";
                    return E_Wynik.ERROR;
                }
                oRamka.iRepeatCommand--;
                oRamka.sStatus += " R";
            }
        }

        //---------------------------------------------
        /// <summary>
        /// Command and CR, the frame's blocks (each sent again on NAK, at most 3 times), then the
        /// answer: ACK, NAK or data blocks up to EOT.
        /// </summary>
        private E_Wynik Nadaj(cRamka oRamka, byte[][] oBloki)
        {
            PortPurge();
            PortWrite(Encoding.ASCII.GetBytes(oRamka.sCommand + (char)CR));

            for (int i = 0; i < oBloki.Length; )
            {
                PortWrite(oBloki[i]);
                int iBajt = PortReadByte();
                if (iBajt < 0)
                    return E_Wynik.TIMEOUT;
                if (iBajt == ACK)
                {
                    // The last item is the 1-byte EOT, not a data block.
                    if (oBloki[i].Length > 1 && oRamka.delBlockAck != null)
                        oRamka.delBlockAck(oRamka);
                    oRamka.iRepeatBlock = 0;
                    i++;
                }
                else if (oRamka.iRepeatBlock++ >= 3)
                {
                    oRamka.sStatus += " NAK";
                    return E_Wynik.ERROR;
                }
            }

            int iOdp = PortReadByte();
            if (iOdp < 0)
                return E_Wynik.TIMEOUT;
            if (iOdp == ACK)
                return E_Wynik.OK;
            if (iOdp == NAK)
            {
                oRamka.sStatus += " NAK";
                return E_Wynik.ERROR;
            }

            // Odbiór bloków danych
            cBlock.Clear();
            while (true)
            {
                cBlock.AddByte((byte)iOdp);
                if (cBlock.Check())
                {
                    if (cBlock.bEND)
                    {
                        PortWrite(new byte[] { ACK });
                        oRamka.sResponse = cBlock.GetData();
                        return E_Wynik.OK;
                    }
                    if (oRamka.bBreak)
                    {
                        PortWrite(new byte[] { CAN });
                        oRamka.sStatus += " Break";
                        return E_Wynik.BREAK;
                    }
                    PortWrite(new byte[] { cBlock.bACK ? ACK : NAK });
                    if (cBlock.bACK)
                    {
                        oRamka.iReadBlockCounter++;
                        GM.ReadBlock(oRamka);
                        oMainForm.Read_Block(oRamka);
                    }
                }
                iOdp = PortReadByte();
                if (iOdp < 0)
                    return E_Wynik.TIMEOUT;
            }
        }

        //---------------------------------------------
        /// <summary>
        /// Tells everyone the frame's result. A frame given up by bBreak tells no one.
        /// </summary>
        private void Zakoncz(cRamka oRamka, E_Wynik eWynik)
        {
            if (eWynik == E_Wynik.BREAK)
            {
                oRamka.bResponse_Error = true;
                return;
            }

            if (eWynik == E_Wynik.OK)
            {
                if (oRamka.sCommand == "c")
                    bResponse_C_OK = true;
                if (oRamka.sCommand == "a")
                    bResponse_A_OK = true;
                oRamka.bResponse_Ok = true;
                oRamka.sStatus += " Ok";
                GM.ResponseOk(oRamka);
                oMainForm.Response_Ok(oRamka);
                if (oRamka.delResponseOk != null)
                    oRamka.delResponseOk(oRamka);
            }
            else
            {
                oRamka.bResponse_Error = true;
                oRamka.sStatus += " Error";
                GM.ResponseError(oRamka);
                oMainForm.Response_Error(oRamka);
                if (oRamka.delResponseError != null)
                    oRamka.delResponseError(oRamka);
            }
            oMainForm.Communication_Status(oRamka);
        }

        //---------------------------------------------
        /// <summary>
        /// Closes a lost port or one no longer chosen; a closed port is tried again every second.
        /// </summary>
        private void PortCheck()
        {
            if (sOtwartyPort != null && sOtwartyPort == sWybranyPort && IsPortOpen())
                return;
            if (sOtwartyPort != null)
                PortClose();
            if (Environment.TickCount - iCzasPortu < 1000)
                return;
            iCzasPortu = Environment.TickCount;
            PortOpen();
        }

        //---------------------------------------------
        private void PortOpen()
        {
            string sPort = sWybranyPort;
            if (sPort == "USB")
            {
                oFT260.Open();
                if (!oFT260.IsOpen())
                {
                    PortStatus(E_StatusPort.CABLE_USB_DISCONNECTED);
                    return;
                }
                oFT260.UART_SetBaudRate(115200);
                oFT260.UART_SetDataCharacteristics(LibFT260.FT260_Data_Bit.FT260_DATA_BIT_8, LibFT260.FT260_Stop_Bit.FT260_STOP_BITS_1, LibFT260.FT260_Parity.FT260_PARITY_NONE);
                oFT260.UART_SetFlowControl(LibFT260.FT260_UART_Mode.FT260_UART_NO_FLOW_CTRL_MODE);
                oFT260.PortSetReadTimeOut(iTimeOut);
                sOtwartyPort = sPort;
                PortStatus(E_StatusPort.CABLE_USB_FTDI_260_CONNECTED);
                return;
            }

            try
            {
                oSerialPort = new SerialPort(sPort, 115200, Parity.None, 8, StopBits.One);
                oSerialPort.Handshake = Handshake.None;
                oSerialPort.ReadTimeout = iTimeOut;
                oSerialPort.Open();
                sOtwartyPort = sPort;
                PortStatus(E_StatusPort.PORT_COM_OPEN);
            }
            catch (Exception)
            {
                oSerialPort = null;
                PortStatus(E_StatusPort.PORT_COM_ERROR);
            }
        }

        //---------------------------------------------
        private void PortClose()
        {
            if (sOtwartyPort == null)
                return;
            if (sOtwartyPort == "USB")
                oFT260.Close();
            else
            {
                try
                {
                    oSerialPort.Close();
                }
                catch { }
                oSerialPort = null;
            }
            PortStatus(sOtwartyPort == "USB" ? E_StatusPort.CABLE_USB_DISCONNECTED : E_StatusPort.PORT_COM_ERROR);
            sOtwartyPort = null;
        }

        //---------------------------------------------
        /// <summary>
        /// Reports a new port state once: GM, then MainForm. A closed port also forgets the "c"
        /// and "a" reads.
        /// </summary>
        private void PortStatus(E_StatusPort eStatus)
        {
            if (bStatusZgloszony && eStatus == eStatusPort)
                return;
            bStatusZgloszony = true;
            eStatusPort = eStatus;

            if (eStatus == E_StatusPort.CABLE_USB_FTDI_260_CONNECTED || eStatus == E_StatusPort.PORT_COM_OPEN)
            {
                eStatusXModem = E_StatusXModem.CABLE_USB_CONNECTED;
                GM.PortOpen();
            }
            else
            {
                eStatusXModem = E_StatusXModem.CABLE_USB_DISCONNECTED;
                bResponse_C_OK = false;
                bResponse_A_OK = false;
                GM.PortError();
            }
            oMainForm.Port_Error();
        }

        //---------------------------------------------
        private bool IsPortOpen()
        {
            if (sOtwartyPort == "USB")
                return oFT260.IsOpen();
            return oSerialPort != null && oSerialPort.IsOpen;
        }

        //---------------------------------------------
        private void PortPurge()
        {
            iRecIndex = iRecCount = 0;
            if (sOtwartyPort == "USB")
                oFT260.PortPurge();
            else
                oSerialPort.DiscardInBuffer();
        }

        //---------------------------------------------
        private void PortWrite(byte[] oBufor)
        {
            if (sOtwartyPort == "USB")
            {
                LibFT260.FT260_STATUS eStatus = oFT260.UART_Write(oBufor);
                if (eStatus != LibFT260.FT260_STATUS.FT260_OK)
                    throw new System.IO.IOException(eStatus.ToString());
            }
            else
                oSerialPort.Write(oBufor, 0, oBufor.Length);
        }

        //---------------------------------------------
        /// <summary>
        /// The next received byte, or -1 when none comes within iTimeOut.
        /// </summary>
        private int PortReadByte()
        {
            if (iRecIndex < iRecCount)
                return oRecBufor[iRecIndex++];

            if (sOtwartyPort == "USB")
            {
                iRecIndex = 0;
                iRecCount = (int)oFT260.UART_Read(oRecBufor, oRecBufor.Length);
                return iRecCount > 0 ? oRecBufor[iRecIndex++] : -1;
            }

            try
            {
                return oSerialPort.ReadByte();
            }
            catch (TimeoutException)
            {
                return -1;
            }
        }
    }
}
