// Stands in for Telerik UI for WinForms: the element tree, shapes and themes. They only shape the look, so they are inert.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Collapsed }

    public enum RadFitToSizeMode { FitToParentBounds, FitToParentContent }

    public enum RadDropDownStyle { DropDownList }

    /// <summary>A node of a control's element tree. Settings made on it are kept, not drawn.</summary>
    public class RadElement
    {
        private readonly List<RadElement> children = new List<RadElement>();

        public RadElement(params RadElement[] children)
        {
            this.children.AddRange(children);
        }

        public RadFitToSizeMode FitToSizeMode { get; set; }

        public RadElement GetChildAt(int index) => children[index];
    }

    public class VisualElement : RadElement
    {
        public VisualElement(params RadElement[] children) : base(children) { }

        public SmoothingMode SmoothingMode { get; set; }
    }

    /// <summary>The root of a control's element tree.</summary>
    public class RootRadElement : RadElement
    {
        public RootRadElement(params RadElement[] children) : base(children) { }

        /// <summary>The usual tree: a control element whose second child is its border.</summary>
        public static RootRadElement WithBorder() => new RootRadElement(new VisualElement(new VisualElement(), new BorderPrimitive()));

        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public bool StretchVertically { get; set; }
        public Rectangle ControlBounds { get; set; }
        public bool ApplyShapeToControl { get; set; }
        public RoundRectShape Shape { get; set; }
    }

    public class RoundRectShape : Component
    {
        public RoundRectShape(IContainer container)
        {
            container?.Add(this);
        }

        public int Radius { get; set; } = 5;
        public bool BottomLeftRounded { get; set; } = true;
        public bool BottomRightRounded { get; set; } = true;
    }

    /// <summary>Base of items added to a control's item collection (menu items).</summary>
    public abstract class RadItem : RadElement
    {
        internal abstract ToolStripItem ToolStripItem { get; }
    }

    public static class ThemeResolutionService
    {
        /// <summary>Themes are not drawn: the controls keep the WinForms look.</summary>
        public static void ApplyThemeToControlTree(Control control, string themeName) { }
    }

    public class RadThemeManager : Component
    {
    }
}

namespace Telerik.WinControls.Primitives
{
    public class BorderPrimitive : VisualElement
    {
        public DashStyle BorderDashStyle { get; set; }
        public bool AutoSize { get; set; }
        public Padding Padding { get; set; }
        public Padding Margin { get; set; }
        public int Width { get; set; } = 1;
        public float LeftWidth { get; set; } = 1;
        public float TopWidth { get; set; } = 1;
        public float RightWidth { get; set; } = 1;
        public float BottomWidth { get; set; } = 1;
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On }
}

namespace Telerik.WinControls.Themes
{
    public class TelerikMetroBlueTheme : Component
    {
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>What every stand-in control that is cast to RadControl offers: its element tree.</summary>
    public interface RadControl
    {
        RadElement GetChildAt(int index);
        RadElement FocusedElement { get; }
    }
}
