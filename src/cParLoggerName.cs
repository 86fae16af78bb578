/*
 * Holds the logger name in 0x15 registers, two characters per register with the high byte first,
 * so up to 42 characters. Refresh stops at the first zero byte; ChangeParameter asks for a new
 * name, writes the whole block and reads it back.
 */
using System;
using System.Windows.Forms;

namespace Logger
{
    public class cParLoggerName : cModbusBasePar
    {
        public cParLoggerName()
        {
            this.iAddress = 0x100;
            this.sName = "Nazwa Loggera";
            this.oBuforWord = new UInt16[0x15];
        }

        public override void Refresh()
        {
            base.Refresh();
            if (!bReadPLC) return;

            try
            {
                string strLoggerName = "";

                // A word 0x4142 adds 'A' then 'B'; a zero high byte ends the name before the low
                // byte is looked at.
                foreach (UInt16 wValue in oBuforWord)
                {
                    char cLiter1 = (char)(wValue >> 8);
                    if (cLiter1 == 0) break;
                    strLoggerName = strLoggerName + cLiter1.ToString();
                    char cLiter2 = (char)(wValue & 0xff);
                    if (cLiter2 == 0) break;
                    strLoggerName = strLoggerName + cLiter2.ToString();
                }

                sValue = strLoggerName;
                bValueOk = true;
            }
            catch
            {
                bValueOk = false;
                sValue = "";
            }
        }

        public override void ChangeParameter()
        {
            FormString oForm = new FormString("Nazwa Loggera", this.oBuforWord.Length * 2, sValue);

            if (oForm.ShowDialog() == DialogResult.OK)
            {
                // Two characters a word, the high byte first; the zero words after the name end it.
                for (int i = 0; i < oBuforWord.Length; i++)
                {
                    // "ABC" gives 0x4142, 0x4300 and then zero words; & 0xff keeps only the low 8
                    // bits of each character.
                    char cLiter1 = i * 2 < oForm.sValue.Length ? oForm.sValue[i * 2] : (char)0;
                    char cLiter2 = i * 2 + 1 < oForm.sValue.Length ? oForm.sValue[i * 2 + 1] : (char)0;
                    oBuforWord[i] = (UInt16)(((cLiter1 & 0xff) << 8) | (cLiter2 & 0xff));
                }
                // Write, then Reset to clear the shown value, then read; the queue sends them in
                // this order.
                WriteToPLC();
                this.Reset();
                this.ReadFromPLC();
            }
        }
    }
}
