// Stands in for Vintasoft's ImageViewer (Vintasoft.Imaging.UI): a scrollable, zoomable view of one image of its collection, panned by dragging.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Vintasoft.Imaging.Drawing;
using Vintasoft.Imaging.UI.VisualTools;

namespace Vintasoft.Imaging.UI
{
    public class ImageViewer : UserControl, ISupportInitialize
    {
        private ImageSizeMode sizeMode = ImageSizeMode.ActualSize;
        private int zoom = 100;
        private int focusedIndex = -1;
        private Point dragStart;
        private Point dragScroll;
        private bool dragging;

        public ImageViewer()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            Images = new VintasoftImageCollection();
            Images.Changed += Images_Changed;
        }

        public VintasoftImageCollection Images { get; }

        /// <summary>Raised when an image is shown, after it was added first or chosen in the thumbnails.</summary>
        public event ImageLoadedEventHandler ImageLoaded;

        /// <summary>Zoom in percent. With FitToSize it is the percentage that fits the image in the view.</summary>
        public int Zoom
        {
            get { return sizeMode == ImageSizeMode.FitToSize ? FitZoom() : zoom; }
            set
            {
                zoom = Math.Max(1, value);
                sizeMode = ImageSizeMode.ActualSize;
                UpdateView();
            }
        }

        /// <summary>ActualSize shows the image at 100 percent; FitToSize fits it in the view.</summary>
        public ImageSizeMode SizeMode
        {
            get { return sizeMode; }
            set
            {
                sizeMode = value;
                zoom = 100;
                UpdateView();
            }
        }

        /// <summary>
        /// From here to PreciseClipping, the stub only stores the values, except that painting
        /// reads ImageAnchor and ImageRenderingQualityMode and the mouse reads VisualTool. The
        /// Vintasoft viewer acts on all of them.
        /// </summary>
        public int ZoomIncrement { get; set; } = 20;
        public AnchorType ImageAnchor { get; set; } = AnchorType.Fit;
        public AnchorType FocusPointAnchor { get; set; } = AnchorType.Fit;
        public PanTool VisualTool { get; set; }
        public ThumbnailViewer ThumbnailViewer { get; set; }
        public ImageViewerPopupMenuSettings PopupMenuSettings { get; } = new ImageViewerPopupMenuSettings();
        public ImageViewerCursors Cursors { get; } = new ImageViewerCursors();
        public AntialiasingQualityMode AntialiasingMode { get; set; }
        public AutoImageLoadingMode AutoImageLoading { get; set; }
        public ImageDisplayMode DisplayMode { get; set; }
        public FilterApplyingMode FilterApplyingMode { get; set; }
        public CompositingQuality ImageRenderingQualityMode { get; set; }
        public TextRenderingHint TextRenderingQualityMode { get; set; }
        public bool PreciseClipping { get; set; }

        /// <summary>
        /// The setter ignores its value and the getter always gives ScrollBarsIfNeeded. In
        /// Vintasoft the chosen mode is kept and applied.
        /// </summary>
        public ScrollBarsMode ScrollBars
        {
            get { return ScrollBarsMode.ScrollBarsIfNeeded; }
            set { AutoScroll = true; }
        }

        internal int FocusedIndex
        {
            get { return focusedIndex; }
            set
            {
                if (value < 0 || value >= Images.Count || value == focusedIndex)
                    return;
                focusedIndex = value;
                AutoScrollPosition = Point.Empty;
                UpdateView();
                ThumbnailViewer?.Invalidate();
                ImageLoaded?.Invoke(this, new ImageLoadedEventArgs(focusedIndex));
            }
        }

        private Bitmap Current => focusedIndex >= 0 && focusedIndex < Images.Count ? Images[focusedIndex].Bitmap : null;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Images_Changed(object sender, EventArgs e)
        {
            if (focusedIndex < 0 && Images.Count > 0)
                FocusedIndex = 0;
            ThumbnailViewer?.RefreshThumbnails();
        }

        private int FitZoom()
        {
            var image = Current;
            if (image == null || image.Width == 0 || image.Height == 0)
                return 100;
            double fit = Math.Min((double)ClientSize.Width / image.Width, (double)ClientSize.Height / image.Height);
            return Math.Max(1, (int)(fit * 100));
        }

        private Size ShownSize()
        {
            var image = Current;
            if (image == null)
                return Size.Empty;
            int percent = Zoom;
            return new Size(image.Width * percent / 100, image.Height * percent / 100);
        }

        private void UpdateView()
        {
            AutoScrollMinSize = sizeMode == ImageSizeMode.FitToSize ? Size.Empty : ShownSize();
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var image in Images)
                    image.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var image = Current;
            if (image == null)
                return;
            var size = ShownSize();
            int x = AutoScrollPosition.X, y = AutoScrollPosition.Y;
            if (ImageAnchor != AnchorType.None)
            {
                x += Math.Max(0, (ClientSize.Width - size.Width) / 2);
                y += Math.Max(0, (ClientSize.Height - size.Height) / 2);
            }
            e.Graphics.CompositingQuality = ImageRenderingQualityMode;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.DrawImage(image, new Rectangle(x, y, size.Width, size.Height));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            // Any tool that is set pans on a left drag in this stub. In Vintasoft the behaviour
            // comes from the tool.
            if (VisualTool != null && e.Button == MouseButtons.Left)
            {
                dragging = true;
                dragStart = e.Location;
                dragScroll = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
                Cursor = System.Windows.Forms.Cursors.SizeAll;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
                AutoScrollPosition = new Point(dragScroll.X - (e.X - dragStart.X), dragScroll.Y - (e.Y - dragStart.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    public class VintasoftImageCollection : IEnumerable<VintasoftImage>
    {
        private readonly List<VintasoftImage> images = new List<VintasoftImage>();

        internal event EventHandler Changed;

        public int Count => images.Count;

        public VintasoftImage this[int index] => images[index];

        public void Add(VintasoftImage image)
        {
            images.Add(image);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<VintasoftImage> GetEnumerator() => images.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => images.GetEnumerator();
    }

    public class ImageViewerPopupMenuSettings
    {
        public ThumbnailViewer AssociatedThumbnailViewer { get; set; }
        public bool AutoShow { get; set; }
    }

    public class ImageViewerCursors
    {
        public ViewerCursor PanZoomCursor { get; } = new ViewerCursor();
        public ViewerCursor ZoomInCursor { get; } = new ViewerCursor();
        public ViewerCursor ZoomOutCursor { get; } = new ViewerCursor();
    }

    /// <summary>The picture of a viewer cursor; may be null.</summary>
    public class ViewerCursor
    {
        public Image Image { get; set; }
        public Size Size { get; set; }
    }
}
