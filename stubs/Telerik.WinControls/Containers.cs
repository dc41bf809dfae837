// Stands in for Telerik UI for WinForms: panels, group boxes, split containers, menus, status strip and bars, on WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string HeaderText
        {
            get => Text;
            set => Text = value;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize, RadControl
    {
        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        RadElement RadControl.FocusedElement => null;

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadScrollablePanel : Panel
    {
        public RadScrollablePanel()
        {
            AutoScroll = true;
        }
    }

    public class RadScrollablePanelContainer : Panel
    {
    }

    public class SplitPanelSizeInfo
    {
        public SizeF AutoSizeScale { get; set; }
        public Size SplitterCorrection { get; set; }
    }

    public class SplitPanel : Panel, ISupportInitialize, RadControl
    {
        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        RadElement RadControl.FocusedElement => null;

        /// <summary>Kept for the callers; the container shares its room by the panels' designed sizes.</summary>
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Lays its SplitPanels out side by side (Vertical) or one above the other (Horizontal), sharing the room
    /// in the proportion of the panels' sizes, so the sizes the designer gave them are kept as shares.
    /// </summary>
    public class RadSplitContainer : Panel, ISupportInitialize
    {
        private const int SplitterWidth = 4;

        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();

        public Orientation Orientation { get; set; } = Orientation.Vertical;

        /// <summary>The panels in the order they were added: the first is at the top or on the left.</summary>
        private SplitPanel[] Panels() => Controls.OfType<SplitPanel>().OrderBy(p => Controls.GetChildIndex(p)).ToArray();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var panels = Panels();
            if (panels.Length == 0)
                return;
            var area = DisplayRectangle;
            var horizontal = Orientation == Orientation.Horizontal;
            var room = (horizontal ? area.Height : area.Width) - SplitterWidth * (panels.Length - 1);
            var shares = panels.Select(p => Math.Max(1, horizontal ? p.Height : p.Width)).ToArray();
            var total = shares.Sum();
            var at = horizontal ? area.Top : area.Left;
            for (int i = 0; i < panels.Length; i++)
            {
                var size = i == panels.Length - 1 ? (horizontal ? area.Bottom : area.Right) - at : room * shares[i] / total;
                panels[i].Bounds = horizontal
                    ? new Rectangle(area.Left, at, area.Width, size)
                    : new Rectangle(at, area.Top, size, area.Height);
                at += size + SplitterWidth;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A menu entry of a split button.</summary>
    public class RadMenuItem : RadItem
    {
        private readonly ToolStripMenuItem menuItem = new ToolStripMenuItem();

        internal override ToolStripItem ToolStripItem => menuItem;

        public string Name
        {
            get => menuItem.Name;
            set => menuItem.Name = value;
        }

        public string Text
        {
            get => menuItem.Text;
            set => menuItem.Text = value;
        }

        public bool Enabled
        {
            get => menuItem.Enabled;
            set => menuItem.Enabled = value;
        }

        public event EventHandler Click
        {
            add => menuItem.Click += value;
            remove => menuItem.Click -= value;
        }
    }

    public class RadItemCollection
    {
        private readonly ToolStripItemCollection items;

        internal RadItemCollection(ToolStripItemCollection items)
        {
            this.items = items;
        }

        public void AddRange(RadItem[] range)
        {
            foreach (var item in range)
                items.Add(item.ToolStripItem);
        }
    }

    /// <summary>A button that drops down its menu items when clicked.</summary>
    public class RadSplitButton : Button, ISupportInitialize
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public RadSplitButton()
        {
            Items = new RadItemCollection(menu.Items);
        }

        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();

        public RadItemCollection Items { get; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            menu.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                menu.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RotatingRingsWaitingBarIndicatorElement : VisualElement
    {
    }

    /// <summary>A bar that shows that work goes on.</summary>
    public class RadWaitingBar : ProgressBar
    {
        public RadWaitingBar()
        {
            Style = ProgressBarStyle.Marquee;
        }
    }

    public class RadStatusStrip : StatusStrip
    {
    }

    public class RadLabelElement : ToolStripStatusLabel
    {
    }

    public class CommandBarButton : ToolStripButton
    {
        public string DisplayName { get; set; }

        public bool DrawImage
        {
            get => DisplayStyle != ToolStripItemDisplayStyle.Text && DisplayStyle != ToolStripItemDisplayStyle.None;
            set => DisplayStyle = value ? (DrawText ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image)
                                        : (DrawText ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.None);
        }

        public bool DrawText
        {
            get => DisplayStyle != ToolStripItemDisplayStyle.Image && DisplayStyle != ToolStripItemDisplayStyle.None;
            set => DisplayStyle = value ? (DrawImage ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text)
                                        : (DrawImage ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.None);
        }

        /// <summary>Kept for the callers; the button takes the size of its content.</summary>
        public bool StretchHorizontally { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
    }

    /// <summary>A visual item of an icon list view; the app derives its own from it.</summary>
    public class IconListViewVisualItem
    {
    }
}
