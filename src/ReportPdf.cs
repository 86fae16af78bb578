/*
 * Declares a PDF report class whose only method, GeneratePdf, has an empty body and does nothing
 * when called.
 */
namespace Logger
{
    using PdfSharp;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    internal class ReportPdf
    {
        public static void GeneratePdf()
        {
        }
    }
}
