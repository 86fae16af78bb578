namespace Logger
{
    /// <summary>
    /// State of the link and of the logger as GM reports it to the forms.
    /// </summary>
    public enum E_LoggerStatus { UNKNOWN, PORT_ERROR, PORT_OPEN, START_READ_CONFIGURATION, READ_CONFIGURATION_OK, READ_DATA, LOGGER_NOT_RESPONDING }

    /// <summary>
    /// State of the selected port: a serial port, or the USB interface (FT232 or FT260 bridge).
    /// </summary>
    public enum E_StatusPort { CABLE_USB_DISCONNECTED, CABLE_USB_FTDI_232_CONNECTED, CABLE_USB_FTDI_260_CONNECTED, PORT_COM_OPEN, PORT_COM_ERROR }

    /// <summary>
    /// Whether the XModem link has a cable (open port) to talk through.
    /// </summary>
    public enum E_StatusXModem { CABLE_USB_DISCONNECTED, CABLE_USB_CONNECTED }

    /// <summary>
    /// Called by Komunikacja with the frame it concerns.
    /// </summary>
    public delegate void Response(cRamka oRamka);

    /// <summary>
    /// An object told by GM.DataRead that new data has been read.
    /// </summary>
    public interface IData
    {
        void DataRead();
    }

    /// <summary>
    /// CRC-16/XMODEM: polynomial 0x1021, initial value 0, no reflection. Run over data followed by
    /// its CRC (high byte first), it gives 0.
    /// </summary>
    public static class cCrc16
    {
        public static ushort CalcCRC2(byte[] oBuffer, int iOffset)
        {
            return CalcCRC2(oBuffer, iOffset, oBuffer.Length - iOffset);
        }

        public static ushort CalcCRC2(byte[] oBuffer, int iOffset, int iLength)
        {
            ushort wCrc = 0;
            for (int i = iOffset; i < iOffset + iLength; i++)
            {
                wCrc ^= (ushort)(oBuffer[i] << 8);
                for (int j = 0; j < 8; j++)
                    wCrc = (wCrc & 0x8000) != 0 ? (ushort)((wCrc << 1) ^ 0x1021) : (ushort)(wCrc << 1);
            }
            return wCrc;
        }
    }
}
