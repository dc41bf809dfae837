// Stands in for the Telerik PDF model's page content (Telerik.Windows.Documents.Fixed.Model.Common): the blocks and images an editor placed on a page.
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    public abstract class PositionedContent
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public class PositionedBlock : PositionedContent
    {
        public Block Block { get; set; }
    }

    public class PositionedImage : PositionedContent
    {
        public ImageSource Image { get; set; }
    }
}
