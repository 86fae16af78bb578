/*
 * Represents one queued command frame: a command string, its payload split into transmission
 * blocks by cSender.PrepareBlock, and fields that track repeats, responses and callbacks while it
 * is sent. ToString returns sStatus, so lists of frames show their status text.
 */
using System.Collections.Generic;
using System.Text;

namespace Logger
{
    public class cRamka
    {
        public string sCommand, sDane;
        public int iRepeatCommand = 0, iRepeatBlock = 0;
        public bool bResponse_Ok = false, bResponse_Error = false, bBreak = false;
        public Response delResponseOk, delResponseError, delBlockAck;
        public int iReadBlockCounter = 0;
        public string sResponse;
        public StringBuilder sResponse2;
        public Queue<byte[]> cBlokList;
        public byte[] cBlok;
        public string sStatus = "";


        public cRamka() { }

        public override string ToString()
        {
            return sStatus;
        }

        public cRamka(string sCommand, string sData)
        {
            this.sCommand = sCommand;
            // A null or empty payload leaves cBlokList null and sDane unset, so such a command
            // carries no data blocks.
            if (sData != null && sData != "")
            {
                cBlokList = cSender.PrepareBlock(Encoding.UTF8.GetBytes(sData));
                sDane = sData;
            }
        }

        public cRamka(string sCommand, byte[] bytes)
        {
            this.sCommand = sCommand;
            cBlokList = cSender.PrepareBlock(bytes);
        }
    }

}
