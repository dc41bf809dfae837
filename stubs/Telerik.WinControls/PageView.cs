// Stands in for Telerik UI for WinForms: the page view (tabs), on TabControl and TabPage.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum StripViewButtons { None = 0 }

    /// <summary>The tab strip of a page view; its settings only shape the look.</summary>
    public class RadPageViewStripElement : VisualElement
    {
        public StripViewButtons StripButtons { get; set; }
    }

    /// <summary>The tab of a page. Collapsing it takes the page out of its page view; making it visible puts it back where it was.</summary>
    public class RadPageViewItem : RadElement
    {
        private ElementVisibility visibility;
        private TabControl owner;
        private int index;

        internal RadPageViewItem(RadPageViewPage page)
        {
            Page = page;
        }

        public RadPageViewPage Page { get; }

        public ElementVisibility Visibility
        {
            get => visibility;
            set
            {
                if (value == visibility)
                    return;
                visibility = value;
                if (value == ElementVisibility.Collapsed && Page.Parent is TabControl tabs)
                {
                    owner = tabs;
                    index = tabs.TabPages.IndexOf(Page);
                    tabs.TabPages.Remove(Page);
                }
                else if (value == ElementVisibility.Visible && owner != null && !owner.TabPages.Contains(Page))
                {
                    owner.TabPages.Insert(Math.Min(index, owner.TabPages.Count), Page);
                }
            }
        }
    }

    public class RadPageViewStripItem : RadPageViewItem
    {
        internal RadPageViewStripItem(RadPageViewPage page) : base(page) { }
    }

    public class RadPageViewPage : TabPage
    {
        public RadPageViewPage()
        {
            Item = new RadPageViewStripItem(this);
        }

        public RadPageViewItem Item { get; }

        /// <summary>Kept for the callers; the tab takes the size of its text.</summary>
        public SizeF ItemSize { get; set; }
    }

    public class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage page)
        {
            Page = page;
        }

        public RadPageViewPage Page { get; }
    }

    public class RadPageViewPageCollection
    {
        private readonly TabControl.TabPageCollection pages;

        internal RadPageViewPageCollection(TabControl.TabPageCollection pages)
        {
            this.pages = pages;
        }

        public RadPageViewPage this[string name] => pages[name] as RadPageViewPage;

        public void Remove(RadPageViewPage page) => pages.Remove(page);
    }

    /// <summary>
    /// Pages as tabs. While SelectedPageChanging runs, FocusedElement is the tab of the page being entered,
    /// so a handler can tell which page is chosen.
    /// </summary>
    public class RadPageView : TabControl, ISupportInitialize, RadControl
    {
        private readonly RootRadElement rootElement = new RootRadElement(new RadPageViewStripElement());
        private RadElement focusedElement;
        private RadPageViewPage shown;
        private bool changing;

        public RadPageView()
        {
            Pages = new RadPageViewPageCollection(TabPages);
        }

        public event EventHandler<RadPageViewCancelEventArgs> SelectedPageChanging;
        public event EventHandler SelectedPageChanged;

        public RadPageViewPageCollection Pages { get; }

        /// <summary>The page shown; while SelectedPageChanging runs, still the page being left.</summary>
        public RadPageViewPage SelectedPage
        {
            get => changing ? shown : SelectedTab as RadPageViewPage;
            set => SelectedTab = value;
        }

        public RadElement GetChildAt(int index) => rootElement.GetChildAt(index);

        RadElement RadControl.FocusedElement => focusedElement;

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            shown = e.TabPage as RadPageViewPage;
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel || !(e.TabPage is RadPageViewPage page))
                return;
            var args = new RadPageViewCancelEventArgs(page);
            focusedElement = page.Item;
            changing = true;
            try
            {
                SelectedPageChanging?.Invoke(this, args);
            }
            finally
            {
                focusedElement = null;
                changing = false;
            }
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            shown = SelectedTab as RadPageViewPage;
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
