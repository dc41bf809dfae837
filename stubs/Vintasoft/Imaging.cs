// Stands in for Vintasoft imaging (Vintasoft.Imaging): the registration call, the image wrapper, the load event and the enums the viewer settings take.
using System;
using System.Drawing;

namespace Vintasoft.Imaging
{
    public static class ImagingGlobalSettings
    {
        /// <summary>Nothing to register: the stand-in needs no licence.</summary>
        public static void RegisterImaging(string registrant, string email, string registrationCode)
        {
        }
    }

    public class VintasoftImage : IDisposable
    {
        /// <summary>Wraps a bitmap; with copyBitmap the image keeps its own copy, so the caller may dispose of the original.</summary>
        public VintasoftImage(Bitmap bitmap, bool copyBitmap)
        {
            Bitmap = copyBitmap ? new Bitmap(bitmap) : bitmap;
            ownsBitmap = copyBitmap;
        }

        private readonly bool ownsBitmap;

        internal Bitmap Bitmap { get; }

        /// <summary>Releases the copy; a bitmap taken as it was stays the caller's.</summary>
        public void Dispose()
        {
            if (ownsBitmap)
                Bitmap.Dispose();
        }
    }

    public class ImageLoadedEventArgs : EventArgs
    {
        public ImageLoadedEventArgs(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }

    public delegate void ImageLoadedEventHandler(object sender, ImageLoadedEventArgs e);
}

namespace Vintasoft.Imaging.Drawing
{
    public enum AntialiasingQualityMode { None }
}

namespace Vintasoft.Imaging.UI.UserInterface
{
    public enum DrawableButtonStyle { Img }
}

namespace Vintasoft.Imaging.UI
{
    public enum ImageSizeMode { ActualSize, FitToSize }
    public enum AnchorType { None, Fit }
    public enum AutoImageLoadingMode { AutoLoadSmallImages }
    public enum ImageDisplayMode { SingleImage }
    public enum FilterApplyingMode { ApplyToView }
    public enum RotateMenuType { None }
    public enum ScrollBarsMode { ScrollBarsIfNeeded }
}

namespace Vintasoft.Imaging.UI.VisualTools
{
    /// <summary>Dragging with the mouse moves the image in the viewer.</summary>
    public class PanTool
    {
    }
}
