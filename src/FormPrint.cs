/*
 * Lets the user choose a recording's printed header and footer, then previews or prints either the
 * chart or a range of records. BeginPrint builds a MigraDoc document once per print job through
 * cMigraDoc.GenerateTableDocument and resets the page counters. Each PrintPage then renders one
 * page onto a bitmap through DrawPage, which reads the document's last section and table and
 * advances iNextRow until no data rows remain. The header and footer choices are read from the
 * current user's registry key on load and written back on close. Preview and print share
 * printDocument1, so each of them starts a fresh job with its own BeginPrint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Fields;
using MigraDoc.DocumentObjectModel.Tables;

using Microsoft.Win32;

namespace Logger
{
    /// <summary>
    /// Prints the chart or the records first..last (zero-based) of a recording, with the header and
    /// footer chosen as in FormSave (the same registry values). The page content comes from
    /// cMigraDoc.GenerateTableDocument; MigraDoc cannot draw on a printer here, so its header,
    /// table and footer are drawn through System.Drawing.Printing.
    /// </summary>
    public class FormPrint : Form
    {
        private Chart oChart;
        private LoggerFile oFile;
        private int iFirst;
        private int iLast;
        /// <summary>
        /// True prints the chart on a single page, and false prints the table.
        /// </summary>
        private bool bChart;

        /// <summary>
        /// Rebuilt by every BeginPrint and read by every DrawPage call in that job.
        /// </summary>
        private Document oDocument;
        /// <summary>
        /// Pages drawn so far in the current job; zero tells DrawPage to compute the layout.
        /// </summary>
        private int iPage;
        private int iPages;
        private int iRowsPerPage;
        /// <summary>
        /// Index into the data rows of the first row not yet printed, carried from one page to the
        /// next.
        /// </summary>
        private int iNextRow;

        /// <summary>
        /// The table is printed from the recording, the rows the grid shows, so the grid itself is
        /// not read.
        /// </summary>
        public FormPrint(Chart oChart, LoggerFile oFile, int iFirst, int iLast, DataGridView oGrid, bool bChart)
        {
            this.oChart = oChart;
            this.oFile = oFile;
            this.iFirst = iFirst;
            this.iLast = iLast;
            this.bChart = bChart;
            InitializeComponent();
            Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
        }

        private void FormPrint_Load(object sender, EventArgs e)
        {
            // The header and footer choices are FormSave's, under the same names.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\LogSoft"))
            {
                // CreateSubKey makes the key if it is missing, so the first run gets the "true"
                // and empty defaults; bool.ToString stores "True" or "False", which
                // Convert.ToBoolean reads back.
                checkBoxUserName.Checked = Convert.ToBoolean((string)key.GetValue("UserName", "true"));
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
        }

        private void FormPrint_FormClosed(object sender, FormClosedEventArgs e)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\LogSoft"))
            {
                // Saves whatever the controls hold when the form closes, whether it was printed or
                // cancelled.
                key.SetValue("UserName", checkBoxUserName.Checked.ToString(), RegistryValueKind.String);
                key.SetValue("bHeader", checkBoxHeader.Checked.ToString(), RegistryValueKind.String);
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

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            using (PrintPreviewDialog oPreview = new PrintPreviewDialog())
            {
                // The preview runs the whole job itself, raising BeginPrint and then PrintPage
                // until no pages are left.
                oPreview.Document = printDocument1;
                oPreview.WindowState = FormWindowState.Maximized;
                oPreview.ShowDialog(this);
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            using (PrintDialog oDialog = new PrintDialog())
            {
                oDialog.Document = printDocument1;
                oDialog.UseEXDialog = true;
                // Cancelling the printer choice returns without printing and keeps the form open.
                if (oDialog.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            try
            {
                // Mono's preview leaves its own print controller on the document.
                printDocument1.PrintController = new StandardPrintController();
                // Print raises BeginPrint and then PrintPage until HasMorePages is false.
                printDocument1.Print();
                // Closes only when printing succeeded; after an exception the form stays open so
                // the user can try again.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Tr("Drukowanie nie powiodło się") + Environment.NewLine + ex.Message, Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // The document is regenerated from the current controls for each job, so header or
            // footer edits made after a preview still reach the paper.
            oDocument = cMigraDoc.GenerateTableDocument(oFile, iFirst, iLast, textBoxHeader.Lines, checkBoxHeader.Checked,
                checkBoxName.Checked, checkBoxSerial.Checked, checkBoxDate.Checked, checkBoxPeriod.Checked,
                checkBoxSaveDate.Checked, checkBoxUserName.Checked, textBoxFooter.Lines, checkBoxFooter.Checked);
            iPage = 0;
            iNextRow = 0;
        }

        /// <summary>
        /// The page is drawn on a bitmap of twice its hundredths of an inch, then onto the page:
        /// Mono's printing places text by another unit than lines, and a bitmap comes out the same
        /// in the preview and on paper. At 100 dpi the bitmap's points are the page's hundredths.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // PageBounds are in hundredths of an inch, so a page 850 by 1100 gives a 1700 by 2200
            // bitmap.
            using (Bitmap oPage = new Bitmap(e.PageBounds.Width * 2, e.PageBounds.Height * 2))
            {
                oPage.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(oPage))
                {
                    g.Clear(System.Drawing.Color.White);
                    // Lets DrawPage work in page hundredths while each unit covers two bitmap
                    // points.
                    g.ScaleTransform(2, 2);
                    e.HasMorePages = DrawPage(g, e.MarginBounds);
                }
                // The bitmap is shrunk back onto the full page, margins included, which keeps
                // DrawPage's MarginBounds coordinates in place.
                e.Graphics.DrawImage(oPage, new Rectangle(Point.Empty, e.PageBounds.Size));
            }
        }

        /// <summary>
        /// One page in hundredths of an inch: the header above a blue line, the chart or the next
        /// rows of the table (its heading row on every page), and the footer with "Strona n/m"
        /// below a blue line. Returns whether rows are left for another page.
        /// </summary>
        private bool DrawPage(Graphics g, Rectangle oBounds)
        {
            // Relies on the document's table being in its last section; rows marked HeadingFormat
            // are repeated on every page.
            Section oSection = oDocument.LastSection;
            Table oTable = oSection.LastTable;
            List<Row> lHeading = oTable.Rows.Cast<Row>().Where(oRow => oRow.HeadingFormat).ToList();
            List<Row> lData = oTable.Rows.Cast<Row>().Where(oRow => !oRow.HeadingFormat).ToList();

            using (System.Drawing.Font oFont = new System.Drawing.Font("Arial", 10F))
            using (System.Drawing.Font oFooterFont = new System.Drawing.Font("Arial", 9F))
            using (StringFormat oFormat = new StringFormat())
            {
                // The single tab stop at 60 hundredths lines up text after the tabs that
                // ParagraphText turns into '\t'.
                oFormat.SetTabStops(0, new float[] { 60 });
                string sHeader = ParagraphText(oSection.Headers.Primary, 0, 0);
                float fHeader = g.MeasureString(sHeader, oFont, oBounds.Width, oFormat).Height;
                // The footer's height is measured with 0/0 page numbers, since only its height is
                // needed here.
                float fFooter = g.MeasureString(ParagraphText(oSection.Footers.Primary, 0, 0), oFooterFont, oBounds.Width, oFormat).Height;
                // The body lies between the header and the footer with a 10-unit gap on each side,
                // and the blue lines are drawn in the middle of those gaps.
                RectangleF oBody = RectangleF.FromLTRB(oBounds.Left, oBounds.Top + fHeader + 10, oBounds.Right, oBounds.Bottom - fFooter - 10);
                float fRow = oFont.GetHeight(g) * 1.5F;
                if (iPage == 0)
                {
                    // Computed on the first page only, so later pages must have the same margins.
                    // For a body 900 high and rows 24 high, 37 rows fit; less one heading row that
                    // leaves 36, and Max keeps at least one so every page advances.
                    iRowsPerPage = Math.Max(1, (int)(oBody.Height / fRow) - lHeading.Count);
                    // Rounds up: 100 data rows at 36 per page give (100 + 35) / 36 = 3 pages, and
                    // no data rows still give one page.
                    iPages = bChart ? 1 : Math.Max(1, (lData.Count + iRowsPerPage - 1) / iRowsPerPage);
                }
                iPage++;

                g.DrawString(sHeader, oFont, Brushes.Black, new RectangleF(oBounds.Left, oBounds.Top, oBounds.Width, fHeader), oFormat);
                g.DrawLine(Pens.Blue, oBounds.Left, oBody.Top - 5, oBounds.Right, oBody.Top - 5);
                g.DrawLine(Pens.Blue, oBounds.Left, oBody.Bottom + 5, oBounds.Right, oBody.Bottom + 5);
                g.DrawString(ParagraphText(oSection.Footers.Primary, iPage, iPages), oFooterFont, Brushes.Black, new RectangleF(oBounds.Left, oBody.Bottom + 10, oBounds.Width, fFooter), oFormat);

                if (bChart)
                {
                    // The chart keeps its shape, as wide as the page allows.
                    float fScale = Math.Min(oBody.Width / oChart.Width, oBody.Height / oChart.Height);
                    oChart.Printing.PrintPaint(g, new Rectangle((int)oBody.Left, (int)oBody.Top, (int)(oChart.Width * fScale), (int)(oChart.Height * fScale)));
                    // A chart job is always a single page.
                    return false;
                }

                float fY = oBody.Top;
                foreach (Row oRow in lHeading)
                    fY = DrawRow(g, oTable, oRow, oBounds.Left, fY, fRow, oFont);
                // Stops at the page's row limit or at the last data row, whichever comes first,
                // leaving iNextRow where the next page resumes.
                for (int i = 0; i < iRowsPerPage && iNextRow < lData.Count; i++)
                    fY = DrawRow(g, oTable, lData[iNextRow++], oBounds.Left, fY, fRow, oFont);
                // True while data rows remain, which becomes HasMorePages.
                return iNextRow < lData.Count;
            }
        }

        /// <summary>Draws one table row at fY with MigraDoc's indent, widths and shading; returns the next row's top.</summary>
        private float DrawRow(Graphics g, Table oTable, Row oRow, float fLeft, float fY, float fHeight, System.Drawing.Font oFont)
        {
            // MigraDoc lengths are in points, and 100 / 72 turns them into hundredths of an inch,
            // so 72 pt becomes 100.
            float fX = fLeft + (float)oTable.Rows.LeftIndent.Point * 100F / 72F;
            using (StringFormat oFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (SolidBrush oShading = new SolidBrush(System.Drawing.Color.FromArgb((int)oRow.Shading.Color.Argb)))
            {
                for (int i = 0; i < oTable.Columns.Count; i++)
                {
                    RectangleF oCell = new RectangleF(fX, fY, (float)oTable.Columns[i].Width.Point * 100F / 72F, fHeight);
                    // The shading brush is used only for rows that have a shading colour, and
                    // every cell gets a gray border.
                    if (!oRow.Shading.Color.IsEmpty)
                        g.FillRectangle(oShading, oCell);
                    g.DrawRectangle(Pens.Gray, oCell.X, oCell.Y, oCell.Width, oCell.Height);
                    // Only a cell's first element is drawn, as a paragraph, and a cell with no
                    // elements keeps just its border.
                    if (oRow.Cells[i].Elements.Count > 0)
                        g.DrawString(ParagraphText((Paragraph)oRow.Cells[i].Elements[0], 0, 0), oFont, Brushes.Black, oCell, oFormat);
                    fX += oCell.Width;
                }
            }
            return fY + fHeight;
        }

        /// <summary>The text of the first paragraph of a header or footer.</summary>
        private string ParagraphText(HeaderFooter oHeaderFooter, int iPageNo, int iPageCount)
        {
            // Reads only the first element of the header or footer, which must be a paragraph.
            return ParagraphText((Paragraph)oHeaderFooter.Elements[0], iPageNo, iPageCount);
        }

        /// <summary>A paragraph's text with its tabs, line breaks, spaces and page fields.</summary>
        private string ParagraphText(Paragraph oParagraph, int iPageNo, int iPageCount)
        {
            // Text loses its '\r'; a tab becomes '\t', a line break '\n' and any other symbol a
            // space, each repeated Count times. Page fields take the numbers passed in, and any
            // other element is skipped. A footer "Strona " + PageField + "/" + NumPagesField on
            // page 2 of 3 gives "Strona 2/3".
            StringBuilder sText = new StringBuilder();
            foreach (DocumentObject oElement in oParagraph.Elements)
            {
                if (oElement is Text oText)
                    sText.Append(oText.Content.Replace("\r", ""));
                else if (oElement is Character oChar)
                    sText.Append(oChar.SymbolName == SymbolName.Tab ? '\t' : oChar.SymbolName == SymbolName.LineBreak ? '\n' : ' ', oChar.Count);
                else if (oElement is PageField)
                    sText.Append(iPageNo);
                else if (oElement is NumPagesField)
                    sText.Append(iPageCount);
            }
            return sText.ToString();
        }

        private string Tr(string sTekst)
        {
            return Translate.Tr(sTekst);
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

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxEx1 = new GroupBoxEx.GroupBoxEx();
            this.checkBoxHeader = new System.Windows.Forms.CheckBox();
            this.textBoxHeader = new System.Windows.Forms.TextBox();
            this.checkBoxName = new System.Windows.Forms.CheckBox();
            this.checkBoxSerial = new System.Windows.Forms.CheckBox();
            this.checkBoxDate = new System.Windows.Forms.CheckBox();
            this.checkBoxPeriod = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveDate = new System.Windows.Forms.CheckBox();
            this.checkBoxUserName = new System.Windows.Forms.CheckBox();
            this.groupBoxEx2 = new GroupBoxEx.GroupBoxEx();
            this.checkBoxFooter = new System.Windows.Forms.CheckBox();
            this.textBoxFooter = new System.Windows.Forms.TextBox();
            this.groupBoxEx1.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "Logger";
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // buttonPreview
            // 
            this.buttonPreview.Location = new System.Drawing.Point(481, 388);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(120, 28);
            this.buttonPreview.TabIndex = 3;
            this.buttonPreview.Text = "Podgląd";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(751, 388);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(100, 28);
            this.buttonPrint.TabIndex = 5;
            this.buttonPrint.Text = "Drukuj";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(616, 388);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.checkBoxHeader);
            this.groupBoxEx1.Controls.Add(this.textBoxHeader);
            this.groupBoxEx1.Controls.Add(this.checkBoxName);
            this.groupBoxEx1.Controls.Add(this.checkBoxSerial);
            this.groupBoxEx1.Controls.Add(this.checkBoxDate);
            this.groupBoxEx1.Controls.Add(this.checkBoxPeriod);
            this.groupBoxEx1.Controls.Add(this.checkBoxSaveDate);
            this.groupBoxEx1.Controls.Add(this.checkBoxUserName);
            this.groupBoxEx1.CornerRadius = 15;
            this.groupBoxEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxEx1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.groupBoxEx1.GroupBorderColor = System.Drawing.Color.Black;
            this.groupBoxEx1.GroupPanelColor = System.Drawing.Color.Lavender;
            this.groupBoxEx1.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundRectangle;
            this.groupBoxEx1.Location = new System.Drawing.Point(13, 10);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(841, 222);
            this.groupBoxEx1.TabIndex = 1;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "Nagłówek";
            this.groupBoxEx1.TextBackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxEx1.TextBorderColor = System.Drawing.Color.Black;
            // 
            // checkBoxName
            // 
            this.checkBoxName.AutoSize = true;
            this.checkBoxName.Location = new System.Drawing.Point(25, 42);
            this.checkBoxName.Name = "checkBoxName";
            this.checkBoxName.TabIndex = 0;
            this.checkBoxName.Text = "Nazwa ";
            this.checkBoxName.UseVisualStyleBackColor = true;
            // 
            // checkBoxSerial
            // 
            this.checkBoxSerial.AutoSize = true;
            this.checkBoxSerial.Location = new System.Drawing.Point(123, 42);
            this.checkBoxSerial.Name = "checkBoxSerial";
            this.checkBoxSerial.TabIndex = 1;
            this.checkBoxSerial.Text = "Numer seryjny";
            this.checkBoxSerial.UseVisualStyleBackColor = true;
            // 
            // checkBoxDate
            // 
            this.checkBoxDate.AutoSize = true;
            this.checkBoxDate.Location = new System.Drawing.Point(273, 42);
            this.checkBoxDate.Name = "checkBoxDate";
            this.checkBoxDate.TabIndex = 2;
            this.checkBoxDate.Text = "Daty logowania";
            this.checkBoxDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxPeriod
            // 
            this.checkBoxPeriod.AutoSize = true;
            this.checkBoxPeriod.Location = new System.Drawing.Point(430, 42);
            this.checkBoxPeriod.Name = "checkBoxPeriod";
            this.checkBoxPeriod.TabIndex = 3;
            this.checkBoxPeriod.Text = "Częstość zapisu";
            this.checkBoxPeriod.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveDate
            // 
            this.checkBoxSaveDate.AutoSize = true;
            this.checkBoxSaveDate.Location = new System.Drawing.Point(598, 42);
            this.checkBoxSaveDate.Name = "checkBoxSaveDate";
            this.checkBoxSaveDate.TabIndex = 4;
            this.checkBoxSaveDate.Text = "Data utworzenia pliku";
            this.checkBoxSaveDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxUserName
            // 
            this.checkBoxUserName.AutoSize = true;
            this.checkBoxUserName.Location = new System.Drawing.Point(25, 72);
            this.checkBoxUserName.Name = "checkBoxUserName";
            this.checkBoxUserName.TabIndex = 5;
            this.checkBoxUserName.Text = "Użytkownik";
            this.checkBoxUserName.UseVisualStyleBackColor = true;
            // 
            // checkBoxHeader
            // 
            this.checkBoxHeader.AutoSize = true;
            this.checkBoxHeader.Location = new System.Drawing.Point(25, 116);
            this.checkBoxHeader.Name = "checkBoxHeader";
            this.checkBoxHeader.Size = new System.Drawing.Size(18, 17);
            this.checkBoxHeader.TabIndex = 6;
            this.checkBoxHeader.UseVisualStyleBackColor = true;
            // 
            // textBoxHeader
            // 
            this.textBoxHeader.Location = new System.Drawing.Point(61, 116);
            this.textBoxHeader.Multiline = true;
            this.textBoxHeader.Name = "textBoxHeader";
            this.textBoxHeader.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHeader.Size = new System.Drawing.Size(749, 85);
            this.textBoxHeader.TabIndex = 7;
            // 
            // groupBoxEx2
            // 
            this.groupBoxEx2.Controls.Add(this.checkBoxFooter);
            this.groupBoxEx2.Controls.Add(this.textBoxFooter);
            this.groupBoxEx2.CornerRadius = 15;
            this.groupBoxEx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBoxEx2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.groupBoxEx2.GroupBorderColor = System.Drawing.Color.Black;
            this.groupBoxEx2.GroupPanelColor = System.Drawing.Color.Lavender;
            this.groupBoxEx2.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundRectangle;
            this.groupBoxEx2.Location = new System.Drawing.Point(13, 242);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(841, 134);
            this.groupBoxEx2.TabIndex = 2;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "Stopka";
            this.groupBoxEx2.TextBackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxEx2.TextBorderColor = System.Drawing.Color.Black;
            // 
            // checkBoxFooter
            // 
            this.checkBoxFooter.AutoSize = true;
            this.checkBoxFooter.Location = new System.Drawing.Point(25, 40);
            this.checkBoxFooter.Name = "checkBoxFooter";
            this.checkBoxFooter.Size = new System.Drawing.Size(18, 17);
            this.checkBoxFooter.TabIndex = 0;
            this.checkBoxFooter.UseVisualStyleBackColor = true;
            // 
            // textBoxFooter
            // 
            this.textBoxFooter.Location = new System.Drawing.Point(61, 36);
            this.textBoxFooter.Multiline = true;
            this.textBoxFooter.Name = "textBoxFooter";
            this.textBoxFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFooter.Size = new System.Drawing.Size(749, 85);
            this.textBoxFooter.TabIndex = 1;
            // 
            // FormPrint
            // 
            this.AcceptButton = this.buttonPrint;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(867, 429);
            this.Controls.Add(this.groupBoxEx1);
            this.Controls.Add(this.groupBoxEx2);
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrint";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drukuj";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPrint_FormClosed);
            this.Load += new System.EventHandler(this.FormPrint_Load);
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx1.PerformLayout();
            this.groupBoxEx2.ResumeLayout(false);
            this.groupBoxEx2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Shared by the preview and the print button, and its BeginPrint and PrintPage handlers
        /// are wired in InitializeComponent.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Button buttonPreview;
        private Button buttonPrint;
        private Button buttonCancel;
        private GroupBoxEx.GroupBoxEx groupBoxEx1;
        private CheckBox checkBoxHeader;
        private TextBox textBoxHeader;
        private CheckBox checkBoxName;
        private CheckBox checkBoxSerial;
        private CheckBox checkBoxDate;
        private CheckBox checkBoxPeriod;
        private CheckBox checkBoxSaveDate;
        private CheckBox checkBoxUserName;
        private GroupBoxEx.GroupBoxEx groupBoxEx2;
        private CheckBox checkBoxFooter;
        private TextBox textBoxFooter;
    }
}
