// Stands in for Telerik UI for WinForms: the PDF viewer, its print document and print preview. Pages are rendered by poppler-utils' pdftoppm.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>Shows the pages of a PDF one below the other. The pages are rendered to images by pdftoppm.</summary>
    public class RadPdfViewer : Panel
    {
        private const int Dpi = 150;
        private readonly List<Image> pages = new List<Image>();

        public RadPdfViewer()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
        }

        internal IReadOnlyList<Image> Pages => pages;

        /// <summary>Reads the whole PDF from the stream (from its start when it can seek) and shows its pages.</summary>
        public void LoadDocument(Stream stream)
        {
            ClearPages();
            var folder = Path.Combine(Path.GetTempPath(), "radpdfviewer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var pdf = Path.Combine(folder, "document.pdf");
                if (stream.CanSeek)
                    stream.Position = 0;
                using (var file = File.Create(pdf))
                    stream.CopyTo(file);

                // Unlike Telerik's RadPdfViewer, which reads and renders the PDF itself, this stub
                // needs an outside program, and it turns every page into a PNG at Dpi up front;
                // all the pages stay in memory as bitmaps until the next load or Dispose.
                var start = new ProcessStartInfo("pdftoppm", $"-png -r {Dpi} \"{pdf}\" \"{Path.Combine(folder, "page")}\"")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                Process process;
                try
                {
                    process = Process.Start(start);
                }
                catch (Win32Exception e)
                {
                    throw new InvalidOperationException("pdftoppm (Debian package poppler-utils) is needed to show a PDF.", e);
                }
                using (process)
                {
                    var error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                        throw new InvalidDataException("pdftoppm could not render the document: " + error.Trim());
                }

                // pdftoppm names the pages page-1.png or page-01.png ..., so they are ordered by number.
                foreach (var png in Directory.GetFiles(folder, "page-*.png")
                             .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f).Substring(5))))
                {
                    using (var image = Image.FromFile(png))
                        pages.Add(new Bitmap(image));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
            ShowPages();
        }

        /// <summary>Prints the loaded pages with the given document, after the print dialog when showDialog is true.</summary>
        public void Print(bool showDialog, RadPrintDocument printDocument)
        {
            printDocument.AssociatedObject = this;
            if (!RadPrintDocument.PrinterReady(FindForm()))
                return;
            if (showDialog)
            {
                using (var dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
                    if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                        return;
            }
            printDocument.Print();
        }

        private void ShowPages()
        {
            var top = 8;
            foreach (var page in pages)
            {
                // Each page is shown at one fixed size, with the 150 dpi image brought to 96 per
                // inch (a page 1275 pixels wide is shown 816 wide); this viewer has no zoom,
                // unlike Telerik's RadPdfViewer.
                var width = page.Width * 96 / Dpi;
                var height = page.Height * 96 / Dpi;
                Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(8, top, width, height) });
                top += height + 8;
            }
        }

        private void ClearPages()
        {
            Controls.Clear();
            foreach (var page in pages)
                page.Dispose();
            pages.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ClearPages();
            base.Dispose(disposing);
        }
    }

    /// <summary>Prints the pages of its AssociatedObject, one page image to a sheet, fitted inside the margins.</summary>
    public class RadPrintDocument : PrintDocument
    {
        private int next;

        /// <summary>
        /// This is typed as this stub's RadPdfViewer, whereas Telerik's RadPrintDocument takes any
        /// IPrintable here.
        /// </summary>
        public RadPdfViewer AssociatedObject { get; set; }

        /// <summary>Says so and answers false when no printer is installed, as printing would fail.</summary>
        internal static bool PrinterReady(IWin32Window owner)
        {
            if (PrinterSettings.InstalledPrinters.Count > 0)
                return true;
            MessageBox.Show(owner, "No printer is installed.", "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            next = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            var pages = AssociatedObject?.Pages;
            if (pages == null || pages.Count == 0)
                return;
            var page = pages[next];
            var area = e.MarginBounds;
            var scale = Math.Min((float)area.Width / page.Width, (float)area.Height / page.Height);
            // Only the page image is drawn, at the top left of the margins; Telerik's
            // RadPrintDocument can also print a header, a footer and a watermark, which this stub
            // does not have.
            e.Graphics.DrawImage(page, area.Left, area.Top, page.Width * scale, page.Height * scale);
            e.HasMorePages = ++next < pages.Count;
        }
    }

    /// <summary>
    /// A print preview of a RadPrintDocument: the pages of its viewer one at a time with paging, the paper and scale,
    /// the orientation, and the Print and Cancel buttons. Derived dialogs find the parts by name.
    /// </summary>
    public class PdfPrintPreviewDialog : Form, ISupportInitialize
    {
        private readonly RadPrintDocument document;
        private readonly PictureBox printPreviewControl = new PictureBox { Name = "printPreviewControl", Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = SystemColors.AppWorkspace };
        private readonly RadTrackBar radTrackBarPages = new RadTrackBar { Name = "radTrackBarPages", Dock = DockStyle.Fill, Minimum = 1, Maximum = 1 };
        private readonly RadLabel radLabelCurrentPage = new RadLabel { Name = "radLabelCurrentPage", Dock = DockStyle.Bottom };
        private int current;

        public PdfPrintPreviewDialog() : this(null) { }

        public PdfPrintPreviewDialog(RadPrintDocument printDocument)
        {
            document = printDocument;
            ClientSize = new Size(800, 640);

            var radButtonPrevious = new RadButton { Name = "radButtonPrevious", Text = "<", Dock = DockStyle.Left, Width = 32 };
            var radButtonNext = new RadButton { Name = "radButtonNext", Text = ">", Dock = DockStyle.Right, Width = 32 };
            var paging = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            paging.Controls.AddRange(new Control[] { radTrackBarPages, radButtonPrevious, radButtonNext });
            var radGroupBoxPreview = new RadGroupBox { Name = "radGroupBoxPreview", HeaderText = "Preview" };
            radGroupBoxPreview.Controls.AddRange(new Control[] { printPreviewControl, radLabelCurrentPage, paging });

            var radGroupBoxSettings = new RadGroupBox { Name = "radGroupBoxSettings", HeaderText = "Settings", Bounds = new Rectangle(6, 6, 170, 64) };
            radGroupBoxSettings.Controls.Add(new RadLabel { Name = "radLabelScale", Text = "Scale: fit to page", Dock = DockStyle.Top });
            radGroupBoxSettings.Controls.Add(new RadLabel { Name = "radLabelPaperSIze", Text = "Paper: " + PaperName(), Dock = DockStyle.Top });

            var landscape = new RadRadioButton { Text = "Landscape", Dock = DockStyle.Top };
            var portrait = new RadRadioButton { Text = "Portrait", Dock = DockStyle.Top, Checked = true };
            landscape.CheckedChanged += (s, e) =>
            {
                if (document != null)
                    document.DefaultPageSettings.Landscape = landscape.Checked;
            };
            var radGroupBoxOrientation = new RadGroupBox { Name = "radGroupBoxOrientation", HeaderText = "Orientation", Bounds = new Rectangle(6, 76, 170, 72) };
            radGroupBoxOrientation.Controls.AddRange(new Control[] { landscape, portrait });

            var radButtonPrint = new RadButton { Name = "radButtonPrint", Text = "Print", Bounds = new Rectangle(6, 156, 170, 26) };
            var radButtonCancel = new RadButton { Name = "radButtonCancel", Text = "Cancel", Bounds = new Rectangle(6, 188, 170, 26), DialogResult = DialogResult.Cancel };
            radGroupBoxPreview.Bounds = new Rectangle(182, 6, ClientSize.Width - 188, ClientSize.Height - 12);
            radGroupBoxPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            Controls.AddRange(new Control[] { radButtonPrint, radButtonCancel, radGroupBoxSettings, radGroupBoxOrientation, radGroupBoxPreview });
            CancelButton = radButtonCancel;

            radButtonPrint.Click += (s, e) =>
            {
                if (document != null && RadPrintDocument.PrinterReady(this))
                {
                    document.Print();
                    DialogResult = DialogResult.OK;
                }
            };
            radButtonPrevious.Click += (s, e) => ShowPage(current - 1);
            radButtonNext.Click += (s, e) => ShowPage(current + 1);
            radTrackBarPages.ValueChanged += (s, e) => ShowPage((int)radTrackBarPages.Value - 1);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();

        private string PaperName()
        {
            try
            {
                return document?.DefaultPageSettings.PaperSize.PaperName;
            }
            catch (InvalidPrinterException)
            {
                return "(no printer)";
            }
        }

        private void ShowPage(int index)
        {
            var pages = document?.AssociatedObject?.Pages;
            if (pages == null || pages.Count == 0)
                return;
            current = Math.Max(0, Math.Min(pages.Count - 1, index));
            printPreviewControl.Image = pages[current];
            radTrackBarPages.Maximum = pages.Count;
            if ((int)radTrackBarPages.Value != current + 1)
                radTrackBarPages.Value = current + 1;
            radLabelCurrentPage.Text = $"Page {current + 1} of {pages.Count}";
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ShowPage(0);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
