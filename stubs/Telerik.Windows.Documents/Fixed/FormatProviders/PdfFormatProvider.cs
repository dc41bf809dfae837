// Stands in for the Telerik PDF export (Telerik.Windows.Documents.Fixed.FormatProviders.Pdf): writes the recorded pages as a PDF with PDFsharp.
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    public class PdfFormatProvider
    {
        /// <summary>Points per DIP: the model is laid out at 96 per inch, PDF at 72.</summary>
        private const double Scale = 72.0 / 96.0;

        static PdfFormatProvider()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontFileResolver();
        }

        public PdfExportSettings ExportSettings { get; set; } = new PdfExportSettings();

        public void Export(RadFixedDocument document, Stream output)
        {
            using (var pdf = new PdfDocument())
            {
                foreach (var page in document.Pages)
                {
                    var pdfPage = pdf.AddPage();
                    pdfPage.Width = XUnit.FromPoint(page.Size.Width * Scale);
                    pdfPage.Height = XUnit.FromPoint(page.Size.Height * Scale);
                    using (var gfx = XGraphics.FromPdfPage(pdfPage))
                    {
                        gfx.ScaleTransform(Scale);
                        foreach (var item in page.Content)
                        {
                            if (item is PositionedBlock block)
                                DrawBlock(gfx, block);
                            else if (item is PositionedImage image)
                                DrawImage(gfx, image);
                        }
                    }
                }

                if (ExportSettings.IsEncrypted)
                {
                    pdf.SecuritySettings.UserPassword = ExportSettings.UserPassword ?? string.Empty;
                    pdf.SecuritySettings.OwnerPassword = ExportSettings.UserPassword ?? string.Empty;
                }

                pdf.Save(output, false);
            }
        }

        private static void DrawBlock(XGraphics gfx, PositionedBlock item)
        {
            var block = item.Block;
            var box = new XRect(item.X, item.Y, item.Width, item.Height);
            if (block.BackgroundColor is RgbColor back && back.A > 0)
                gfx.DrawRectangle(new XSolidBrush(ToXColor(back)), box);

            if (string.IsNullOrEmpty(block.Text))
                return;

            var props = block.TextProperties;
            var style = props.IsBold ? (props.IsItalic ? XFontStyleEx.BoldItalic : XFontStyleEx.Bold)
                                     : (props.IsItalic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            var font = new XFont(props.FontFamilyName, props.FontSize, style);
            var brush = new XSolidBrush(block.GraphicProperties.FillColor is RgbColor fill ? ToXColor(fill) : XColors.Black);
            var format = block.HorizontalAlignment == HorizontalAlignment.Center ? XStringFormats.TopCenter
                       : block.HorizontalAlignment == HorizontalAlignment.Right ? XStringFormats.TopRight
                       : XStringFormats.TopLeft;
            double lineHeight = font.GetHeight();
            double y = item.Y;
            // Text breaks only at line breaks, and each line is drawn whole because
            // XGraphics.DrawString does not wrap, so a long line is not broken to item.Width the
            // way Telerik's Block breaks text to its width.
            foreach (var line in block.Text.Replace("\r\n", "\n").Split('\n'))
            {
                gfx.DrawString(line, font, brush, new XRect(item.X, y, item.Width, lineHeight), format);
                y += lineHeight;
            }
        }

        private static void DrawImage(XGraphics gfx, PositionedImage item)
        {
            using (var stream = new MemoryStream(item.Image.Data))
            using (var image = XImage.FromStream(stream))
            {
                gfx.DrawImage(image, item.X, item.Y, item.Width, item.Height);
            }
        }

        private static XColor ToXColor(RgbColor c) => XColor.FromArgb(c.A, c.R, c.G, c.B);
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    public class PdfExportSettings
    {
        /// <summary>When set, the PDF opens only with UserPassword.</summary>
        public bool IsEncrypted { get; set; }
        public string UserPassword { get; set; }
    }
}
