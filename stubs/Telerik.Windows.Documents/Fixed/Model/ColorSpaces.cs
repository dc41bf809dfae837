// Stands in for the Telerik PDF model's colours (Telerik.Windows.Documents.Fixed.Model.ColorSpaces).
namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    public abstract class ColorBase
    {
    }

    public class RgbColor : ColorBase
    {
        public RgbColor(byte r, byte g, byte b) : this(255, r, g, b)
        {
        }

        public RgbColor(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
    }

    public static class RgbColors
    {
        public static RgbColor Black { get; } = new RgbColor(0, 0, 0);
        public static RgbColor White { get; } = new RgbColor(255, 255, 255);
        public static RgbColor Transparent { get; } = new RgbColor(0, 255, 255, 255);
    }
}
