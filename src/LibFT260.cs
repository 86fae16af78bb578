/*
 * Wraps the native FT260 USB-to-UART library through P/Invoke and keeps one device handle per
 * instance. Open enumerates devices, keeps the first index that matches the fixed vendor and
 * product IDs and whose UART initializes, and stores its handle. Every wrapper, read and write
 * then passes that handle to the DLL. IsOpen probes the chip so that a removed device is noticed,
 * and Close releases the handle and clears the open flag. Reads poll the receive queue until data
 * arrives or the timeout set by PortSetReadTimeOut expires, and the last native status is kept in
 * a shared field.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime;


namespace Logger
{
    public class LibFT260
    {
        /// <summary>
        /// Vendor and product IDs passed to FT260_OpenByVidPid together with each device index that
        /// Open tries.
        /// </summary>
        const ushort FT260_Vid = 0x0403;
        const ushort FT260_Pid = 0x6030;

       

        /// <summary>
        /// Last status returned by the DLL, overwritten by IsOpen, UART_Read, both UART_Write
        /// overloads and Open, so after a call returns 0 or false it tells why.
        /// </summary>
        private FT260_STATUS FT260_Status;
        private IntPtr ptrFT260_Handle; //uchwyt do przetwornicy FT260
        //flagi
        public bool bIsOpen = false;              // czy urządzenie jest otwarte
        /// <summary>
        /// Read timeout in milliseconds, compared against Environment.TickCount differences; it
        /// stays 0 until PortSetReadTimeOut is called, and then UART_Read polls the queue only
        /// once.
        /// </summary>
        private int iReadTimeout;   //czas oczekiwania na odpowiedź (_ms)

        /// <summary>
        /// Set when the first native call in Open throws, so later Open calls return at once
        /// instead of showing the error box again.
        /// </summary>
        private bool bNoDll = false;   // nie ma dll

        //---------------------------------------------------------------------------------------------------
        //importujemy funkcje
        //---------------------------------------------------------------------------------------------------


        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_CreateDeviceList(out uint lpdwNumDevs);


        /// <summary>
        /// Fills the caller's StringBuilder with a wide-character path; bufferLength must not
        /// exceed the builder's capacity.
        /// </summary>
        [DllImport("LibFT260.dll", CharSet = CharSet.Unicode)]
        static extern FT260_STATUS FT260_GetDevicePath([MarshalAs(UnmanagedType.LPWStr)] StringBuilder guidPtr, uint bufferLength, uint deviceIndex);


        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_GetChipVersion(IntPtr pFt260Handle, out UInt32 lpdwChipVersion);


        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_GetLibVersion(out UInt32 lpdwLibVersion);


        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_OpenByVidPid(ushort vid, ushort pid, uint deviceIndex, out IntPtr pFt260Handle);

        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_Open(int iDevice, out IntPtr pFt260Handle);


        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_Init(IntPtr pFt260Handle);

        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_Reset(IntPtr ft260Handle);


        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_Close(IntPtr ft260Handle);

        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_SetFlowControl(IntPtr pFt260Handle, FT260_UART_Mode flowControl);

        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_SetBaudRate(IntPtr pFt260Handle, uint ulBaudrate);

        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_SetDataCharacteristics(IntPtr ft260Handle, FT260_Data_Bit dataBits, FT260_Stop_Bit stopBits, FT260_Parity parity);


        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_SetBreakOff(IntPtr pFt260Handle);



        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_GetConfig(IntPtr ft260Handle, out UartConfig pUartConfig);


        /// <summary>
        /// Two overloads share the entry point: one sends a byte array, the other a char array for
        /// the string overload of UART_Write.
        /// </summary>
        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_Write(IntPtr ft260Handle, byte[] lpBuffer, int dwBufferLength, int dwBytesToWrite, out UInt32 lpdwBytesWritten);

        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_Write(IntPtr ft260Handle, char[] lpBuffer, int dwBufferLength, int dwBytesToWrite, out UInt32 lpdwBytesWritten);

        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_GetQueueStatus(IntPtr ft260Handle, out UInt32 lpdwAmountInRxQueue);


        [DllImport("LibFT260.dll")]
        static extern FT260_STATUS FT260_UART_Read(IntPtr ft260Handle, byte[] lpBuffer, int dwBufferLength, int dwBytesToRead, out UInt32 lpdwBytesReturned);

        /// <summary>
        /// Nothing is set up here: the handle starts as IntPtr.Zero and bIsOpen as false until Open
        /// succeeds.
        /// </summary>
        public LibFT260()
        {

        }
        //---------------------------------------------------------------------------------------------------
        //enumeratory
        //---------------------------------------------------------------------------------------------------



        public enum FT260_STATUS
        {
            /// <summary>
            /// Values are numbered implicitly from 0 and are marshaled as int, so this order must
            /// match the native status codes.
            /// </summary>
            FT260_OK = 0,
            FT260_INVALID_HANDLE,
            FT260_DEVICE_NOT_FOUND,
            FT260_DEVICE_NOT_OPENED,
            FT260_DEVICE_OPEN_FAIL,
            FT260_DEVICE_CLOSE_FAIL,
            FT260_INCORRECT_INTERFACE,
            FT260_INCORRECT_CHIP_MODE,
            FT260_DEVICE_MANAGER_ERROR,
            FT260_IO_ERROR,
            FT260_INVALID_PARAMETER,
            FT260_NULL_BUFFER_POINTER,
            FT260_BUFFER_SIZE_ERROR,
            FT260_UART_SET_FAIL,
            FT260_RX_NO_DATA,
            FT260_GPIO_WRONG_DIRECTION,
            FT260_INVALID_DEVICE,
            FT260_OTHER_ERROR
        }








        public enum FT260_Data_Bit: int
        {
            /// <summary>
            /// The values are the actual bit counts and are passed to the DLL unchanged.
            /// </summary>
            FT260_DATA_BIT_7 = 7,
            FT260_DATA_BIT_8 = 8
        }

        public enum FT260_Parity
        {
            FT260_PARITY_NONE = 0,
            FT260_PARITY_ODD,
            FT260_PARITY_EVEN,
            FT260_PARITY_MARK,
            FT260_PARITY_SPACE
        }

        public enum FT260_Stop_Bit
        {
            /// <summary>
            /// One stop bit is 0 and two stop bits is 2, and these values go to the DLL as they
            /// stand, so they must not be renumbered.
            /// </summary>
            FT260_STOP_BITS_1 = 0,
            FT260_STOP_BITS_2 = 2
        }
        public enum FT260_UART_Mode
        {
            FT260_UART_OFF = 0,
            FT260_UART_RTS_CTS_MODE,
            FT260_UART_DTR_DSR_MODE,
            FT260_UART_XON_XOFF_MODE,
            FT260_UART_NO_FLOW_CTRL_MODE
        }

        public struct UartConfig
        {
            /// <summary>
            /// Filled by FT260_UART_GetConfig with sequential layout, so field order and types
            /// decide how the native data maps onto the struct; IsOpen uses the call only as a
            /// liveness probe.
            /// </summary>
            byte flow_ctrl;
            uint baud_rate;
            byte data_bit;
            byte parity;
            byte stop_bit;
            byte breaking;

        };




      
        //---------------------------------------------------------------------------------------------------
        //funkcje wraperujące funkcje importowane z dll


        public FT260_STATUS UART_SetBaudRate(UInt32 iBaudRate)
        {
            // This wrapper and the ones below pass the stored handle and return the native status,
            // so they only act on a device after Open has succeeded.
            return FT260_UART_SetBaudRate(ptrFT260_Handle, iBaudRate);
        }


        public FT260_STATUS UART_SetFlowControl(FT260_UART_Mode eUART_Mode)
        {
            return FT260_UART_SetFlowControl(ptrFT260_Handle, eUART_Mode);
        }


        public FT260_STATUS UART_SetDataCharacteristics(FT260_Data_Bit eDataBit, FT260_Stop_Bit eStopBit, FT260_Parity eParity)
        {
            return FT260_UART_SetDataCharacteristics(ptrFT260_Handle, eDataBit, eStopBit, eParity);
        }


        public FT260_STATUS UART_SetBreakOff()
        {
            return FT260_UART_SetBreakOff(ptrFT260_Handle);
        }

        public FT260_STATUS UART_Reset()
        {
            return FT260_UART_Reset(ptrFT260_Handle);
        }


        //---------------------------------------------------------------------------------------------------
        //funkcje 
        //---------------------------------------------------------------------------------------------------




        public void PortPurge()
        {

            // Runs the native UART init again on the current handle; the returned status is
            // dropped and FT260_Status is left untouched.
            FT260_UART_Init(ptrFT260_Handle);
        }
        //---------------------------------------------------------------------------------------------------
        public bool IsOpen()
        {
            // Without a successful Open nothing is probed and the cached flag answers at once.
            if (!bIsOpen)
            {
                return false;
            }
            if (ptrFT260_Handle!=null)
            {
                UInt32 version;
                // Asking for the chip version checks that the device still answers; an unplugged
                // device fails here and clears bIsOpen, so the next Open reopens it.
                FT260_Status = FT260_GetChipVersion(ptrFT260_Handle, out version);
                if (FT260_Status != FT260_STATUS.FT260_OK)
                {
                    bIsOpen = false;
                    return false;
                }

                UartConfig uartConfig;
                // A second probe through the UART configuration; the struct read back is
                // discarded.
                FT260_Status = FT260_UART_GetConfig(ptrFT260_Handle, out uartConfig);
                if (FT260_Status != FT260_STATUS.FT260_OK)
                {
                    bIsOpen = false;
                    return false;
                }
            }
                if (!bIsOpen)
            {
                return false;
            }

            return true;
        }

        //---------------------------------------------------------------------------------------------------
        public UInt32 UART_Read(byte[] bBufor, int numBytesRead)
        {
            UInt32 dwTICK;
            dwTICK = (UInt32)Environment.TickCount;
            UInt32 uQueueCnt;
            do
            {
                // Polls until the receive queue reports data, or until the status turns non-OK,
                // which ends the loop and leads to a return of 0.
                FT260_Status = FT260_UART_GetQueueStatus(ptrFT260_Handle, out uQueueCnt);
                if (FT260_Status != FT260_STATUS.FT260_OK)
                    break;
                if (uQueueCnt > 0)
                {
                    // Reads up to numBytesRead bytes, giving the whole buffer length as capacity;
                    // uQueueCnt is reused to hold the count actually returned, which is the
                    // result.
                    FT260_Status = FT260_UART_Read(ptrFT260_Handle, bBufor, bBufor.Length, numBytesRead, out uQueueCnt);
                    if (FT260_Status != FT260_STATUS.FT260_OK)
                        break;
                    return uQueueCnt;
                }
            }
            while ((uint)Environment.TickCount - dwTICK < iReadTimeout);

            // A return of 0 means either a timeout or an error, and FT260_Status tells them apart.
            return 0;
        }
        //---------------------------------------------------------------------------------------------------
        public void PortSetReadTimeOut(UInt32 iRead)
        {
            // Takes effect on the next UART_Read and does not touch the device.
            iReadTimeout = (int)iRead;

        }
        //---------------------------------------------------------------------------------------------------
        public FT260_STATUS UART_Write(byte[] bBufor)
        {
            
            UInt32 uSent;
            // The whole array is sent as both the buffer length and the count to write; only the
            // status is returned to the caller.
            FT260_Status = FT260_UART_Write(ptrFT260_Handle, bBufor, bBufor.Length, bBufor.Length, out uSent);
            return FT260_Status;
        }
        //---------------------------------------------------------------------------------------------------
        public FT260_STATUS UART_Write(string sBufor)
        {
            
            UInt32 uSent;
           
            // The string's char count serves as both length arguments.
            FT260_Status = FT260_UART_Write(ptrFT260_Handle, sBufor.ToCharArray(), sBufor.Length, sBufor.Length, out uSent);
            return FT260_Status;
        }


        //---------------------------------------------------------------------------------------------------

        public void Open()
        {
            // IsOpen probes the chip, so an unplugged device counts as closed here and a new open
            // is tried, once a handle still held is closed.
            if (IsOpen()) return;
            // A handle left from a lost device is released before opening again.
            if (ptrFT260_Handle != IntPtr.Zero)
                Close();

            if (bNoDll) return;  // nie ma dll

            UInt32 NoDevs = 0;
            FT260_STATUS eStatus = FT260_STATUS.FT260_IO_ERROR;
            try
            {
                // The first call into the DLL, so a missing or unloadable library shows up here as
                // an exception.
                eStatus = FT260_CreateDeviceList(out NoDevs);
            }
            catch (Exception y)
            {
                bNoDll = true;// nie ma dll
                GM.Exception(y);
                MessageBox.Show(y.Message, Translate.Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }



            if (eStatus != FT260_STATUS.FT260_OK) return;
            if (NoDevs == 0)
            {
                return;
            }

            // Device indexes run from 0 to NoDevs - 1; the first index that opens and passes UART
            // init wins, while a failure at init closes that handle and moves on to the next
            // index.
            for (UInt32 uDeviceNum = 0; uDeviceNum < NoDevs; uDeviceNum++)
            {
                FT260_Status = FT260_OpenByVidPid(FT260_Vid, FT260_Pid, uDeviceNum, out ptrFT260_Handle);
                if (FT260_Status == FT260_STATUS.FT260_OK)
                {

                    FT260_Status = FT260_UART_Init(ptrFT260_Handle);

                    if (FT260_Status == FT260_STATUS.FT260_OK)
                    {
                        bIsOpen = true;
                        break;
                    }
                    Close();
                }
            }

            eStatus = FT260_GetLibVersion(out UInt32 dwLibVersion);
            eStatus = FT260_GetChipVersion(ptrFT260_Handle, out UInt32 u32ChipVersion);

        }

        public void Close()
        {
            // The flag is cleared before the native close, so the object reports closed even if
            // that call throws. The exception is swallowed, and the handle is zeroed only when
            // FT260_Close returns normally.
            bIsOpen = false;
            try
            {
                FT260_Close(ptrFT260_Handle);
                ptrFT260_Handle = IntPtr.Zero;

            }

            catch { }
        }




    }
}
