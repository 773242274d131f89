using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velnelia.Windows.Forms
{
    /// <summary>
    /// A filter text box over a list box. The list shows the source items that IsMatchedItem
    /// accepts for the current filter text, sorted and cut to MaxShowItemsCount.
    /// </summary>
    public class FilterListBox : UserControl
    {
        private readonly TextBox textBox = new TextBox();
        private readonly ListBox listBox = new ListBox();
        private object[] source = new object[0];
        private IComparer matchedItemsSorter;

        public event KeyEventHandler TextBoxKeyDown;
        public event KeyEventHandler ListBoxKeyDown;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler<EventArgs> MatchedItemsUpdating;
        public event EventHandler<EventArgs> MatchedItemsUpdated;

        public FilterListBox()
        {
            textBox.Dock = DockStyle.Top;
            listBox.Dock = DockStyle.Fill;
            listBox.IntegralHeight = false;
            Controls.Add(listBox);
            Controls.Add(textBox);
            textBox.TextChanged += (sender, e) => UpdateMatchedItems();
            textBox.KeyDown += (sender, e) => TextBoxKeyDown?.Invoke(this, e);
            listBox.KeyDown += (sender, e) => ListBoxKeyDown?.Invoke(this, e);
            listBox.SelectedIndexChanged += (sender, e) => SelectedIndexChanged?.Invoke(this, e);
        }

        public string FilterText
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>
        /// With no predicate no item matches.
        /// </summary>
        public Predicate<object> IsMatchedItem { get; set; }

        public int MaxShowItemsCount { get; set; }

        public SelectionMode SelectionMode
        {
            get { return listBox.SelectionMode; }
            set { listBox.SelectionMode = value; }
        }

        public Color TextBackColor
        {
            get { return textBox.BackColor; }
            set { textBox.BackColor = value; listBox.BackColor = value; }
        }

        public Color TextForeColor
        {
            get { return textBox.ForeColor; }
            set { textBox.ForeColor = value; listBox.ForeColor = value; }
        }

        public int HorizontalExtent
        {
            get { return listBox.HorizontalExtent; }
            set { listBox.HorizontalExtent = value; }
        }

        public bool HorizontalScrollbar
        {
            get { return listBox.HorizontalScrollbar; }
            set { listBox.HorizontalScrollbar = value; }
        }

        public ContextMenuStrip ListBoxContextMenuStrip
        {
            get { return listBox.ContextMenuStrip; }
            set { listBox.ContextMenuStrip = value; }
        }

        public ContextMenuStrip TextBoxContextMenuStrip
        {
            get { return textBox.ContextMenuStrip; }
            set { textBox.ContextMenuStrip = value; }
        }

        public void SetSource(object[] items)
        {
            source = items;
            UpdateMatchedItems();
        }

        public void SetMatchedItemsSorter(IComparer sorter)
        {
            matchedItemsSorter = sorter;
        }

        public void UpdateMatchedItems()
        {
            MatchedItemsUpdating?.Invoke(this, EventArgs.Empty);

            var matchedItems = new List<object>();
            if (IsMatchedItem != null)
            {
                matchedItems.AddRange(Array.FindAll(source, IsMatchedItem));
            }
            if (matchedItemsSorter != null)
            {
                matchedItems.Sort(matchedItemsSorter.Compare);
            }
            var maxCount = Math.Max(0, MaxShowItemsCount);
            if (maxCount < matchedItems.Count)
            {
                matchedItems.RemoveRange(maxCount, matchedItems.Count - maxCount);
            }

            listBox.BeginUpdate();
            listBox.Items.Clear();
            listBox.Items.AddRange(matchedItems.ToArray());
            listBox.EndUpdate();

            MatchedItemsUpdated?.Invoke(this, EventArgs.Empty);
        }

        public void ClearFilterText()
        {
            textBox.Clear();
        }

        public void FocusToTextBox()
        {
            textBox.Focus();
        }

        public void FocusToListBox()
        {
            listBox.Focus();
        }

        public void ClearSelected()
        {
            listBox.ClearSelected();
        }

        public void SetSelected(int index, bool value)
        {
            listBox.SetSelected(index, value);
        }

        public void SelectFirstItem()
        {
            if (HasMatchedItems())
            {
                listBox.ClearSelected();
                listBox.SetSelected(0, true);
            }
        }

        public int GetSelectedItemsCount()
        {
            return listBox.SelectedItems.Count;
        }

        public T GetSelectedItem<T>()
        {
            return listBox.SelectedItem == null ? default(T) : (T)listBox.SelectedItem;
        }

        public List<T> GetSelectedItems<T>()
        {
            var items = new List<T>();
            foreach (var item in listBox.SelectedItems)
            {
                items.Add((T)item);
            }
            return items;
        }

        public T GetFirstItem<T>()
        {
            return HasMatchedItems() ? (T)listBox.Items[0] : default(T);
        }

        public int GetMatchedItemsCount()
        {
            return listBox.Items.Count;
        }

        public bool HasMatchedItems()
        {
            return 0 < listBox.Items.Count;
        }
    }
}
