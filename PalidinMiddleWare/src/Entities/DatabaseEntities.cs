/*
 * Plain data types persisted with LiteDB, plus BasicImage, an in-memory holder for one bitmap with
 * side and lighting labels. A HistoryDocument carries a list of BasicImage entries alongside the
 * fields read from a document. BasicImage derives a sort key from its labels and can render a
 * captioned copy of its bitmap. Because it owns a Bitmap and implements IDisposable, whoever holds
 * an instance must dispose it to release the image. BsonField and BsonIgnore attributes on
 * HistoryDocument rename two stored fields and keep a computed property out of storage.
 */
using LiteDB;
using PalidinResources.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using PalidinMiddleWare.Models;

namespace PalidinMiddleWare.Entities
{
    public class BasicImage : IDisposable
    {
        public string Id;
        public string Name;
        public Bitmap Bmp;
        public string Side;
        public string Lighting;
        /// <summary>
        /// Orders white light before near-infrared and front before back: White front 0,
        /// NearInfrared front 5, White back 10, NearInfrared back 15. Any other lighting value,
        /// including null, returns 99 whatever the side, so such images sort last. The string
        /// comparisons are exact and case-sensitive.
        /// </summary>
        public int SortOrder
        {
            get
            {
                int value = 0;
                if (Lighting == "White")
                {
                    value = 0;
                }
                if (Lighting == "NearInfrared")
                {
                    value = 5;
                }
                if (Lighting != "White" && Lighting != "NearInfrared")
                {
                    return 99;
                }
                // Only the exact value "Back" adds 10; any other side, null included, is treated
                // like the front.
                if (Side == "Back")
                {
                    value += 10;
                }
                return value;
            }
        }

        /// <summary>
        /// Builds a new bitmap on every read, with the original image on top and a 120-pixel strip
        /// below holding the centred caption "Side [Lighting]". For example, a 1000x600 source
        /// gives a 1000x720 result. The caller owns the returned bitmap and must dispose it, while
        /// Bmp itself is left unchanged. Returns null when there is no image.
        /// </summary>
        public Bitmap BitmapWithCaption
        {
            get
            {
                if (Bmp == null)
                {
                    return null;
                }
                string sCaption = Side + " [" + Lighting + "]";
                Bitmap resultImage = new Bitmap(Bmp.Width, Bmp.Height + 120, Bmp.PixelFormat);
                using (Graphics g = Graphics.FromImage(resultImage))
                {
                    // Painting the whole canvas white first gives the caption strip a white
                    // background instead of the zeroed pixels of a new bitmap.
                    g.FillRectangle(Brushes.White, 0, 0, Bmp.Width, Bmp.Height + 120);
                    g.DrawImage(Bmp, 0, 0);
                }
                // The caption box starts 20 pixels below the image and is 100 high, so it ends
                // exactly at the bottom of the 120-pixel strip. In the 600-high example it spans y
                // 620 to 720, and centring in both directions puts the text in the middle of it.
                RectangleF rectCaption = new RectangleF(0f, Bmp.Height + 20, Bmp.Width, 100f);
                using (Graphics g2 = Graphics.FromImage(resultImage))
                {
                    g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    StringFormat sf = new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center
                    };
                    g2.DrawString(sCaption, new Font("Tahoma", 60f), Brushes.Black, rectCaption, sf);
                    g2.Flush();
                }
                return resultImage;
            }
        }

        private bool disposedValue;

        /// <summary>
        /// Releases the bitmap once, and later calls do nothing because disposedValue is set. The
        /// disposing flag is not checked, so the bitmap is released on every call path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Bmp?.Dispose();
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(disposing: true);
        }
    }

    public class ExpirationDate
    {
        public ObjectId Id { get; set; }
        public DateTime ExpirationDateValue { get; set; }
        public Guid UnitId { get; set; }
        public string PalidinVersion { get; set; }
        public bool? AutoUpdatesEnabled { get; set; }
    }

    public class ExportTemplate
    {
        public ObjectId Id { get; set; }
        public string Name { get; set; }
        public string SaveToLocation { get; set; }
        public string ExportFormat { get; set; }
        public string Fields { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public DateTime LastExportedOn { get; set; }
        public EnumSettingsFilters Filters { get; set; }
        public bool RunSinceLastExport { get; set; }
        public DateTime? DefaultStart { get; set; }
        public DateTime? DefaultEnd { get; set; }
    }

    public class HistoryDocument
    {
        public ObjectId Id { get; set; }
        public string TransactionInfoId { get; set; }
        public DateTime TransactionDate { get; set; }
        /// <summary>
        /// Exposes TransactionDate under a second name and is kept out of storage, so the date is
        /// stored only once.
        /// </summary>
        [BsonIgnore]
        public DateTime TransactionTime
        {
            get
            {
                return TransactionDate;
            }
        }
        public string Result { get; set; }
        /// <summary>
        /// Starts as an empty list so images can be added without a null check. Each entry holds a
        /// bitmap that needs disposing.
        /// </summary>
        public List<BasicImage> Images { get; set; } = new List<BasicImage>();
        public string DocumentClassCode { get; set; }
        public string DocumentClassName { get; set; }
        public string DocumentNumber { get; set; }
        public string IssuingStateName { get; set; }
        public string IssuingStateCode { get; set; }
        public DateTime? IssueDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// Stored under the field name LastName, so stored records and queries use that key rather
        /// than Surname.
        /// </summary>
        [BsonField("LastName")]
        public string Surname { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// Stored under the field name DateOfBirth.
        /// </summary>
        [BsonField("DateOfBirth")]
        public DateTime? BirthDate { get; set; }
        public string Sex { get; set; }
        public string EyeColor { get; set; }
        public string HairColor { get; set; }
        public string Height { get; set; }
        public string Weight { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressCity { get; set; }
        public string AddressState { get; set; }
        public string AddressPostalCode { get; set; }
        public List<string> Alerts { get; set; }
        public bool IsGenericType { get; internal set; }
        public string CustomFieldAnswersJSON { get; set; }
        public string DocumentLocator { get; set; }
        public string TransactionTypeName { get; set; }
        public string TransactionSource { get; set; }
        public Guid? PalidinDocumentId { get; set; }
        public string DocumentTypeName { get; set; }
        public string DocumentTypeIssue { get; set; }
    }

    public class SavedDocuments
    {
        public ObjectId Id { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime DeletedDate { get; set; }
        public List<string> Documents { get; set; }
        public string Path { get; set; }
        public string DocType { get; set; }

        public SavedDocuments()
        {
            Documents = new List<string>();
        }
    }
}
