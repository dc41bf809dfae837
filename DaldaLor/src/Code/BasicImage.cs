/*
 * Wraps a captured document image from either of two engine SDKs, or a plain bitmap, in one common
 * shape: an id, a name, a bitmap, and side and lighting as strings. Every constructor wraps its
 * assignments in a try that swallows exceptions, so a failed conversion leaves the fields not yet
 * reached as null, including Bmp. SortOrder ranks images by lighting and side for display. The two
 * caption properties each return a new bitmap with a labelled strip beneath the image, and Dispose
 * releases Bmp.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using DaldaLor.Code.DocEngines.Drarimex;
using AssureTec.AssureID.Shared.DocumentData;
using AssureTec.AssureID.SDK.TransactionDocument;
using DaldaLor.Code;

namespace DaldaLor.Code
{
    public class BasicImage : IDisposable

    {
        public string Id;
        public string Name;
        public Bitmap Bmp;
        public string Side;
        public string Lighting;
        private bool disposedValue;

        /// <summary>
        /// Worked values: White/Front gives 0, White/Back gives 10, NearInfrared/Front gives 5,
        /// NearInfrared/Back gives 15. Lower values sort first.
        /// </summary>
        public int SortOrder
        {
            get
            {
                var order = 0;
                if (Lighting == "White")
                    order = 0;
                if (Lighting == "NearInfrared")
                    order = 5;
                // Any other lighting returns 99 before the side is added, so those images sort
                // last whatever their side.
                if (Lighting != "White" && Lighting != "NearInfrared")
                    return 99;
                if (Side == "Back")
                    order += 10;
                return order;
            }
        }

        /// <summary>
        /// Excludes images named "Photo", so a front white image with that name is not counted.
        /// </summary>
        public bool IsFrontWhite
        {
            get { return Side == "Front" && Lighting == "White" && Name != "Photo"; }

        }

        /// <summary>
        /// Id is set to empty, and the other strings come from ToString of the engine's values. Bmp
        /// comes from the extension conversion; if it throws, Side and Lighting stay null.
        /// </summary>
        public BasicImage(Engine.SDK.UnifiedIdentificationDocument.Classes.DocumentImage drarimexImg)
        {
            try
            {
                this.Id = string.Empty;
                this.Name = drarimexImg.ImageType.ToString();
                this.Bmp = DrarimexExtensions.ToBitmap(drarimexImg);
                this.Side = drarimexImg.PageName.ToString();
                this.Lighting = drarimexImg.LightSource.ToString();
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// new Bitmap(...) makes a separate copy, so disposing this object does not dispose the
        /// SDK's bitmap.
        /// </summary>
        public BasicImage(AssureTec.AssureID.SDK.TransactionDocument.DocumentImage acuantImg)
        {
            try
            {
                this.Id = acuantImg.Id;
                this.Name = acuantImg.Name;
                this.Bmp = new Bitmap(acuantImg.Bitmap);
                this.Side = acuantImg.Side.ToString();
                this.Lighting = acuantImg.Lighting;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The field value is cast to Bitmap. A non-bitmap value throws inside the try, leaving Id
        /// and Name set but Bmp, Side and Lighting null. Side and Lighting are fixed to
        /// Front/White.
        /// </summary>
        public BasicImage(AssureTec.AssureID.SDK.TransactionDocument.DocumentField f)
        {
            try
            {
                this.Id = f.Id;
                this.Name = f.DisplayName;
                this.Bmp = new Bitmap((Bitmap)(object)f.Value);
                this.Side = "Front";
                this.Lighting = "White";
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// Each instance gets a new GUID as its Id and its own copy of b; the side is always Front.
        /// </summary>
        public BasicImage(Bitmap b, string lighting, string name)
        {
            try
            {
                this.Id = Guid.NewGuid().ToString();
                this.Name = name;
                this.Bmp = new Bitmap(b);
                this.Side = "Front";
                this.Lighting = lighting;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns a new bitmap that the caller must dispose, or null when Bmp is null. It is 120
        /// px taller than Bmp, filled white, with Bmp drawn at the top and the text centred in a
        /// 100 px band starting 20 px below it. For example, 800x500 becomes 800x620, with text
        /// between y=520 and y=620.
        /// </summary>
        public Bitmap BitmapWithCaption
        {
            get
            {
                if (Bmp == null) return null;
                string text = Side + " [" + Lighting + "]";
                Bitmap captioned = new Bitmap(Bmp.Width, Bmp.Height + 120, Bmp.PixelFormat);
                using (System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(captioned))
                {
                    gfx.FillRectangle(Brushes.White, 0, 0, Bmp.Width, Bmp.Height + 120);
                    gfx.DrawImage(Bmp, 0, 0, Bmp.Width, Bmp.Height);
                }
                RectangleF stringRect = new RectangleF(0, Bmp.Height + 20, Bmp.Width, 100);
                using (System.Drawing.Graphics textGraphics = System.Drawing.Graphics.FromImage(captioned))
                {
                    textGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    textGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    textGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    textGraphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    textGraphics.DrawString(text, new Font("Tahoma", 60), Brushes.Black, stringRect, sf);
                    textGraphics.Flush();
                }
                return captioned;
            }
        }

        /// <summary>
        /// Unlike BitmapWithCaption, this starts from a scaled copy of Bmp rather than Bmp's pixel
        /// format, which the white fill then covers. The font size also adapts to the image size.
        /// </summary>
        public Bitmap BitmapWithCaptionV
        {
            get
            {
                if (Bmp == null) return null;
                string text = Side + " [" + Lighting + "]";
                Bitmap captioned = new Bitmap(Bmp, Bmp.Width, Bmp.Height + 120);
                using (System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(captioned))
                {
                    gfx.FillRectangle(Brushes.White, 0, 0, Bmp.Width, Bmp.Height + 120);
                    gfx.DrawImage(Bmp, 0, 0, Bmp.Width, Bmp.Height);
                }
                RectangleF stringRect = new RectangleF(0, Bmp.Height + 20, Bmp.Width, 100);
                using (System.Drawing.Graphics textGraphics = System.Drawing.Graphics.FromImage(captioned))
                {
                    textGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    textGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    textGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    textGraphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    // Width below 550 is checked last, so it wins. For example, 500x1000 gets 30,
                    // 1200x1000 gets 90, and 1200x800 stays 45.
                    var fontSize = 45;
                    if (Bmp.Height > 900)
                        fontSize = 90;
                    if (Bmp.Width < 550)
                        fontSize = 30;
                    textGraphics.DrawString(text, new Font("Tahoma", fontSize), Brushes.Black, stringRect, sf);
                    textGraphics.Flush();
                }
                return captioned;
            }
        }

        /// <summary>
        /// disposedValue makes repeat calls do nothing. Bmp is released whatever disposing is, and
        /// other holders of this same Bitmap object lose it too.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                this.Bmp?.Dispose();
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
        }
    }
}
