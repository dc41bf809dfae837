// Stands in for the Telerik PDF model's image resources (Telerik.Windows.Documents.Fixed.Model.Resources): a WPF bitmap kept as JPEG at the chosen quality.
using System.IO;
using System.Windows.Media.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    public enum ImageQuality
    {
        Low,
        Medium,
        High
    }

    public class ImageSource
    {
        public ImageSource(BitmapSource bitmapSource, ImageQuality imageQuality)
        {
            var encoder = new JpegBitmapEncoder { QualityLevel = imageQuality == ImageQuality.High ? 100 : imageQuality == ImageQuality.Medium ? 75 : 50 };
            encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                Data = stream.ToArray();
            }
            Width = bitmapSource.PixelWidth;
            Height = bitmapSource.PixelHeight;
            Quality = imageQuality;
        }

        /// <summary>An image already encoded (JPEG, PNG or BMP).</summary>
        internal ImageSource(byte[] encodedImage, int width, int height, ImageQuality imageQuality)
        {
            Data = encodedImage;
            Width = width;
            Height = height;
            Quality = imageQuality;
        }

        public byte[] Data { get; }
        public int Width { get; }
        public int Height { get; }
        public ImageQuality Quality { get; }
    }
}
