/*
 * Decodes temperature and humidity packed as BCD with one decimal place into a pair of registers.
 * Temperature fills bits 1 to 15 of word 0; humidity takes bit 0 of word 0 and bits 4 to 15 of
 * word 1. cParTempHumBase decodes both halves and packs them back, and each subclass shows one
 * half. The classes at 15, 18 and 20 each share one pair of registers. Changing one half writes
 * both, taking the other half from the last decode, then reads the pair back.
 */
using System;
using System.Windows.Forms;

namespace Logger
{
    public class cParTempHumBase : cModbusBasePar
    {
        protected decimal fTemp;
        protected decimal fHum;
        /// <summary>
        /// These flags and sTemp/sHum are set only by a decode and are not cleared when bReadPLC is
        /// false, so after Reset they keep the old values. ToString still returns empty then,
        /// because it also needs bReadPLC.
        /// </summary>
        protected bool bValueTempOk;
        protected bool bValueHumOk;
        protected string sHum = "";
        protected string sTemp = "";

        public cParTempHumBase(Int32 iAddress)
        {
            this.iAddress = iAddress;
            this.sName = "Temperatura, wilgotność";
            this.oBuforWord = new UInt16[2];
        }

        public override void Refresh()
        {
            base.Refresh();
            if (!bReadPLC) return;
            try
            {
                // Dropping bit 0 leaves the temperature in bits 0 to 14, with the sign in bit 14.
                UInt32 iBcd = oBuforWord[0];
                iBcd = iBcd >> 1;
                fTemp = BCDToDecimal((int)iBcd);
                sTemp = string.Format("{0:0.0}", fTemp);
                bValueTempOk = true;
                // The 32-bit pair is shifted right by 4 so humidity starts at bit 0. Example:
                // words 0x046A and 0x4500 give 0x0046A450, masked to 0x0450 = 45.0, while 0x046A
                // >> 1 = 0x0235 = 23.5 above.
                iBcd = oBuforWord[0];
                iBcd = iBcd << 16;
                iBcd |= oBuforWord[1];
                iBcd = iBcd >> 4;

                // Humidity has 13 bits without a sign; the temperature bits above them are masked off.
                fHum = BCDToDecimal((int)(iBcd & 0x1fff));
                sHum = string.Format("{0:0.0}", fHum);
                bValueHumOk = true;
            }
            catch
            {
                bValueTempOk = false;
                sTemp = "";
            }
        }

        /// <summary>
        /// Math.Abs drops the humidity sign; the temperature keeps its sign.
        /// </summary>
        public void WriteToPLC(decimal fNewTemp, decimal fNewHum)
        {
            UInt16 data = DecimalToBCD(fNewTemp);
            UInt32 data32 = (UInt32)(DecimalToBCD(Math.Abs(fNewHum)) & 0x1fff);

            UInt32 iData = (UInt32)data << 16;
            iData = iData | (data32 << 3);
            // Net effect: the temperature lands at bits 17 to 31 and the humidity at bits 4 to 16.
            // Example: 23.5 and 45.0 give 0x0235 and 0x0450, hence words 0x046A and 0x4500.
            iData = iData << 1;
            oBuforWord[0] = (UInt16)(iData >> 16);
            oBuforWord[1] = (UInt16)(iData & 0xffff);
            // Queues the write, clears the shown value and queues a read of the pair.
            base.WriteToPLC();
            this.Reset();
            this.ReadFromPLC();
        }

        #region Metody
        /// <summary>
        /// Packs |value| x 10, cut to a whole number, into four BCD digits with the sign in bit 14.
        /// Example: 23.57 becomes 235 and then 0x0235; -5.0 becomes 50 and then 0x4050.
        /// </summary>
        public UInt16 DecimalToBCD(decimal fDate)
        {
            bool bujemne = false;
            if (fDate < 0) bujemne = true;

            UInt16 Digit0, Digit1, Digit2, Digit3;

            Int32 iDate = (Int32)(Math.Abs(fDate) * 10);

            Digit0 = (Byte)(iDate % 10);
            iDate = iDate / 10;
            Digit1 = (Byte)(iDate % 10);
            iDate = iDate / 10;
            Digit2 = (Byte)(iDate % 10);
            iDate = iDate / 10;
            Digit3 = (Byte)(iDate % 10);
            iDate = iDate / 10;

            Int32 iLiczba = 0;

            if (bujemne)
            {
                iLiczba = (iLiczba | 1) << 2;
            }

            // Only two bits hold the hundreds, so 400 and more lose that digit: 400.0 gives 0.
            iLiczba = ((iLiczba | (Digit3 & 0x03)) << 4);
            iLiczba = ((iLiczba | Digit2) << 4);
            iLiczba = ((iLiczba | Digit1) << 4);
            iLiczba = iLiczba | Digit0;

            return (UInt16)iLiczba;
        }

        /// <summary>
        /// Reverses DecimalToBCD. Nibbles 0 to 2 are tenths, ones and tens, bits 12 and 13 are the
        /// hundreds, and bit 14 is the sign; nibbles above 9 are not rejected.
        /// </summary>
        public decimal BCDToDecimal(Int32 iDate)
        {
            Int32 iDaty = iDate;

            int Digit0, Digit1, Digit2, Digit3, Digit4;

            Digit0 = iDaty & 0x0f;
            iDaty = iDaty >> 4;
            Digit1 = iDaty & 0x0f;
            iDaty = iDaty >> 4;
            Digit2 = iDaty & 0x0f;
            iDaty = iDaty >> 4;
            Digit3 = iDaty & 0x03;
            Digit4 = (iDaty >> 2) & 0x01;

            decimal fDate = (decimal)((1.0 * Digit0) / 10 + Digit1 + Digit2 * 10.0 + Digit3 * 100.0);

            if (Digit4 > 0)
            {
                fDate = fDate * (-1);
            }

            return fDate;
        }
        #endregion
    }

    /// <summary>
    /// Temperatura aktualna
    /// </summary>
    public class cParCurrentTemp : cParTempHumBase
    {
        /// <summary>
        /// Temperature and humidity both use address 15 and come from the same two words.
        /// </summary>
        public cParCurrentTemp()
            : base(15)
        {
            this.sName = "Aktualna temperatura";
            bLocked = true;
        }

        public override void Refresh()
        {
            base.Refresh();
            this.bValueOk = bValueTempOk;
            this.sValue = this.sTemp;

            base.RefreshControl();
        }
    }

    /// <summary>
    /// Wilogość aktualna
    /// </summary>
    public class cParCurrentHum : cParTempHumBase
    {
        /// <summary>
        /// Hides the base fHum; Refresh copies the decoded value into it.
        /// </summary>
        public new decimal fHum;

        public cParCurrentHum()
            : base(15)
        {
            this.sName = "Aktualna wilgotność";
            bLocked = true;
        }

        public override void Refresh()
        {
            base.Refresh();
            this.bValueOk = bValueHumOk;
            this.fHum = base.fHum;
            this.sValue = this.sHum;

            base.RefreshControl();
        }
    }

    /// <summary>
    /// Dolny próg temperatury
    /// </summary>
    public class cParMinTemp : cParTempHumBase
    {
        /// <summary>
        /// Hides the base fTemp; Refresh copies the decoded value into it, and the dialog starts
        /// from that value.
        /// </summary>
        public new decimal fTemp;

        public cParMinTemp()
            : base(18)
        {
            this.sName = "Temperatura. Dolny próg";
        }

        public override void Refresh()
        {
            base.Refresh();
            this.bValueOk = bValueTempOk;
            this.fTemp = base.fTemp;
            this.sValue = this.sTemp;

            base.RefreshControl();
        }

        public override void ChangeParameter()
        {
            FormConvertable oFormat = new FormConvertable("Temperatura. Dolny próg",
                -99m, 200m, this.fTemp);

            if (oFormat.ShowDialog() == DialogResult.OK)
            {
                // Writes only on a change. fHum is the humidity from the last decode of address
                // 18, or 0 if it was never read, and it is written back along with the new
                // temperature.
                if (oFormat.fValue != this.fTemp)
                {
                    this.WriteToPLC(oFormat.fValue, fHum);
                }
            }
        }
    }
    /// <summary>
    /// Dolny próg wilgotności
    /// </summary>
    public class cParMinHum : cParTempHumBase
    {
        public cParMinHum()
            : base(18)
        {
            this.sName = "Wilgotność. Dolny próg";
        }

        public override void Refresh()
        {
            base.Refresh();
            this.bValueOk = bValueHumOk;
            this.sValue = this.sHum;

            base.RefreshControl();
        }

        public override void ChangeParameter()
        {
            FormConvertable oFormat = new FormConvertable("Wilgotność. Dolny próg",
                0m, 199.9m, this.fHum);

            if (oFormat.ShowDialog() == DialogResult.OK)
            {
                if (oFormat.fValue != this.fHum)
                {
                    // fTemp comes from the last decode of the same pair.
                    this.WriteToPLC(fTemp, oFormat.fValue);
                }
            }
        }
    }

    /// <summary>
    /// Górny próg temperatury
    /// </summary>
    public class cParMaxTemp : cParTempHumBase
    {
        public cParMaxTemp()
            : base(20)
        {
            this.sName = "Temperatura. Górny próg";
        }

        public override void Refresh()
        {
            base.Refresh();
            this.bValueOk = bValueTempOk;
            this.sValue = this.sTemp;

            base.RefreshControl();
        }

        public override void ChangeParameter()
        {
            FormConvertable oFormat = new FormConvertable("Temperatura. Górny próg",
                -99m, 200m, this.fTemp);

            if (oFormat.ShowDialog() == DialogResult.OK)
            {
                if (oFormat.fValue != this.fTemp)
                {
                    WriteToPLC(oFormat.fValue, fHum);
                }
            }
        }
    }

    /// <summary>
    /// Górny próg wilgotności
    /// </summary>
    public class cParMaxHum : cParTempHumBase
    {
        public cParMaxHum()
            : base(20)
        {
            this.sName = "Wilgotność. Górny próg";
        }

        public override void Refresh()
        {
            base.Refresh();
            this.bValueOk = bValueHumOk;
            this.sValue = this.sHum;

            base.RefreshControl();
        }

        public override void ChangeParameter()
        {
            FormConvertable oFormat = new FormConvertable("Wilgotność. Górny próg",
                0m, 199.9m, this.fHum);

            if (oFormat.ShowDialog() == DialogResult.OK)
            {
                if (oFormat.fValue != this.fHum)
                {
                    WriteToPLC(fTemp, oFormat.fValue);
                }
            }
        }
    }
}
