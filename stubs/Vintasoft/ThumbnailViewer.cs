// Stands in for Vintasoft's ThumbnailViewer (Vintasoft.Imaging.UI): a horizontal strip of the linked viewer's images; a click shows that image in the viewer.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vintasoft.Imaging.UI.UserInterface;

namespace Vintasoft.Imaging.UI
{
    public class ThumbnailViewer : UserControl, ISupportInitialize
    {
        /// <summary>Each thumbnail takes this width, its margin included.</summary>
        private const int Pitch = 108;
        private const int Gap = 4;
        private ImageViewer imageViewer;

        public ThumbnailViewer()
        {
            DoubleBuffered = true;
            AutoScroll = true;
        }

        public ImageViewer ImageViewer
        {
            get { return imageViewer; }
            set
            {
                imageViewer = value;
                if (value != null)
                    value.ThumbnailViewer = this;
                RefreshThumbnails();
            }
        }

        /// <summary>
        /// The scroll-button and popup settings are only stored: the stub draws no scroll buttons
        /// and no menu. Vintasoft shows them when enabled. The caption is the 1-based number even
        /// with ShowFileName set.
        /// </summary>
        public bool EnableScrollButtons { get; set; }
        public DrawableButtonStyle ScrollButtonStyle { get; set; }
        public int ScrollStep { get; set; } = 20;
        public ThumbnailViewerPopupMenuSettings PopupMenuSettings { get; } = new ThumbnailViewerPopupMenuSettings();
        public ThumbnailInfoParameters ThumbnailInfoParameters { get; } = new ThumbnailInfoParameters();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void RefreshThumbnails()
        {
            AutoScrollMinSize = new Size(Count * Pitch, 0);
            Invalidate();
        }

        private int Count => imageViewer?.Images.Count ?? 0;

        private Rectangle ThumbnailBounds(int index)
        {
            return new Rectangle(AutoScrollPosition.X + index * Pitch + Gap, Gap, Pitch - 2 * Gap, ClientSize.Height - 2 * Gap);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Count; i++)
            {
                var box = ThumbnailBounds(i);
                var caption = ThumbnailInfoParameters.Visible ? (i + 1).ToString() : null;
                var imageBox = caption == null ? box : new Rectangle(box.X, box.Y, box.Width, box.Height - Font.Height);
                var bitmap = imageViewer.Images[i].Bitmap;
                if (bitmap.Width > 0 && bitmap.Height > 0)
                {
                    double scale = Math.Min((double)imageBox.Width / bitmap.Width, (double)imageBox.Height / bitmap.Height);
                    int w = (int)(bitmap.Width * scale), h = (int)(bitmap.Height * scale);
                    e.Graphics.DrawImage(bitmap, imageBox.X + (imageBox.Width - w) / 2, imageBox.Y + (imageBox.Height - h) / 2, w, h);
                }
                if (caption != null)
                    TextRenderer.DrawText(e.Graphics, caption, Font, new Rectangle(box.X, box.Bottom - Font.Height, box.Width, Font.Height), ForeColor);
                if (i == imageViewer.FocusedIndex)
                    e.Graphics.DrawRectangle(SystemPens.Highlight, box.X - 1, box.Y - 1, box.Width + 1, box.Height + 1);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (imageViewer == null)
                return;
            for (int i = 0; i < Count; i++)
            {
                if (ThumbnailBounds(i).Contains(e.Location))
                    imageViewer.FocusedIndex = i;
            }
        }
    }

    public class ThumbnailViewerPopupMenuSettings
    {
        public RotateMenuType AllowRotate { get; set; }
        public bool AutoShow { get; set; }
    }

    public class ThumbnailInfoParameters
    {
        public bool ShowFileName { get; set; }
        public bool Visible { get; set; }
    }
}
