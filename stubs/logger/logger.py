#!/usr/bin/env python3
"""Stand-in for the temperature/humidity logger itself, which is hardware and cannot be had here.

Listens on a Unix socket (path in the environment variable LOGGER_SOCKET, default
/tmp/logger.sock), which the FT260 stand-in (stubs/ft260) connects to as the bridge's UART, and
answers the link protocol that src/Komunikacja.cs speaks from its own state: seed.xml beside this file at start, then the
values sent with "s", the recordings it makes while Running (a simulated record every logduration
seconds) and its clock, sensors, alarms and errors. One client at a time. Standard library only.
"""
import base64
import binascii
import datetime
import math
import os
import socket
import struct
import xml.etree.ElementTree as ET

SOH, EOT, ACK, NAK, CAN, CR = 0x01, 0x04, 0x06, 0x15, 0x18, 0x0D
DATE_FIELDS = ("year", "month", "day", "hour", "min", "sec")
DATE_ATTRIBUTES = ("year", "month", "day", "hour", "minute", "second")


def sensors(fSeconds):
    """Simulated readings in thousandths (temperature, humidity) at a time in seconds."""
    return (round(21000 + 1500 * math.sin(fSeconds / 573.0)), round(45000 + 6000 * math.sin(fSeconds / 917.0 + 1)))


class Recording:
    def __init__(self, oStart, iInterval, sEvStart, sEvStop="", iSensors=3, oData=b""):
        self.oStart, self.iInterval, self.sEvStart, self.sEvStop = oStart, iInterval, sEvStart, sEvStop
        self.iSensors, self.oData = iSensors, bytearray(oData)

    @classmethod
    def parse(cls, oFile):
        oDur = oFile.find("duration")
        iInterval = (int(oDur.findtext("days")) * 86400 + int(oDur.findtext("hours")) * 3600
                     + int(oDur.findtext("mins")) * 60 + int(oDur.findtext("secs")))
        return cls(read_date(oFile.find("time")), iInterval, oFile.findtext("evStart"), oFile.findtext("evStop"),
                   int(oFile.findtext("sensors")), base64.b64decode(oFile.findtext("data")))

    def count(self):
        return len(self.oData) // (4 * bin(self.iSensors & 3).count("1"))

    def append(self, oTime):
        iTemp, iHum = sensors(oTime.timestamp())
        self.oData += struct.pack(">ii", iTemp, iHum)

    def xml(self):
        oFile = ET.Element("file")
        write_date(ET.SubElement(oFile, "time"), self.oStart)
        oDur = ET.SubElement(oFile, "duration")
        for sName, iValue in zip(("days", "hours", "mins", "secs", "msecs"),
                                 (self.iInterval // 86400, self.iInterval // 3600 % 24, self.iInterval // 60 % 60, self.iInterval % 60, 0)):
            ET.SubElement(oDur, sName).text = str(iValue)
        for sName, sValue in (("evStart", self.sEvStart), ("evStop", self.sEvStop), ("sensors", str(self.iSensors)),
                              ("data", base64.b64encode(self.oData).decode())):
            ET.SubElement(oFile, sName).text = sValue
        return oFile


def read_date(oNode):
    aValues = [int(oNode.findtext(s, "0")) for s in DATE_FIELDS]
    return datetime.datetime(*aValues)


def write_date(oNode, oDate, iFields=6):
    """Sets the date children of oNode: year, month, day (iFields 3) and hour, min, sec (6)."""
    for oChild in [c for c in oNode if c.tag in DATE_FIELDS]:
        oNode.remove(oChild)
    for sName, sAttribute in zip(DATE_FIELDS[:iFields], DATE_ATTRIBUTES):
        ET.SubElement(oNode, sName).text = str(getattr(oDate, sAttribute))


class Logger:
    """The logger's state and its answers: ACK, NAK or the text to send as data blocks."""

    def __init__(self, sSeed):
        oSeed = ET.parse(sSeed).getroot()
        for oElement in oSeed.iter():  # the seed's indentation is not sent
            if len(oElement) and not (oElement.text or "").strip():
                oElement.text = None
            if not (oElement.tail or "").strip():
                oElement.tail = None
        self.oConf, self.oData = oSeed.find("tploggerconf"), oSeed.find("tploggerdata")
        self.oBootloader = oSeed.find("bootloader")
        self.aFiles = [Recording.parse(f) for f in oSeed.find("files")]
        self.oVars, self.oLocked = {}, set()
        self.index(self.oData, [])
        self.oClockOffset = datetime.timedelta()
        self.bCalibration = self.bBootloader = False
        self.iCommands, self.iErrors, self.oLastError = 0, 0, None
        self.oStartUp = datetime.datetime.now()
        aNow = self.reading()
        self.aMin, self.aMax = list(aNow), list(aNow)

    def index(self, oNode, aPath):
        for oChild in oNode:
            aChildPath = aPath + [oChild.get("name")]
            if oChild.tag == "node":
                self.index(oChild, aChildPath)
            elif oChild.tag == "var":
                sPath = "/".join(aChildPath)
                self.oVars[sPath] = oChild
                if self.prop(oChild) is not None and self.prop(oChild).text == "t":
                    self.oLocked.add(sPath)

    @staticmethod
    def prop(oVar):
        return oVar[0] if len(oVar) and oVar[0].tag == "prop" and oVar[0].get("name") == "locked" else None

    def value(self, sPath):
        oVar = self.oVars[sPath]
        return (self.prop(oVar).tail if self.prop(oVar) is not None else oVar.text) or ""

    def set_value(self, sPath, sValue):
        oVar = self.oVars[sPath]
        if self.prop(oVar) is not None:
            self.prop(oVar).tail = sValue
        else:
            oVar.text = sValue

    def locked(self, sPath):
        return sPath in self.oLocked and not (self.bCalibration and "/calibration/" in sPath)

    def clock(self):
        return (datetime.datetime.now() + self.oClockOffset).replace(microsecond=0)

    def reading(self):
        return sensors(self.clock().timestamp())

    def free_records(self):
        return int(self.value("devinfo/logger/reccnt")) - sum(f.count() for f in self.aFiles)

    def state(self):
        return self.value("status/logger/state")

    def tick(self):
        """Brings recordings and status up to the logger's clock."""
        oNow = self.clock()
        if self.state() == "Running":
            oFile = self.aFiles[-1]
            iDue = int((oNow - oFile.oStart).total_seconds()) // oFile.iInterval + 1
            while oFile.count() < iDue and self.free_records() > 0:
                oFile.append(oFile.oStart + datetime.timedelta(seconds=oFile.count() * oFile.iInterval))
            if self.free_records() <= 0:
                oFile.sEvStop = "full"
                self.set_value("status/logger/state", "Problem: Full")
        aNow = self.reading()
        for i, sSensor in enumerate(("sensor0", "sensor1")):
            self.aMin[i], self.aMax[i] = min(self.aMin[i], aNow[i]), max(self.aMax[i], aNow[i])
            sFormat = "%.2f" if i == 0 else "%.1f"
            for sName, iValue in (("aktual", aNow[i]), ("min", self.aMin[i]), ("max", self.aMax[i])):
                self.set_value("status/%s/value/%s" % (sSensor, sName), sFormat % (iValue / 1000.0))
        write_date(self.oVars["status/device/time"], oNow)
        self.set_value("status/logger/free_records", str(self.free_records()))

    def set_vars(self, sData):
        """"s": every var of the sent path document takes its new value."""
        aChanges = []

        def walk(oNode, aPath):
            for oChild in oNode:
                if oChild.tag == "node":
                    walk(oChild, aPath + [oChild.get("name")])
                elif oChild.tag == "var":
                    aChanges.append(("/".join(aPath + [oChild.get("name")]), oChild))
        walk(ET.fromstring(sData), [])
        if not aChanges or any(p not in self.oVars or self.locked(p) for p, _ in aChanges):
            return False
        for sPath, oSent in aChanges:
            sType = self.oVars[sPath].get("type")
            if sType in ("date", "datetime"):
                oDate = read_date(oSent)
                if sPath == "status/device/time":
                    self.oClockOffset = oDate - datetime.datetime.now().replace(microsecond=0)
                write_date(self.oVars[sPath], oDate, 3 if sType == "date" else 6)
            else:
                self.set_value(sPath, oSent.text or "")
        return True

    def erase(self):
        if self.state() == "Running":
            return False
        self.aFiles = []
        return True

    def answer(self, sCommand, oData):
        self.iCommands += 1
        self.tick()
        try:
            oAnswer = (self.bootloader if self.bBootloader else self.normal)(sCommand, oData)
        except (ET.ParseError, ValueError, KeyError, TypeError):
            oAnswer = NAK
        if oAnswer == NAK:
            self.iErrors += 1
            self.oLastError = (sCommand, self.clock())
        return oAnswer

    def normal(self, sCommand, oData):
        sData = oData.decode("utf-8") if oData is not None else None
        if sCommand == "c":
            return ET.tostring(self.oConf, "unicode")
        if sCommand == "a":
            return ET.tostring(self.oData, "unicode")
        if sCommand == "d":
            oStatus = ET.Element("tploggerdata")
            oStatus.append(self.oData.find("node[@name='status']"))
            return ET.tostring(oStatus, "unicode")
        if sCommand == "s":
            return ACK if sData and self.set_vars(sData) else NAK
        if sCommand == "f":
            oFiles = ET.Element("files")
            oFiles.extend(f.xml() for f in self.aFiles)
            return ET.tostring(oFiles, "unicode")
        if sCommand == "R":
            if self.state() == "Running":
                return NAK
            iInterval = int(self.value("config/logger/logduration"))
            self.aFiles.append(Recording(self.clock(), iInterval, "cmd"))
            self.set_value("status/logger/state", "Running")
            self.tick()
            return ACK
        if sCommand == "S":
            if self.state() == "Running":
                self.aFiles[-1].sEvStop = "cmd"
            self.set_value("status/logger/state", "Stopped")
            return ACK
        if sCommand == "A":
            self.aMin, self.aMax = list(self.reading()), list(self.reading())
            return ACK
        if sCommand == "B":
            self.set_value("status/device/alarm/lobatt_detected", "f")
            return ACK
        if sCommand == "D" or (sCommand == "e" and sData == "DELETE"):
            return "<files/>" if self.erase() else NAK
        if sCommand == "F":
            return ACK if self.erase() else NAK
        if sCommand == "X":
            oErrors = ET.Element("errors")
            ET.SubElement(oErrors, "count").text = str(self.iErrors)
            if self.oLastError:
                oLast = ET.SubElement(oErrors, "last")
                ET.SubElement(oLast, "cmd").text = self.oLastError[0]
                write_date(ET.SubElement(oLast, "time"), self.oLastError[1])
            return ET.tostring(oErrors, "unicode")
        if sCommand == "x":
            oReport = ET.Element("report")
            for sName, oValue in (("state", self.state()), ("files", len(self.aFiles)),
                                  ("records", sum(f.count() for f in self.aFiles)), ("free_records", self.free_records()),
                                  ("commands", self.iCommands), ("errors", self.iErrors),
                                  ("uptime", int((datetime.datetime.now() - self.oStartUp).total_seconds())),
                                  ("calibration", "t" if self.bCalibration else "f")):
                ET.SubElement(oReport, sName).text = str(oValue)
            return ET.tostring(oReport, "unicode")
        if sCommand == "v" and sData:
            self.calibration(True)
            return ACK
        if sCommand == "r":
            self.calibration(False)
            return ACK
        if sCommand == "U3":
            self.bBootloader = True
            return ACK
        return NAK

    def calibration(self, bOn):
        self.bCalibration = bOn
        for sPath in self.oLocked:
            if "/calibration/" in sPath:
                self.prop(self.oVars[sPath]).text = "f" if bOn else "t"

    def bootloader(self, sCommand, oData):
        if sCommand == "?":
            return ET.tostring(self.oBootloader, "unicode")
        if sCommand in ("U", "U3") or (sCommand == "d" and oData is not None):
            return ACK
        if sCommand == "r":
            self.bBootloader = False
            self.calibration(False)
            return ACK
        return NAK


class Link:
    """One connection: the link's byte stream (src/Komunikacja.cs)."""

    def __init__(self, oSocket, oLogger):
        self.oSocket, self.oLogger, self.oBuffer = oSocket, oLogger, bytearray()

    def read(self, fTimeout):
        """One byte, or None after fTimeout seconds (None: wait for ever); EOFError when closed."""
        if not self.oBuffer:
            self.oSocket.settimeout(fTimeout)
            try:
                oChunk = self.oSocket.recv(4096)
            except socket.timeout:
                return None
            if not oChunk:
                raise EOFError
            self.oBuffer += oChunk
        return self.oBuffer.pop(0)

    def send(self, oBytes):
        self.oSocket.sendall(bytes(oBytes))

    def serve(self):
        while True:
            aCommand = bytearray()
            while True:
                iByte = self.read(None)
                if iByte == CR:
                    break
                if iByte >= 0x20:
                    aCommand += bytes([iByte])
            sCommand = aCommand.decode("ascii", "replace")
            bData = sCommand in (("d",) if self.oLogger.bBootloader else ("s", "e", "v"))
            oAnswer = self.oLogger.answer(sCommand, self.receive() if bData else None)
            if isinstance(oAnswer, str):
                self.send_data(oAnswer.encode("utf-8"))
            else:
                self.send([oAnswer])

    def receive(self):
        """The data blocks after a command: the data, or None when none came."""
        iByte = self.read(0.5)
        if iByte not in (SOH, EOT):
            if iByte is not None:
                self.oBuffer.insert(0, iByte)
            return None
        oData, iNumber = bytearray(), 1
        while iByte != EOT:
            if iByte == SOH:
                aBlock = [iByte]
                while len(aBlock) < 133:
                    iByte = self.read(1.0)
                    if iByte is None:
                        return None
                    aBlock.append(iByte)
                aBlock = bytes(aBlock)
                bGood = aBlock[1] + aBlock[2] == 255 and binascii.crc_hqx(aBlock[3:], 0) == 0
                if bGood and aBlock[1] == iNumber & 0xFF:
                    oData += aBlock[3:131]
                    iNumber += 1
                self.send([ACK if bGood and aBlock[1] in (iNumber & 0xFF, (iNumber - 1) & 0xFF) else NAK])
            iByte = self.read(1.0)
            if iByte is None:
                return None
        self.send([ACK])
        return bytes(oData.rstrip(b"\0"))

    def send_data(self, oData):
        """Numbered blocks, each sent again on NAK, then EOT; given up on CAN or silence."""
        aBlocks = [oData[i:i + 128].ljust(128, b"\0") for i in range(0, max(len(oData), 1), 128)]
        aPackets = [bytes([SOH, n & 0xFF, 255 - (n & 0xFF)]) + b + binascii.crc_hqx(b, 0).to_bytes(2, "big")
                    for n, b in enumerate(aBlocks, 1)] + [bytes([EOT])]
        for oPacket in aPackets:
            for _ in range(10):
                self.send(oPacket)
                iByte = self.read(2.0)
                if iByte == ACK:
                    break
                if iByte != NAK:
                    return


def main():
    sPath = os.environ.get("LOGGER_SOCKET", "/tmp/logger.sock")
    oLogger = Logger(os.path.join(os.path.dirname(os.path.abspath(__file__)), "seed.xml"))
    if os.path.exists(sPath):
        os.unlink(sPath)
    oServer = socket.socket(socket.AF_UNIX, socket.SOCK_STREAM)
    oServer.bind(sPath)
    oServer.listen(1)
    print("logger stand-in listening on", sPath, flush=True)
    while True:
        oSocket, _ = oServer.accept()
        with oSocket:
            try:
                Link(oSocket, oLogger).serve()
            except (EOFError, OSError):
                pass


if __name__ == "__main__":
    main()
