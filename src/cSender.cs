/*
 * Keeps the queue of outgoing command frames and a short history of them, and builds the
 * fixed-size blocks a payload is sent in. cBlock does the reverse: it reassembles and checks
 * incoming blocks. Producers call Add_Command and a consumer pulls frames with Get_New_Command,
 * with all queue and history access going through oLock. ChangeParametr turns one edited XML node
 * into a minimal document and queues it as an 's' command, optionally followed by an 'a' command.
 * cBlock is fed byte by byte with AddByte, asked with Check whether a whole block has arrived, and
 * finally joined into text by GetData; Clear must run before any of these.
 */
using System;
using System.Text;
using System.Xml;

namespace Logger
{
    using System.Collections.Generic;

    internal static class cSender
    {
        private static Queue<cRamka> oCommandList = new Queue<cRamka>();
        public static List<cRamka> oHistoryList = new List<cRamka>();
        private static object oLock = new object();

        public static void Add_Command(string sCommand, string sData)
        {
            lock (oLock)
            {
                cRamka oRamka = new cRamka(sCommand, sData);
                oCommandList.Enqueue(oRamka);
                // When the history has more than 16 entries, the oldest one or two are dropped
                // before the add, so a list at 17 stays at 17.
                if (oHistoryList.Count > 16)
                {
                    oHistoryList.RemoveAt(0);
                    if (oHistoryList.Count > 16)
                        oHistoryList.RemoveAt(0);
                }
                oHistoryList.Add(oRamka);
            }
        }

        public static void Add_Command(cRamka oRamka)
        {
            lock (oLock)
            {
                oCommandList.Enqueue(oRamka);
                // This overload clears the whole history once it exceeds 20 entries instead of
                // dropping the oldest.
                if (oHistoryList.Count > 20)
                    oHistoryList.Clear();
                oHistoryList.Add(oRamka);
            }
        }

        public static cRamka Get_New_Command()
        {
            lock (oLock)
            {
                // Returns null when nothing is queued.
                if (oCommandList.Count != 0)
                    return oCommandList.Dequeue();
            }
            return null;
        }


        public static void Delete_List()
        {
            lock (oLock)
            {
                // Discards only the queued frames; the history is kept.
                oCommandList.Clear();
            }
        }

        public static cRamka[] GetList()
        {
            lock (oLock)
            {
                // Returns a copy, so callers can enumerate it while other threads add frames.
                return oHistoryList.ToArray();
            }
        }

        public static bool IsEmpty()
        {
            lock (oLock)
            {
                if (oCommandList.Count == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Each block is 133 bytes: marker 1, the block number, 255 minus the number, 128 payload
        /// bytes padded with zeros, then the two-byte checksum, high byte first. A single byte 4
        /// closes the list. Example: 200 bytes give block 1 with bytes 0-127, block 2 with bytes
        /// 128-199 and 56 zeros, then the closing byte.
        /// </summary>
        public static Queue<byte[]> PrepareBlock(byte[] byteData)
        {
            Queue<byte[]> byteOutList = new Queue<byte[]>();
            byte[] cBlok;
            byte index = 0;
            int length;
            bool bExit = false;

            var cEn = byteData.GetEnumerator();
            cEn.Reset();
            do
            {
                length = 0;
                cBlok = new byte[133];
                cBlok[length++] = 1;
                // Numbers start at 1 and, being a byte, wrap from 255 back to 0.
                index++;
                cBlok[length++] = index;
                cBlok[length++] = (byte)(255 - index);
                for (; length < 131; length++)
                {
                    if (cEn.MoveNext())
                        cBlok[length] = (byte)cEn.Current;
                    else if (!bExit)
                    {
                        cBlok[length] = 0;
                        bExit = true;
                    }
                    else
                        cBlok[length] = 0;
                }

                ushort wCrcValue = cCrc16.CalcCRC2(cBlok, 3, 128);
                cBlok[length++] = (byte)(wCrcValue >> 8);
                cBlok[length++] = (byte)(wCrcValue & 0xFF);
                byteOutList.Enqueue(cBlok);

            } while (!bExit);

            cBlok = new byte[1];
            cBlok[0] = 4;
            byteOutList.Enqueue(cBlok);
            return byteOutList;
        }


        /// <summary>
        /// Builds a document that contains only oNodeVar's ancestors, each with its attributes but
        /// none of its other children, ending with oNodeVar holding sValue, and queues it. Example:
        /// setting var to 7 in &lt;root&gt;&lt;grp
        /// id="1"&gt;&lt;var&gt;5&lt;/var&gt;&lt;x/&gt;&lt;/grp&gt;&lt;/root&gt; sends
        /// &lt;root&gt;&lt;grp id="1"&gt;&lt;var&gt;7&lt;/var&gt;&lt;/grp&gt;&lt;/root&gt;.
        /// </summary>
        public static void ChangeParametr(XmlNode oNodeVar, string sValue, bool RefreshAll = true)
        {

                //Create a Stack to hold parents while we import them from the new OwnerDoc:
            Stack<XmlNode> parents = new Stack<XmlNode>();
            // The walk up stops at the document node, so the stack ends with the root element on
            // top. oNodeVar must not be the document itself, or the Pop below has nothing to take.
            for (XmlNode parent = oNodeVar;
                 parent != null && parent.Name != "#document";
                 parent = parent.ParentNode)
            {
                //Add a clone of this parent to the Stack:
                parents.Push(parent.CloneNode(false));
            }

            // Create a new XmlDocument to store our partial document in:
            XmlDocument docSubset = new XmlDocument();
            //Get the first Node from the Stack. It will need to be the root, so 
            // we are going to import it (without its children) into our new 
            // document:
            XmlNode node = docSubset.ImportNode(parents.Pop(), false);
            //Save it as the 'root' node for later use:
            XmlNode root = node;

            //For each of the remaining nodes on the Stack, import and add them to the
            // document:
            XmlNode parentClone;
            while (parents.Count > 0)
            {
                parentClone = parents.Pop();

                //Import this node (NOT as a 'deep' copy, since we will copy the children
                // child by child)
                XmlNode importedParent = docSubset.ImportNode(parentClone, false);
                //Add this parent to the current node (the previous one we popped from
                // the stack). It will be used as the 'current' node in the next
                // iteration of the loop.
                node.AppendChild(importedParent);
                node = importedParent;
            }

            // Setting InnerText on the last imported node replaces any content with a single text
            // value.
            node.InnerText = sValue;

            //Create a new Command with this document: 
            cSender.Add_Command(new cRamka("s", root.OuterXml) {delResponseError = (oRamka2) =>
            {
                System.Windows.Forms.MessageBox.Show(Translate.Tr("Polecenie nie zostało wykonane"), Translate.Tr("Uwaga!"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }});



            // The 'a' command has no payload, so its frame carries no blocks.
            if (RefreshAll)
            {
                cSender.Add_Command("a", "");
            }
        }
    }

    /// <summary>
    /// Receive side of the block format built by PrepareBlock. All state is static, so only one
    /// transfer can be assembled at a time.
    /// </summary>
    internal static class cBlock
    {
        private static byte[] cBlok;
        private static int iWriteIndex = 0;
        public static bool bACK, bNACK, bEND;
        private static bool bError = false;
        public static List<byte[]> oBlockList = new List<byte[]>();
        public static byte cBlockNumber = 0;
        public static int iEND = 0;

        public static void AddByte(byte cBajt)
        {
            // More than 133 bytes set bError, and Check then fails until Clear. cBlok is null
            // until the first Clear.
            if (iWriteIndex >= cBlok.Length)
            {
                bError = true;
                return;
            }
            cBlok[iWriteIndex++] = cBajt;
        }

        public static void Clear()
        {
            cBlok = new byte[133];
            iWriteIndex = 0;
            // The first expected block number is 1, matching PrepareBlock.
            cBlockNumber = 1;
            oBlockList.Clear();
            bError = false;
            iEND = 0;
        }

        /// <summary>
        /// False means the block is incomplete or an overflow occurred; true means a verdict is in
        /// bACK, bNACK or bEND. A complete block is rejected with bNACK when its marker, number,
        /// complement or checksum is wrong.
        /// </summary>
        public static bool Check()
        {
            bACK = bNACK = bEND = false;
            if (bError)
                return false;

            if (iWriteIndex == 1 && cBlok[0] == 0x04)
            {
                bEND = true;
                return true;
            }

            if (iWriteIndex != 133)
                return false;

            bNACK = true;
            iWriteIndex = 0;

            if (cBlok[0] != 0x01)
                return true;

            // A repeat of the block just accepted is acknowledged again without being stored, so a
            // resent block is not added twice; right after Clear this matches number 0.
            if (cBlok[1] == (byte)(cBlockNumber - 1))
            {
                bNACK = false;
                bACK = true;
                return true;
            }


            if (cBlok[1] != cBlockNumber)
                return true;

            if (cBlok[1] + cBlok[2] != 255)
                return true;

            // CalcCRC2 from offset 3 must return zero for the block to be accepted.
            if (cCrc16.CalcCRC2(cBlok, 3) != 0)
                return true;


            oBlockList.Add(cBlok);
            cBlockNumber++;
            // A fresh array is needed because oBlockList keeps a reference to the accepted one.
            cBlok = new byte[133];
            iWriteIndex = 0;
            bNACK = false;
            bACK = true;

            return true;
        }

        public static string GetData()
        {
            // Put all received packets together into one string
            List<Byte> cList = new List<byte>();
            foreach (byte[] block in oBlockList)
                for (int i = 3; i < 131; i++)
                {
                    byte cByte = block[i];
                    // Bytes below 0x20 are dropped, which removes the zero padding but also any
                    // tabs or line breaks in the payload.
                    if (cByte >= 0x20)
                        cList.Add(cByte);
                }
            return Encoding.UTF8.GetString(cList.ToArray());
        }

        private static byte[] Add(byte[] a, byte[] b)
        {
            byte[] arr = new byte[a.Length + b.Length];
            Buffer.BlockCopy(a, 0, arr, 0, a.Length);
            Buffer.BlockCopy(b, 0, arr, a.Length, b.Length);
            return arr;
        }
    }
}
