/*
 * Builds Telerik/WinForms result panels. A top-docked panel holds a three-column table named
 * "__UVTable", whose first column is a fixed-width title box spanning every row. Callers then fill
 * the other columns by row index with a primary value, header/value pairs or an image.
 * AddContentValue and AddContentValueDMV find the table by that name, so their panel must come
 * from CreateBaseContentPanel. Displayed text goes through Clean, which turns non-ASCII characters
 * into spaces. The file also maps authentication results to colours, scales image sizes, and
 * declares two small UI data classes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

using AssureTec.AssureID.Shared.DocumentData;
using DaldaLor.Code.DocEngines;
using NLog;
using System.Linq;

namespace DaldaLor.Code
{
    public static class ResultsPanelFactory
    {
        static readonly Logger Logger = LogManager.GetLogger("file");

        /// <summary>
        /// Used as top and bottom padding after truncation to int, so values below 1 give no
        /// padding.
        /// </summary>
        public static float BorderWidth = 1f;
        public static int PanelRowMargin = 14;

        /// <summary>
        /// Each read builds a new 8 px panel, so every use adds a distinct control.
        /// </summary>
        public static Control SeperatorPanel
        {
            get
            {
                var panel = (Control)BasePanel();
                panel.Height = 8;
                return panel;
            }
        }

        /// <summary>
        /// The title box goes in cell (0,0) and spans all sourceCount + 2 rows.
        /// </summary>
        public static RadPanel CreateBaseContentPanel(string title, int sourceCount, string subTitle = "", Color? subTitleColor = null)
        {
            RadPanel panel = BasePanel();

            panel.Padding = new Padding(0, (int)BorderWidth, 0, (int)BorderWidth);
       
            TableLayoutPanel sourceTable = CreateTablelayout(sourceCount); // rows = 1 per source + 1 per aggregate result

            var titleBox = TitleBox(title, subTitle, subTitleColor);
         
            sourceTable.Controls.Add(titleBox, 0, 0);
            sourceTable.AutoSize = false;
            sourceTable.AutoSize = true; // resize to snug
            sourceTable.SetRowSpan(titleBox, sourceTable.RowCount); // Stretch title panel full height of outer panel, to meet border
            panel.Controls.Add(sourceTable);

            return panel;
        }

        private static RadPanel BasePanel()
        {
            var panel = new RadPanel()
            {
                BackColor = Color.BlanchedAlmond,
                Dock = DockStyle.Top
            };

            
            return panel;
        }

        /// <summary>
        /// Row styles are one absolute 60 px title row plus numSources + 1 auto-size rows, which
        /// matches RowCount. For example, 3 sources give 5 rows: 60 px followed by 4 auto-sized
        /// rows. Columns split 25/25/50 percent.
        /// </summary>
        private static TableLayoutPanel CreateTablelayout(int numSources)
        {
            var rows = numSources + 2; // + title + results
            
            TableLayoutPanel table = new TableLayoutPanel
            {
                TabIndex = 0,
                ColumnStyles =
                    {
                        new ColumnStyle(SizeType.Percent, 25F),
                        new ColumnStyle(SizeType.Percent, 25F),
                        new ColumnStyle(SizeType.Percent, 50F),
                    },
                ColumnCount = 3,
                RowStyles =
                    {
                        new RowStyle(SizeType.Absolute, 60F), // Title Row
                    },
            }; 
            for (int i = 0; i <= numSources; i++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize)); // Source rows  
            }
            table.RowCount = rows;

            // AddContentValue and AddContentValueDMV locate the table by this exact name, so
            // changing it breaks them.
            table.Name = "__UVTable";
            table.Location = new Point(0, 0);

            table.AutoSize = true;

            return table;
        }

        /// <summary>
        /// Equal minimum and maximum widths pin the box at 229 px; the height is at least 120 and
        /// otherwise grows. The subtitle label is added only for a non-empty subTitle.
        /// </summary>
        private static RadPanel TitleBox(string title, string subTitle = "", Color? subTitleColor = null)
        {
            var panel = new RadPanel()
            {
                AutoSize = true,
                BackColor = SystemColors.ActiveCaption,
                Location = new Point(0, 0),
                Padding = new Padding(10),
                Dock = DockStyle.Left,
                MinimumSize = new Size(229, 120), // Same width as the bottom aggregate banner
                MaximumSize = new Size(229, 0),
                TabIndex = 0,
                Text = string.Empty,
            };

            if (!string.IsNullOrEmpty(subTitle))
            {
                var subTitleLabel = new RadLabel
                {
                    AutoSize = true,
                    BorderVisible = true,
                    Dock = DockStyle.Top,
                    Text = subTitle,
                    TextAlignment = ContentAlignment.MiddleRight,
                    Font = new Font("Verdana", 12f, System.Drawing.FontStyle.Bold),
                    Padding = new Padding(12),
                    MinimumSize = new Size(216, 0)
                };

                // These lines restyle the label's border element, reached as child 1 of its first
                // child, to a solid, zero-padded border.
                subTitleLabel.GetChildAt(0).GetChildAt(1).FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
                ((Telerik.WinControls.Primitives.BorderPrimitive)((RadControl)subTitleLabel).GetChildAt(0).GetChildAt(1)).BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                ((Telerik.WinControls.VisualElement)((Telerik.WinControls.Primitives.BorderPrimitive)((RadControl)subTitleLabel).GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                ((Telerik.WinControls.Primitives.BorderPrimitive)((RadControl)subTitleLabel).GetChildAt(0).GetChildAt(1)).AutoSize = true;
                ((Telerik.WinControls.Primitives.BorderPrimitive)((RadControl)subTitleLabel).GetChildAt(0).GetChildAt(1)).Padding = new Padding(0);
                ((Telerik.WinControls.Primitives.BorderPrimitive)((RadControl)subTitleLabel).GetChildAt(0).GetChildAt(1)).Margin = new Padding(-4);
                if (subTitleColor.HasValue)
                {
                    subTitleLabel.ForeColor = subTitleColor.Value;
                    // Only the red channel is compared, so any colour sharing the failed colour's
                    // red value gets the light grey background, and every other colour gets dark
                    // grey.
                    if (subTitleColor.Value.R == QUATAVOUtility.Color_FAILED.R) // FAILED status is highlighted differently
                    {
                        subTitleLabel.BackColor = Color.FromArgb(224, 224, 224);
                    }
                    else
                    {
                        subTitleLabel.BackColor = Color.FromArgb(64, 64, 64);
                    }
                }

                panel.Controls.Add(subTitleLabel);
            }

            var titleLabel = new RadLabel
            {
                AutoSize = true,
                TextWrap = true,
                Dock = DockStyle.Top,
                Text = Clean(title),
                TextAlignment = ContentAlignment.MiddleRight,
                Font = new Font("Segoe UI", 14f),
                Margin = new Padding(4, 4, 4, 4),
                MaximumSize = new Size(229, 0),
                MinimumSize = new Size(229, 25)
            };

            ((Telerik.WinControls.Primitives.BorderPrimitive)((RadControl)panel).GetChildAt(0).GetChildAt(1)).Width = 0;
            panel.Controls.Add(titleLabel);
            return panel;
        }

        /// <summary>
        /// Converting to ASCII replaces each non-ASCII character with '?', and every '?' then
        /// becomes a space, including ones already in the input. For example, "Café?" becomes "Caf
        /// ". A null argument throws in GetBytes, so callers must pass a string.
        /// </summary>
        private static string Clean(string v)
        {
            var utfBytes = Encoding.Unicode.GetBytes(v);
            var asciiBytes = Encoding.Convert(Encoding.Unicode, Encoding.ASCII, utfBytes);

            char[] asciiChars = new char[Encoding.ASCII.GetCharCount(asciiBytes, 0, asciiBytes.Length)];
            Encoding.ASCII.GetChars(asciiBytes, 0, asciiBytes.Length, asciiChars, 0);
            return new string(asciiChars).Replace("?", " ");
        }

        /// <summary>
        /// A bitmap's ToString text means there is no printable value, so the table is returned
        /// untouched. Text that is empty after cleaning is shown as the placeholder. The label goes
        /// in row 0, beside the title, spanning columns 1 and 2.
        /// </summary>
        public static Control AddPrimaryValue(string value, TableLayoutPanel contentTable)
        {
            if (value == "System.Drawing.Bitmap")
                return contentTable;

            value = Clean(value);
            value = value == string.Empty ? "(no text value available)" : value;

            var mainValue = new RadLabel
            {
                Padding = new Padding(4),
                Margin = new Padding(30, 14, 3, 3),
            };
            mainValue.Font = new Font(mainValue.Font.Name, mainValue.Font.Size * 1.5f, System.Drawing.FontStyle.Bold);
            mainValue.MaximumSize = new Size(400, 0);
            mainValue.TextWrap = false;
            mainValue.Dock = DockStyle.Fill;
            mainValue.Text = value;
            mainValue.AutoSize = true;
            mainValue.TabIndex = 0;

            contentTable.Controls.Add(mainValue, 1, 0); // add only to the second column
            contentTable.SetColumnSpan(mainValue, 2); // Expand the control to occupy the width of tab columns 2 and 3 (out of 3)

            return contentTable;
        }

        /// <summary>
        /// Returns null for a null or empty value, or when the table is missing. Find searches
        /// direct children only, so First throws when "__UVTable" is not directly in the panel; the
        /// outer catch logs that. Failures while building labels are logged, but the table is still
        /// returned.
        /// </summary>
        public static Control AddContentValue(RadPanel panel, string header, string value, int idx)
        {
            if (String.IsNullOrEmpty(value))
                return null;

            try
            {
                TableLayoutPanel contentTable = (TableLayoutPanel)panel.Controls.Find("__UVTable", false).First();

                try
                {
                    if (value == "System.Drawing.Bitmap" || header == "System.Drawing.Bitmap")
                        return contentTable;

                    // Strips the midnight time text that date values carry when converted to
                    // strings. Byte arrays show their type name, which is replaced with a readable
                    // note.
                    value = value.Replace("12:00:00 AM", string.Empty);
                    value = value.Replace("System.Byte[]", "Field contains binary data.");
                    value = Clean(value);		
                    
					var headerLabel = SourceHeader(header);
                    var valueLabel = SourceValue(value);

                    // The header goes in column 1 and the value in column 2 of row idx; the title
                    // box occupies column 0.
                    contentTable.Controls.Add(headerLabel, 1, idx);
                   
                    contentTable.Controls.Add(valueLabel, 2, idx);
                }
                catch (Exception error)
                {
                    var msg = $"AddContentValue error for {header}/{value}/{idx}";
                    Logger.Error(error, msg);
                }

                return contentTable;
            }
            catch (Exception error)
            {
                var msg = $"AddContentValue cannot find contentTable in Panel for {header}/{value}/{idx}";
                Logger.Error(error, msg);
            }

            return null;
        }

        /// <summary>
        /// Same steps as AddContentValue, except the value label is added at column 1 of row idx,
        /// the same column as the header.
        /// </summary>
        public static Control AddContentValueDMV(RadPanel panel, string header, string value, int idx)
        {
            if (String.IsNullOrEmpty(value))
                return null;

            try
            {
                TableLayoutPanel contentTable = (TableLayoutPanel)panel.Controls.Find("__UVTable", false).First();

                try
                {
                    if (value == "System.Drawing.Bitmap" || header == "System.Drawing.Bitmap")
                        return contentTable;

                    value = value.Replace("12:00:00 AM", string.Empty);
                    value = value.Replace("System.Byte[]", "Field contains binary data.");
                    value = Clean(value);

                    var headerLabel = SourceHeader(header);
                    var valueLabel = SourceValue(value);

                    contentTable.Controls.Add(headerLabel, 1, idx);

                    contentTable.Controls.Add(valueLabel, 1, idx);
                }
                catch (Exception error)
                {
                    var msg = $"AddContentValue error for {header}/{value}/{idx}";
                    Logger.Error(error, msg);
                }

                return contentTable;
            }
            catch (Exception error)
            {
                var msg = $"AddContentValue cannot find contentTable in Panel for {header}/{value}/{idx}";
                Logger.Error(error, msg);
            }

            return null;
        }

        /// <summary>
        /// Scales the image to fit within 400x100 while keeping its aspect ratio, and draws it into
        /// a new premultiplied 32-bit bitmap owned by the PictureBox. image.Bmp must not be null,
        /// or ScaleImage's caller line throws before the try-free body runs. The PictureBox itself
        /// is returned, not the table.
        /// </summary>
        public static Control AddContentImage(BasicImage image, int idx, TableLayoutPanel contentTable)
        {
            var displaySize = ScaleImage(image.Bmp.Width, image.Bmp.Height, 400, 100);

            var pb = new PictureBox()
            {
                Name = "image",
                BorderStyle = BorderStyle.FixedSingle,
                Size = displaySize,
            };

            // The using block disposes image.Bmp once it is drawn, so that BasicImage's bitmap
            // cannot be used or added again after this call.
            using (var bitmap = image.Bmp)
            {
                    var result = new Bitmap(displaySize.Width, displaySize.Height, PixelFormat.Format32bppPArgb);
                    using (var g = Graphics.FromImage(result))
                    {
                        g.DrawImage(bitmap, new Rectangle(Point.Empty, result.Size));
                    }

                    if (pb.Image != null)
                        pb.Image.Dispose();
                    pb.Image = result;
            }


            // Placed in column 1 of row idx and spanning columns 1 and 2.
            contentTable.Controls.Add(pb, 1, idx);
            contentTable.SetColumnSpan(pb, 2); // Expand the image to occupy the width of tab columns 2 and 3 (out of 3)

            return pb;
        }

        /// <summary>
        /// The label is limited to 180 px and right-anchored, so it sits against the value column.
        /// AutoSize is switched on only after the font and text are set.
        /// </summary>
        private static RadLabel SourceHeader(string value)
        {
            var l = new RadLabel
            {
                AutoSize = false,
                MaximumSize = new Size(180, 0),
            };
            l.Font = new Font(l.Font.Name, l.Font.Size * 1.25f, System.Drawing.FontStyle.Italic);
            l.Text = value == "System.Drawing.Bitmap" ? "(Image data)" : value;
            l.AutoSize = true;
            l.Anchor = AnchorStyles.Right;

            return l;
        }

        /// <summary>
        /// Text wraps once it reaches 350 px, growing the label and its auto-size row in height.
        /// </summary>
        private static RadLabel SourceValue(string value)
        {
            var l = new RadLabel
            {
                AutoSize = false,
            };
            l.Font = new Font(l.Font.Name, l.Font.Size * 1.25f);
            l.MaximumSize = new Size(350, 0);
            l.TextWrap = true;
            l.Text = value == "System.Drawing.Bitmap" ? "(Image data)" : value;
            l.TextAlignment = ContentAlignment.MiddleLeft;

            l.AutoSize = true;

            return l;
        }

        /// <summary>
        /// Unknown, Skipped and Caution share the unknown colour, and Attention and any unlisted
        /// value fall to blue. The library colour is converted to an opaque System.Drawing colour.
        /// </summary>
        public static Color MapStatusColor(PalidinAuthResult result)
        {
            Telerik.Windows.Documents.Fixed.Model.ColorSpaces.RgbColor c;
            switch (result)
            {
                case PalidinAuthResult.Passed:
                    c = QUATAVOUtility.Color_SUCCESS;
                    break;
                case PalidinAuthResult.Failed:
                    c = QUATAVOUtility.Color_FAILED;
                    break;
                case PalidinAuthResult.Unknown:
                case PalidinAuthResult.Skipped:
                case PalidinAuthResult.Caution:
                    c = QUATAVOUtility.Color_UNKNOWN;
                    break;
                case PalidinAuthResult.Attention:
                default:
                    c = QUATAVOUtility.Color_BlueATTENTION;
                    break;
            }

            return Color.FromArgb(c.R, c.G, c.B);
        }

        /// <summary>
        /// Uses the smaller of the two ratios so both dimensions fit, then truncates. For example,
        /// 1200x600 into 400x100 gives ratios 0.333 and 0.167, so the result is 200x100. Smaller
        /// images are enlarged: 100x25 becomes 400x100.
        /// </summary>
        public static Size ScaleImage(int imageWidth, int imageHeight, int maxWidth, int maxHeight)
        {
            var ratioX = (double)maxWidth / imageWidth;
            var ratioY = (double)maxHeight / imageHeight;
            var ratio = Math.Min(ratioX, ratioY);

            var newWidth = (int)(imageWidth * ratio);
            var newHeight = (int)(imageHeight * ratio);

            return new Size(newWidth, newHeight);
        }
    }

    /// <summary>
    /// Adds nothing to the Telerik icon list item; it exists as its own type.
    /// </summary>
    public class ResultVisualItem : IconListViewVisualItem
    {
        public ResultVisualItem() : base()
        {

        }
    }

    /// <summary>
    /// Holds the values for one displayed result entry, including an optional region image.
    /// </summary>
    public class ResultDataItem 
    {
        public PalidinAuthResult AlertStatus { get; set; }
        public string DisplayName { get; set; }
        public Color StatusColor { get; set; }
        public string Disposition { get; set; }
        public string Description { get; set; }
        public string Information { get; set; }
        public string Actions { get; set; }
        public BasicImage RegionImage { get; set; }

    }
}
