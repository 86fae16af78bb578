/*
 * Lets the user export the log records held in oFile as a PDF, a plain text file or a
 * semicolon-separated CSV file, and choose what goes into the file name, header and footer. The
 * Load handler reads the options from the current user's Software\LogSoft registry key, and
 * FormClosed writes them back, so they persist between openings. Every change to a file-name
 * option or format runs checkBox_CheckedChanged, which rebuilds the proposed name in sNazwapliku
 * and sets the three format flags. buttonSave_Click then strips invalid characters on request,
 * asks for a path and calls GeneratePdf, GenerateCSV or GenerateTxt, which share GenerateHeader
 * and GenerateFooter. oFile must be assigned before the form loads, because the name is built from
 * it during Load.
 */
using System;

using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

using System.IO;
using System.Windows.Forms;
using System.Linq;

using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;

using Microsoft.Win32;

namespace Logger
{
    public partial class FormSave : Form
    {
        /// <summary>
        /// Supplies the logger name, serial number, start and stop times, sensor flags and the
        /// oLogs collection that every export reads.
        /// </summary>
        public LoggerFile oFile;
        public MainForm oMainForm;

        /// <summary>
        /// Proposed file name with its extension. checkBox_CheckedChanged rebuilds it, and
        /// buttonSave_Click replaces it with the cleaned form when the user agrees to strip invalid
        /// characters.
        /// </summary>
        string sNazwapliku;

        /// <summary>
        /// The three format flags are set together by checkBox_CheckedChanged, so at most one is
        /// true. If no radio button is checked they keep their earlier values, and when all are
        /// false buttonSave_Click writes text.
        /// </summary>
        bool bWybranyPlikPdf = false;
        bool bWybranyPlikTxt = false;
        bool bWybranyPlikCsv = false;

        /// <summary>
        /// Upper bound on the lines kept in the custom header text. GenerateHeader cuts
        /// textBoxHeader down to this count before using it.
        /// </summary>
        const int MAX_LINES = 4;

        public FormSave()
        {
            InitializeComponent();
            // The designer texts are Polish. Translate.TranslateControl is given the form, the
            // current Translate.eLang and Polish.
            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
        }

        private void FormSave_Load(object sender, EventArgs e)
        {
            // CreateSubKey opens the key or creates it, so the first run reads every default. The
            // names must match those written in FormSave_FormClosed, including the lowercase
            // "Filetxt" and "Filecsv".
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\LogSoft"))
            {
                //odczytuj dane z rejestru
                radioButtonFilePdf.Checked = Convert.ToBoolean((string)key.GetValue("FilePdf", "true"));
                // The three radio buttons share groupBoxExName, so setting one to true unchecks
                // the others. On a first run all three default to "true", and csv, set last, ends
                // up selected. Each change raises CheckedChanged, which calls
                // checkBox_CheckedChanged and therefore already needs oFile here.
                radioButtonFileTxt.Checked = Convert.ToBoolean((string)key.GetValue("Filetxt", "true"));
                radioButtonFileCsv.Checked = Convert.ToBoolean((string)key.GetValue("Filecsv", "true"));
                checkBoxFileName.Checked = Convert.ToBoolean((string)key.GetValue("FileName", "true"));
                checkBoxFileSerial.Checked = Convert.ToBoolean((string)key.GetValue("FileSerial", "true"));
                checkBoxFileDate.Checked = Convert.ToBoolean((string)key.GetValue("FileDate", "true"));
                checkBoxUserName.Checked = Convert.ToBoolean((string)key.GetValue("UserName", "true"));

                // bHeader and bFooter record whether the custom texts are included; the texts
                // themselves default to empty.
                checkBoxHeader.Checked = Convert.ToBoolean((string)key.GetValue("bHeader", "true"));
                textBoxHeader.Text = (string)key.GetValue("Header", "");
                checkBoxName.Checked = Convert.ToBoolean((string)key.GetValue("Name", "true"));
                checkBoxSerial.Checked = Convert.ToBoolean((string)key.GetValue("Serial", "true"));
                checkBoxDate.Checked = Convert.ToBoolean((string)key.GetValue("Date", "true"));
                checkBoxPeriod.Checked = Convert.ToBoolean((string)key.GetValue("Period", "true"));
                checkBoxSaveDate.Checked = Convert.ToBoolean((string)key.GetValue("SaveDate", "true"));

                checkBoxFooter.Checked = Convert.ToBoolean((string)key.GetValue("bFooter", "true"));
                textBoxFooter.Text = (string)key.GetValue("Footer", "");
            }

            // Runs the rebuild once more, because a control whose stored value matches its
            // designer state raises no CheckedChanged. Without this call textBoxFilePath could
            // stay empty.
            checkBox_CheckedChanged(null, null);
        }

        private void FormSave_FormClosed(object sender, FormClosedEventArgs e)
        {
            //zapisuj dane do rejestru
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\LogSoft"))
            {
                // Each bool is stored as its text, "True" or "False", which the Load handler reads back.
                key.SetValue("FilePdf", radioButtonFilePdf.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("Filetxt", radioButtonFileTxt.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("Filecsv", radioButtonFileCsv.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("FileName", checkBoxFileName.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("FileSerial", checkBoxFileSerial.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("FileDate", checkBoxFileDate.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("UserName", checkBoxUserName.Checked.ToString(), RegistryValueKind.String);

                key.SetValue("bHeader", checkBoxHeader.Checked.ToString(), RegistryValueKind.String);
                // The saved header text is the version after any cut made by RemoveLines during an
                // export.
                key.SetValue("Header", textBoxHeader.Text, RegistryValueKind.String);
                key.SetValue("Name", checkBoxName.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("Serial", checkBoxSerial.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("Date", checkBoxDate.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("Period", checkBoxPeriod.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("SaveDate", checkBoxSaveDate.Checked.ToString(), RegistryValueKind.String);

                key.SetValue("bFooter", checkBoxFooter.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("Footer", textBoxFooter.Text, RegistryValueKind.String);
            }
        }

        private void RemoveLines(TextBox oTextBox, int MaxLines)
        {
            List<string> lShortLines = oTextBox.Lines.ToList();
            if (lShortLines.Count > MaxLines)
            {
                List<string> lLimitedLines = lShortLines.GetRange(0, MaxLines);
                oTextBox.Lines = lLimitedLines.ToArray();
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Handles every file-name checkbox and format radio button, and is also called from Load
        /// with null arguments, which it ignores. Each part is followed by a space and the result
        /// is trimmed, so name "L1" and serial "42" with pdf chosen give "L1 42.pdf". With no part
        /// chosen the translated "Plik" is used. The time is written with dots, so the date adds no
        /// colon to the name.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            sNazwapliku = "";

            if (checkBoxFileName.Checked)
            {
                sNazwapliku = sNazwapliku + oFile.sLoggerName + " ";
            }

            if (checkBoxFileSerial.Checked)
            {
                sNazwapliku = sNazwapliku + oFile.sSerialNumber + " ";
            }

            if (checkBoxFileDate.Checked)
            {
                sNazwapliku = sNazwapliku + oFile.oStartDateTime.ToString("yyyy-MM-dd H.mm.ss");
            }

            if (sNazwapliku == "")
            {
                sNazwapliku = Tr("Plik");
            }

            sNazwapliku = sNazwapliku.Trim();

            // The three checks run in turn, but radio buttons in one group leave at most one
            // checked, so at most one extension is appended.
            if (radioButtonFilePdf.Checked)
            {
                sNazwapliku = sNazwapliku + ".pdf";
                bWybranyPlikPdf = true;
                bWybranyPlikTxt = false;
                bWybranyPlikCsv = false;
            }

            if (radioButtonFileTxt.Checked)
            {
                sNazwapliku = sNazwapliku + ".txt";
                bWybranyPlikPdf = false;
                bWybranyPlikTxt = true;
                bWybranyPlikCsv = false;
            }

            if (radioButtonFileCsv.Checked)
            {
                sNazwapliku = sNazwapliku + ".csv";
                bWybranyPlikPdf = false;
                bWybranyPlikTxt = false;
                bWybranyPlikCsv = true;
            }

            textBoxFilePath.Text = sNazwapliku;
        }

        /// <summary>
        /// Looks for characters rejected by Path.GetInvalidFileNameChars and asks the user about
        /// them. Only on Yes is every occurrence removed, so "L1/42.pdf" becomes "L142.pdf". On No,
        /// or when no such character is found, the name goes to the dialog unchanged.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            DialogResult oRes = DialogResult.No;

            // The trimmed, cleaned copy is stored back into sNazwapliku only when the user answers
            // Yes.
            string cleanInputFilename = sNazwapliku.Trim();
            char[] invalidFilenameChars = Path.GetInvalidFileNameChars();
            int ix = cleanInputFilename.LastIndexOfAny(invalidFilenameChars);
            if (ix > -1)
            {
                oRes = MessageBox.Show(this, Tr("W nazwie pliku znajduje się niedozwolone znaki") + Environment.NewLine + Tr("Czy mogę je skasować?"), Tr("Uwaga!"), MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
            }
            if (oRes == DialogResult.Yes)
            {
                foreach (char invalidChar in invalidFilenameChars)
                {
                    ix = cleanInputFilename.IndexOf(invalidChar);
                    while (ix > -1)
                    {
                        cleanInputFilename = cleanInputFilename.Remove(ix, 1);
                        ix = cleanInputFilename.IndexOf(invalidChar);
                    }
                }
                sNazwapliku = cleanInputFilename;
            }

            // Any exception from the dialog or from a generator lands in the catch, which reports
            // the failure and leaves the form open. Close runs only after a file has been written,
            // and it triggers FormClosed, which then stores the settings.
            try //spróbuj zapisać dane
            {
                //okno z lokalizacją zapisu plików
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = Tr("Zapisz logi do pliku");

                // The filter follows the chosen format. The proposed name passed below already
                // carries the matching extension.
                if (bWybranyPlikPdf)
                {
                    saveFileDialog1.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
                }
                if (bWybranyPlikTxt)
                {
                    saveFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                }
                if (bWybranyPlikCsv)
                {
                    saveFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                }

                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.FileName = sNazwapliku;

                // Cancelling the dialog returns here and leaves this form open.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // PDF is checked first, then CSV. Any other state, including all flags false,
                // writes a text file.
                if (bWybranyPlikPdf)
                {
                    //generuj plik pdf
                    GeneratePdf(saveFileDialog1.FileName);
                }
                else if (bWybranyPlikCsv)
                {
                    //generuj plik csv
                    GenerateCSV(saveFileDialog1.FileName);
                }
                else
                {
                    //generuj plik txt
                    GenerateTxt(saveFileDialog1.FileName);
                }

                //zamknij okno
                Close();
            }

            catch //pokazuj komunikat o błędzie
            {
                MessageBox.Show(this, Tr("Próba zapisu do pliku nie powiodła się"), Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the header text used by GenerateTxt and GeneratePdf: one tab-aligned label line
        /// per checked item, then a blank line, then the custom text if checkBoxHeader is checked.
        /// Every line ends in Environment.NewLine. GeneratePdf counts the lines by splitting on
        /// '\n', so with name and serial checked and no custom text there are three '\n' and four
        /// pieces. DateTime.Now is read on each call, so each call may show a different save time.
        /// </summary>
        private string GenerateHeader()
        {
            string sHeader = "";

            if (checkBoxName.Checked)
            {
                sHeader = sHeader + Tr("Nazwa:") + "\t\t" + oFile.sLoggerName + Environment.NewLine;
            }

            if (checkBoxSerial.Checked)
            {
                sHeader = sHeader + Tr("Numer seryjny:") + "\t" + oFile.sSerialNumber + Environment.NewLine;
            }

            if (checkBoxDate.Checked)
            {
                sHeader = sHeader + Tr("Start:") + "\t\t" + oFile.oStartDateTime.ToString() + "\t" + Tr("Stop:") + " \t" + oFile.oStopDateTime.ToString() + Environment.NewLine;
            }

            if (checkBoxPeriod.Checked)
            {
                sHeader = sHeader + Tr("Okres:") + "\t\t" + oFile.GetTimeSpan() + Environment.NewLine;
            }

            if (checkBoxSaveDate.Checked)
            {
                sHeader = sHeader + Tr("Data zapisu:") + "\t" + DateTime.Now.ToString() + Environment.NewLine;
            }

            // checkBoxUserName sits with the file-name options in the layout, but it controls this
            // header line.
            if (checkBoxUserName.Checked)
            {
                sHeader = sHeader + Tr("Użytkownik:") + "\t" + Environment.UserName + Environment.NewLine;
            }

            sHeader = sHeader + Environment.NewLine;

            // The cut is made even when the custom text is not included, so the textbox changes
            // either way.
            RemoveLines(textBoxHeader, MAX_LINES);
            if (checkBoxHeader.Checked)
            {
                sHeader = sHeader + textBoxHeader.Text + Environment.NewLine;
            }

            return sHeader;
        }
        /// <summary>
        /// Returns the footer text with '\n' appended when checkBoxFooter is checked, and an empty
        /// string otherwise. GeneratePdf splits the result on '\n' to size the bottom margin: "x"
        /// gives two pieces and the empty string gives one.
        /// </summary>
        private string GenerateFooter()
        {
            string sFooter = "";

            //Footer    

            if (checkBoxFooter.Checked)
            {
                sFooter = textBoxFooter.Text + "\n";
            }

            return sFooter;
        }

        //generowanie pliku csv
        private void GenerateCSV(string sPath)
        {
            // Writes a semicolon-separated file: a heading row, then one row per log built from
            // the stored string fields. The Hum heading depends on oFile.bSensorHum, while each
            // row adds temperature and humidity according to that log's own bSensor0 and bSensor1.
            // StreamWriter with a path replaces any existing file.
            string sBuff;
            StreamWriter file = new StreamWriter(sPath);

            sBuff = "ID;" +
            "Date;" +
            "Time;" +
            "Temp";

            if (oFile.bSensorHum)
            {
                sBuff = sBuff + ";" +
                "Hum";
            }

            file.WriteLine(sBuff);

            foreach (Log oLog in oFile.oLogs)
            {
                sBuff = string.Format(
                    "{0};{1};{2}",
                    oLog.iCount,
                    oLog.sDate,
                    oLog.sTime);

                if (oLog.bSensor0)
                {
                    sBuff = sBuff + ";" + oLog.sTemp;
                }

                if (oLog.bSensor1)
                {
                    sBuff = sBuff + ";" + oLog.sHum;
                }

                file.WriteLine(sBuff);
            }

            file.Close();
        }

        //generowanie pliku txt
        private void GenerateTxt(string sPath)
        {
            // Writes the header, a blank line, each log through the ToString that
            // WriteLine(object) uses, another blank line and the footer. The header and footer
            // already end in line breaks, so WriteLine adds one more empty line after each.
            StreamWriter file = new StreamWriter(sPath);
            file.WriteLine(GenerateHeader());

            file.WriteLine("");
            foreach (Log oLog in oFile.oLogs)
            {
                file.WriteLine(oLog);
            }
            file.WriteLine("");

            file.WriteLine(GenerateFooter());
            file.Close();

        }

        //generowanie pliku pdf
        public void GeneratePdf(string sPath)
        {
            using FormWait oFormWait = new FormWait();
            // Shows a FormWait window centred over this form while the logs are rendered into a
            // MigraDoc table and saved as a PDF at sPath. The window is shown modeless and both
            // windows are refreshed so they paint before rendering, which runs on this thread and
            // blocks message handling. The using declaration disposes the window at the end of the
            // method, also when an exception escapes to buttonSave_Click.
            oFormWait.StartPosition = FormStartPosition.Manual;
            oFormWait.Location = new Point()
            {
                X = this.Left + this.Width / 2 - oFormWait.Width / 2,
                Y = this.Top + this.Height / 2 - oFormWait.Height / 2
            };
            oFormWait.Show(this);
            oFormWait.Refresh();//okno oczekiwania
            Refresh();

            Document oDocument = new Document();
            Section oSection = oDocument.AddSection();

            //Setup Header
            Paragraph oheader = oSection.Headers.Primary.AddParagraph();
            // The page header repeats on every page: the GenerateHeader text in Arial 10 with a
            // blue rule beneath it.
            oheader.Format.Font.Name = "Arial";
            oheader.Format.Font.Size = 10;
            oheader.Format.Alignment = ParagraphAlignment.Left;
            oheader.Format.Borders.Bottom.Width = 0.8;
            oheader.Format.Borders.Bottom.Color = Colors.Blue;
            oheader.Format.Borders.Distance = 3;            
            oheader.AddText(GenerateHeader());

            // This PdfSharp document exists only to measure the height of a line in Arial 10, the
            // header's font, for the margin sums below. The saved file comes from the renderer
            // instead.
            PdfSharp.Pdf.PdfDocument oPdfDocument = new PdfSharp.Pdf.PdfDocument();

            PdfSharp.Pdf.PdfPage oPdfPage = oPdfDocument.AddPage();
            PdfSharp.Drawing.XFont xFont = new PdfSharp.Drawing.XFont("Arial", 10);
            PdfSharp.Drawing.XGraphics xGraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(oPdfPage);
            PdfSharp.Drawing.XSize oSize = xGraphics.MeasureString("Test", xFont);

            int iHeaderLines = GenerateHeader().Split(new char[] { '\n' }).Length;
            // The top margin, in points, leaves room for the page header. With a measured height
            // of 12 and five pieces from the split it is 12 × 5 + 50 = 110.
            oSection.PageSetup.TopMargin = (oSize.Height * iHeaderLines) + 50;

            Table oTable = oSection.AddTable();
            oTable.Borders.Width = 0.4;
            oTable.Borders.Color = Colors.Gray;
            // The size 8 set here is replaced by the size 10 set a few lines below.
            oTable.Format.Font.Size = 8;

            oTable.Rows.LeftIndent = MigraDoc.DocumentObjectModel.Unit.FromCentimeter(3);
            oTable.Format.Font.Name = "Arial";
            oTable.Format.Font.Size = 10;

            // Column widths are in points. The fourth column exists only with humidity, matching
            // the heading cell and data cell added under the same flag.
            oTable.AddColumn(MigraDoc.DocumentObjectModel.Unit.FromPoint(50)).Format.Alignment = ParagraphAlignment.Center;
            oTable.AddColumn(MigraDoc.DocumentObjectModel.Unit.FromPoint(120)).Format.Alignment = ParagraphAlignment.Center;
            oTable.AddColumn(MigraDoc.DocumentObjectModel.Unit.FromPoint(80)).Format.Alignment = ParagraphAlignment.Center;
            if (oFile.bSensorHum)
            {
                oTable.AddColumn(MigraDoc.DocumentObjectModel.Unit.FromPoint(80)).Format.Alignment = ParagraphAlignment.Center;
            }

            Row oRow;
            oRow = oTable.AddRow();
            // HeadingFormat makes MigraDoc repeat this row at the top of every page the table
            // spans.
            oRow.HeadingFormat = true;
            oRow.Shading.Color = Colors.LightGray;
            oRow.BottomPadding = 3;
            oRow.TopPadding = 3;

            oRow.Cells[0].AddParagraph("Lp.");
            oRow.Cells[1].AddParagraph(Tr("Data"));
            oRow.Cells[2].AddParagraph(Tr("Temperatura"));
            if (oFile.bSensorHum)
            {
                oRow.Cells[3].AddParagraph(Tr("Wilgotność"));
            }

            int rowCount = 1;

            foreach (Log oLog in oFile.oLogs)
            {
                oRow = oTable.AddRow();
                oRow.Cells[0].AddParagraph(oLog.iCount.ToString());
                oRow.Cells[1].AddParagraph(oLog.oDateTime.ToString());
                // Temperature is shown with two decimals and humidity with one, taken from the
                // numeric fields rather than the strings used for CSV.
                oRow.Cells[2].AddParagraph(string.Format("{0:0.00}", oLog.fTemp));
                if (oFile.bSensorHum)
                {
                    oRow.Cells[3].AddParagraph(string.Format("{0:0.0}", oLog.fHum));
                }

                // rowCount is tested before it is incremented. The first data row sees 1 and stays
                // white, the second sees 2 and gets WhiteSmoke, and the colours alternate from
                // there.
                if ((rowCount++ % 2) == 0)
                {
                    oRow.Shading.Color = Colors.WhiteSmoke;
                }
            }

            //Footer
            Paragraph oFooter = oSection.Footers.Primary.AddParagraph();
            oFooter.Format.Alignment = ParagraphAlignment.Left;
            oFooter.Format.Borders.Top.Width = 0.8;
            oFooter.Format.Borders.Top.Color = Colors.Blue;
            oFooter.Format.Borders.Distance = 3;
            oFooter.Format.Font.Size = 9;

            oFooter.AddText(GenerateFooter());
            // Inserts 60 spaces before a counter that renders as "Strona 3/7", with MigraDoc
            // filling in the current page and the page total.
            oFooter.AddSpace(60);
            oFooter.AddText(Tr("Strona"));
            oFooter.AddSpace(1);
            oFooter.AddPageField();
            oFooter.AddText("/");
            oFooter.AddNumPagesField();

            int iFooterLines = GenerateFooter().Split(new char[] { '\n' }).Length;
            // Sized the same way as the top margin, with 43 in place of 50.
            oSection.PageSetup.BottomMargin = (oSize.Height * iFooterLines) + 43;

            // The true argument selects Unicode text encoding, so Polish letters in the labels and
            // texts can be rendered.
            var pdfRenderer = new PdfDocumentRenderer(true) { Document = oDocument };
            pdfRenderer.RenderDocument();
            pdfRenderer.PdfDocument.Save(sPath);
            // Closes the wait window only after the file is saved. On an exception the using
            // declaration disposes it instead.
            oFormWait.Close();
        }

        /// <summary>
        /// Shortcut to Translate.Tr for the user-visible strings in this form.
        /// </summary>
        private string Tr(string sTekst)
        {
            return Translate.Tr(sTekst);
        }

        /// <summary>
        /// The form is not closed here. buttonCancel's DialogResult of Cancel, set in
        /// InitializeComponent, ends the form when it is shown modally.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxExName = new GroupBoxEx.GroupBoxEx();
            this.checkBoxUserName = new System.Windows.Forms.CheckBox();
            this.checkBoxFileDate = new System.Windows.Forms.CheckBox();
            this.checkBoxFileSerial = new System.Windows.Forms.CheckBox();
            this.radioButtonFileTxt = new System.Windows.Forms.RadioButton();
            this.radioButtonFilePdf = new System.Windows.Forms.RadioButton();
            this.checkBoxFileName = new System.Windows.Forms.CheckBox();
            this.textBoxFilePath = new System.Windows.Forms.TextBox();
            this.groupBoxEx1 = new GroupBoxEx.GroupBoxEx();
            this.checkBoxHeader = new System.Windows.Forms.CheckBox();
            this.checkBoxSerial = new System.Windows.Forms.CheckBox();
            this.textBoxHeader = new System.Windows.Forms.TextBox();
            this.checkBoxSaveDate = new System.Windows.Forms.CheckBox();
            this.checkBoxPeriod = new System.Windows.Forms.CheckBox();
            this.checkBoxDate = new System.Windows.Forms.CheckBox();
            this.checkBoxName = new System.Windows.Forms.CheckBox();
            this.groupBoxEx2 = new GroupBoxEx.GroupBoxEx();
            this.checkBoxFooter = new System.Windows.Forms.CheckBox();
            this.textBoxFooter = new System.Windows.Forms.TextBox();
            this.radioButtonFileCsv = new System.Windows.Forms.RadioButton();
            this.groupBoxExName.SuspendLayout();
            this.groupBoxEx1.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(751, 585);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 28);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Zapisz";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(616, 585);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxExName
            // 
            this.groupBoxExName.BackgroundPanelImage = null;
            this.groupBoxExName.Controls.Add(this.checkBoxUserName);
            this.groupBoxExName.Controls.Add(this.checkBoxFileDate);
            this.groupBoxExName.Controls.Add(this.checkBoxFileSerial);
            this.groupBoxExName.Controls.Add(this.radioButtonFileCsv);
            this.groupBoxExName.Controls.Add(this.radioButtonFileTxt);
            this.groupBoxExName.Controls.Add(this.radioButtonFilePdf);
            this.groupBoxExName.Controls.Add(this.checkBoxFileName);
            this.groupBoxExName.Controls.Add(this.textBoxFilePath);
            this.groupBoxExName.CornerRadius = 15;
            this.groupBoxExName.DrawGroupBorder = true;
            this.groupBoxExName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxExName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxExName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBoxExName.GroupBorderColor = System.Drawing.Color.Black;
            this.groupBoxExName.GroupPanelColor = System.Drawing.Color.Lavender;
            this.groupBoxExName.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundRectangle;
            this.groupBoxExName.Location = new System.Drawing.Point(13, 10);
            this.groupBoxExName.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.groupBoxExName.Name = "groupBoxExName";
            this.groupBoxExName.Size = new System.Drawing.Size(841, 164);
            this.groupBoxExName.TabIndex = 45;
            this.groupBoxExName.TabStop = false;
            this.groupBoxExName.Text = "Nazwa pliku";
            this.groupBoxExName.TextBackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxExName.TextBorderColor = System.Drawing.Color.Black;
            // 
            // checkBoxUserName
            // 
            this.checkBoxUserName.AutoSize = true;
            this.checkBoxUserName.Location = new System.Drawing.Point(23, 124);
            this.checkBoxUserName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxUserName.Name = "checkBoxUserName";
            this.checkBoxUserName.Size = new System.Drawing.Size(115, 24);
            this.checkBoxUserName.TabIndex = 30;
            this.checkBoxUserName.Text = "Użytkownik";
            this.checkBoxUserName.UseVisualStyleBackColor = true;
            this.checkBoxUserName.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxFileDate
            // 
            this.checkBoxFileDate.AutoSize = true;
            this.checkBoxFileDate.Location = new System.Drawing.Point(271, 95);
            this.checkBoxFileDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxFileDate.Name = "checkBoxFileDate";
            this.checkBoxFileDate.Size = new System.Drawing.Size(242, 24);
            this.checkBoxFileDate.TabIndex = 29;
            this.checkBoxFileDate.Text = "Data rozpoczęcia logowania";
            this.checkBoxFileDate.UseVisualStyleBackColor = true;
            this.checkBoxFileDate.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxFileSerial
            // 
            this.checkBoxFileSerial.AutoSize = true;
            this.checkBoxFileSerial.Location = new System.Drawing.Point(121, 94);
            this.checkBoxFileSerial.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxFileSerial.Name = "checkBoxFileSerial";
            this.checkBoxFileSerial.Size = new System.Drawing.Size(139, 24);
            this.checkBoxFileSerial.TabIndex = 28;
            this.checkBoxFileSerial.Text = "Numer seryjny";
            this.checkBoxFileSerial.UseVisualStyleBackColor = true;
            this.checkBoxFileSerial.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // radioButtonFileTxt
            // 
            this.radioButtonFileTxt.AutoSize = true;
            this.radioButtonFileTxt.Location = new System.Drawing.Point(627, 95);
            this.radioButtonFileTxt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonFileTxt.Name = "radioButtonFileTxt";
            this.radioButtonFileTxt.Size = new System.Drawing.Size(48, 24);
            this.radioButtonFileTxt.TabIndex = 27;
            this.radioButtonFileTxt.Text = "txt";
            this.radioButtonFileTxt.UseVisualStyleBackColor = true;
            this.radioButtonFileTxt.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // radioButtonFilePdf
            // 
            this.radioButtonFilePdf.AutoSize = true;
            this.radioButtonFilePdf.Location = new System.Drawing.Point(566, 95);
            this.radioButtonFilePdf.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonFilePdf.Name = "radioButtonFilePdf";
            this.radioButtonFilePdf.Size = new System.Drawing.Size(53, 24);
            this.radioButtonFilePdf.TabIndex = 26;
            this.radioButtonFilePdf.Text = "pdf";
            this.radioButtonFilePdf.UseVisualStyleBackColor = true;
            this.radioButtonFilePdf.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxFileName
            // 
            this.checkBoxFileName.AutoSize = true;
            this.checkBoxFileName.Location = new System.Drawing.Point(23, 94);
            this.checkBoxFileName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxFileName.Name = "checkBoxFileName";
            this.checkBoxFileName.Size = new System.Drawing.Size(82, 24);
            this.checkBoxFileName.TabIndex = 25;
            this.checkBoxFileName.Text = "Nazwa";
            this.checkBoxFileName.UseVisualStyleBackColor = true;
            this.checkBoxFileName.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxFilePath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxFilePath.Location = new System.Drawing.Point(41, 41);
            this.textBoxFilePath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxFilePath.Name = "textBoxFilePath";
            this.textBoxFilePath.ReadOnly = true;
            this.textBoxFilePath.Size = new System.Drawing.Size(750, 24);
            this.textBoxFilePath.TabIndex = 24;
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.BackgroundPanelImage = null;
            this.groupBoxEx1.Controls.Add(this.checkBoxHeader);
            this.groupBoxEx1.Controls.Add(this.checkBoxSerial);
            this.groupBoxEx1.Controls.Add(this.textBoxHeader);
            this.groupBoxEx1.Controls.Add(this.checkBoxSaveDate);
            this.groupBoxEx1.Controls.Add(this.checkBoxPeriod);
            this.groupBoxEx1.Controls.Add(this.checkBoxDate);
            this.groupBoxEx1.Controls.Add(this.checkBoxName);
            this.groupBoxEx1.CornerRadius = 15;
            this.groupBoxEx1.DrawGroupBorder = true;
            this.groupBoxEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBoxEx1.GroupBorderColor = System.Drawing.Color.Black;
            this.groupBoxEx1.GroupPanelColor = System.Drawing.Color.Lavender;
            this.groupBoxEx1.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundRectangle;
            this.groupBoxEx1.Location = new System.Drawing.Point(13, 187);
            this.groupBoxEx1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(841, 192);
            this.groupBoxEx1.TabIndex = 46;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "Nagłówek";
            this.groupBoxEx1.TextBackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxEx1.TextBorderColor = System.Drawing.Color.Black;
            // 
            // checkBoxHeader
            // 
            this.checkBoxHeader.AutoSize = true;
            this.checkBoxHeader.Location = new System.Drawing.Point(25, 86);
            this.checkBoxHeader.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxHeader.Name = "checkBoxHeader";
            this.checkBoxHeader.Size = new System.Drawing.Size(18, 17);
            this.checkBoxHeader.TabIndex = 30;
            this.checkBoxHeader.UseVisualStyleBackColor = true;
            // 
            // checkBoxSerial
            // 
            this.checkBoxSerial.AutoSize = true;
            this.checkBoxSerial.Location = new System.Drawing.Point(123, 42);
            this.checkBoxSerial.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxSerial.Name = "checkBoxSerial";
            this.checkBoxSerial.Size = new System.Drawing.Size(139, 24);
            this.checkBoxSerial.TabIndex = 29;
            this.checkBoxSerial.Text = "Numer seryjny";
            this.checkBoxSerial.UseVisualStyleBackColor = true;
            // 
            // textBoxHeader
            // 
            this.textBoxHeader.Location = new System.Drawing.Point(61, 86);
            this.textBoxHeader.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxHeader.MaxLength = 32000;
            this.textBoxHeader.Multiline = true;
            this.textBoxHeader.Name = "textBoxHeader";
            this.textBoxHeader.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHeader.Size = new System.Drawing.Size(749, 85);
            this.textBoxHeader.TabIndex = 28;
            // 
            // checkBoxSaveDate
            // 
            this.checkBoxSaveDate.AutoSize = true;
            this.checkBoxSaveDate.Location = new System.Drawing.Point(598, 42);
            this.checkBoxSaveDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxSaveDate.Name = "checkBoxSaveDate";
            this.checkBoxSaveDate.Size = new System.Drawing.Size(192, 24);
            this.checkBoxSaveDate.TabIndex = 27;
            this.checkBoxSaveDate.Text = "Data utworzenia pliku";
            this.checkBoxSaveDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxPeriod
            // 
            this.checkBoxPeriod.AutoSize = true;
            this.checkBoxPeriod.Location = new System.Drawing.Point(430, 42);
            this.checkBoxPeriod.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxPeriod.Name = "checkBoxPeriod";
            this.checkBoxPeriod.Size = new System.Drawing.Size(156, 24);
            this.checkBoxPeriod.TabIndex = 26;
            this.checkBoxPeriod.Text = "Częstość zapisu";
            this.checkBoxPeriod.UseVisualStyleBackColor = true;
            // 
            // checkBoxDate
            // 
            this.checkBoxDate.AutoSize = true;
            this.checkBoxDate.Location = new System.Drawing.Point(273, 42);
            this.checkBoxDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxDate.Name = "checkBoxDate";
            this.checkBoxDate.Size = new System.Drawing.Size(145, 24);
            this.checkBoxDate.TabIndex = 25;
            this.checkBoxDate.Text = "Daty logowania";
            this.checkBoxDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxName
            // 
            this.checkBoxName.AutoSize = true;
            this.checkBoxName.Location = new System.Drawing.Point(25, 42);
            this.checkBoxName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxName.Name = "checkBoxName";
            this.checkBoxName.Size = new System.Drawing.Size(87, 24);
            this.checkBoxName.TabIndex = 24;
            this.checkBoxName.Text = "Nazwa ";
            this.checkBoxName.UseVisualStyleBackColor = true;
            // 
            // groupBoxEx2
            // 
            this.groupBoxEx2.BackgroundPanelImage = null;
            this.groupBoxEx2.Controls.Add(this.checkBoxFooter);
            this.groupBoxEx2.Controls.Add(this.textBoxFooter);
            this.groupBoxEx2.CornerRadius = 15;
            this.groupBoxEx2.DrawGroupBorder = true;
            this.groupBoxEx2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxEx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxEx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBoxEx2.GroupBorderColor = System.Drawing.Color.Black;
            this.groupBoxEx2.GroupPanelColor = System.Drawing.Color.Lavender;
            this.groupBoxEx2.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundRectangle;
            this.groupBoxEx2.Location = new System.Drawing.Point(13, 392);
            this.groupBoxEx2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(841, 164);
            this.groupBoxEx2.TabIndex = 47;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "Stopka";
            this.groupBoxEx2.TextBackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxEx2.TextBorderColor = System.Drawing.Color.Black;
            // 
            // checkBoxFooter
            // 
            this.checkBoxFooter.AutoSize = true;
            this.checkBoxFooter.Location = new System.Drawing.Point(28, 45);
            this.checkBoxFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxFooter.Name = "checkBoxFooter";
            this.checkBoxFooter.Size = new System.Drawing.Size(18, 17);
            this.checkBoxFooter.TabIndex = 25;
            this.checkBoxFooter.UseVisualStyleBackColor = true;
            // 
            // textBoxFooter
            // 
            this.textBoxFooter.Location = new System.Drawing.Point(64, 40);
            this.textBoxFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxFooter.Multiline = true;
            this.textBoxFooter.Name = "textBoxFooter";
            this.textBoxFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFooter.Size = new System.Drawing.Size(749, 85);
            this.textBoxFooter.TabIndex = 24;
            // 
            // radioButtonFileCsv
            // 
            this.radioButtonFileCsv.AutoSize = true;
            this.radioButtonFileCsv.Location = new System.Drawing.Point(683, 95);
            this.radioButtonFileCsv.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonFileCsv.Name = "radioButtonFileCsv";
            this.radioButtonFileCsv.Size = new System.Drawing.Size(56, 24);
            this.radioButtonFileCsv.TabIndex = 27;
            this.radioButtonFileCsv.Text = "csv";
            this.radioButtonFileCsv.UseVisualStyleBackColor = true;
            this.radioButtonFileCsv.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // FormSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(863, 627);
            this.Controls.Add(this.groupBoxEx2);
            this.Controls.Add(this.groupBoxEx1);
            this.Controls.Add(this.groupBoxExName);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSave";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zapisz do pliku";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSave_FormClosed);
            this.Load += new System.EventHandler(this.FormSave_Load);
            this.groupBoxExName.ResumeLayout(false);
            this.groupBoxExName.PerformLayout();
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx1.PerformLayout();
            this.groupBoxEx2.ResumeLayout(false);
            this.groupBoxEx2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private Button buttonCancel;
        private Button buttonSave;
        private GroupBoxEx.GroupBoxEx groupBoxExName;
        private CheckBox checkBoxUserName;
        private CheckBox checkBoxFileDate;
        private CheckBox checkBoxFileSerial;
        private RadioButton radioButtonFileTxt;
        private RadioButton radioButtonFilePdf;
        private CheckBox checkBoxFileName;
        /// <summary>
        /// Read-only display of sNazwapliku. The user edits the final name in the save dialog, not
        /// here.
        /// </summary>
        private TextBox textBoxFilePath;
        private GroupBoxEx.GroupBoxEx groupBoxEx1;
        private CheckBox checkBoxHeader;
        private CheckBox checkBoxSerial;
        private TextBox textBoxHeader;
        private CheckBox checkBoxSaveDate;
        private CheckBox checkBoxPeriod;
        private CheckBox checkBoxDate;
        private CheckBox checkBoxName;
        private GroupBoxEx.GroupBoxEx groupBoxEx2;
        private CheckBox checkBoxFooter;
        private TextBox textBoxFooter;
        private RadioButton radioButtonFileCsv;
    }
}
