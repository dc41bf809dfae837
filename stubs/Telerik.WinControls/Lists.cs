// Stands in for Telerik UI for WinForms: drop-down and list controls with typed items, on ComboBox and ListBox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangedEventArgs : EventArgs
    {
    }
}

namespace Telerik.WinControls.UI
{
    public class RadListDataItem
    {
        public RadListDataItem() { }

        public RadListDataItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        /// <summary>The object of the data source that this item shows; null for items added by hand.</summary>
        public object DataBoundItem { get; internal set; }

        public override string ToString() => Text;
    }

    /// <summary>The items of a list control as RadListDataItems: items added by hand are held as they are, data-bound objects are wrapped.</summary>
    public class RadListDataItemCollection : IEnumerable<RadListDataItem>
    {
        private readonly IList items;
        private readonly Func<object, RadListDataItem> wrap;

        internal RadListDataItemCollection(IList items, Func<object, RadListDataItem> wrap)
        {
            this.items = items;
            this.wrap = wrap;
        }

        public int Count => items.Count;

        public void Add(RadListDataItem item) => items.Add(item);

        public void Add(string text) => items.Add(new RadListDataItem(text));

        public void AddRange(IEnumerable<RadListDataItem> range)
        {
            foreach (var item in range)
                items.Add(item);
        }

        public void Remove(RadListDataItem item)
        {
            if (items.Contains(item))
                items.Remove(item);
            else if (item?.DataBoundItem != null)
                items.Remove(item.DataBoundItem);
        }

        public void Clear() => items.Clear();

        public IEnumerator<RadListDataItem> GetEnumerator() => items.Cast<object>().Select(wrap).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Wraps the objects that a data-bound list shows, one RadListDataItem per object.</summary>
    internal class BoundItems
    {
        private readonly ConditionalWeakTable<object, RadListDataItem> wrappers = new ConditionalWeakTable<object, RadListDataItem>();
        private readonly ListControl owner;

        internal BoundItems(ListControl owner)
        {
            this.owner = owner;
        }

        internal RadListDataItem Wrap(object o)
        {
            if (o == null || o is RadListDataItem item)
                return (RadListDataItem)o;
            var wrapper = wrappers.GetValue(o, x => new RadListDataItem { DataBoundItem = x });
            wrapper.Text = owner.GetItemText(o);
            return wrapper;
        }

        internal object Unwrap(RadListDataItem item, IList items) =>
            item == null || items.Contains(item) ? item : item.DataBoundItem;
    }

    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        private readonly BoundItems bound;

        public RadDropDownList()
        {
            bound = new BoundItems(this);
            Items = new RadListDataItemCollection(base.Items, bound.Wrap);
        }

        public new event PositionChangedEventHandler SelectedIndexChanged;

        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();

        public new RadListDataItemCollection Items { get; }

        public new RadListDataItem SelectedItem
        {
            get => bound.Wrap(base.SelectedItem);
            set
            {
                if (value == null)
                    SelectedIndex = -1;
                else
                    base.SelectedItem = bound.Unwrap(value, base.Items);
            }
        }

        /// <summary>Only a list to pick from is offered: the text can't be typed.</summary>
        public new RadDropDownStyle DropDownStyle
        {
            set => base.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>Kept for the callers; not drawn.</summary>
        public string NullText { get; set; }
        public bool DropDownAnimationEnabled { get; set; }
        public bool AutoSizeItems { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // The arguments carry no Position, unlike Telerik's, which give the new index, so a
            // handler reads SelectedIndex instead.
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadListControl : ListBox, ISupportInitialize
    {
        private readonly BoundItems bound;

        public RadListControl()
        {
            bound = new BoundItems(this);
            Items = new RadListDataItemCollection(base.Items, bound.Wrap);
        }

        public new RadListDataItemCollection Items { get; }

        public new RadListDataItem SelectedItem
        {
            get => bound.Wrap(base.SelectedItem);
            set => base.SelectedItem = bound.Unwrap(value, base.Items);
        }

        /// <summary>Kept for the callers; items always take the height of one line.</summary>
        public bool AutoSizeItems { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
