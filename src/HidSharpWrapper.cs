/*
 * Drives one HID device through HidSharp as a serial-like port. Open picks the first local HID
 * device with a fixed vendor and product ID and opens the stream that every other member then
 * uses. Writes get a two-byte header, reads fill the buffer from index 1, and baud rate and data
 * bits go out as feature reports. bIsOpen records whether Open succeeded; the other members expect
 * the stream to exist.
 */
using HidSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Logger
{
    public class HidSharpWrapper
    {
        HidSharp.HidDevice oHidDevice;
        public HidStream oHidStream;
        public bool bIsOpen = false;

		public HidSharpWrapper()
        {
		}

        public void PortPurge()
        {
            this.oHidStream.Flush();
		}

        public bool IsOpen() { return bIsOpen; }

		/// <summary>
		/// Index 0 of Bufor is left unwritten, so Bufor must hold at least numBytesRead + 1 bytes.
		/// Returns the count of bytes actually read.
		/// </summary>
		public uint UART_Read(byte[] Bufor, int numBytesRead)
        {
            return (uint)oHidStream.Read(Bufor, 1, numBytesRead);
		}

        public void SetReadTimeOut(uint iRead)
        {
            this.oHidStream.ReadTimeout = (int)iRead;
		}

        /// <summary>
        /// The sent report is the byte 254, then the data length as one byte, then the data.
        /// </summary>
        public void Write(byte[] oBufor)
        {
            List<byte> oList = new List<byte>();
            oList.Add(254);
            oList.Add((byte)oBufor.Length);
			oList.AddRange(oBufor); // dodaje dane

            this.oHidStream.Write(oList.ToArray());
        }

        public void SetBaudRate(uint iBaudRate)
        {
			try
            {
				// The rate follows the request as four bytes, the lowest first.
				byte[] buffer = new List<byte>() { 0xA1, 0x42, (byte)iBaudRate, (byte)(iBaudRate >> 8), (byte)(iBaudRate >> 16), (byte)(iBaudRate >> 24) }.ToArray();

				// Any exception from the device is rethrown unchanged to the caller.
				oHidStream.SetFeature(buffer, 0, buffer.Length);
            }
            catch (Exception)
            {
                throw;
            }
		}


		public void SetDataBit(byte byteDataBit)
        {
			try
			{
				byte[] buffer = new byte[3] { 0xA1, 0x43, byteDataBit };

                oHidStream.SetFeature(buffer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void Write(string sBufor)
        {
            byte[] oBuffer = ASCIIEncoding.ASCII.GetBytes(sBufor);
            Write(oBuffer);
		}

		/// <summary>
		/// A second call while open does nothing. The 40 ms pause runs only when a matching device
		/// was found, whether or not it opened.
		/// </summary>
		public void Open()
        {
            if (this.bIsOpen == true) return;

            DeviceList oLocalDevices = DeviceList.Local;

			this.oHidDevice = oLocalDevices.GetHidDevices().FirstOrDefault(d => d.VendorID == 0x0403 && d.ProductID == 0x6030);

            if (this.oHidDevice == null)
            {
                bIsOpen = false;
				return;
			}
			else
			{
				this.bIsOpen = this.oHidDevice.TryOpen(out this.oHidStream);
                if(this.bIsOpen == true)
                    GM.Log("Urządzenie HID otwarte", null);
			}

            Thread.Sleep(40);
		}

        public void Close()
        {
			// The flag is cleared first, so the wrapper counts as closed even if closing the
			// stream throws; that exception is swallowed.
			this.bIsOpen = false;

			try
			{
				if(this.oHidStream != null) 
					oHidStream.Close();
			}
			catch (Exception)
			{
			}
		}

        public enum FT260_STATUS
        {
            FT260_OK = 0,
        }
    }
}
