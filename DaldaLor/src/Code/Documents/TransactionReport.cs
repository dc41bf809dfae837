/*
 * Builds a one- or two-page PDF transaction report with Telerik's fixed-document model, drawing
 * from the scan data exposed by Program.ENGINE, the report settings and EnterpriseInfo. The
 * constructor captures the result values and creates the first page. GeneratePDF then lays out the
 * header, images, biographic details and alerts from top to bottom, tracking the vertical position
 * as a pixel offset plus a row count that VP combines. A second page is added when the alerts
 * overflow or DMV models exist, and the footers are stamped last so they can show the final page
 * count. AddImages sets IMG_WIDTH and IMG_HEIGHT, and ScaleImage reads them, so scaling with no
 * overrides relies on AddImages having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows.Controls;
using DaldaLor.Code.DocEngines;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.IO;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Bitmap = System.Drawing.Bitmap;
using System.Security.Principal;
using DaldaLor.Utils;
using System.Reflection;
using DaldaLor.Code.Entities;
using DaldaLor.Code.DataAccess;
using System.Text.RegularExpressions;

namespace DaldaLor.Code.Documents
{
    /// <summary>
    /// Holds one report; GeneratePDF draws onto the page the constructor created, so each instance
    /// is meant for a single generation.
    /// </summary>
    public class TransactionReport : IDisposable
    {
        /// <summary>
        /// Image box size for the gallery, chosen by AddImages as the thin or base pair; both stay
        /// 0 until AddImages runs.
        /// </summary>
        private int IMG_WIDTH;
        private int IMG_HEIGHT;
        /// <summary>
        /// Usable width between the left and right bars: page width minus defaultLeftIndentBar on
        /// each side. It is the width of every drawn block and the wrap limit for image rows.
        /// </summary>
        private readonly double ROW_WIDTH;
        private RadFixedDocument document = null;
        private RadFixedPage page = null;
        private PalidinAuthResult RESULT { get; set; }
        /// <summary>
        /// The Skipped default is overwritten by the constructor with
        /// EnterpriseInfo.AAMVAScanResult.
        /// </summary>
        private PalidinAuthResult DMVRESULT { get; set; } = PalidinAuthResult.Skipped;
        /// <summary>
        /// Layout constants: the bar indents and heights are for section title bars;
        /// defaultLineHeight is the unit VP multiplies row counts by.
        /// </summary>
        private readonly int defaultLeftIndentBar = 50;
        private readonly int defaultLineHeightBar = 25;
        private readonly int defaultLeftIndent = 75;
        private readonly int defaultLineHeight = 18;
        private readonly int textSizeHeader = 28;
        private readonly int textSizeSectionTitle = 20;
        private readonly int textSizeBody = 16;
        private readonly int IMG_WIDTH_THIN = 230;
        private readonly int IMG_HEIGHT_THIN = 230;
        private readonly int IMG_WIDTH_BASE = 300;
        private readonly int IMG_HEIGHT_BASE = 230;
        /// <summary>
        /// Vertical limit that the page-1 alert list is checked against before alerts are moved to
        /// a second page.
        /// </summary>
        private readonly int MAX_PAGE_HEIGHT = 947 + 17;

        #region Colors
        /// <summary>
        /// Each pair is (fill color, text color) for the title bar; Item1 also colors the result
        /// text in AddDocumentInfo.
        /// </summary>
        private readonly Tuple<RgbColor, RgbColor> colors_FAILED = new Tuple<RgbColor, RgbColor>(QUATAVOUtility.Color_FAILED, RgbColors.White);
        private readonly Tuple<RgbColor, RgbColor> colors_ATTENTION = new Tuple<RgbColor, RgbColor>(QUATAVOUtility.Color_ATTENTION, RgbColors.White);
        private readonly Tuple<RgbColor, RgbColor> colors_SUCCESS = new Tuple<RgbColor, RgbColor>(QUATAVOUtility.Color_SUCCESS, RgbColors.White);
        private readonly Tuple<RgbColor, RgbColor> colors_UNKNOWN = new Tuple<RgbColor, RgbColor>(QUATAVOUtility.Color_UNKNOWN, RgbColors.White);
        /// <summary>
        /// Background of the section title bars (Images, Biographic Information, Alerts, DMV
        /// Verification Details).
        /// </summary>
        private readonly RgbColor color_DIVIDER = new RgbColor(244, 194, 66);
        #endregion

        /// <summary>
        /// Captures the overridden result and the DMV result once, so later engine changes do not
        /// alter an existing report's colors or text.
        /// </summary>
        public TransactionReport()
        {
            RESULT = Program.ENGINE.GetOverriddenResult().OverrideResult;
            DMVRESULT = EnterpriseInfo.AAMVAScanResult;
            document = new Telerik.Windows.Documents.Fixed.Model.RadFixedDocument();
            page = document.Pages.AddPage();
            // Needs the page to exist first, because the width comes from its size.
            ROW_WIDTH = page.Size.Width - (defaultLeftIndentBar * 2);
        }

        /// <summary>
        /// Draws the full-width title bar, colored by RESULT and two bar-units tall, then the
        /// document info block, and returns the next free row index. Example: secrow 1 puts the bar
        /// at y=18, and the info starts at row 3, y=54.
        /// </summary>
        private int AddHeadersToPage(FixedContentEditor currEditor, int secrow)
        {
            currEditor.Position.Translate(defaultLeftIndentBar, VP(secrow, 0));
            DrawBlock(currEditor, StatusColor(RESULT).Item1, StatusColor(RESULT).Item2, "Document Transaction Report", true, textSizeHeader, defaultLineHeightBar * 2, true, FontWeights.Bold);
            secrow += 2;
            currEditor.Position.Translate(defaultLeftIndentBar, VP(secrow, 0));
            secrow = AddDocumentInfo(currEditor, secrow);

            return secrow;
        }

        /// <summary>
        /// Uses the current time rather than the transaction time. The empty header and the zero
        /// gap put the footer text at x=defaultLeftIndent, y=999.
        /// </summary>
        private void SetPageFooter(FixedContentEditor currEditor, int pageno, int maxPageno)
        {
            string footerText = $"PALIDIN Transaction Report - {DateTime.Now.ToShortDateString()} {DateTime.Now.ToShortTimeString()}  page {pageno} of {maxPageno}";
            PlaceTextWithHeader(currEditor, "", footerText, defaultLeftIndent, 999, 0);
        }

        /// <summary>
        /// Generate the Transaction Report PDF.
        /// </summary>
        /// <returns></returns>
        public RadFixedDocument GeneratePDF()
        {
            // Returns null with no document loaded, so callers must check before saving or showing
            // the result.
            if (!Program.ENGINE.HasDocument())
                return null;

            // row is a pixel offset and sec_row is a row count on top of it; every y below is
            // VP(sec_row, row) = row + sec_row*18.
            int row = 0;
            int sec_row = 1;
            FixedContentEditor e1 = new FixedContentEditor(page);
            sec_row = AddHeadersToPage(e1, sec_row);
            e1.Position.Translate(defaultLeftIndentBar, VP(sec_row, row));
            DrawBlock(e1, color_DIVIDER, RgbColors.Black, "Images", true, textSizeSectionTitle, defaultLineHeightBar, true, FontWeights.Bold);
            sec_row++;
            sec_row++;
            // AddImages returns a pixel offset below the gallery; sec_row goes back to 0 so later
            // rows count from that offset.
            row = AddImages(e1, sec_row);
            sec_row = 0;
            e1.Position.Translate(defaultLeftIndentBar, VP(sec_row, row));
            DrawBlock(e1, color_DIVIDER, RgbColors.Black, "Biographic Information", true, textSizeSectionTitle, defaultLineHeightBar, true, FontWeights.Bold);
            sec_row++;
            sec_row++;
            // AddBiographicInfo returns a new pixel offset that clears both the portrait and its
            // text rows.
            row = AddBiographicInfo(e1, sec_row, row);

            sec_row = 0;
            sec_row++;
            // Shifted up half a line so the Alerts bar sits closer to the biographic block.
            e1.Position.Translate(defaultLeftIndentBar, VP(sec_row, row) - defaultLineHeight / 2);
            DrawBlock(e1, color_DIVIDER, RgbColors.Black, "Alerts", true, textSizeSectionTitle, defaultLineHeightBar, true, FontWeights.Bold);
            sec_row++;
            // Column headings for the alert rows that follow.
            PlaceTextWithHeader(e1, "Name", "Disposition", defaultLeftIndent - 10, VP(sec_row, row), 450, true);

            sec_row++;

            // Raised to 2 when a second page is added, and read by both footers.
            int maxPageNo = 1;
            var overrideAttentions = Program.ENGINE.GetOverriddenResult().OVERRIDE_ATTENTIONS;
            // With no override attentions and no DMV models, only page 1 and its footer are
            // produced.
            if (overrideAttentions.Any() || EnterpriseInfo.DMVModels != null)
            {
                List<ResultOverrideDescriptor> attn1 = new List<ResultOverrideDescriptor>();
                List<ResultOverrideDescriptor> attn2 = new List<ResultOverrideDescriptor>();
                var next = VP(sec_row, row);

                // Estimates two rows per alert. Example: next=600 with 15 alerts gives
                // 600+15*36=1140, over 964, so mid=((964-600)/2)/18=10 (integer division); 10
                // alerts stay on page 1 and 5 move to page 2.
                if (next + (overrideAttentions.Count * 2 * defaultLineHeight) > MAX_PAGE_HEIGHT)
                {
                    var mid = ((MAX_PAGE_HEIGHT - next) / 2) / defaultLineHeight;
                    attn1.AddRange(overrideAttentions.Take(mid));
                    attn2.AddRange(overrideAttentions.Skip(mid));
                }
                else
                {
                    attn1.AddRange(overrideAttentions);
                }

                foreach (var item in attn1)
                {
                    try
                    {
                        // Wraps each side at 50 characters. A null Description or Disposition
                        // makes the split throw before anything is drawn, and the catch below logs
                        // it, so that alert is left out.
                        var nameSplit = SplitByLengthWithoutCuttingWords(item.Description, 50);
                        var dispSplit = SplitByLengthWithoutCuttingWords(item.Disposition, 50);

                        while (nameSplit.Count > 0 || dispSplit.Count > 0)
                        {
                            var i = 0;

                            string name = "";
                            string disp = "";

                            if (nameSplit.Count > 0)
                                name = nameSplit[i];

                            if (dispSplit.Count > 0)
                                disp = dispSplit[i];

                            sec_row++;
                            // The name starts at x=55 and the disposition 400 to its right, both
                            // on the same row.
                            PlaceTextWithHeaderAlertsPdf(e1, name, disp, defaultLeftIndent - 20, VP(sec_row, row), 140, 400, headerBold: false);
                            if (nameSplit.Count > 0)
                                nameSplit.RemoveAt(i);
                            if (dispSplit.Count > 0)
                                dispSplit.RemoveAt(i);
                            i++;
                        }

                        // Leaves a blank row between alerts.
                        sec_row++;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }

                // Overflow path: the remaining alerts, and any DMV details, go to a new page 2.
                if (attn2.Any())
                {
                    maxPageNo = 2;
                    sec_row++;

                    e1.Position.Translate(defaultLeftIndentBar, VP(sec_row, row));
                    // The page is appended to the document, and e2 draws on it from here on.
                    FixedContentEditor e2 = new FixedContentEditor(document.Pages.AddPage());

                    sec_row = 1;
                    // Page 2 repeats the title bar and the document info block before continuing.
                    sec_row = AddHeadersToPage(e2, sec_row);

                    // Back to the top of the new page, so there is no pixel offset.
                    row = 0;

                    sec_row++;
                    e2.Position.Translate(defaultLeftIndentBar, VP(sec_row, row) - defaultLineHeight / 2);
                    DrawBlock(e2, color_DIVIDER, RgbColors.Black, "Alerts", true, textSizeSectionTitle, defaultLineHeightBar, true, FontWeights.Bold);
                    sec_row++;
                    PlaceTextWithHeader(e2, "Name", "Disposition", defaultLeftIndent - 20, VP(sec_row, row), 400, true);

                    foreach (var item in attn2)
                    {
                        try
                        {
                            // On this page a row is added before each alert as well as after it,
                            // so items are spaced further apart than on page 1.
                            sec_row++;

                            var nameSplit = SplitByLengthWithoutCuttingWords(item.Description, 50);
                            var dispSplit = SplitByLengthWithoutCuttingWords(item.Disposition, 50);

                            while (nameSplit.Count > 0 || dispSplit.Count > 0)
                            {
                                var i = 0;

                                string name = "";
                                string disp = "";

                                if (nameSplit.Count > 0)
                                    name = nameSplit[i];

                                if (dispSplit.Count > 0)
                                    disp = dispSplit[i];

                                sec_row++;
                                PlaceTextWithHeaderAlertsPdf(e2, name, disp, defaultLeftIndent - 20, VP(sec_row, row), 140, 400, headerBold: false);
                                if (nameSplit.Count > 0)
                                    nameSplit.RemoveAt(i);
                                if (dispSplit.Count > 0)
                                    dispSplit.RemoveAt(i);
                                i++;
                            }

                            sec_row++;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }

                    sec_row++;

                    var fieldsUsed = new List<string>();
                    var DMVModels = EnterpriseInfo.DMVModels;
                    if (DMVModels != null)
                    {
                        e2.Position.Translate(defaultLeftIndentBar, VP(sec_row, row));
                        DrawBlock(e2, color_DIVIDER, RgbColors.Black, "DMV Verification Details", true, textSizeSectionTitle, defaultLineHeightBar, true, FontWeights.Bold);
                        sec_row++;
                        sec_row++;

                        try
                        {
                            foreach (var DMVModel in DMVModels)
                            {
                                foreach (var profile in DMVModel.Profiles)
                                {
                                    // Reflects over the verification result. Each property whose
                                    // value is boolean false is paired with the first profile
                                    // property whose name is contained, ignoring case, in that
                                    // property's name; the profile value is then shown. For
                                    // example, a result property named XyzMatch would pair with a
                                    // profile property named Xyz.
                                    PropertyInfo[] DriverLicenseProperties = profile.DriverLicenseVerificationResult.GetType().GetProperties();
                                    List<PropertyInfo> ProfileProperties = profile.GetType().GetProperties().ToList();

                                    int itemCountAdded = 0;
                                    foreach (PropertyInfo property in DriverLicenseProperties)
                                    {
                                        try
                                        {
                                            // Each property is read inside its own try, so one
                                            // failing getter is logged and the remaining
                                            // properties are still checked.
                                            object value = property.GetValue(profile.DriverLicenseVerificationResult);

                                            // Pull the properties to be displayed only if they are false
                                            if (value != null && value.Equals(false))
                                            {
                                                //Use Case-Insensitive to find the corresponding property in the ProfileProperties List
                                                PropertyInfo foundProperty = ProfileProperties.FirstOrDefault(p => property.Name.ToLower().Contains(p.Name.ToLower()));

                                                if (foundProperty != null)
                                                {
                                                    object propertyValue = foundProperty.GetValue(profile);

                                                    // A false flag is listed only when a matching
                                                    // profile value exists and is non-null.
                                                    if (propertyValue != null)
                                                    {
                                                        // Failed Verification fields
                                                        PlaceTextWithHeader(e2, "Failed: " + Regex.Replace(char.ToUpper(property.Name[0]) + property.Name.Substring(1), "((?<=[a-z])[A-Z]|[A-Z](?=[a-z]))", " $1").Trim(), propertyValue.ToString(), defaultLeftIndent, VP(sec_row, row), 350, headerBold: false);
                                                        fieldsUsed.Add(Regex.Replace(char.ToUpper(property.Name[0]) + property.Name.Substring(1), "((?<=[a-z])[A-Z]|[A-Z](?=[a-z]))", " $1").Trim());
                                                        // Each listed failure takes one row; itemCountAdded
                                                        // counts them for the current profile only.
                                                        sec_row++;
                                                        itemCountAdded++;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            Console.WriteLine(e.Message);
                                        }
                                    }

                                    // The placeholder is drawn at the current row when a profile
                                    // has no listed failures.
                                    if (itemCountAdded == 0)
                                    {
                                        // No Attention fields found
                                        PlaceTextWithHeader(e2, "No attention items found.", " ", defaultLeftIndent, VP(sec_row, row), 350, headerBold: false);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }

                    // Page 2 footer; maxPageNo is already 2 here.
                    SetPageFooter(e2, 2, maxPageNo);
                }
                else
                {
                    // No overflow. Alerts stayed on page 1, but DMV details, when present, still
                    // get their own page 2.
                    var fieldsUsed = new List<string>();
                    var DMVModels = EnterpriseInfo.DMVModels;
                    if (DMVModels != null)
                    {
                        maxPageNo = 2;
                        sec_row++;
                        sec_row++;

                        e1.Position.Translate(defaultLeftIndentBar, VP(sec_row, row));
                        // As in the overflow path, a new page is appended and gets its own header
                        // and info block.
                        FixedContentEditor e2 = new FixedContentEditor(document.Pages.AddPage());

                        sec_row = 1;
                        sec_row = AddHeadersToPage(e2, sec_row);

                        row = 0;

                        sec_row++;
                        e2.Position.Translate(defaultLeftIndentBar, VP(sec_row, row));
                        DrawBlock(e2, color_DIVIDER, RgbColors.Black, "DMV Verification Details", true, textSizeSectionTitle, defaultLineHeightBar, true, FontWeights.Bold);
                        sec_row++;
                        sec_row++;

                        // DMV Verification Fields
                        try
                        {
                            foreach (var DMVModel in DMVModels)
                            {
                                foreach (var profile in DMVModel.Profiles)
                                {
                                    PropertyInfo[] DriverLicenseProperties = profile.DriverLicenseVerificationResult.GetType().GetProperties();
                                    List<PropertyInfo> ProfileProperties = profile.GetType().GetProperties().ToList();

                                    int itemCountAdded = 0;
                                    foreach (PropertyInfo property in DriverLicenseProperties)
                                    {
                                        try
                                        {
                                            object value = property.GetValue(profile.DriverLicenseVerificationResult);

                                            // Pull the properties to be displayed only if they are false
                                            if (value != null && value.Equals(false))
                                            {
                                                //Use Case-Insensitive to find the corresponding property in the ProfileProperties List
                                                PropertyInfo foundProperty = ProfileProperties.FirstOrDefault(p => property.Name.ToLower().Contains(p.Name.ToLower()));

                                                if (foundProperty != null)
                                                {
                                                    object propertyValue = foundProperty.GetValue(profile);

                                                    if (propertyValue != null)
                                                    {
                                                        // Failed Verification fields
                                                        PlaceTextWithHeader(e2, "Failed: " + Regex.Replace(char.ToUpper(property.Name[0]) + property.Name.Substring(1), "((?<=[a-z])[A-Z]|[A-Z](?=[a-z]))", " $1").Trim(), propertyValue.ToString(), defaultLeftIndent, VP(sec_row, row), 350, headerBold: false);
                                                        fieldsUsed.Add(Regex.Replace(char.ToUpper(property.Name[0]) + property.Name.Substring(1), "((?<=[a-z])[A-Z]|[A-Z](?=[a-z]))", " $1").Trim());
                                                        sec_row++;
                                                        itemCountAdded++;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            Console.WriteLine(e.Message);
                                        }
                                    }

                                    if (itemCountAdded == 0)
                                    {
                                        // No Attention fields found
                                        PlaceTextWithHeader(e2, "No attention items found.", " ", defaultLeftIndent, VP(sec_row, row), 350, headerBold: false);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }

                        // Footer for the DMV-only second page.
                        SetPageFooter(e2, 2, maxPageNo);
                    }
                }
            }

            // Page 1's footer is drawn last, so its "of N" reflects whether a second page was
            // added.
            SetPageFooter(e1, 1, maxPageNo);

            return document;
        }

        /// <summary>
        /// Greedy word wrap. Each piece ends at the last space within maxLength characters, and
        /// that space is dropped. If there is no space in the window, the cut is made at maxLength.
        /// Example: "aaa bbb ccc" with maxLength 5 gives "aaa", "bbb", "ccc". A string no longer
        /// than maxLength, including an empty one, comes back as one entry.
        /// </summary>
        public static List<string> SplitByLengthWithoutCuttingWords(string str, int maxLength)
        {
            List<string> list = new List<string>();
            int newLineIndex = 0, boundaryIndex;
            if (str.Length <= maxLength)
            {
                list.Add(str);
                return list;
            }
            else
            {
                while (newLineIndex < str.Length)
                {
                    boundaryIndex = ((newLineIndex + maxLength) <= str.Length) ? (newLineIndex + maxLength) : str.Length;
                    // Searches backward from boundaryIndex-1 across the current window only; a
                    // result before newLineIndex means the window has no space.
                    boundaryIndex = str.LastIndexOf(' ', boundaryIndex - 1, boundaryIndex - newLineIndex);
                    if (boundaryIndex < newLineIndex)
                        boundaryIndex = ((newLineIndex + maxLength) <= str.Length) ? (newLineIndex + maxLength) : str.Length;
                    list.Add(str.Substring(newLineIndex, boundaryIndex - newLineIndex));
                    // Skips the character at the boundary, which is the space that was split on.
                    newLineIndex = boundaryIndex + 1;
                }
                return list;
            }
        }

        /// <summary>
        /// Throws ApplicationException when no naming elements are configured; otherwise it builds
        /// the name from those elements with a .pdf extension.
        /// </summary>
        public string CalculatedReportFileName
        {
            get
            {
                if (SettingsManager.SETTINGS.ReportNamingElements.Count == 0)
                {
                    throw new ApplicationException("No Transaction Report naming convention defined.");
                }
                return DaldaLor.Code.DocEngines.DocumentSettingsBehaviors.ApplyNamingConvention(SettingsManager.SETTINGS.ReportNamingElements, ".pdf");
            }
        }

        /// <summary>
        /// Scales by the longer side: landscape images are fitted to the width and others to the
        /// height, keeping the aspect ratio. Example: 600x400 into width 300 gives k=2 and 300x200;
        /// 400x600 into height 230 gives 153x230 after truncation. Square images take the height
        /// branch.
        /// </summary>
        private Tuple<int, int> ScaleImage(BasicImage img, int? wOvd = null, int? hOvd = null)
        {
            double newW = 0;
            double newH = 0;
            double height = hOvd ?? IMG_HEIGHT;
            double width = wOvd ?? IMG_WIDTH;
            if (img.Bmp.Size.Width > img.Bmp.Size.Height)
            {
                double k = img.Bmp.Size.Width / width;
                newW = width;
                newH = img.Bmp.Size.Height / k;
            }
            else
            {
                double k = img.Bmp.Size.Height / height;
                newW = img.Bmp.Size.Width / k;
                newH = height;
            }
            return new Tuple<int, int>((int)newW, (int)newH);
        }
        /// <summary>
        /// Draws the portrait on the left in a 140x140 box and the text in two columns at x=215 and
        /// x=615. It returns the larger of the portrait's bottom and the text's bottom as the new
        /// pixel offset. Example: offsetBase 500, start_row 2, no address: max(500+140+36,
        /// 500+4*18)=676.
        /// </summary>
        private int AddBiographicInfo(FixedContentEditor e, int row, int offsetBase)
        {
            int start_row = row;

            e.Position.Translate(defaultLeftIndentBar, VP(row, offsetBase));
            if (SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.PortraitImage))
            {
                BasicImage pImageB = null;
                if (Program.ENGINE.IsUSMilitaryId())
                {
                    // Military IDs show an embedded placeholder image instead of the captured
                    // portrait.
                    pImageB = new BasicImage(GetEmbeddedResource("Resources.military_id_text.png"), "White", "Front");
                }
                else
                {
                    pImageB = Program.ENGINE.PortraitImage();
                }

                Bitmap pImage = pImageB.Bmp;
                // Conversion and drawing failures for the portrait are swallowed, so the report
                // still renders without it.
                try
                {
                    ImageSource source;
                    Img(pImageB.Bmp, out source);
                    try
                    {
                        // Overrides the gallery box so the portrait fits 140x140, matching the 140
                        // offset in the return value.
                        var k = ScaleImage(pImageB, 140, 140);
                        e.DrawImage(source, new System.Windows.Size(k.Item1, k.Item2));
                    }
                    finally
                    {
                        source = null;
                    }
                }
                catch (Exception)
                {

                }
            }


            // The text columns start right of the portrait box; the second column is 400 further
            // right.
            int column2 = defaultLeftIndent + 140;
            // Unselected fields still print their label with an empty value, so the two-column
            // grid keeps its shape.
            PlaceTextWithHeader(e, "Name:",
                SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.Fullname) ?
                    DOCGetFieldValue("Full Name", EnumUVFields.Fullname)
                : string.Empty, column2, VP(row, offsetBase), 100);

            PlaceTextWithHeader(e, "Height:",
                SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.HeightAndWeight) ?
                    DOCGetFieldValue("Height", EnumUVFields.HeightAndWeight)
                : string.Empty, column2 + 400, VP(row, offsetBase), 100);

            row++;
            PlaceTextWithHeader(e, "Birth Date:",
                SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.DateOfBirth) ?
                    DOCGetFieldValueDateString("Birth Date", EnumUVFields.DateOfBirth)
                : string.Empty, column2, VP(row, offsetBase), 100);

            PlaceTextWithHeader(e, "Weight:",
                SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.HeightAndWeight) ?
                    DOCGetFieldValue("Weight", EnumUVFields.HeightAndWeight)
                : string.Empty, column2 + 400, VP(row, offsetBase), 100);

            row++;
            PlaceTextWithHeader(e, "Age:",
                SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.DateOfBirth) ?
                    DOCGetAgeString()
                : string.Empty, column2, VP(row, offsetBase), 100);

            PlaceTextWithHeader(e, "Hair Color:",
                SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.HairAndEye) ?
                    DOCGetFieldValue("Hair Color", EnumUVFields.HairAndEye)
                : string.Empty, column2 + 400, VP(row, offsetBase), 100);

            row++;
            PlaceTextWithHeader(e, "Gender:",
                SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.Sex) ?
                    DOCGetFieldValue("Sex", EnumUVFields.Sex)
                : string.Empty, column2, VP(row, offsetBase), 100);

            PlaceTextWithHeader(e, "Eye Color:",
                SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.HairAndEye) ?
                    DOCGetFieldValue("Eye Color", EnumUVFields.HairAndEye)
                : string.Empty, column2 + 400, VP(row, offsetBase), 100);

            if (SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.Address))
            {
                //Address
                row++;
                var AddressLine = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressLine1);
                var AddressCity = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressCity);
                var AddressState = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressState);
                var AddressPostalCode = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressPostalCode);

                // Concatenating null parts gives empty text, so missing city, state or ZIP leave
                // only extra spaces.
                string cityStateZip = AddressCity + " " + AddressState + " " + AddressPostalCode;

                string addressBlockAOrig = AddressLine ?? "";
                if (!string.IsNullOrEmpty(addressBlockAOrig))
                {
                    string addressBlockA = addressBlockAOrig;
                    string addressBlockB = cityStateZip;

                    int pos = addressBlockAOrig.IndexOf('\u2028');
                    if (pos >= 0)
                    {
                        addressBlockA = addressBlockAOrig.Substring(0, pos);
                        addressBlockB = addressBlockAOrig.Substring(pos + 1);
                    }

                    PlaceTextWithHeader(e, "Address:", addressBlockA, column2, VP(row, offsetBase), 100);
                    row++;

                    // The second address line is skipped when blank, so no empty row is consumed.
                    if (!string.IsNullOrWhiteSpace(addressBlockB))
                    {
                        PlaceTextWithHeader(e, "", addressBlockB, column2, VP(row, offsetBase), 100);
                        row++;
                    }
                }
            }

            // Portrait bottom versus text bottom; whichever is lower becomes the next section's
            // offset.
            return Math.Max(offsetBase + (140) + (start_row * this.defaultLineHeight), offsetBase + ((row - start_row) + 1) * defaultLineHeight);
        }

        /// <summary>
        /// Returns empty text for fields not selected in the report settings; otherwise the
        /// engine's value for the named field.
        /// </summary>
        private string DOCGetFieldValue(string n, EnumUVFields f)
        {
            if (!SettingsManager.SETTINGS.SelectedReportFields.HasFlag(f))
                return string.Empty;
            return Program.ENGINE.GetFieldValue(n);
        }

        /// <summary>
        /// Returns null rather than empty when there is no date; DrawBlock skips null and empty
        /// text alike, so both render blank.
        /// </summary>
        private string DOCGetFieldValueDateString(string n, EnumUVFields f)
        {
            if (!SettingsManager.SETTINGS.SelectedReportFields.HasFlag(f))
                return string.Empty;
            DateTime? dt = Program.ENGINE.GetFieldValueDate(n);
            if (dt == null)
                return null;
            return dt.Value.ToShortDateString();
        }

        /// <summary>
        /// Empty unless date of birth is selected and parsed; otherwise the age from the Age
        /// extension plus " years".
        /// </summary>
        private string DOCGetAgeString()
        {
            if (SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.DateOfBirth))
            {
                DateTime? dt = Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.DateOfBirth);
                if (dt != null)
                {
                    return $"{dt.Value.Age()} years";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes the document info rows at y = row*18 with no pixel offset, which fits only at the
        /// top of a page. It returns the next free row after a blank spacer row. Custom fields and
        /// the DMV line make the block's height vary.
        /// </summary>
        private int AddDocumentInfo(FixedContentEditor e, int row)
        {
            string windowsUser = "<windows user>";
            // The operator shown is the current Windows account name; the identity is disposed
            // right after reading it.
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                windowsUser = identity.Name;
            }

            PlaceTextWithHeader(e, "Capture Date / Operator:",
                $"{Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.TransactionDate).Value.ToShortDateString()}  {Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.TransactionDate).Value.ToShortTimeString()}   {windowsUser}",
                defaultLeftIndent, defaultLineHeight * row, 200);
            row++;
            PlaceTextWithHeader(e, "Document Type:",
                $"{Program.ENGINE.GetFullDocumentTypeString()})",
                defaultLeftIndent, defaultLineHeight * row);
            row++;
            if (SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.DocumentNumber))
                PlaceTextWithHeader(e, "Document Number:",
                    Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.DocumentNumber),
                    defaultLeftIndent, defaultLineHeight * row);
            else
                PlaceTextWithHeader(e, "Document Number:",
                    string.Empty,
                    defaultLeftIndent, defaultLineHeight * row);
            row++;

            if (SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.ExpirationDate))
                PlaceTextWithHeader(e, "Issue Date:",
                    Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.IssueDate)?.ToShortDateString(),
                    defaultLeftIndent, defaultLineHeight * row);
            else
                PlaceTextWithHeader(e, "Issue Date:",
                    string.Empty,
                    defaultLeftIndent, defaultLineHeight * row);
            row++;

            // Expiration date
            if (SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.ExpirationDate))
                PlaceTextWithHeader(e, "Expiration Date:",
                    Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.ExpirationDate)?.ToShortDateString(),
                    defaultLeftIndent, defaultLineHeight * row);
            else
                PlaceTextWithHeader(e, "Expiration Date:",
                    string.Empty,
                    defaultLeftIndent, defaultLineHeight * row);

            // Custom Fields
            foreach (CustomFieldAnswer customField in Program.CustomFieldAnswers)
            {
                // Only custom fields flagged for the report take a row, and they are drawn in
                // italics.
                if (customField.DisplayOnReport)
                {
                    row++;
                    PlaceTextWithHeader(e, $"{customField.FieldName}:", customField.FieldAnswer,
                        defaultLeftIndent, defaultLineHeight * row, italics: true);
                }
            }

            row++;
            PlaceTextWithHeader(e, "Document Locator#:",
                Program.ENGINE.GetOverriddenResult().DocumentLocator,
                defaultLeftIndent, defaultLineHeight * row);

            row++;
            // Drawn larger and bold in the status color; Caution is shown in black instead of its
            // fill color.
            PlaceTextWithHeader(e, "Document Result:",
                RESULT.ToString(),
                defaultLeftIndent, defaultLineHeight * row, 200, true,
                (RESULT == PalidinAuthResult.Caution) ? RgbColors.Black : StatusColor(RESULT).Item1,
                textSizeHeader);
            // The DMV result appears only for enterprise tenants with DMV checks enabled, and
            // takes two rows for the larger text.
            if (TenantDetailsManager.IsEnterprise && EnterpriseInfo.DMVCheckEnabled)
            {
                row++;
                row++;
                PlaceTextWithHeader(e, "DMV Verification Result:",
                    DMVRESULT.ToString(),
                    defaultLeftIndent, defaultLineHeight * row, 200, true,
                    (DMVRESULT == PalidinAuthResult.Caution) ? RgbColors.Black : StatusColor(DMVRESULT).Item1,
                    textSizeHeader);
            }

            row++;
            row++;
            return row;
        }

        /// <summary>
        /// Lays out the selected images in rows. The first pass assigns rows, positions and sizes,
        /// wrapping whenever the next image would pass ROW_WIDTH. The second pass centers each row
        /// and draws it. It returns the pixel offset just below the last row.
        /// </summary>
        private int AddImages(FixedContentEditor e, int row)
        {
            int currentY = defaultLineHeight * row;
            int xSpace = 10;
            int currX = 0;
            int curRow = 0;
            int iter = 0;
            List<BasicImage> imgs = null;

            if (Program.ENGINE.IsUSMilitaryId())
            {
                Bitmap image = GetEmbeddedResource("Resources.military_id_text.png");
                imgs = new List<BasicImage>() { new BasicImage(image, "White", "Front") };
            }
            else
            {
                imgs = Program.ENGINE.GetAllDocumentImages(false).ToList();
            }

            List<ImagePlot> plots = new List<ImagePlot>();

            int rowHeight = 0;
            int rowWidth = 0;
            int max_row = 0;
            int images_count = 0;


            // Counts the selected images, including any without a bitmap, to decide the box size
            // before any scaling happens.
            foreach (BasicImage img in imgs)
            {
                if (img.IsFrontWhite)
                {
                    if (SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.IDFrontImage))
                        images_count++;
                }
                else
                {
                    if (SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.OtherImages))
                        images_count++;
                }
            }

            // More than four selected images switches to the thinner 230x230 box so more fit per
            // row.
            if (images_count > 4)
            {
                IMG_HEIGHT = IMG_HEIGHT_THIN;
                IMG_WIDTH = IMG_WIDTH_THIN;
            }
            else
            {
                IMG_HEIGHT = IMG_HEIGHT_BASE;
                IMG_WIDTH = IMG_WIDTH_BASE;
            }


            // Images without a bitmap are dropped here, and the rest are placed in SortOrder.
            foreach (BasicImage i in imgs
                .Where(i => i.Bmp != null)
                .OrderBy(i => i.SortOrder)
            )
            {
                if (!SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.IDFrontImage) && i.IsFrontWhite)
                    continue; // Skip ID Front image if desired
                if (!SettingsManager.SETTINGS.SelectedReportFields.HasFlag(EnumUVFields.OtherImages) && !i.IsFrontWhite)
                    continue; // Skip Other Images if desired

                ImageSource s;

                // Military IDs draw the raw placeholder bitmap; other documents draw the captioned
                // variant.
                if (Program.ENGINE.IsUSMilitaryId())
                    Img(i.Bmp, out s);
                else
                    Img(i.BitmapWithCaptionV, out s);

                var k = ScaleImage(i);
                int w = k.Item1;
                int h = k.Item2;
                // Wrap: the next row starts below the tallest image of the previous row plus a
                // 10-unit gap, and the new row's height restarts at this image.
                if (currX + w > ROW_WIDTH)
                {
                    currentY += rowHeight + xSpace;
                    rowHeight = h;
                    curRow = ++max_row;
                    currX = 0;
                }
                else
                {
                    if (rowHeight < h)
                        rowHeight = h;
                }

                // X_orig already includes the left bar indent; the centering shift is added only
                // when drawing.
                plots.Add(new ImagePlot() { Image = s, Row = curRow, X_orig = defaultLeftIndentBar + currX, Y_orig = currentY, Height = h, Width = w });
                currX += w + xSpace;
                iter++;
            }


            int imageRow = 0;
            // Rows are drawn in order starting from 0, and drawing stops at the first row index
            // with no plots.
            var rowPlots = plots.Where(ip => ip.Row == imageRow);
            while (rowPlots.Any())
            {
                // Row width is the image widths plus one gap between each pair. Example: two
                // 300-wide images give 610, so each is shifted right by (ROW_WIDTH-610)/2.
                int visSize = rowPlots.Sum(i => i.Width) + (rowPlots.Count() - 1) * xSpace;
                double start_x = (ROW_WIDTH - visSize) / 2.0;
                foreach (var img in rowPlots)
                {
                    e.Position.Translate(img.X_orig + start_x, img.Y_orig);
                    e.DrawImage(img.Image, new System.Windows.Size(img.Width, img.Height));
                }
                imageRow++;
                rowPlots = plots.Where(ip => ip.Row == imageRow);
            }
            // With no images drawn this is still the starting y plus one 10-unit gap.
            return currentY + rowHeight + xSpace;
        }

        /// <summary>
        /// Per-image layout record: the row index, uncentered top-left position and scaled size
        /// from the first pass of AddImages.
        /// </summary>
        private class ImagePlot
        {
            public ImageSource Image { get; set; }
            public int Row { get; set; }
            public int X_orig { get; set; }
            public int Y_orig { get; set; }
            public int X_fin { get; set; }
            public int Y_fin { get; set; }
            public int Height { get; set; }
            public int Width { get; set; }
        }

        /// <summary>
        /// GDI call that frees the bitmap handle created in Img.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Converts a GDI+ bitmap to a WPF BitmapSource through an HBITMAP, then wraps it as a
        /// medium-quality PDF image. The handle from GetHbitmap belongs to the caller, so the
        /// finally releases it even when the conversion throws.
        /// </summary>
        private void Img(Bitmap bitmap, out ImageSource s)
        {
            IntPtr hBitmap = bitmap.GetHbitmap();
            try
            {
                BitmapSource imageSource = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
                s = new ImageSource(imageSource, ImageQuality.Medium);
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }

        /// <summary>
        /// Draws a label at offsetX and its value overRideGap to the right on the same y. The label
        /// always uses body size, and is italic only when headerBold is set. The value uses
        /// textSizeOverride, textColor (black when null) and bold when allBold.
        /// </summary>
        private void PlaceTextWithHeader(FixedContentEditor e, string header, string value,
            int offsetX, int offsetY, int overRideGap = 200,
            bool allBold = false,
            Telerik.Windows.Documents.Fixed.Model.ColorSpaces.ColorBase textColor = null,
            int? textSizeOverride = null, bool headerBold = true, bool italics = false)
        {
            if (textSizeOverride == null)
                textSizeOverride = textSizeBody;

            e.Position.Translate(offsetX, offsetY);

            if (headerBold)
                DrawBlock(e, RgbColors.Transparent, RgbColors.Black,
                header, italics, textSizeBody, defaultLineHeight, false, FontWeights.Bold);
            else
                DrawBlock(e, RgbColors.Transparent, RgbColors.Black,
                header, false, textSizeBody, defaultLineHeight, false, FontWeights.Normal);

            e.Position.Translate(offsetX + overRideGap, offsetY);

            var color = textColor ?? RgbColors.Black;
            if (!allBold)
                DrawBlock(e, RgbColors.Transparent, color, value,
                italics, textSizeOverride.Value, defaultLineHeight, false, FontWeights.Normal);
            else
                DrawBlock(e, RgbColors.Transparent, color, value,
                italics, textSizeOverride.Value, defaultLineHeight, false, FontWeights.Bold);
        }

        /// <summary>
        /// Same two-part layout as PlaceTextWithHeader, drawn through DrawBlockAlertsPdf; used for
        /// the wrapped alert lines.
        /// </summary>
        private void PlaceTextWithHeaderAlertsPdf(FixedContentEditor e, string header, string value,
            int offsetX, int offsetY, double width, int overRideGap = 200,
            bool allBold = false, Telerik.Windows.Documents.Fixed.Model.ColorSpaces.ColorBase textColor = null,
            int? textSizeOverride = null, bool headerBold = true, bool italics = false)
        {
            if (textSizeOverride == null)
                textSizeOverride = textSizeBody;

            e.Position.Translate(offsetX, offsetY);

            if (headerBold)
                DrawBlockAlertsPdf(e, RgbColors.Transparent, RgbColors.Black, header, italics, textSizeBody, defaultLineHeight, width, false, FontWeights.Bold);
            else
                DrawBlockAlertsPdf(e, RgbColors.Transparent, RgbColors.Black, header, false, textSizeBody, defaultLineHeight, width, false, FontWeights.Normal);

            e.Position.Translate(offsetX + overRideGap, offsetY);

            var color = textColor ?? RgbColors.Black;
            if (!allBold)
                DrawBlockAlertsPdf(e, RgbColors.Transparent, color, value, italics, textSizeOverride.Value, defaultLineHeight, width, false, FontWeights.Normal);
            else
                DrawBlockAlertsPdf(e, RgbColors.Transparent, color, value, italics, textSizeOverride.Value, defaultLineHeight, width, false, FontWeights.Bold);
        }
        /// <summary>
        /// Row-to-y conversion. Example: VP(3, 100) = 100 + 3*18 = 154.
        /// </summary>
        private int VP(int currRow, int offset)
        {
            return offset + (currRow * defaultLineHeight);
        }
        /// <summary>
        /// Draws one Calibri text block, ROW_WIDTH wide and height tall, at the editor's current
        /// position. GraphicProperties.FillColor sets the text color and BackgroundColor fills the
        /// block, so an empty title still draws a colored bar.
        /// </summary>
        private void DrawBlock(FixedContentEditor e, ColorBase fillColor, ColorBase textColor,
            string title, bool italics, int size, double height, bool center, FontWeight weight)
        {
            FontStyle italicFont = italics ? FontStyles.Italic : FontStyles.Normal;
            Block image = new Block();
            image.GraphicProperties.FillColor = textColor;

            image.HorizontalAlignment = Telerik.Windows.Documents.Fixed.Model.Editing.Flow.HorizontalAlignment.Left;
            image.TextProperties.FontSize = size;
            image.TextProperties.TrySetFont(new System.Windows.Media.FontFamily("Calibri"), italicFont, weight);

            // Centering replaces the default left alignment set above.
            if (center)
                image.HorizontalAlignment = Telerik.Windows.Documents.Fixed.Model.Editing.Flow.HorizontalAlignment.Center;

            image.BackgroundColor = fillColor;
            if (!string.IsNullOrEmpty(title))
                image.InsertText(title);

            e.DrawBlock(image, new System.Windows.Size(ROW_WIDTH, height));
            image = null;
        }

        /// <summary>
        /// Same drawing as DrawBlock, with the same Calibri block and full ROW_WIDTH size.
        /// </summary>
        private void DrawBlockAlertsPdf(FixedContentEditor e, ColorBase fillColor, ColorBase textColor,
            string title, bool italics, int size, double height, double width, bool center, FontWeight weight)
        {
            FontStyle italicFont = italics ? FontStyles.Italic : FontStyles.Normal;
            Block image = new Block();
            image.GraphicProperties.FillColor = textColor;

            image.HorizontalAlignment = Telerik.Windows.Documents.Fixed.Model.Editing.Flow.HorizontalAlignment.Left;
            image.TextProperties.FontSize = size;
            image.TextProperties.TrySetFont(new System.Windows.Media.FontFamily("Calibri"), italicFont, weight);

            if (center)
                image.HorizontalAlignment = Telerik.Windows.Documents.Fixed.Model.Editing.Flow.HorizontalAlignment.Center;

            image.BackgroundColor = fillColor;
            if (!string.IsNullOrEmpty(title))
                image.InsertText(title);

            e.DrawBlock(image, new System.Windows.Size(ROW_WIDTH, height));
            image = null;
        }

        /// <summary>
        /// Maps a result to its (fill, text) colors; Unknown, Skipped, Caution and any other value
        /// share the gray-style colors_UNKNOWN pair.
        /// </summary>
        private Tuple<RgbColor, RgbColor> StatusColor(PalidinAuthResult status)
        {
            switch (status)
            {
                case PalidinAuthResult.Passed:
                    return colors_SUCCESS;
                case PalidinAuthResult.Failed:
                    return colors_FAILED;
                case PalidinAuthResult.Attention:
                    return colors_ATTENTION;
                case PalidinAuthResult.Unknown:
                case PalidinAuthResult.Skipped:
                case PalidinAuthResult.Caution:
                    return colors_UNKNOWN;
                default:
                    return colors_UNKNOWN;
            }
        }

        /// <summary>
        /// Loads a bitmap embedded in this assembly and returns null when no resource has the
        /// formatted name.
        /// </summary>
        public Bitmap GetEmbeddedResource(string resourceName)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            resourceName = FormatResourceName(assembly, resourceName);

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    return null;
                }

                Bitmap Image = new Bitmap(stream);
                stream.Close();
                return Image;
            }
        }
        /// <summary>
        /// Builds the manifest name: the assembly name, a dot, then the path with spaces turned
        /// into underscores and slashes into dots. Example: "Resources.military_id_text.png"
        /// becomes "&lt;AssemblyName&gt;.Resources.military_id_text.png".
        /// </summary>
        private string FormatResourceName(Assembly assembly, string resourceName)
        {
            return assembly.GetName().Name + "." + resourceName.Replace(" ", "_")
                                                               .Replace("\\", ".")
                                                               .Replace("/", ".");
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Only drops the references to the document and first page; a document already returned by
        /// GeneratePDF stays usable by the caller.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                document = null;
                page = null;

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
