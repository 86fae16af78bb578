/*
 * A struct serves only as a holder of static members. It keeps shared cControlParameter references
 * and two flags that start as null or false until they are assigned. It also provides helpers that
 * format temperature and humidity, and that save and load objects as XML files through
 * XmlSerializer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Logger
{
    public struct Global
    {
        public static cControlParameter oLoggerName;
        public static cControlParameter oSerialNumber;
        public static cControlParameter oAlarmMax;
        public static cControlParameter oAlarmMin;
        public static cControlParameter oDeviceLogOn;
        public static cControlParameter oLoBattDetected;
        public static cControlParameter oFreeRecords;
        public static cControlParameter oRecCnt;
        public static cControlParameter oFirmvareVersion;
        public static bool bTrybBootLoader;
        public static bool bAktualizacja;
        public static cControlParameter oDeviceStatus;
        /// <summary>
        /// Convert the data from float do string with 2 decimal places.
        /// </summary>

        public static string Temperature_To_String(float fTemp)
        {
            // Alignment 0 adds no padding, and the format gives two decimals, so 21.456 becomes
            // "21.46". The current culture's decimal separator is used.
            return string.Format("{0,0:0.00}", fTemp);
        }

        public static string Humidity_To_String(float fHum)
        {
            // One decimal place is kept, so 45.27 becomes "45.3".
            return string.Format("{0,0:0.0}", fHum);
        }

        #region toXML / fromXML
        /// <summary>
        /// When append is true, the XML is written after any existing content instead of replacing
        /// the file. Serializer and IO exceptions reach the caller, and the finally block still
        /// closes the writer.
        /// </summary>
        public static void WriteToXmlFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()

        {
            System.IO.TextWriter writer = null;
            try
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                // The serializer is created first, so a type that XmlSerializer rejects throws
                // before the file is opened or truncated.
                writer = new System.IO.StreamWriter(filePath, append);
                serializer.Serialize(writer, objectToWrite);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// A missing file or malformed XML throws to the caller, and the reader is still closed in
        /// the finally block.
        /// </summary>
        public static T ReadFromXmlFile<T>(string filePath) where T : new()
        {
            System.IO.TextReader reader = null;
            try
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                reader = new System.IO.StreamReader(filePath);
                return (T)serializer.Deserialize(reader);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
        #endregion toXML / fromXML


    
    }

    
}
