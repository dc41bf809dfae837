// Stands in for Telerik UI for WinForms: forms and the title bar, on Form and Panel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A form without the system frame: its RadTitleBar gives the title, the buttons and the moving.</summary>
    public class ShapedForm : Form
    {
        public ShapedForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>Kept for the callers; the form stays rectangular.</summary>
        public RoundRectShape Shape { get; set; }
    }

    public class RadForm : Form, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The title bar of a ShapedForm: shows the Text, minimises or closes the form, and moves it when dragged.</summary>
    public class RadTitleBar : Panel, ISupportInitialize
    {
        private Point dragStart;

        public RadTitleBar()
        {
            Height = 25;
            DoubleBuffered = true;
            Controls.Add(TitleButton("\u00D7", (s, e) => FindForm()?.Close()));
            Controls.Add(TitleButton("_", (s, e) => { var f = FindForm(); if (f != null) f.WindowState = FormWindowState.Minimized; }));
        }

        public RootRadElement RootElement { get; } = new RootRadElement();

        private static Button TitleButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, Dock = DockStyle.Right, Width = 28, FlatStyle = FlatStyle.Flat, TabStop = false };
            button.FlatAppearance.BorderSize = 0;
            button.Click += click;
            return button;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - 70, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var form = FindForm();
            if (e.Button == MouseButtons.Left && form != null)
                form.Location = new Point(form.Left + e.X - dragStart.X, form.Top + e.Y - dragStart.Y);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
