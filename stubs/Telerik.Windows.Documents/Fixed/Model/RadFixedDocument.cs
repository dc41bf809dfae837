// Stands in for the Telerik PDF model's document and pages (Telerik.Windows.Documents.Fixed.Model): pages in DIPs (1/96 inch) holding what was drawn on them.
using System.Collections;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedDocument
    {
        public PageCollection Pages { get; } = new PageCollection();
    }

    public class RadFixedPage
    {
        /// <summary>US Letter in DIPs.</summary>
        public System.Windows.Size Size { get; set; } = new System.Windows.Size(816, 1056);

        /// <summary>What the editors drew, in drawing order.</summary>
        public List<PositionedContent> Content { get; } = new List<PositionedContent>();
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    public class PageCollection : IEnumerable<RadFixedPage>
    {
        private readonly List<RadFixedPage> pages = new List<RadFixedPage>();

        public RadFixedPage AddPage()
        {
            var page = new RadFixedPage();
            pages.Add(page);
            return page;
        }

        public int Count => pages.Count;

        public RadFixedPage this[int index] => pages[index];

        public IEnumerator<RadFixedPage> GetEnumerator() => pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }
}
