// Stand-in of the skin library: the element list box (rows stacked vertically, selection, scrolling) and the combo box built on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    public enum SelectionModes
    {
        MultiSimple,
        Multiple
    }

    public class ItemClickEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Rows (Items) are stacked top to bottom, each as wide as the list. ListTop is the rows' offset
    /// (0 or negative); Value (0..1) scrolls through the part that does not fit.
    /// A plain click selects one row; Ctrl toggles a row; Shift selects a range (Multiple only).
    /// </summary>
    public class DSkinListBox : DSkinBaseControl, ISupportInitialize
    {
        private readonly DuiBaseControl inner = new DuiBaseControl();
        private readonly ListItems items;
        private readonly DuiScrollBar bar = new DuiScrollBar();
        private double value;
        private int scrollBarWidth = 10;
        private object dataSource;
        private DuiBaseControl anchorItem, pending;
        private bool layingOut;
        internal Color HoverBackColor { get; set; }
        internal Action<DuiBaseControl> RowClicked;

        public DSkinListBox()
        {
            items = new ListItems(this);
            inner.Dock = DockStyle.Fill;
            inner.Controls.Add(items);
            DUIControls.Add(inner);
            DUIControls.Add(bar);
            bar.Scrolled = v => Value = v;
        }

        public event EventHandler<AcceptTaskEventArgs> AcceptTask;
        public event EventHandler<DuiControlEventArgs> ItemAdded;
        public event EventHandler<DuiControlEventArgs> ItemRemoved;
        public event EventHandler<DuiControlEventArgs> ItemSelectedChanged;
        public event EventHandler<PaintEventArgs> LayeredPaintEvent;

        public DuiBaseControl InnerDuiControl
        {
            get { return inner; }
        }

        public DuiScrollBar InnerScrollBar
        {
            get { return bar; }
        }

        public DuiControlCollection Items
        {
            get { return items.Controls; }
        }

        public Type Template { get; set; }
        public SelectionModes SelectionMode { get; set; }
        public bool SmoothScroll { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                DataBind();
            }
        }

        public int ScrollBarWidth
        {
            get { return scrollBarWidth; }
            set
            {
                scrollBarWidth = value;
                ApplyScroll();
            }
        }

        public int ListTop
        {
            get { return items.Top; }
        }

        public double Value
        {
            get { return value; }
            set
            {
                this.value = double.IsNaN(value) ? 0 : Math.Max(0, Math.Min(1, value));
                ApplyScroll();
            }
        }

        public DuiBaseControl SelectedItem
        {
            get
            {
                if (anchorItem != null && anchorItem.IsSelected && anchorItem.Parent == items)
                {
                    return anchorItem;
                }
                return Items.FirstOrDefault(a => a.IsSelected);
            }
            set
            {
                foreach (DuiBaseControl c in Items)
                {
                    if (c != value)
                    {
                        c.IsSelected = false;
                    }
                }
                if (value != null)
                {
                    value.IsSelected = true;
                }
                anchorItem = value;
            }
        }

        public DuiBaseControl[] SelectedItems
        {
            get { return Items.Where(a => a.IsSelected).ToArray(); }
        }

        /// <summary>Rebuilds the rows: one Template instance per DataSource element, with RowData set.</summary>
        public void DataBind()
        {
            double keep = value;
            Items.Clear();
            var source = dataSource as IEnumerable;
            if (Template != null && source != null)
            {
                var rows = new List<DuiBaseControl>();
                foreach (object o in source)
                {
                    var row = (DuiBaseControl)Activator.CreateInstance(Template);
                    row.RowData = o;
                    row.Width = inner.Width;
                    rows.Add(row);
                }
                Items.AddRange(rows.ToArray());
            }
            Value = keep;
        }

        public void BeginInit()
        {
            items.SuspendLayout();
        }

        public void EndInit()
        {
            items.ResumeLayout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutItems();
        }

        internal void RaiseAcceptTask(string taskName)
        {
            if (AcceptTask != null)
            {
                AcceptTask(this, new AcceptTaskEventArgs(taskName));
            }
        }

        internal void LayoutItems()
        {
            if (layingOut || items.LayoutSuspended)
            {
                return;
            }
            layingOut = true;
            int y = 0, w = inner.Width;
            foreach (DuiBaseControl c in Items)
            {
                if (c.Visible)
                {
                    c.SetBounds(0, y, w, c.Height, false);
                    y += c.Height;
                }
            }
            items.SetBounds(0, items.Top, w, y, false);
            layingOut = false;
            ApplyScroll();
        }

        private void ApplyScroll()
        {
            int max = Math.Max(0, items.Height - inner.Height);
            layingOut = true;
            items.SetBounds(0, -(int)Math.Round(value * max), items.Width, items.Height, false);
            layingOut = false;
            bar.SetBounds(inner.Width - scrollBarWidth, 0, scrollBarWidth, inner.Height, false);
            bar.Visible = max > 0;
            bar.SetState(value, max > 0 ? (double)inner.Height / items.Height : 1);
            Invalidate();
        }

        internal DuiBaseControl RowOf(DuiBaseControl element)
        {
            for (DuiBaseControl c = element; c != null; c = c.Parent)
            {
                if (c.Parent == items)
                {
                    return c;
                }
            }
            return null;
        }

        internal override void ElementMouseDown(DuiBaseControl hit, MouseEventArgs e)
        {
            DuiBaseControl row = RowOf(hit);
            pending = null;
            if (row == null)
            {
                return;
            }
            Keys mods = ModifierKeys;
            if ((mods & Keys.Shift) != 0 && SelectionMode == SelectionModes.Multiple && anchorItem != null && anchorItem.Parent == items)
            {
                int a = Items.IndexOf(anchorItem), b = Items.IndexOf(row);
                for (int i = 0; i < Items.Count; i++)
                {
                    Items[i].IsSelected = Items[i].Visible && i >= Math.Min(a, b) && i <= Math.Max(a, b);
                }
            }
            else if ((mods & Keys.Control) != 0)
            {
                row.IsSelected = !row.IsSelected;
                anchorItem = row;
            }
            else if (!row.IsSelected)
            {
                SelectedItem = row;
            }
            else if (e.Button == MouseButtons.Left)
            {
                pending = row;
            }
        }

        internal override void ElementMouseClick(DuiBaseControl target, MouseEventArgs e, bool moved)
        {
            DuiBaseControl row = RowOf(target);
            if (row != null && row == pending && !moved)
            {
                SelectedItem = row;
            }
            pending = null;
            if (row != null && RowClicked != null)
            {
                RowClicked(row);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int max = items.Height - inner.Height;
            if (max > 0)
            {
                Value -= e.Delta / 120.0 * 60 / max;
            }
        }

        internal override void OnLayeredPaint(PaintEventArgs e)
        {
            if (LayeredPaintEvent != null)
            {
                LayeredPaintEvent(this, e);
            }
        }

        /// <summary>The element holding the rows; it follows the list's width and scroll offset.</summary>
        private class ListItems : DuiBaseControl
        {
            private readonly DSkinListBox list;

            internal ListItems(DSkinListBox list)
            {
                this.list = list;
            }

            internal override void LayoutChildren()
            {
                list.LayoutItems();
            }

            internal override void OnControlAdded(DuiBaseControl child)
            {
                if (list.ItemAdded != null)
                {
                    list.ItemAdded(list, new DuiControlEventArgs(child));
                }
                list.LayoutItems();
            }

            internal override void OnControlRemoved(DuiBaseControl child)
            {
                base.OnControlRemoved(child);
                if (list.ItemRemoved != null)
                {
                    list.ItemRemoved(list, new DuiControlEventArgs(child));
                }
                list.LayoutItems();
            }

            internal override void OnChildChanged(DuiBaseControl child)
            {
                list.LayoutItems();
            }

            internal override void OnChildSelected(DuiBaseControl child)
            {
                if (list.ItemSelectedChanged != null)
                {
                    list.ItemSelectedChanged(list, new DuiControlEventArgs(child));
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                DuiBaseControl row = list.RowOf(list.HoverElement);
                if (row != null && list.HoverBackColor.A > 0)
                {
                    using (var b = new SolidBrush(list.HoverBackColor))
                    {
                        e.Graphics.FillRectangle(b, row.Left, row.Top, row.Width, row.Height);
                    }
                }
            }
        }
    }

    /// <summary>A button-like box whose drop-down is an element list; a click on a row selects it.</summary>
    public class DSkinComboBox : DSkinButton
    {
        private readonly DSkinListBox list = new DSkinListBox();
        private int selectedIndex = -1;

        public DSkinComboBox()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            ToolStripDropDown = new ComboDropDown(list);
            list.RowClicked = row =>
            {
                SelectedIndex = list.Items.IndexOf(row);
                ToolStripDropDown.Close();
            };
        }

        public event EventHandler SelectedIndexChanged;

        public DSkinListBox InnerListBox
        {
            get { return list; }
        }

        public ComboDropDown ToolStripDropDown { get; private set; }

        public DuiControlCollection Items
        {
            get { return list.Items; }
        }

        public bool AutoDrawSelecedItem { get; set; }
        public int PaddingLeft { get; set; }
        public bool ShowArrow { get; set; } = true;

        public Color ItemHoverBackColor
        {
            get { return list.HoverBackColor; }
            set { list.HoverBackColor = value; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex)
                {
                    return;
                }
                selectedIndex = value;
                DuiBaseControl c = SelectedDuiControl;
                list.SelectedItem = c;
                if (c != null)
                {
                    base.Text = c.Text;
                }
                Invalidate();
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        public DuiBaseControl SelectedDuiControl
        {
            get { return selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null; }
        }

        /// <summary>Setting the text also selects the first item with that text.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                DuiBaseControl match = Items.FirstOrDefault(a => a.Text == value);
                if (match != null)
                {
                    SelectedIndex = Items.IndexOf(match);
                }
            }
        }

        internal override Rectangle TextBounds
        {
            get
            {
                Rectangle r = base.TextBounds;
                return new Rectangle(r.X + PaddingLeft, r.Y, r.Width - PaddingLeft - (ShowArrow ? Height : 0), r.Height);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (ToolStripDropDown.Visible)
            {
                ToolStripDropDown.Close();
                return;
            }
            int h = Items.Where(a => a.Visible).Sum(a => a.Height);
            ToolStripDropDown.Open(this, new Size(Width, Math.Max(20, Math.Min(200, h))));
            if (selectedIndex >= 0 && Items.Count > 1)
            {
                list.Value = (double)selectedIndex / (Items.Count - 1);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowArrow)
            {
                int cx = Width - Height / 2, cy = Height / 2;
                using (var b = new SolidBrush(ForeColor))
                {
                    e.Graphics.FillPolygon(b, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) });
                }
            }
        }
    }

    /// <summary>The combo box's drop-down window holding its list.</summary>
    public class ComboDropDown : ToolStripDropDown
    {
        private readonly ToolStripControlHost holder;

        internal ComboDropDown(Control content)
        {
            holder = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Items.Add(holder);
            Padding = Padding.Empty;
        }

        public Color BorderColor { get; set; }
        public bool Resizable { get; set; }
        public Color ResizeGridColor { get; set; }
        public Size ResizeGridSize { get; set; }
        public ResizeGridLocation WhereIsResizeGrid { get; set; }

        internal void Open(Control owner, Size size)
        {
            holder.Size = size;
            holder.Control.Size = size;
            Show(owner, new Point(0, owner.Height));
            holder.Control.Bounds = new Rectangle(Point.Empty, size);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderColor.A > 0)
            {
                using (var p = new Pen(BorderColor))
                {
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
