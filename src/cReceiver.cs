/*
 * Collects answer bytes in a static queue and checks them against the frame that was sent.
 * CheckFrame tests length and checksum, then consumes the queue while parsing. Function 3 yields
 * words and function 1 a BitArray. Functions 6 and 16 compare the echoed address and keep the next
 * word, and function 5 only compares the address.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Logger
{
    /// <summary>
    /// Odbiornik sprawdza ramki modbusa, interfejs jest wykorzystywany jako 
    /// klasa odbiorcza bufora nadawczego
    /// </summary>
    internal static class cReceiver
    {
        /// <summary>
        /// Odbiera bajty danych
        /// </summary>
        /// <param name="oBufor">bajty</param>
        public static void AddBytes(byte[] oBufor)
        {
            foreach (byte cBajt in oBufor)
            {
                oRecBuffer.Enqueue(cBajt);
            }
        }

        public static void AddByte(byte cBajt)
        {
            oRecBuffer.Enqueue(cBajt);
        }

        public static void Clear()
        {
            oRecBuffer.Clear();
        }

        public static bool CheckFrame(cModbusFrame oModbusFrame)
        {
            //sprawdzenie poprawności ramki
            if (oRecBuffer.Count < 5) return false;
            // With at least five bytes, the checksum computed over all of them, its own two bytes
            // included, must be 0.
            if (cModbusCrc16.CalcCRC(oRecBuffer.ToArray()) != 0) return false;
            oRecBuffer.Dequeue(); //adres Slave - zawsze ten sam, nie jest sprawdzany

            //sprawdzenie odebranej funkcji
            if (oRecBuffer.Dequeue() != oModbusFrame.cFunction) return false;

            if (oModbusFrame.cFunction == 3)
            {
                int iByteCount = oRecBuffer.Dequeue();

                // The count must equal what is left minus the two checksum bytes.
                if (iByteCount != oRecBuffer.Count - 2)
                    return false;

                Queue<UInt16> oTemp = new Queue<UInt16>();

                // Example: 255, 3, 4, 0x00, 0x0A, 0x00, 0x14 and two checksum bytes give words 10
                // and 20. Arguments are evaluated left to right, so the first dequeued byte is the
                // high one.
                for (int i = 0; i < iByteCount / 2; i++)
                {
                    oTemp.Enqueue(PrepareWord(oRecBuffer.Dequeue(), oRecBuffer.Dequeue()));
                }

                oModbusFrame.oWordResponse = oTemp.ToArray();
                return true;
            }

            if (oModbusFrame.cFunction == 1)
            {
                int iBytesCount = oRecBuffer.Dequeue();

                if (iBytesCount != oRecBuffer.Count - 2)
                    return false;

                Queue<Byte> oBufor = new Queue<Byte>();

                for (int i = 0; i < iBytesCount; i++)
                {
                    oBufor.Enqueue(oRecBuffer.Dequeue());
                }

                // BitArray takes bit 0 of the first byte as its first bit.
                oModbusFrame.oBitResponse = new BitArray(oBufor.ToArray());
                return true;
            }

            if (oModbusFrame.cFunction == 6)
            {
                UInt16 wTemp;
                wTemp = PrepareWord(oRecBuffer.Dequeue(), oRecBuffer.Dequeue());
                if (wTemp != oModbusFrame.wStartingAddress)
                    return false;

                wTemp = PrepareWord(oRecBuffer.Dequeue(), oRecBuffer.Dequeue());
                oModbusFrame.oWordResponse = new UInt16[] { wTemp };
                return true;
            }

            if (oModbusFrame.cFunction == 16)
            {
                UInt16 wTemp;
                wTemp = PrepareWord(oRecBuffer.Dequeue(), oRecBuffer.Dequeue());
                if (wTemp != oModbusFrame.wStartingAddress)
                    return false;

                wTemp = PrepareWord(oRecBuffer.Dequeue(), oRecBuffer.Dequeue());
                oModbusFrame.oWordResponse = new UInt16[] { wTemp };
                return true;
            }

            // Only the address is compared and oWordResponse stays null, so the DataRead calls
            // that GM2 starts ignore this frame.
            if (oModbusFrame.cFunction == 5)
            {
                UInt16 wTemp;
                wTemp = PrepareWord(oRecBuffer.Dequeue(), oRecBuffer.Dequeue());
                if (wTemp != oModbusFrame.wStartingAddress)
                    return false;

                return true;
            }
            return false;
        }

        private static UInt16 PrepareWord(Byte Hi, Byte Lo)
        {
            return (ushort)(((ushort)Hi << 8) | Lo);
        }

        /// <summary>
        /// Shared by all calls with no lock; state 30 clears it before each answer.
        /// </summary>
        private static Queue<Byte> oRecBuffer = new Queue<Byte>();
    }
}
