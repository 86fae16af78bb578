/*
 * Builds Modbus request frames and queues them for the communication thread. Each public request
 * method fills a cModbusFrame with slave address 255 and a function code (1, 3, 5, 6 or 16). Under
 * oLock, it prepares the frame's bytes, enqueues the frame and adds it to a history list.
 * Get_New_Command hands frames out oldest first. Addresses and counts are sent high byte first,
 * and the checksum low byte first.
 */
using System.Collections.Generic;

namespace Logger
{
    /// <summary>
    /// Klasa przygotowuje komunikaty typu Modbus
    /// </summary>
    internal static class cModbusSender
    {
        public static void ReadBit(ushort wStartingAddress, ushort wNumberOfBits)
        {
            lock (oLock)
            {
                cModbusFrame oRamka = new cModbusFrame();
                oRamka.cSlaveAddress = 255;
                oRamka.cFunction = 1;
                oRamka.wStartingAddress = wStartingAddress;
                oRamka.wNumberOfWords = wNumberOfBits;
                // oTxBuffor is built before the frame is queued, so a dequeued frame always has
                // its bytes.
                oRamka.oTxBuffor = PrepareReadFrame(oRamka);
                oCommandList.Enqueue(oRamka);
                AddToHistoryList(oRamka);
            }
        }

        /// <summary>
        /// The delegates travel with the frame and are called on the communication thread when that
        /// frame ends.
        /// </summary>
        public static void ReadRegisters(ushort wStartingAddress, ushort wNumberOfWords, string sNazwa = "", delegateResponse delResponseOk = null, delegateResponse delResponseError = null)
        {
            lock (oLock)
            {
                cModbusFrame oRamka = new cModbusFrame();
                oRamka.sNazwa = sNazwa;
                oRamka.cSlaveAddress = 255;
                oRamka.cFunction = 3;
                oRamka.wStartingAddress = wStartingAddress;
                oRamka.wNumberOfWords = wNumberOfWords;
                // ReadRegisters(1, 4) gives 255, 3, 0, 1, 0, 4 followed by two checksum bytes, 8
                // bytes in all.
                oRamka.oTxBuffor = PrepareReadFrame(oRamka);
                oRamka.delResponseOk = delResponseOk;
                oRamka.delResponseError = delResponseError;
                oCommandList.Enqueue(oRamka);
                AddToHistoryList(oRamka);
            }
        }

        public static void WriteRegister(ushort wStartingAddress, ushort wData)
        {
            lock (oLock)
            {
                cModbusFrame oRamka = new cModbusFrame();
                oRamka.cSlaveAddress = 255;
                oRamka.cFunction = 6;
                oRamka.wStartingAddress = wStartingAddress;
                // The count is not part of a function 6 frame; wData is sent in its place.
                oRamka.wNumberOfWords = 1;
                oRamka.wData = wData;
                oRamka.oTxBuffor = PrepareWriteSingleRegisterFrame(oRamka);
                oCommandList.Enqueue(oRamka);
                AddToHistoryList(oRamka);
            }
        }

        public static void WriteRegisters(ushort wStartingAddress, ushort[] wBufor)
        {
            lock (oLock)
            {
                cModbusFrame oRamka = new cModbusFrame();
                oRamka.cSlaveAddress = 255;
                oRamka.cFunction = 16;
                oRamka.wStartingAddress = wStartingAddress;
                oRamka.wNumberOfWords = (ushort)wBufor.Length;
                oRamka.wBufor = wBufor;
                // The bytes are fixed here, although wBufor still refers to the caller's array.
                oRamka.oTxBuffor = PrepareWriteRegistersFrame(oRamka);
                oCommandList.Enqueue(oRamka);
                AddToHistoryList(oRamka);
            }
        }

        public static void WriteBit(ushort wStartingAddress, bool bData)
        {
            lock (oLock)
            {
                cModbusFrame oRamka = new cModbusFrame();
                oRamka.cSlaveAddress = 255;
                oRamka.cFunction = 5;
                oRamka.wStartingAddress = wStartingAddress;
                // On is 0xFF00 and off is 0x0000, sent in the function 6 layout.
                if (bData) oRamka.wData = 0xff00;
                else oRamka.wData = 0x0000;
                oRamka.oTxBuffor = PrepareWriteSingleRegisterFrame(oRamka);
                oCommandList.Enqueue(oRamka);
                AddToHistoryList(oRamka);
            }
        }

        /// <summary>
        /// Called inside oLock by each request method. Once more than 80 frames are held, the list
        /// is emptied before adding, so after a call it holds 1 to 81 frames.
        /// </summary>
        public static void AddToHistoryList(cModbusFrame oRamka)
        {
            if (oHistoryList.Count > 80)
            {
                oHistoryList.Clear();
                GM.Log("Lista zapytań Modbus przepełniona", null);
            }
            oHistoryList.Add(oRamka);
        }

        /// <summary>
        /// Returns null when nothing is queued; a returned frame leaves the queue but stays in the
        /// history.
        /// </summary>
        public static cModbusFrame Get_New_Command()
        {
            lock (oLock)
            {
                if (oCommandList.Count != 0) return oCommandList.Dequeue();
            }
            return null;
        }

        /// <summary>
        /// Drops pending frames only; the history is kept.
        /// </summary>
        public static void Delete_List()
        {
            lock (oLock)
            {
                oCommandList.Clear();
            }
        }

        public static cModbusFrame[] GetList()
        {
            lock (oLock)
            {
                return oHistoryList.ToArray();
            }
        }

        /// <summary>
        /// The answer can be outdated as soon as the lock is released.
        /// </summary>
        public static bool IsEmpty()
        {
            lock (oLock)
            {
                if (oCommandList.Count == 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Przygotowuje ramkę zapytania modbus do odczytu
        /// </summary>
        public static byte[] PrepareReadFrame(cModbusFrame oModbusFrame)
        {
            // A queue serves as a growing byte list; ToArray keeps the order.
            Queue<byte> lData = new Queue<byte>();
            lData.Enqueue(oModbusFrame.cSlaveAddress);
            lData.Enqueue(oModbusFrame.cFunction);
            // Address 0x0100 becomes 0x01, 0x00.
            lData.Enqueue((byte)(oModbusFrame.wStartingAddress >> 8));
            lData.Enqueue((byte)(oModbusFrame.wStartingAddress & 0xff));
            lData.Enqueue((byte)(oModbusFrame.wNumberOfWords >> 8));
            lData.Enqueue((byte)(oModbusFrame.wNumberOfWords & 0xff));

            // The checksum covers the six bytes before it.
            ushort wCRC = cModbusCrc16.CalcCRC(lData.ToArray()); //wycznaczanie sumy kontrolnej

            lData.Enqueue((byte)(wCRC & 0xff));
            lData.Enqueue((byte)(wCRC >> 8));

            return lData.ToArray();
        }

        /// <summary>
        /// Przygotowuje ramkę zapytania modbus do zapisu pojedynczej wartości
        /// </summary>
        public static byte[] PrepareWriteSingleRegisterFrame(cModbusFrame oModbusFrame)
        {
            Queue<byte> lData = new Queue<byte>();
            lData.Enqueue(oModbusFrame.cSlaveAddress);
            lData.Enqueue(oModbusFrame.cFunction);
            lData.Enqueue((byte)(oModbusFrame.wStartingAddress >> 8));
            lData.Enqueue((byte)(oModbusFrame.wStartingAddress & 0xff));
            lData.Enqueue((byte)(oModbusFrame.wData >> 8));
            lData.Enqueue((byte)(oModbusFrame.wData & 0xff));

            ushort wCRC = cModbusCrc16.CalcCRC(lData.ToArray()); //wycznaczanie sumy kontrolnej

            lData.Enqueue((byte)(wCRC & 0xff));
            lData.Enqueue((byte)(wCRC >> 8));

            return lData.ToArray();
        }

        public static byte[] PrepareWriteRegistersFrame(cModbusFrame oModbusFrame)
        {
            Queue<byte> lData = new Queue<byte>();
            lData.Enqueue(oModbusFrame.cSlaveAddress);
            // The function code is the constant 16, not taken from cFunction.
            lData.Enqueue(16);
            lData.Enqueue((byte)(oModbusFrame.wStartingAddress >> 8));
            lData.Enqueue((byte)(oModbusFrame.wStartingAddress & 0xff));
            ushort wNumberOfWords = (ushort)oModbusFrame.wBufor.Length;
            lData.Enqueue((byte)(wNumberOfWords >> 8));
            lData.Enqueue((byte)(wNumberOfWords & 0xff));
            // The byte count is two per word: three words give 0, 3, then 6.
            lData.Enqueue((byte)(wNumberOfWords * 2));

            foreach (ushort w in oModbusFrame.wBufor)
            {
                lData.Enqueue((byte)(w >> 8));
                lData.Enqueue((byte)(w & 0xff));
            }

            ushort wCRC = cModbusCrc16.CalcCRC(lData.ToArray());
            lData.Enqueue((byte)(wCRC & 0xff));
            lData.Enqueue((byte)(wCRC >> 8));
            return lData.ToArray();
        }

        /// <summary>
        /// Guarded by oLock; filled by the request methods and emptied by Get_New_Command.
        /// </summary>
        private static Queue<cModbusFrame> oCommandList = new Queue<cModbusFrame>();    //Lista poleceń
        /// <summary>
        /// Public; oLock covers it only inside this class.
        /// </summary>
        public static List<cModbusFrame> oHistoryList = new List<cModbusFrame>();      //Lista wysłanych poleceń
        private static object oLock = new object();
    }
}
