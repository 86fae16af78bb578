using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Logger.Tests
{
    // The main window and its link against the two stand-ins: the logger (stubs/logger, started
    // here on a socket of its own) and the FT260 library (stubs/ft260, found by Mono through
    // LD_LIBRARY_PATH, see tests/run). The window lives on a thread of its own pumping its
    // messages, as the link answers through BeginInvoke and the bootloader through timer1.
    public class LinkFixture : IDisposable
    {
        readonly string sSocket = "/tmp/logger-tests-" + Process.GetCurrentProcess().Id + ".sock";
        public MainForm oForm;
        public Komunikacja oKomunikacja;
        Process oLogger;

        public LinkFixture()
        {
            // Without the library LibFT260 shows a message box on the link thread, which then
            // waits for ever.
            if (!(Environment.GetEnvironmentVariable("LD_LIBRARY_PATH") ?? "").Split(':').Any(s => File.Exists(Path.Combine(s, "libLibFT260.so"))))
                throw new InvalidOperationException("libLibFT260.so is not on LD_LIBRARY_PATH: run tests/run");
            // Read by the FT260 stand-in when it looks for the device.
            Environment.SetEnvironmentVariable("LOGGER_SOCKET", sSocket);
            // Frames queued by earlier tests' windows are not this logger's.
            cSender.Delete_List();
            cSender.oHistoryList.Clear();
            StartLogger();
            ManualResetEvent oReady = new ManualResetEvent(false);
            Thread oThread = new Thread(() =>
            {
                oForm = MainFormTests.NewMainForm();
                oKomunikacja = MainFormTests.Field<Komunikacja>(oForm, "oKomunikacja");
                // Shown as Program.Main shows it, Load starting the link, then hidden: a window
                // left shown on this thread can hang Mono when the tests end.
                oForm.Show();
                oForm.Hide();
                oReady.Set();
                // Pumps until the process ends: windows of later tests may wait on this thread.
                Application.Run();
            });
            oThread.IsBackground = true;
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            oReady.WaitOne();
        }

        public void StartLogger()
        {
            string sScript = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/logger/logger.py");
            ProcessStartInfo oStart = new ProcessStartInfo("python3", "\"" + Path.GetFullPath(sScript) + "\"");
            oStart.UseShellExecute = false;
            oStart.RedirectStandardOutput = true;
            oStart.EnvironmentVariables["LOGGER_SOCKET"] = sSocket;
            File.Delete(sSocket);
            oLogger = Process.Start(oStart);
            // It prints one line once it listens.
            oLogger.StandardOutput.ReadLine();
        }

        public void StopLogger()
        {
            if (!oLogger.HasExited)
                oLogger.Kill();
            oLogger.WaitForExit();
        }

        // Evaluates bCondition on the window's thread until it holds: false after 15 s.
        public bool Wait(Func<bool> bCondition)
        {
            Stopwatch oStopwatch = Stopwatch.StartNew();
            while (!(bool)oForm.Invoke(bCondition))
            {
                if (oStopwatch.ElapsedMilliseconds > 15000)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }

        // Runs oAction on the window's thread with the window shown, which focus needs.
        public void Shown(Action oAction)
        {
            oForm.Invoke((MethodInvoker)(() => { oForm.Show(); oAction(); oForm.Hide(); }));
        }

        public void Dispose()
        {
            oForm.Invoke((MethodInvoker)oKomunikacja.Close);
            StopLogger();
            File.Delete(sSocket);
        }
    }

    public class LinkTests : IClassFixture<LinkFixture>
    {
        readonly LinkFixture F;

        // Each test starts with the configuration read and every frame of earlier tests done.
        public LinkTests(LinkFixture oFixture)
        {
            F = oFixture;
            Assert.True(F.Wait(() => GM.eLoggerStatus == E_LoggerStatus.READ_DATA && cSender.GetList().All(o => o.bResponse_Ok || o.bResponse_Error)));
        }

        [Fact]
        public void ConnectsByItselfAndReadsTheConfiguration()
        {
            TextBox oName = MainFormTests.Field<TextBox>(F.oForm, "textBoxName");
            // The seed's config/device/name.
            Assert.True(F.Wait(() => oName.Text == "Magazyn 1"));
            Assert.Equal(E_StatusPort.CABLE_USB_FTDI_260_CONNECTED, F.oKomunikacja.eStatusPort);
        }

        [Fact]
        public void ReadsTheRecordings()
        {
            F.oForm.Invoke((MethodInvoker)Logi.Reset);
            cSender.Add_Command("f", null);
            Assert.True(F.Wait(() => Logi.oFiles.Count == 3));
            // The first recording is current at once, as if its row had been clicked.
            Assert.True(F.Wait(() => Logi.iLastIndex == 0));
            // The seed's first record: 4.250 °C, 81.500 %RH at the first recording's start.
            Log oLog = Logi.oFiles[0].oLogs[0];
            Assert.Equal(new DateTime(2025, 11, 3, 8, 0, 0), oLog.oDateTime);
            Assert.Equal(4.25f, oLog.fTemp);
            Assert.Equal(81.5f, oLog.fHum);

            // Test -> Dane testowe charts the 100 random records it adds, not the first recording.
            DataGridView oFiles = MainFormTests.Field<DataGridView>(F.oForm, "dataGridViewFiles");
            Assert.Equal(100, (int)F.oForm.Invoke((Func<int>)(() =>
            {
                MainFormTests.Call(F.oForm, "buttonDane_Click", null, EventArgs.Empty);
                using (FormChart oChart = Application.OpenForms.OfType<FormChart>().Last())
                    return MainFormTests.Field<DataGridView>(oChart, "dataGridViewData").Rows.Count;
            })));

            // Deleted with the random file selected, Wykres and Zapisz find no file selected, and
            // Dane testowe adds its file to the emptied list.
            F.oForm.Invoke((MethodInvoker)(() => oFiles.CurrentCell = oFiles.Rows[3].Cells[0]));
            cSender.Add_Command("e", "DELETE");
            Assert.True(F.Wait(() => Logi.oFiles.Count == 0));
            Assert.Equal(-1, Logi.iLastIndex);
            F.oForm.Invoke((MethodInvoker)(() => Logi.GenerateRandomData(100)));
            Assert.Equal(1, Logi.oFiles.Count);
        }

        [Fact]
        public void ARefusedCommandReachesResponseErrorAndCountsAnError()
        {
            int iErrors = MainForm.errorCount;
            cRamka oRamka = new cRamka("e", "KEEP");
            cSender.Add_Command(oRamka);
            Assert.True(F.Wait(() => MainForm.errorCount == iErrors + 1 && oRamka.bResponse_Error));
            Assert.Equal("e NAK Error", oRamka.sStatus);
        }

        [Fact]
        public void TheBootloaderGivesItsIdentityAndAcknowledgesEachBlock()
        {
            TextBox oBootLoader = MainFormTests.Field<TextBox>(F.oForm, "textBoxBootLoader");
            Button oClose = MainFormTests.Field<Button>(F.oForm, "buttonCloseBootLoader");
            // Pomoc -> Aktualizacja firmware, with the focus in the Nazwa box.
            F.Shown(() =>
            {
                MainFormTests.Field<TextBox>(F.oForm, "textBoxName").Focus();
                MainFormTests.Field<ToolStripMenuItem>(F.oForm, "FirmwareToolStripMenuItem").PerformClick();
            });
            // U3, then ? (the seed's bootloader identity).
            Assert.True(F.Wait(() => oBootLoader.Text.Contains("<device>TH-2</device>")));

            int iAcks = 0;
            // 300 bytes are three blocks.
            cRamka oRamka = new cRamka("d", Enumerable.Repeat((byte)0xFF, 300).ToArray()) { delBlockAck = delegate { iAcks++; } };
            cSender.Add_Command(oRamka);
            Assert.True(F.Wait(() => oRamka.bResponse_Ok));
            Assert.Equal(3, iAcks);

            // Zamknij, with the focus that its click leaves on it: the user tabs come back and the
            // automatic reads go on.
            bool bRead = false;
            GM.delegateResponseOk delRead = oRamka2 => bRead |= oRamka2.sCommand == "d";
            GM.delResponseOk += delRead;
            try
            {
                F.Shown(() => { oClose.Focus(); oClose.PerformClick(); });
                Assert.Equal("tabPomiary,tabRejestracja,tabUstawienia,tabLogi", (string)F.oForm.Invoke((Func<string>)(() => MainFormTests.Tabs(MainFormTests.Field<TabControl>(F.oForm, "tabPages")))));
                Assert.True(F.Wait(() => bRead));
            }
            finally
            {
                GM.delResponseOk -= delRead;
            }
        }

        [Fact]
        public void LosingTheLoggerShowsItAndFramesFailUntilItIsBack()
        {
            Label oStatus = MainFormTests.Field<Label>(F.oForm, "labelStatus");
            F.StopLogger();
            Assert.True(F.Wait(() => oStatus.Text == Translate.Tr("[T1]Interfejs USB nie jest podłączony")));

            cRamka oRamka = new cRamka("x", "");
            cSender.Add_Command(oRamka);
            Assert.True(F.Wait(() => oRamka.bResponse_Error));
            Assert.Equal("x Port is not open Error", oRamka.sStatus);

            F.StartLogger();
            Assert.True(F.Wait(() => GM.eLoggerStatus == E_LoggerStatus.READ_DATA));
        }
    }
}
