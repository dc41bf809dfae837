// Stands in for Telerik UI for WinForms: labels, buttons, toggles and editors, each on the WinForms control it behaves like.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Imitates Telerik labels, buttons, toggles and editors by deriving each from the WinForms
    /// control it resembles and mapping Telerik property names and events onto that control's own
    /// members. RadToggleSwitch and RadSpinEditor pass every value change through a cancelable
    /// ValueChanging before applying it. RadBrowseEditor writes the path chosen in a dialog into
    /// its inner text box, which raises ValueChanged.
    /// </summary>
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState)
        {
            ToggleState = toggleState;
        }

        public ToggleState ToggleState { get; }
    }

    public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);

    public class ValueChangingEventArgs : CancelEventArgs
    {
        public ValueChangingEventArgs(object newValue, object oldValue)
        {
            NewValue = newValue;
            OldValue = oldValue;
        }

        public object NewValue { get; }
        public object OldValue { get; }
    }

    public class RadLabel : Label, ISupportInitialize, RadControl
    {
        private bool borderVisible;

        public RadLabel()
        {
            AutoSize = true;
        }

        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        RadElement RadControl.FocusedElement => null;
        public string ThemeName { get; set; }

        public ContentAlignment TextAlignment
        {
            get => TextAlign;
            set => TextAlign = value;
        }

        /// <summary>Kept for the callers; the label wraps its text whenever it is not auto-sized.</summary>
        public bool TextWrap { get; set; } = true;

        public bool BorderVisible
        {
            get => borderVisible;
            set
            {
                borderVisible = value;
                BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
            }
        }

        /// <summary>An open width is unbounded, so only MaximumSize wraps the text: Mono would raise it to MinimumSize and wrap there.</summary>
        public override Size GetPreferredSize(Size proposedSize) =>
            base.GetPreferredSize(new Size(proposedSize.Width == 0 ? int.MaxValue : proposedSize.Width, proposedSize.Height));

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();

        public ContentAlignment ImageAlignment
        {
            get => ImageAlign;
            set => ImageAlign = value;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public RadCheckBox()
        {
            AutoSize = true;
        }

        public event StateChangedEventHandler ToggleStateChanged;

        /// <summary>Kept for the callers; the text wraps when the box is not auto-sized.</summary>
        public bool TextWrap { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // A WinForms check box reports Checked as true when it is indeterminate too, so this
            // stub reports On in that state, where Telerik's RadCheckBox reports Indeterminate.
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(Checked ? ToggleState.On : ToggleState.Off));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public RadRadioButton()
        {
            AutoSize = true;
        }

        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get => Checked ? ToggleState.On : ToggleState.Off;
            set => Checked = value == ToggleState.On;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An on/off switch: a push-like check box that shows OnText or OffText and lets ValueChanging refuse a change.</summary>
    public class RadToggleSwitch : CheckBox, ISupportInitialize
    {
        private string onText;
        private string offText;

        public RadToggleSwitch()
        {
            Appearance = Appearance.Button;
            AutoCheck = false;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public event EventHandler ValueChanged;
        public event ValueChangingEventHandler ValueChanging;

        public string OnText
        {
            get => onText;
            set { onText = value; ShowText(); }
        }

        public string OffText
        {
            get => offText;
            set { offText = value; ShowText(); }
        }

        public bool Value
        {
            get => Checked;
            set
            {
                if (value == Checked)
                    return;
                var e = new ValueChangingEventArgs(value, Checked);
                ValueChanging?.Invoke(this, e);
                if (e.Cancel)
                    return;
                Checked = value;
                ShowText();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Value = !Value;
        }

        private void ShowText()
        {
            Text = Checked ? onText : offText;
            Invalidate();
        }

        /// <summary>Draws a switch: a coloured track when on, grey when off, the knob at the end it is switched to, and the text beside it.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var track = new Rectangle(0, 0, Width - 1, Height - 1);
            var knobWidth = Math.Min(track.Height, track.Width / 3);
            var knob = new Rectangle(Checked ? track.Right - knobWidth : track.Left, track.Top, knobWidth, track.Height);
            var textArea = new Rectangle(Checked ? track.Left : knob.Right, track.Top, track.Width - knobWidth, track.Height);
            var trackColor = !Enabled ? SystemColors.ControlLight : Checked ? Color.FromArgb(27, 161, 226) : SystemColors.ControlDark;
            using (var brush = new SolidBrush(trackColor))
                g.FillRectangle(brush, track);
            g.FillRectangle(SystemBrushes.Window, knob);
            g.DrawRectangle(SystemPens.ControlDarkDark, track);
            g.DrawRectangle(SystemPens.ControlDarkDark, knob);

            // The text is made smaller until it fits beside the knob.
            var size = Font.Size;
            var needed = TextRenderer.MeasureText(Text ?? string.Empty, Font).Width;
            if (needed > textArea.Width && needed > 0)
                size = Math.Max(5f, size * textArea.Width / needed);
            using (var font = new Font(Font.FontFamily, size, Font.Style))
                TextRenderer.DrawText(g, Text, font, textArea, Enabled ? Color.White : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A text box (no mask is used) whose Value is its text.</summary>
    public class RadMaskedEditBox : TextBox, ISupportInitialize
    {
        public event EventHandler ValueChanged;

        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();

        /// <summary>Kept for the callers; not drawn.</summary>
        public string NullText { get; set; }

        public object Value
        {
            get => Text;
            set => Text = value?.ToString() ?? string.Empty;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A numeric up-down whose changes, typed or spun or set, go through ValueChanging first.</summary>
    public class RadSpinEditor : NumericUpDown
    {
        public event ValueChangingEventHandler ValueChanging;

        public new decimal Value
        {
            get => base.Value;
            set
            {
                if (value == base.Value)
                    return;
                var e = new ValueChangingEventArgs(value, base.Value);
                ValueChanging?.Invoke(this, e);
                if (!e.Cancel)
                    base.Value = value;
            }
        }

        public decimal? NullableValue
        {
            get => Value;
            // This stub stores a null as Minimum, so NullableValue never reads back null, unlike
            // Telerik's RadSpinEditor, which keeps a null value.
            set => Value = value ?? Minimum;
        }

        private decimal InRange(decimal value) => Math.Max(Minimum, Math.Min(Maximum, value));

        public override void UpButton() => Value = InRange(Value + Increment);

        public override void DownButton() => Value = InRange(Value - Increment);

        protected override void ValidateEditText()
        {
            // The typed text is taken here, so reading base.Value must not validate it again.
            UserEdit = false;
            if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var typed))
                Value = InRange(typed);
            UpdateEditText();
        }
    }

    /// <summary>A track bar with float values, rounded to whole steps.</summary>
    public class RadTrackBar : TrackBar
    {
        public RadTrackBar()
        {
            TickStyle = TickStyle.None;
        }

        public new float Value
        {
            get => base.Value;
            set => base.Value = (int)Math.Round(value);
        }

        public new float Minimum
        {
            get => base.Minimum;
            set => base.Minimum = (int)value;
        }

        public new float Maximum
        {
            get => base.Maximum;
            set => base.Maximum = (int)value;
        }

        public new float LargeChange
        {
            get => base.LargeChange;
            set => base.LargeChange = (int)value;
        }
    }

    public enum BrowseEditorDialogType { FolderBrowseDialog, FolderBrowserDialog, OpenFileDialog, RadOpenFolderDialog }

    /// <summary>A text box with a "..." button that opens a folder or file dialog and puts the chosen path in Value.</summary>
    public class RadBrowseEditor : UserControl, ISupportInitialize
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        private readonly Button browseButton = new Button { Dock = DockStyle.Right, Width = 32 };

        public RadBrowseEditor()
        {
            Height = textBox.PreferredHeight;
            Controls.Add(textBox);
            Controls.Add(browseButton);
            textBox.TextChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
            browseButton.Click += (s, e) => Browse();
            // Drawn here, as a button of a text box's height has no room for its own text padding.
            browseButton.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, "...", Font, browseButton.ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }

        public event EventHandler ValueChanged;

        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();

        public BrowseEditorDialogType DialogType { get; set; }

        public string Value
        {
            get => textBox.Text.Length == 0 ? null : textBox.Text;
            set => textBox.Text = value ?? string.Empty;
        }

        /// <summary>The path can't be typed, only chosen.</summary>
        public bool ReadOnly
        {
            get => textBox.ReadOnly;
            set => textBox.ReadOnly = value;
        }

        private void Browse()
        {
            if (DialogType == BrowseEditorDialogType.OpenFileDialog)
            {
                using (var dialog = new OpenFileDialog { FileName = Value ?? string.Empty })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        Value = dialog.FileName;
            }
            else
            {
                using (var dialog = new FolderBrowserDialog { SelectedPath = Value ?? string.Empty })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        Value = dialog.SelectedPath;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
