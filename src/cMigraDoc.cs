/*
 * Builds and lays out PDF reports of a logger file with MigraDoc and PdfSharp while showing a
 * shared wait form. GenerateTableDocument makes a one-section document: a header of selected file
 * details plus user text, a table of the chosen record range, and a footer with user text and a
 * page x/y counter, with margins sized from the header and footer line counts. Renderuj shows the
 * wait form centred on the owner and runs PrepareDocument on the calling thread while
 * PrepareDocumentProgress writes the percentage into the form. It then hides the form and returns
 * the renderer.
 */
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Logger
{
    static class cMigraDoc
    {
        static public Document oMigraDocDocument;
        static public DocumentRenderer oDocRenderer;
        /// <summary>
        /// Cap on how many user-supplied header or footer lines RemoveLines keeps.
        /// </summary>
        const int MAX_LINES = 4;

        /// <summary>
        /// One wait form is created once and reused; CloseFormWait hides it rather than closing it,
        /// so it can be shown again.
        /// </summary>
        static FormWait oFormWait=new FormWait();

        /// <summary>
        /// Last percentage shown, so the label is redrawn only when the whole-number percent
        /// changes.
        /// </summary>
        static int lastPercentHack = -1;
        const String sWaitText= "Czekaj. Trwa przetwarza nie danych";

        static public void PrepareDocumentProgress(object sender, DocumentRenderer.PrepareDocumentProgressEventArgs e)
        {
            //this event will be raised during preparing the document and might
            //be quite often
            int currentPercent = e.Value * 100 / e.Maximum;

            if (currentPercent != lastPercentHack)
            {
                lastPercentHack = currentPercent;
                String sPercent = currentPercent + "%";
                oFormWait.label1.Text = Tr(sWaitText) + " " + sPercent;
                // Refresh repaints the form at once, without waiting for the message loop to
                // handle the label change.
                oFormWait.Refresh();
            }
        }
        static public void ShowFormWait(Form oForm)
        {
            oFormWait.StartPosition = FormStartPosition.Manual;
            // Centres the wait form on the owner: an owner at left 100 and 800 wide with a
            // 300-wide wait form gives 100 + 400 − 150 = 350.
            oFormWait.Location = new Point(oForm.Left + oForm.Width / 2 - oFormWait.Width / 2, oForm.Top + oForm.Height / 2 - oFormWait.Height / 2);
            oFormWait.Show(oForm);
        }
        static public void CloseFormWait()
        {
            oFormWait.Hide();
        }
        public static DocumentRenderer Renderuj(Form oForm, Document oMigraDocument)
        {
            ShowFormWait(oForm);
            DocumentRenderer oDocRenderer = new DocumentRenderer(oMigraDocument);
            // The handler is attached before PrepareDocument, which raises the progress events
            // while it lays out the pages.
            oDocRenderer.PrepareDocumentProgress += new DocumentRenderer.PrepareDocumentProgressEventHandler(PrepareDocumentProgress);
            oDocRenderer.PrepareDocument();
            CloseFormWait();
            return oDocRenderer;
        }
        /// <summary>
        /// iRecordMin and iRecordMax are inclusive 0-based indices into oLogs; a minimum past the
        /// end falls back to 0 and a maximum past the end to the last record, so with 100 records a
        /// range 150..200 prints all 100. With no records only the heading row is added.
        /// </summary>
        static public Document GenerateTableDocument(LoggerFile oLoggerFile, int iRecordMin, int iRecordMax, 
                                                        String[] oHeader, bool bHeader, 
                                                        bool bName,
                                                        bool bSerial,
                                                        bool bDate,
                                                        bool bPeriod,
                                                        bool bSaveDate,
                                                        bool bUserName,
                                                        String[] oFooter, bool bFooter)
        {
            Document document = new Document();
            Section section = document.AddSection();
            String sAddHeader = GenerateHeader(oLoggerFile, oHeader, bHeader, bName, bSerial, bDate, bPeriod, bSaveDate, bUserName);
            Paragraph paraHeader = section.Headers.Primary.AddParagraph();
            paraHeader.Format.Font.Name = "Arial";
            paraHeader.Format.Font.Size = 10;
            paraHeader.Format.Alignment = ParagraphAlignment.Left;
            paraHeader.Format.Borders.Bottom.Width = 0.8;
            paraHeader.Format.Borders.Bottom.Color = Colors.Blue;
            paraHeader.Format.Borders.Distance = 3;
            paraHeader.AddText(sAddHeader);


            using PdfDocument oDummyDocument = new PdfDocument();
            using XGraphics dummygraphics = XGraphics.FromPdfPage(oDummyDocument.AddPage());
            XSize ssize = dummygraphics.MeasureString("Test", new XFont("Arial", 10));
            // One measured line per header part plus 50 points; the header ends with line breaks,
            // so two detail lines without user text split into 4 parts.
            int iHeaderLines = sAddHeader.Split(new char[] { '\n' }).Length;
            section.PageSetup.TopMargin = ssize.Height * iHeaderLines + 50;


            Table table = section.AddTable();
            table.Borders.Width = 0.4;
            table.Borders.Color = Colors.Gray;
            table.Format.Font.Size = 8;
            // Four fixed columns of 50, 120, 80 and 80 points, indented 3 cm; the fourth column
            // stays empty when the file has no humidity channel.
            table.Rows.LeftIndent = Unit.FromCentimeter(3);
            table.AddColumn(Unit.FromPoint(50)).Format.Alignment = ParagraphAlignment.Center;
            table.AddColumn(Unit.FromPoint(120)).Format.Alignment = ParagraphAlignment.Center;
            table.AddColumn(Unit.FromPoint(80)).Format.Alignment = ParagraphAlignment.Center;
            table.AddColumn(Unit.FromPoint(80)).Format.Alignment = ParagraphAlignment.Center;
            //Add the header row
            Row row = table.AddRow();
            // HeadingFormat repeats this row at the top of every page the table spans.
            row.HeadingFormat = true;
            row.Shading.Color = Colors.LightGray;
            row.BottomPadding = 3;
            row.TopPadding = 3;
            row.Cells[0].AddParagraph("Lp.");
            row.Cells[1].AddParagraph(Tr("Data"));
            row.Cells[2].AddParagraph(Tr("Temperatura"));
            if(oLoggerFile.bSensorHum)
                row.Cells[3].AddParagraph(Tr("Wilgotność"));
            if (iRecordMin >= oLoggerFile.oLogs.Count) iRecordMin = 0;
            if (iRecordMax >= oLoggerFile.oLogs.Count) iRecordMax = oLoggerFile.oLogs.Count - 1;
            for (int i = iRecordMin; i <= iRecordMax; i++)
            {
                Log oLog = oLoggerFile.oLogs[i];
                row = table.AddRow();
                row.Cells[0].AddParagraph(oLog.iCount.ToString());
                row.Cells[1].AddParagraph(oLog.oDateTime.ToString());
                // Temperature is printed with two decimals and humidity with one.
                row.Cells[2].AddParagraph(String.Format("{0:0.00}", oLog.fTemp));
                if (oLoggerFile.bSensorHum)
                    row.Cells[3].AddParagraph(String.Format("{0:0.0}", oLog.fHum));
                // Shading follows the record index, not the printed row position, so a range
                // starting at an odd index begins unshaded.
                if (i % 2 == 0)
                    row.Shading.Color = Colors.WhiteSmoke;
            }
            String sAddFooter = GenerateFooter(oLoggerFile, oFooter, bFooter);

            Paragraph paraFooter = section.Footers.Primary.AddParagraph();
            paraFooter.Format.Alignment = ParagraphAlignment.Left;
            paraFooter.Format.Borders.Top.Width = 0.8;
            paraFooter.Format.Borders.Top.Color = Colors.Blue;
            paraFooter.Format.Borders.Distance = 3;
            paraFooter.Format.Font.Size = 9;
            paraFooter.AddText(sAddFooter);
            // Sixty spaces separate the footer text from the page counter; the page and page-count
            // fields are filled in at render time.
            paraFooter.AddSpace(60);
            paraFooter.AddText(Tr("Strona"));
            paraFooter.AddSpace(1);
            paraFooter.AddPageField();
            paraFooter.AddText("/");
            paraFooter.AddNumPagesField();

            // Footer text ends with a newline when present, so one user line gives 2 parts and an
            // empty footer 1; each part reserves one measured line above 43 points.
            int iFooterLines = sAddFooter.Split(new char[] { '\n' }).Length;
            section.PageSetup.BottomMargin = ssize.Height * iFooterLines + 43;

            return document;
        }

        /// <summary>
        /// Each selected item adds one line ending in \r\n, with tabs aligning the values; a blank
        /// line always follows, and the user lines, cut to MAX_LINES, come after it only when
        /// bHeader is set.
        /// </summary>
        static String GenerateHeader(LoggerFile oFile, String[] oHeader, bool bHeader, bool bName, bool bSerial, bool bDate, bool bPeriod, bool bSaveDate, bool bUserName)
        {
            String sHeader = "";
            if (bName)
                sHeader += Tr("Nazwa:") + "\t\t" + oFile.sLoggerName + "\r\n";
            if (bSerial)
                sHeader += Tr("Numer seryjny:") + "\t" + oFile.sSerialNumber + "\r\n";
            if (bDate)
                sHeader += Tr("Start:") + "\t\t" + oFile.oStartDateTime.ToString() + "\t" + Tr("Stop:")+" \t" + oFile.oStopDateTime.ToString() + "\r\n";
            if (bPeriod)
                sHeader += Tr("Okres:") + "\t\t" + oFile.GetTimeSpan() + "\r\n";
            if (bSaveDate)
                sHeader += Tr("Data zapisu:") + "\t" + DateTime.Now.ToString() + "\r\n";
            if (bUserName)
                sHeader += Tr("Użytkownik:") + "\t" + Environment.UserName + "\r\n";
            sHeader += "\r\n";
            String s = RemoveLines(oHeader, MAX_LINES);
            if (bHeader)
                sHeader += s + "\r\n";
            return sHeader;
        }

        /// <summary>
        /// Returns the user footer lines, cut to MAX_LINES, followed by a newline, or an empty
        /// string when bFooter is false.
        /// </summary>
        static String GenerateFooter(LoggerFile oFile, String[] oFooter, bool bFooter)
        {
            String sFooter ="";
            String s = RemoveLines(oFooter, MAX_LINES);
            if (bFooter)
                sFooter = s + "\n";
            return sFooter;
        }
        /// <summary>
        /// Joins at most MAX_LINES entries with Environment.NewLine and no separator after the last
        /// one taken; six entries give the first four joined by three newlines.
        /// </summary>
        static String RemoveLines(String[] oTekst, int MaxLines)
        {
            String sTekst = "";
            int iLines = 0;
            foreach (String s in oTekst)
            {
                sTekst += s;
                iLines++;
                if (iLines >= MAX_LINES)
                    break;
                if(iLines < oTekst.Count())
                    sTekst += Environment.NewLine;
            }
            return sTekst;
        }
        static String Tr(String sTekst)
        {
            return Translate.Tr(sTekst);
        }

    }
}
