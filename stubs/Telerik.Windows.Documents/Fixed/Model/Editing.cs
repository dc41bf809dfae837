// Stands in for the Telerik PDF model's editing API (Telerik.Windows.Documents.Fixed.Model.Editing): an editor that places blocks of text and images on a page at an absolute position.
using System.Collections.Generic;
using System.Text;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    public class FixedContentEditor
    {
        private readonly RadFixedPage page;

        public FixedContentEditor(RadFixedPage page)
        {
            this.page = page;
        }

        public Position Position { get; } = new Position();

        /// <summary>Places the block in a box of the given size at the current position.</summary>
        public void DrawBlock(Block block, System.Windows.Size size)
        {
            // This stub only records the block with the current position and the given box in the
            // page's content; Telerik's editor lays the block's text out and draws it on the page.
            page.Content.Add(new PositionedBlock { Block = block, X = Position.X, Y = Position.Y, Width = size.Width, Height = size.Height });
        }

        public void DrawImage(ImageSource source, System.Windows.Size size)
        {
            page.Content.Add(new PositionedImage { Image = source, X = Position.X, Y = Position.Y, Width = size.Width, Height = size.Height });
        }
    }

    public class Block
    {
        private readonly StringBuilder text = new StringBuilder();

        public GraphicProperties GraphicProperties { get; } = new GraphicProperties();
        public TextProperties TextProperties { get; } = new TextProperties();
        public Flow.HorizontalAlignment HorizontalAlignment { get; set; } = Flow.HorizontalAlignment.Left;
        public ColorBase BackgroundColor { get; set; }

        public void InsertText(string value)
        {
            text.Append(value);
        }

        public string Text => text.ToString();
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    /// <summary>Where the editor draws next; Translate moves it to (x, y) on the page.</summary>
    public class Position
    {
        public double X { get; private set; }
        public double Y { get; private set; }

        public void Translate(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class GraphicProperties
    {
        /// <summary>The colour text is filled with.</summary>
        public ColorBase FillColor { get; set; }
    }

    public class TextProperties
    {
        public double FontSize { get; set; } = 12;
        public string FontFamilyName { get; private set; } = "Calibri";
        public bool IsBold { get; private set; }
        public bool IsItalic { get; private set; }

        /// <summary>
        /// Here any non-null family is accepted and only its name and two flags are kept; Telerik's
        /// version returns false when it cannot find the font.
        /// </summary>
        public bool TrySetFont(System.Windows.Media.FontFamily fontFamily, System.Windows.FontStyle fontStyle, System.Windows.FontWeight fontWeight)
        {
            if (fontFamily == null)
                return false;
            FontFamilyName = fontFamily.Source;
            IsItalic = fontStyle != System.Windows.FontStyles.Normal;
            IsBold = fontWeight.ToOpenTypeWeight() >= System.Windows.FontWeights.SemiBold.ToOpenTypeWeight();
            return true;
        }
    }
}
