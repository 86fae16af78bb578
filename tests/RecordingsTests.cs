/*
 * Tests that the chart window, the save form and the print form handle a generated recording the
 * way the program uses them. Each test builds its data with Recording, opens the real form, and
 * reaches private controls and handlers through MainFormTests.Field and MainFormTests.Call. The
 * tests then check what the user would get: grid rows and range labels, saved PDF, TXT and CSV
 * files with a registry value, and a count of printed pages.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using Xunit;

namespace Logger.Tests
{
    // A recording in the chart window, saved by FormSave and printed by FormPrint, each built as
    // the program builds it.
    public class RecordingsTests
    {
        /// <summary>
        /// Runs once before any test in the class renders a PDF, and leaves alone any resolver that
        /// is already set.
        /// </summary>
        static RecordingsTests()
        {
            // Program.Main's font fallback, which these tests do not run.
            if (PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new cFontResolver();
        }

        /// <summary>
        /// Builds a recording of iCount logs, five minutes apart from the start time. The stop time
        /// is taken from the last log, so iCount must be at least 1 or Last() throws.
        /// </summary>
        static LoggerFile Recording(int iCount)
        {
            LoggerFile oFile = new LoggerFile { sLoggerName = "Chłodnia 2", sSerialNumber = "SN-0042", oStartDateTime = new DateTime(2026, 3, 24, 8, 30, 0), oTimeSpan = TimeSpan.FromMinutes(5), bSensorHum = true, bSensorTemp = true, fAlarmMax = 8, fAlarmMin = 2 };
            // Temperature rises by 0.01 per record from 4.00, and humidity cycles through 60 to
            // 64, so every value stays inside the 2 to 8 alarm limits.
            for (int i = 0; i < iCount; i++)
                oFile.oLogs.Add(new Log { iCount = i + 1, oDateTime = oFile.oStartDateTime.AddMinutes(5 * i), fTemp = 4 + i * 0.01F, bSensor1 = true, fHum = 60 + i % 5 });
            oFile.oStopDateTime = oFile.oLogs.Last().oDateTime;
            return oFile;
        }

        [Fact]
        public void TheChartWindowShowsEveryRecordAndTheRangeInView()
        {
            LoggerFile oFile = Recording(120);
            using (FormChart oForm = new FormChart())
            {
                oForm.Show();
                oForm.LoadData(oFile);
                Assert.Equal(120, MainFormTests.Field<DataGridView>(oForm, "dataGridViewData").Rows.Count);

                // Records 11 to 20 zoomed in the main chart.
                MainFormTests.Field<Chart>(oForm, "chart1").ChartAreas[0].AxisX.ScaleView.Zoom(11, 20);
                // The expected labels come from logs 10 and 19 (zero-based), so the X value 11 is
                // the log whose iCount is 11.
                MainFormTests.Call(oForm, "chart1_AxisViewChanged", null, null);
                DateTime oFrom = oFile.oLogs[10].oDateTime, oTo = oFile.oLogs[19].oDateTime;
                Assert.Equal("Od: " + oFrom.ToShortDateString() + " " + oFrom.ToLongTimeString(), MainFormTests.Field<ToolStripButton>(oForm, "toolStripButtonMainMin").Text);
                Assert.Equal("Do: " + oTo.ToShortDateString() + " " + oTo.ToLongTimeString(), MainFormTests.Field<ToolStripButton>(oForm, "toolStripButtonMainMax").Text);
            }
        }

        [Fact]
        public void SavesPdfTxtAndCsv()
        {
            LoggerFile oFile = Recording(30);
            // Gives a unique base path, and each format adds its own extension.
            string sPath = Path.Combine(Path.GetTempPath(), "recordings-test-" + Guid.NewGuid());
            // Saved as buttonSave_Click saves, then closed, which stores the choices.
            FormSave oForm = new FormSave { oFile = oFile };
            oForm.Show();
            // A random header means the registry value read back can only have been written by
            // this run.
            string sHeader = Guid.NewGuid().ToString();
            MainFormTests.Field<TextBox>(oForm, "textBoxHeader").Text = sHeader;
            oForm.GeneratePdf(sPath + ".pdf");
            MainFormTests.Call(oForm, "GenerateTxt", sPath + ".txt");
            MainFormTests.Call(oForm, "GenerateCSV", sPath + ".csv");
            oForm.Close();
            using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey("Software\\LogSoft"))
                Assert.Equal(sHeader, oKey.GetValue("Header"));
            // The last temperature is 4 + 29 × 0.01 = 4.29, which appears as a literal string
            // shown by the Tj text operator.
            Assert.Contains("(4.29) Tj", PdfText(sPath + ".pdf"));
            // Every log's ToString line must appear in the TXT file, and the logs are distinct
            // through iCount.
            Assert.Equal(30, File.ReadAllLines(sPath + ".txt").Intersect(oFile.oLogs.Select(l => l.ToString())).Count());
            // Expects one line beyond the 30 records.
            Assert.Equal(31, File.ReadAllLines(sPath + ".csv").Length);
        }

        // The content streams unpacked: MigraDoc writes plain ASCII text as literal strings.
        static string PdfText(string sPath)
        {
            // Import mode is enough for reading content streams. Each page's first content stream
            // is decompressed and read as ASCII.
            PdfSharp.Pdf.PdfDocument oPdf = PdfSharp.Pdf.IO.PdfReader.Open(sPath, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
            return string.Join("", oPdf.Pages.Cast<PdfSharp.Pdf.PdfPage>().Select(p => System.Text.Encoding.ASCII.GetString(p.Contents.Elements.GetDictionary(0).Stream.UnfilteredValue)));
        }

        [Fact]
        public void PrintsTheChosenRangeOnAsManyPagesAsItNeeds()
        {
            LoggerFile oFile = Recording(300);
            // Asks for records 10 to 209, which the page assertion counts as 200 rows.
            FormPrint oForm = new FormPrint(new Chart(), oFile, 10, 209, new DataGridView(), false);
            oForm.Show();
            PrintDocument oDocument = MainFormTests.Field<PrintDocument>(oForm, "printDocument1");
            // Pages render into memory instead of going to a printer, so GetPreviewPageInfo can
            // count them.
            PreviewPrintController oController = new PreviewPrintController();
            oDocument.PrintController = oController;
            oDocument.Print();
            oForm.Close();
            int iRowsPerPage = MainFormTests.Field<int>(oForm, "iRowsPerPage");
            // Makes sure the range needs more than one page.
            Assert.True(iRowsPerPage < 200);
            // Rounds up, so with 45 rows per page, (200 + 44) / 45 gives 5 pages.
            Assert.Equal((200 + iRowsPerPage - 1) / iRowsPerPage, oController.GetPreviewPageInfo().Length);
        }
    }
}
