/*
 * Shows the current document's images in a viewer with a thumbnail strip above it, and keeps the
 * zoom in step across the mouse wheel, the zoom buttons, the track bar and the viewer. On load the
 * viewer gets a pan tool and free anchoring, then SetResults fills it once. zoomLevel is the
 * shared zoom percent: DoZoom steps it, clamps it to the track bar's range and writes it to both
 * the track bar and the viewer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using DaldaLor.Code;

using Vintasoft.Imaging;
using Vintasoft.Imaging.UI;
using Vintasoft.Imaging.UI.VisualTools;

namespace DaldaLor.Panels
{
    public partial class ResultsImages2 : UserControl
    {
        /// <summary>
        /// Set true once SetResults has filled the viewer, so later calls add no duplicate images.
        /// </summary>
        private bool hasResults;
        private int zoomLevel = 100; // the percent of current zoom

        public ResultsImages2()
        {
            InitializeComponent();
            hasResults = false;
        }

        #region Load results

        private void ResultsImages2_Load(object sender, EventArgs e)
        {
            // configure viewer
            imageViewer1.FocusPointAnchor = AnchorType.None;
            imageViewer1.ImageAnchor = AnchorType.None;
            imageViewer1.MouseWheel += new MouseEventHandler(ImageViewer1_MouseWheel);

            // configure visual tool of viewer
            PanTool panTool = new PanTool();
            imageViewer1.VisualTool = panTool;

            SetResults(); // set up images
        }

        private void ImageViewer1_MouseWheel(object sender, MouseEventArgs e)
        {
            // A negative wheel delta (scrolling down) zooms out.
            DoZoom(e.Delta < 0);
        }

        /// <summary>
        /// Set results in the viewer.
        /// </summary>
        public void SetResults()
        {
            if (hasResults || !Program.ENGINE.HasDocument())
            {
                return;
            }

            List<BasicImage> images = Program.ENGINE.GetAllDocumentImages(true);

            foreach (BasicImage image in images)
            {
                VintasoftImage visualImage = new VintasoftImage(image.Bmp, true); // do this to set the resolution correctly

                imageViewer1.Images.Add(visualImage);
            }

            // Each thumbnail gets 108 pixels of strip width. For example, 3 images give 324, and
            // the next lines center the strip: (845 - 324) / 2 = 260.
            thumbnailViewer1.Width = imageViewer1.Images.Count * 108;
            imageViewer1.SizeMode = ImageSizeMode.ActualSize;

            int width = thumbnailViewer1.Width;
            int x = (imageViewer1.Width - width) / 2;
            thumbnailViewer1.Location = new Point(imageViewer1.Location.X + x, 0);

            hasResults = true;
        }
        #endregion

        #region Zoom

        /// <summary>
        /// Do zoom
        /// </summary>
        private void DoZoom(bool isOut)
        {
            if (!isOut)
            {
                // At or below 20 percent the step is doubling or halving, above it plus or minus
                // 20. For example, 20 in gives 40, 20 out gives 10, and 10 out gives 5, which the
                // clamp below raises back to 10.
                if (zoomLevel <= 20) { zoomLevel *= 2; }
                else { zoomLevel += 20; }
            }
            else
            {
                if (zoomLevel <= 20) { zoomLevel /= 2; }
                else { zoomLevel -= 20; }
            }

            if (zoomLevel > radTrackBar1.Maximum) { zoomLevel = (int)radTrackBar1.Maximum; }
            if (zoomLevel < radTrackBar1.Minimum) { zoomLevel = (int)radTrackBar1.Minimum; }
            radTrackBar1.Value = zoomLevel;
            imageViewer1.Zoom = zoomLevel;
        }

        private void BtnZoomIn_Click(object sender, EventArgs e)
        {
            DoZoom(false);
        }

        private void BtnZoomOut_Click(object sender, EventArgs e)
        {
            DoZoom(true);
        }

        /// <summary>
        /// image was loaded.
        /// </summary>
        private void ImageViewer1_ImageLoaded(object sender, ImageLoadedEventArgs e)
        {
            // FitToSize is set briefly so that Zoom reports the percent that fits the image, then
            // ActualSize is restored.
            imageViewer1.SizeMode = ImageSizeMode.FitToSize;
            zoomLevel = imageViewer1.Zoom;
            imageViewer1.SizeMode = ImageSizeMode.ActualSize;
        }
        #endregion

        #region Value change

        private void RadTrackBar1_ValueChanged(object sender, EventArgs e)
        {
            // The track bar value is a float, and the cast drops any fraction.
            zoomLevel = (int)radTrackBar1.Value;
            imageViewer1.Zoom = zoomLevel;
        }
        #endregion
    }
}
