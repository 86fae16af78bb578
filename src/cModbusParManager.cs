/*
 * Keeps every parameter that has been constructed and hands each good read response to all of
 * them. Each parameter checks on its own whether the response covers its registers.
 */
using System;
using System.Collections.Generic;

namespace Logger
{
    /// <summary>
    /// Lista parametrów, obsługuje odbierane wiadomości jako lustro tablicy rejestrów w Loggerze
    /// </summary>
    public static class cModbusParManager
    {
        /// <summary>
        /// Lista parametrów
        /// </summary>
        public static List<cModbusBasePar> oParamsList = new List<cModbusBasePar>();
        /// <summary>
        /// Static initializers run in text order, so oParamsList already exists when these nine
        /// constructors call Add.
        /// </summary>
        public static cParClockDateTime oParClockDate = new cParClockDateTime();
        public static cParStartLogDateTime oParStartLogDateTime = new cParStartLogDateTime();
        public static cParCurrentTemp oParCurrentTemp = new cParCurrentTemp();
        public static cParCurrentHum oParCurrentHum = new cParCurrentHum();
        public static cParMinTemp oParMinTemp = new cParMinTemp();
        public static cParMinHum oParMinHum = new cParMinHum();
        public static cParMaxTemp oParMaxTemp = new cParMaxTemp();
        public static cParMaxHum oParMaxHum = new cParMaxHum();
        public static cParLoggerName oParLoggerName = new cParLoggerName();

        public static void DataRead(Int32 iAddress, UInt16[] wData)
        {
            // No lock is taken; the loop runs on the caller's thread.
            foreach (cModbusBasePar o in oParamsList)
            {
                o.DataRead(iAddress, wData);
            }
        }

        public static void Add(cModbusBasePar oParameter)
        {
            oParamsList.Add(oParameter);
        }
    }
}
