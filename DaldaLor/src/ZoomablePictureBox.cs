using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaLor
{
    public class ZoomablePictureBox:PictureBox
    {
        const int BoxHeight = 426;
        const int BoxWidth = 844;
        System.Drawing.Point zmPt; //the point in the middle of the image to zoom
        //settings for zoom point
        public System.Drawing.Point ZmPt
        {
            get { return zmPt; }
            // Passing 0 to HandleZoom repaints around the new point without changing the level.
            set { zmPt = value; HandleZoom(0); }
        }
        bool isTall = true;//determines whether image size is taller than wider
        /// <summary>
        /// Change the drawsize of the images to effect zoom
        /// </summary>
        int zmLevel = 1;
        private double ratio = 1;

        public ZoomablePictureBox()
        {

            this.MouseWheel += MyPictureBox_MouseWheel;
        }
        /// <summary>
        /// Zooms into the image by showing it at a larger size
        /// </summary>
        public void ZoomIn()
        {
            HandleZoom(1);
        }
        /// <summary>
        /// Zooms out of the image by showing it at a small size
        /// </summary>
        public void ZoomOut()
        {
           HandleZoom(-1);//Zoom out
        }
        /// <summary>
        /// Changes the zoom level of the box by one step in the direction of delta
        /// </summary>
        private void HandleZoom(int delta, System.Drawing.Point? p=null)
        {
            //on first zoom take the new point 
            if(zmLevel==1 && p != null)
            {
                zmPt = (System.Drawing.Point)p;
            }
            //Zoom in
            if (delta > 0)
            {
                // Zoom in stops at level 20, and extra steps are ignored.
                if (zmLevel < 20)
                {
                    zmLevel++;
                }
            }
            else if (delta < 0 && zmLevel > 1)
            {
                zmLevel--;//Zoom out
            }
            
            
            //Redraw the image each time
            this.Invalidate();

        }
        /// <summary>
        /// Only allow zoom if hovered over the images
        /// </summary>
        private void MyPictureBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only the sign of the wheel delta matters, so each event moves one step. A delta of 0
            // just repaints.
            HandleZoom(e.Delta, new System.Drawing.Point( e.X, e.Y));
        }

        new public Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                // A new image always starts unzoomed.
                zmLevel = 1;
                base.Image = value;
                // The zoom point defaults to the image centre, e.g. 1000x800 gives (500,400).
                int x = value != null ? value.Width / 2 : 0; int y = value != null ? value.Height / 2 : 0;
                zmPt = new Point(x, y);    // the actual point in the image
                if (value == null)
                {
                    return;
                }
                // The ratio fits the longer side into the box, and a square image counts as tall.
                // For example, a 1000x800 image gives 844/1000 = 0.844.
                if (value.Height >= value.Width)
                {
                    ratio = Convert.ToDouble(BoxHeight) / value.Height;
                }
                else { ratio = Convert.ToDouble(BoxWidth) / value.Width; }
                isTall = (value.Height >= value.Width);
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            // With no image or at level 1, the base PictureBox draws normally.
            if (Image == null || zmLevel == 1)
            {
                base.OnPaint(pe);
                return;
            }

            if (Image != null)
            {
                   
                System.Drawing.Point p = new System.Drawing.Point(zmPt.X, zmPt.Y);
                System.Drawing.Size s;
                // Create rectangle for displaying image.
                if (zmLevel > 1)
                {
                    //Get new ratio based on zmlevel
                    var newRatio = this.ratio * Math.Pow(2, zmLevel - 1);
                    if (isTall)
                    {
                        
                        
                        var newWidth = (int)(Image.Width * newRatio);
                        int x = newWidth < BoxWidth ? 0 :(zmPt.X -BoxWidth/2);
                        // The source height halves per level, e.g. 800 px at level 3 gives 200 px.
                        // The y value centres that window on zmPt.Y.
                        var newHeight= Image.Height / Math.Pow(2, zmLevel - 1);
                        int y = (int)(zmPt.Y -  newHeight/2);
                        p = new System.Drawing.Point( x, y);
                        s = new System.Drawing.Size(Math.Min(newWidth, BoxWidth), Math.Max(Image.Height / zmLevel, BoxHeight));
                    }
                    s = new System.Drawing.Size(Math.Max(Image.Width / zmLevel, BoxWidth), Math.Max(Image.Height / zmLevel,BoxHeight));
                }
                else
                {
                    p = new System.Drawing.Point(0, 0);
                    s = Image.Size;
                }
                var displayRect = new System.Drawing.Rectangle(p, s);
                this.SizeMode = PictureBoxSizeMode.CenterImage;
                // Draw portion of image to screen.
                pe.Graphics.DrawImage(Image, this.ClientRectangle,
                   displayRect, GraphicsUnit.Pixel);
            }


        }
    }
}
