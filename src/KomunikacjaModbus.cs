/*
 * Runs the Modbus exchange with a HID device on its own thread. Execute loops until Close; each
 * pass makes sure the device is open and runs one step of Modbus_Protocol, chosen by iLevel. A
 * cycle takes the next frame from cModbusSender and writes it. It then gathers answer bytes in
 * cReceiver until the line goes quiet, has cReceiver check them, and reports the result to GM2 and
 * to the frame's own delegates.
 */
using System;
using System.Threading;
using System.Linq;
using HidSharp;

namespace Logger
{
    /// <summary>
    /// Klasa wątku obsługującego połączenie po porcie szeregowym w standardzie modbus
    /// </summary>
    public class KomunikacjaModbus
    {
        //Warstwa programów
        private System.Threading.Thread oThread;
        /// <summary>
        /// Set by Start before the thread runs and cleared by Close; Execute checks it once per
        /// step.
        /// </summary>
        private bool bRunning;

        private HidDeviceLoader oHidLoader;
        private HidDevice oHidDevice;
        private HidStream oHidStream;
        /// <summary>
        /// True only after TryOpen succeeded; once PortClose clears it, OpenHidDevice searches for
        /// the device again.
        /// </summary>
        private bool bIsHidOpen;

        private int iLevel;

        /// <summary>
        /// Frame in progress; state 1 replaces it with the next queued frame, or with null when the
        /// queue is empty.
        /// </summary>
        private cModbusFrame oRamka;
        private int iCount;

        /// <summary>
        /// Each read fills two bytes and byte 1 is the data byte; PortWrite likewise sends each
        /// frame byte as byte 1 of a two-byte write.
        /// </summary>
        private Byte[] oRecBufor = new Byte[2];    // Dotyczy funkcji readbyte

        public KomunikacjaModbus()
        {
            //Warstwa programu
            oHidLoader = new HidDeviceLoader();
            oThread = new System.Threading.Thread(Execute);
            oThread.Name = "Komunikacja Modbus";
        }

        /// <summary>
        /// Warstwa programu
        /// Petla programu obslugujaca commonikacje i system
        /// </summary>
        private void Execute()
        {
            while (bRunning)
            {
                try
                {
                    // When no device is found the step still runs, and a frame fetched then fails
                    // at once in state 1 with " Port is not open".
                    OpenHidDevice();
                    Modbus_Protocol();
                }
                catch
                {
                    // Exceptions other than the read timeouts handled inside the steps end here. A
                    // frame in progress goes to the error step, and the port is closed so the next
                    // pass searches again.
                    if (oRamka != null)
                    {
                        iLevel = 200;
                    }

                    PortClose();
                }
            }

            PortClose();
        }

        /// <summary>
        /// Procedura protokołu komunikacyjnego
        /// Realizowane są 4 procedury. Oczekiwanie na wystąpienie zapytania, 
        /// nadawanie żądania, odbiór odpowiedzi, analiza odpowiedzi.
        /// </summary>
        private void Modbus_Protocol()
        {
            Byte bajt;

            // Normal path: 1, 10, 30, then 40 once per byte, 50, 100 and back to 1. A missing or
            // bad answer goes to 20, which resends through 10 or gives up through 200.
            switch (iLevel)
            {
                case 0:
                    iLevel = 1;
                    break;

                case 1:
                    oRamka = cModbusSender.Get_New_Command();

                    if (oRamka == null)
                    {
                        // With nothing to send and the port open, the stream is closed and
                        // reopened on each idle pass, with a 5 ms pause; if reopening fails the
                        // port counts as closed.
                        if(IsPortOpen())
                        { oHidStream.Close(); if ( !oHidDevice.TryOpen(out oHidStream)) { PortClose(); } }
                        Thread.Sleep(5);
                        break;
                    }

                    if (!IsPortOpen())
                    {
                        oRamka.sStatus = oRamka.sStatus + " Port is not open";
                        iLevel = 200;
                        break;
                    }

                    // Later steps append to this summary. For example, ReadRegisters(1, 4) gives
                    // "255 3  1 4", and on success "255 3  1 4 Ok".
                    oRamka.sStatus = oRamka.cSlaveAddress.ToString() + " " + oRamka.cFunction.ToString() + "  " + oRamka.wStartingAddress.ToString() + " " + oRamka.wNumberOfWords.ToString();

                    iLevel = 10;
                    break;

                case 10:
                    PortPurge(); //Czyszczenie bufora odbiorczego
                    PortSetReadTimeOut(100); //Ustawienie timeout

                    PortWrite(oRamka.oTxBuffor);
                    iLevel = 30;
                    break;

                case 20: //Powtarzanie wysyłania ramki
                    // iRepeat starts at 0 and is compared before the increment, so the frame is
                    // sent at most three times. After the third timeout the status reads "255 3  1
                    // 4 R R TimeOut Error".
                    if (oRamka.iRepeat++ < 2)
                    {
                        oRamka.sStatus = oRamka.sStatus + " R";
                        iLevel = 10;
                    }
                    else
                    {
                        oRamka.sStatus = oRamka.sStatus + " TimeOut";
                        iLevel = 200;
                    }
                    break;

                case 30:
                    try
                    {
                        cReceiver.Clear();
                        // Up to 100 ms for the first byte; a TimeoutException counts as no answer
                        // and leads to the resend step.
                        bajt = PortReadByte();
                    }
                    catch (TimeoutException)
                    {
                        iLevel = 20; // Timeout - przeskocz do powtarzawnia
                        break;
                    }

                    cReceiver.AddByte(bajt);
                    // After the first byte only 50 ms of silence are allowed. State 40 reads until
                    // a timeout, so an answer ends by silence, not by a length.
                    PortSetReadTimeOut(50);
                    iLevel = 40;
                    break;

                case 40: //Odbieram pozostała część
                    try
                    {
                        bajt = PortReadByte();
                    }
                    catch (TimeoutException)
                    {
                        iLevel = 50;
                        break;
                    }
                    // bBreak is looked at only after a byte has arrived; state 210 then drops the
                    // frame without calling GM2 or the frame's delegates.
                    if (oRamka.bBreak)
                    {
                        iLevel = 210;
                        break;
                    }
                    cReceiver.AddByte(bajt);
                    break;

                case 50: //Analizowanei odebranego komunikatu
                    // CheckFrame consumes the buffer as it parses; a rejected answer is retried
                    // just like a timeout.
                    if (!cReceiver.CheckFrame(oRamka))
                    {
                        iLevel = 20;  //Uszkodzona ramka
                        break;
                    }
                    iLevel = 100;
                    break;

                case 100: // Zdarzenie - odebrano właściwą ramkę
                    oRamka.bResponse_Ok = true;
                    oRamka.sStatus = oRamka.sStatus + " Ok";
                    // GM2 posts the data to the UI thread, while delResponseOk below runs directly
                    // on this communication thread.
                    GM2.ModbusResponseOk(oRamka);
                    if (oRamka.delResponseOk != null)
                        oRamka.delResponseOk(oRamka);
                    iLevel = 1;
                    break;

                case 200: // Zdarzenie - błąd odbioru
                    oRamka.bResponse_Error = true;
                    oRamka.sStatus = oRamka.sStatus + " Error";
                    // Unlike the success path, the error event and delResponseError both run on
                    // this communication thread.
                    GM2.ModbusResponseError(oRamka);
                    if (oRamka.delResponseError != null)
                        oRamka.delResponseError(oRamka);
                    iLevel = 1;
                    break;

                case 210:
                    oRamka.bResponse_Error = true;
                    oRamka.sStatus = oRamka.sStatus + " Break";
                    iLevel = 1;
                    break;
            }
        }

        private void PortSetReadTimeOut(Int32 iRead)
        {
            oHidStream.ReadTimeout = iRead;
        }

        private void PortClose()
        {
            bIsHidOpen = false;
            if (oHidStream != null)
            {
                oHidStream.Close();
            }
        }

        private bool IsPortOpen()
        {
            return bIsHidOpen;
        }

        private Int32 PortReadBytes(Byte[] Bufor)
        {
            return oHidStream.Read(Bufor, 1, Bufor.Length);
        }

        private byte PortReadByte()
        {
            oHidStream.Read(oRecBufor, 0, 2);
            return oRecBufor[1];
        }

        private void PortPurge()
        {
            oHidStream.Flush();
        }

        private void PortWrite(Byte[] oBufor)
        {
            Byte[] oWriteBuffor = new byte[2];

            foreach (Byte cB in oBufor)
            {
                oWriteBuffor[1] = cB;
                oHidStream.Write(oWriteBuffor);
            }
        }

        private void OpenHidDevice()
        {
            if (bIsHidOpen)
            {
                return;
            }
            // The first device whose product name is "Logger" is used; with several such devices,
            // enumeration order decides.
            oHidDevice = oHidLoader.GetDevices().FirstOrDefault(d => d.ProductName == "Logger");
            if (oHidDevice == null)
            {
                bIsHidOpen = false;
                return;
            }
            bIsHidOpen = oHidDevice.TryOpen(out oHidStream);
            if (bIsHidOpen)
			{
                GM.Log("Urządzenie HID otwarte", null);
			}
            Thread.Sleep(40);
        }

        public void Start()
        {
            bRunning = true;
            oThread.Start();
        }

        public void Close()
        {
            // Join blocks the caller until Execute has finished its current step and closed the
            // port.
            bRunning = false;
            oThread.Join();
        }
    }
}
