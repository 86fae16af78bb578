/*
 * Decodes four registers into a DateTime. Word 0 is the year, words 1 and 2 hold month/day and
 * hour/minute as high/low bytes, and the high byte of word 3 is the seconds. cParStartLogDateTime
 * reads the same layout from address 5.
 */
using System;

namespace Logger
{
    public class cParClockDateTime : cModbusBasePar
    {
        public DateTime oDate;

        public cParClockDateTime()
        {
            this.iAddress = 1;
            this.sName = "Zegarek Data i Czas";
            this.oBuforWord = new UInt16[4];
        }

        public override void Refresh()
        {
            base.Refresh();
            if (!bReadPLC) return;
            try
            {
                UInt16 iYear = oBuforWord[0];
                Byte iMonth = (Byte)(oBuforWord[1] >> 8);
                Byte iDay = (Byte)(oBuforWord[1] & 0xff);
                Byte iHour = (Byte)(oBuforWord[2] >> 8);
                Byte iMinutes = (Byte)(oBuforWord[2] & 0xff);
                Byte iSeconds = (Byte)(oBuforWord[3] >> 8);

                // Impossible values, such as month 0, throw here and end in the catch with
                // bValueOk false.
                this.oDate = new DateTime(iYear, iMonth, iDay, iHour, iMinutes, iSeconds);

                sValue = oDate.ToShortDateString() + "  " + oDate.ToLongTimeString();
                bValueOk = true;
            }
            catch
            {
                bValueOk = false;
                sValue = "";
            }
            finally
            {
                RefreshControl();
            }
        }
    }
    public class cParStartLogDateTime : cParClockDateTime
    {
        public cParStartLogDateTime()
        {
            // Words 5 to 8 follow the clock's words 1 to 4, so one eight-word read from 1 fills
            // both parameters.
            this.iAddress = 5;
            this.sName = "Start logowania Data i Czas";
        }
    }
}
