/*
 * Mirrors blocks of device registers in parameter objects. Each parameter registers itself with
 * cModbusParManager, owns oBuforWord sized to its block at iAddress, and gets data through
 * DataRead. DataRead copies the matching slice of a response, sets bReadPLC and calls the virtual
 * Refresh. Overrides decode the words into sValue and bValueOk and end with RefreshControl, which
 * raises delRefresh. ReadFromPLC and WriteToPLC only queue requests with cModbusSender; answers
 * return later through DataRead.
 */
using System;
using System.Windows.Forms;

namespace Logger
{
    /// <summary>
    /// Podstawowa klasa parametru Modbus
    /// </summary>
    public class cModbusBasePar
    {
        /// <summary>
        /// Adres pierwszego rejestru, z którego odczytywane są dane
        /// </summary>
        protected Int32 iAddress;
        protected string sName;       //Do debugowania
        protected string sLabelName;  //Nazwa parametru wyświetlana na EkranParametrów
        protected string sValue;      //Wartość ASCII parametru
        protected bool bEnable;       //Pozwala na odczyt parametru

        /// <summary>
        /// Set by DataRead after a full block copy; cleared by Reset and by a copy that threw.
        /// </summary>
        protected bool bReadPLC;      //Dane są OK
        /// <summary>
        /// Set by an override only after decoding worked; ToString needs both flags.
        /// </summary>
        protected bool bValueOk;      //Przekonwetowane dane
        public bool bLocked;          //Zablokwane parametry
        /// <summary>
        /// Raised by RefreshControl on the thread that ran Refresh.
        /// </summary>
        public delegateRefresh delRefresh;
        protected delegateResponse delReadOk;
        protected delegateResponse delReadError;

        /// <summary>
        /// bufor na dane typu word - serializacja
        /// </summary>
        protected UInt16[] oBuforWord;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cModbusBasePar()
        {
            // Reset below runs the overriding Refresh before the derived constructor has set
            // iAddress and oBuforWord. Every shown override touches oBuforWord only when bReadPLC
            // is true, which Reset has just cleared.
            cModbusParManager.Add(this);
            sName = "Base Parameter";
            Reset();
            bEnable = true;
            bLocked = false;
        }

        /// <summary>
        /// Odebrane dane
        /// </summary>
        public void DataRead(Int32 iDataReadAddr, UInt16[] wDataReadBuf)
        {
            try
            {
                if (oBuforWord == null || wDataReadBuf == null) return;

                // Only a response covering the whole block is used. Example: a parameter at 5 with
                // four words fits a response at 1 with eight words (5 >= 1 and 5 + 4 <= 1 + 8) and
                // copies that response's words 4 to 7.
                if (iAddress < iDataReadAddr || (iAddress + oBuforWord.Length) > (iDataReadAddr + wDataReadBuf.Length)) return;

                int Offset = iAddress - iDataReadAddr;

                for (int i = 0; i < oBuforWord.Length; i++)
                {
                    oBuforWord[i] = wDataReadBuf[Offset + i];
                }

                // Set before Refresh so the override decodes the new words.
                bReadPLC = true;
                this.Refresh();
            }
            catch (Exception ex)
            {
                bReadPLC = false;
                GM.Exception(ex);
            }
        }

        /// <summary>
        /// Wyświetlanie parametru
        /// </summary>
        public void Enebled(bool Enable)
        {
            bEnable = Enable;
            Refresh();
        }

        protected void RefreshControl()
        {
            if (delRefresh != null)
                delRefresh();
        }

        /// <summary>
        /// Odświerzanie parametru - przej wpisaniem nowego
        /// </summary>
        public virtual void Refresh()
        {
            // Overrides call this first and then rebuild sValue and bValueOk.
            bValueOk = false;
            sValue = "";
        }

        /// <summary>
        /// Reset parametru
        /// </summary>
        public virtual void Reset()
        {
            bReadPLC = false;
            bValueOk = false;
            sValue = "";
            this.Refresh();
        }

        public override string ToString()
        {
            if (!bValueOk || !bReadPLC) return "";
            return sValue;
        }

        public virtual void ChangeParameter()
        {
        }

        public virtual void WriteToPLC()
        {
            // Queues a function 16 write of the whole buffer; the address is cut to 16 bits.
            cModbusSender.WriteRegisters((ushort)iAddress, oBuforWord);
        }

        public void ReadFromPLC()
        {
            // Queues a read of the block; a good answer comes back through GM2 and
            // cModbusParManager to DataRead.
            cModbusSender.ReadRegisters((ushort)iAddress, (ushort)oBuforWord.Length, "", delReadOk, delReadError);
        }

        public delegate void delegateRefresh();
    }

    /// <summary>
    /// Klasa parametru typu w-ord 16 bitowy 
    /// </summary>
    public class cModbusWordParametr : cModbusBasePar
    {
        public UInt16 uInt16Value;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cModbusWordParametr(Int32 iAddress)
        {
            this.iAddress = iAddress;
            this.sName = "Word Parametr";
            this.oBuforWord = new UInt16[1];
        }

        /// <summary>
        /// Odświerzanie parametru - przej wpisaniem nowego
        /// </summary>
        public override void Refresh()
        {
            try
            {
                base.Refresh();
                if (bReadPLC)
                {
                    uInt16Value = oBuforWord[0];
                    sValue = Convert.ToString(uInt16Value);
                    bValueOk = true;
                }
            }
            catch
            {
                bValueOk = false;
                sValue = "";
            }
            finally
            {
                // The finally block raises delRefresh even when decoding threw.
                base.RefreshControl();
            }
        }
    }

    /// <summary>
    /// Klasa parametru typu w-ord 32 bitowy 
    /// </summary>
    public class cModbusDoubleWordParametr : cModbusBasePar
    {
        public UInt32 uInt32Value;
        public UInt16 uInt16HiValue;
        public UInt16 uInt16LoValue;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cModbusDoubleWordParametr(Int32 iAddress)
        {
            this.iAddress = iAddress;
            this.sName = "Double Word Parametr";
            this.oBuforWord = new UInt16[2];
        }

        /// <summary>
        /// Odświerzanie parametru - przej wpisaniem nowego
        /// </summary>
        public override void Refresh()
        {
            try
            {
                base.Refresh();
                if (bReadPLC)
                {
                    uInt16LoValue = oBuforWord[0];
                    uInt16HiValue = oBuforWord[1];
                    // Word 0 is the low half: {0x0001, 0x0002} gives 0x00020001 = 131073.
                    uInt32Value = (UInt32)uInt16HiValue << 16;
                    uInt32Value |= uInt16LoValue;
                    sValue = Convert.ToString(uInt32Value);
                    bValueOk = true;
                }
            }
            catch
            {
                bValueOk = false;
                sValue = "";
            }
            finally
            {
                base.RefreshControl();
            }
        }
    }
}
