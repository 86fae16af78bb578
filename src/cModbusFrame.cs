using System;
using System.Collections;

namespace Logger
{
    public class cModbusFrame
    {
        public Byte cSlaveAddress;
        public Byte cFunction;
        public UInt16 wStartingAddress;
        public UInt16 wNumberOfWords;
        public UInt16 wData;
        public UInt16[] wBufor;

        public byte[] oTxBuffor;             //Bufor nadawczy przekazywany przez użytkownika
        public UInt16[] oWordResponse;        //Bufor odpowiedzi dla 3, 16
        public BitArray oBitResponse;        //Bufor odpowiedzi dla 5 i 15
        public Int32 iRepeat;                //Powtórzenia wysłania komunikatu
        public bool bResponse_Ok;             //Spodzewam się odpowiedzi ale jeszcze nie otrzymłem
        public bool bResponse_Error;
        public bool bBreak;

        public delegateResponse delResponseOk;    //Metoda z parametrem klasy do wywołania po odebraniu poprawnej odpowiedzi
        public delegateResponse delResponseError;

        public delegateResponse delResponseBreak;

        public string sNazwa = "";
        public string sStatus = "";
    }
}
