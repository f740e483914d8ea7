// Stand-in of the skin library: the DirectUI element tree (windowless elements painted and fed input by a host control).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DSkin.Controls;

namespace DSkin.DirectUI
{
    public enum TextEffects
    {
        Default,
        None,
        Diaphaneity,
        Shadow,
        Maginfying
    }

    public enum ButtonStyles
    {
        YelloStyleHor,
        OnlyTransparent
    }

    public enum GraphicsTypes
    {
        FillPolygon
    }

    public class DuiMouseEventArgs : MouseEventArgs
    {
        internal DuiMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta)
        {
        }
    }

    public class DuiControlEventArgs : EventArgs
    {
        internal DuiControlEventArgs(DuiBaseControl control)
        {
            Control = control;
        }

        public DuiBaseControl Control { get; private set; }
    }

    public class AcceptTaskEventArgs : EventArgs
    {
        internal AcceptTaskEventArgs(string taskName)
        {
            TaskName = taskName;
        }

        public string TaskName { get; private set; }
    }

    public class Borders
    {
        private Color all;

        public Color AllColor
        {
            get { return all; }
            set { all = TopColor = BottomColor = LeftColor = RightColor = value; }
        }

        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }

        internal void Draw(Graphics g, Rectangle r)
        {
            Line(g, TopColor, r.Left, r.Top, r.Right - 1, r.Top);
            Line(g, BottomColor, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            Line(g, LeftColor, r.Left, r.Top, r.Left, r.Bottom - 1);
            Line(g, RightColor, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
        }

        private static void Line(Graphics g, Color c, int x1, int y1, int x2, int y2)
        {
            if (c.A > 0)
            {
                using (var p = new Pen(c))
                {
                    g.DrawLine(p, x1, y1, x2, y2);
                }
            }
        }
    }

    /// <summary>Rounded clip and border drawn around an element's content.</summary>
    public class BackgroundRender
    {
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public int Radius { get; set; }
        public bool RenderBorders { get; set; }

        internal void Clip(Graphics g, Rectangle r)
        {
            if (Radius > 0)
            {
                using (GraphicsPath p = Render.Round(r, Radius))
                {
                    g.SetClip(p, CombineMode.Intersect);
                }
            }
        }

        internal void DrawBorder(Graphics g, Rectangle r)
        {
            if (RenderBorders && BorderColor.A > 0 && BorderWidth > 0)
            {
                var rr = new Rectangle(r.X + BorderWidth / 2, r.Y + BorderWidth / 2, r.Width - BorderWidth, r.Height - BorderWidth);
                SmoothingMode old = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath p = Render.Round(rr, Radius))
                using (var pen = new Pen(BorderColor, BorderWidth))
                {
                    g.DrawPath(pen, p);
                }
                g.SmoothingMode = old;
            }
        }
    }

    public class DuiControlCollection : IEnumerable<DuiBaseControl>
    {
        private readonly List<DuiBaseControl> list = new List<DuiBaseControl>();
        private readonly DuiBaseControl owner;

        internal DuiControlCollection(DuiBaseControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public DuiBaseControl this[int index]
        {
            get { return list[index]; }
        }

        public void Add(DuiBaseControl item)
        {
            Insert(list.Count, item);
        }

        public void AddRange(DuiBaseControl[] items)
        {
            owner.SuspendLayout();
            foreach (DuiBaseControl item in items)
            {
                Add(item);
            }
            owner.ResumeLayout();
        }

        public void Insert(int index, DuiBaseControl item)
        {
            if (item.Parent != null)
            {
                item.Parent.Controls.Remove(item);
            }
            list.Insert(Math.Min(index, list.Count), item);
            item.Parent = owner;
            owner.OnControlAdded(item);
        }

        public void Remove(DuiBaseControl item)
        {
            if (list.Remove(item))
            {
                item.Parent = null;
                owner.OnControlRemoved(item);
            }
        }

        public int IndexOf(DuiBaseControl item)
        {
            return list.IndexOf(item);
        }

        public void Clear()
        {
            owner.SuspendLayout();
            foreach (DuiBaseControl item in list.ToArray())
            {
                Remove(item);
            }
            owner.ResumeLayout();
        }

        internal void SendToBack(DuiBaseControl item)
        {
            if (list.Remove(item))
            {
                list.Insert(0, item);
            }
        }

        public IEnumerator<DuiBaseControl> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// A windowless element. Bounds are relative to the parent element; the host control paints the
    /// tree (OnPaint per element with the graphics moved to its top-left, then its children) and routes
    /// mouse and keys to it.
    /// </summary>
    public class DuiBaseControl : Component
    {
        private int x, y, w, h, aL, aT, aR, aB, suspend;
        private DockStyle dock;
        private AnchorStyles anchor = AnchorStyles.Top | AnchorStyles.Left;
        private Color backColor = Color.Transparent, foreColor;
        private Font font;
        private string text = "";
        private bool visible = true, enabled = true, selected, autoSize;
        private Borders borders;
        private DuiControlCollection controls;
        internal DSkinBaseControl host;

        public DuiBaseControl()
        {
            controls = new DuiControlCollection(this);
        }

        public event EventHandler<DuiMouseEventArgs> MouseClick;
        public event EventHandler<DuiMouseEventArgs> MouseDown;
        public event EventHandler<DuiMouseEventArgs> MouseUp;
        public event EventHandler<DuiMouseEventArgs> MouseMove;
        public event EventHandler<MouseEventArgs> MouseEnter;
        public event EventHandler MouseLeave;

        public DuiBaseControl Parent { get; internal set; }
        public DuiControlCollection Controls
        {
            get { return controls; }
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public object RowData { get; set; }
        public string ToolTip { get; set; }
        public Cursor Cursor { get; set; }
        public bool MouseEventBubble { get; set; } = true;
        public SizeF InheritanceSize { get; set; }
        public bool DesignModeCanResize { get; set; }
        public bool DesignModeCanMove { get; set; }

        public int Left
        {
            get { return x; }
            set { SetBounds(value, y, w, h, true); }
        }

        public int Top
        {
            get { return y; }
            set { SetBounds(x, value, w, h, true); }
        }

        public int Width
        {
            get { return w; }
            set { SetBounds(x, y, value, h, true); }
        }

        public int Height
        {
            get { return h; }
            set { SetBounds(x, y, w, value, true); }
        }

        public Point Location
        {
            get { return new Point(x, y); }
            set { SetBounds(value.X, value.Y, w, h, true); }
        }

        public Size Size
        {
            get { return new Size(w, h); }
            set { SetBounds(x, y, value.Width, value.Height, true); }
        }

        /// <summary>Top-left corner in the host control's client coordinates.</summary>
        public Point LocationToControl
        {
            get
            {
                var p = new Point(x, y);
                for (DuiBaseControl c = Parent; c != null; c = c.Parent)
                {
                    p.Offset(c.x, c.y);
                }
                return p;
            }
        }

        public Point LocationToScreen
        {
            get
            {
                DSkinBaseControl hc = Host;
                return hc == null ? LocationToControl : hc.PointToScreen(LocationToControl);
            }
        }

        public DockStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                if (Parent != null)
                {
                    ApplyLayout(Parent.w, Parent.h);
                }
            }
        }

        public AnchorStyles Anchor
        {
            get { return anchor; }
            set
            {
                anchor = value;
                RecordAnchor();
            }
        }

        public bool AutoSize
        {
            get { return autoSize; }
            set
            {
                autoSize = value;
                FitSize();
            }
        }

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                if (backColor != value)
                {
                    backColor = value;
                    Invalidate();
                }
            }
        }

        public Color ForeColor
        {
            get
            {
                if (!foreColor.IsEmpty)
                {
                    return foreColor;
                }
                return Parent != null ? Parent.ForeColor : host != null ? host.ForeColor : Color.Black;
            }
            set
            {
                if (foreColor != value)
                {
                    foreColor = value;
                    Invalidate();
                }
            }
        }

        public Font Font
        {
            get { return font ?? (Parent != null ? Parent.Font : host != null ? host.Font : Control.DefaultFont); }
            set
            {
                font = value;
                FitSize();
                Invalidate();
            }
        }

        public virtual string Text
        {
            get { return text; }
            set
            {
                if (text == (value ?? ""))
                {
                    return;
                }
                text = value ?? "";
                FitSize();
                OnTextChanged();
                Invalidate();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                if (Parent != null)
                {
                    Parent.OnChildChanged(this);
                }
                Invalidate();
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    Invalidate();
                }
            }
        }

        public bool IsSelected
        {
            get { return selected; }
            set
            {
                if (selected == value)
                {
                    return;
                }
                selected = value;
                if (Parent != null)
                {
                    Parent.OnChildSelected(this);
                }
                Invalidate();
            }
        }

        public Borders Borders
        {
            get { return borders ?? (borders = new Borders()); }
        }

        internal DSkinBaseControl Host
        {
            get
            {
                DuiBaseControl c = this;
                while (c.Parent != null)
                {
                    c = c.Parent;
                }
                return c.host;
            }
        }

        internal bool LayoutSuspended
        {
            get { return suspend > 0; }
        }

        public void Invalidate()
        {
            DSkinBaseControl hc = Host;
            if (hc != null && !hc.IsDisposed)
            {
                hc.Invalidate();
            }
        }

        /// <summary>Runs the delegate on the host control's thread.</summary>
        public object Invoke(Delegate method)
        {
            DSkinBaseControl hc = Host;
            return hc != null && hc.IsHandleCreated ? hc.Invoke(method) : method.DynamicInvoke();
        }

        /// <summary>Raises AcceptTask on the list box that hosts this element.</summary>
        public void SendTask(string taskName)
        {
            var list = Host as DSkinListBox;
            if (list != null)
            {
                list.RaiseAcceptTask(taskName);
            }
        }

        public void SendToBack()
        {
            if (Parent != null)
            {
                Parent.Controls.SendToBack(this);
                Invalidate();
            }
        }

        public void SuspendLayout()
        {
            suspend++;
        }

        /// <summary>Ends a SuspendLayout; the children's anchors are taken again from their current places.</summary>
        public void ResumeLayout()
        {
            if (suspend > 0 && --suspend == 0)
            {
                foreach (DuiBaseControl c in controls)
                {
                    c.RecordAnchor();
                }
                LayoutChildren();
            }
        }

        /// <summary>Back colour and borders; subclasses draw their content after calling it.</summary>
        protected virtual void OnPaint(PaintEventArgs e)
        {
            if (backColor.A > 0)
            {
                using (var b = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(b, 0, 0, w, h);
                }
            }
            if (borders != null)
            {
                borders.Draw(e.Graphics, new Rectangle(0, 0, w, h));
            }
        }

        /// <summary>Keys reach the focused element first, then each parent in turn until one handles them.</summary>
        protected internal virtual void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Handled && Parent != null)
            {
                Parent.OnKeyDown(e);
            }
        }

        internal void SetBounds(int nx, int ny, int nw, int nh, bool record)
        {
            nw = Math.Max(0, nw);
            nh = Math.Max(0, nh);
            bool resized = nw != w || nh != h;
            if (!resized && nx == x && ny == y)
            {
                return;
            }
            x = nx;
            y = ny;
            w = nw;
            h = nh;
            if (record)
            {
                RecordAnchor();
            }
            if (resized && suspend == 0)
            {
                LayoutChildren();
            }
            if (Parent != null)
            {
                Parent.OnChildChanged(this);
            }
            Invalidate();
        }

        internal virtual void LayoutChildren()
        {
            foreach (DuiBaseControl c in controls)
            {
                c.ApplyLayout(w, h);
            }
        }

        internal void RecordAnchor()
        {
            if (Parent != null)
            {
                aL = x;
                aT = y;
                aR = Parent.w - x - w;
                aB = Parent.h - y - h;
            }
        }

        private void ApplyLayout(int pw, int ph)
        {
            if (dock == DockStyle.Fill)
            {
                SetBounds(0, 0, pw, ph, false);
                return;
            }
            int nx = x, ny = y, nw = w, nh = h;
            bool l = (anchor & AnchorStyles.Left) != 0, r = (anchor & AnchorStyles.Right) != 0;
            bool t = (anchor & AnchorStyles.Top) != 0, b = (anchor & AnchorStyles.Bottom) != 0;
            if (l && r)
            {
                nx = aL;
                nw = pw - aL - aR;
            }
            else if (r)
            {
                nx = pw - w - aR;
            }
            else if (!l)
            {
                nx = aL + (pw - aL - w - aR) / 2;
            }
            if (t && b)
            {
                ny = aT;
                nh = ph - aT - aB;
            }
            else if (b)
            {
                ny = ph - h - aB;
            }
            else if (!t)
            {
                ny = aT + (ph - aT - h - aB) / 2;
            }
            if (InheritanceSize.Width > 0)
            {
                nw = (int)(pw * InheritanceSize.Width);
            }
            if (InheritanceSize.Height > 0)
            {
                nh = (int)(ph * InheritanceSize.Height);
            }
            SetBounds(nx, ny, nw, nh, false);
        }

        internal virtual void OnControlAdded(DuiBaseControl child)
        {
            child.FitSize();
            child.RecordAnchor();
            child.ApplyLayout(w, h);
            Invalidate();
        }

        internal virtual void OnControlRemoved(DuiBaseControl child)
        {
            DSkinBaseControl hc = Host;
            if (hc != null)
            {
                hc.ElementRemoved(child);
                hc.Invalidate();
            }
        }

        internal virtual void OnChildChanged(DuiBaseControl child)
        {
        }

        internal virtual void OnChildSelected(DuiBaseControl child)
        {
        }

        internal virtual void OnTextChanged()
        {
        }

        internal virtual Size GetPreferredSize()
        {
            return Size;
        }

        private void FitSize()
        {
            if (autoSize)
            {
                Size = GetPreferredSize();
            }
        }

        /// <summary>Paints this element and its children; the graphics origin is the parent's top-left.</summary>
        internal void PaintTree(Graphics g, Rectangle visible)
        {
            var own = new Rectangle(x, y, w, h);
            visible.Intersect(own);
            if (!this.visible || visible.IsEmpty)
            {
                return;
            }
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            g.IntersectClip(new Rectangle(0, 0, w, h));
            OnPaint(new PaintEventArgs(g, new Rectangle(0, 0, w, h)));
            visible.Offset(-x, -y);
            foreach (DuiBaseControl c in controls)
            {
                c.PaintTree(g, visible);
            }
            g.Restore(state);
        }

        /// <summary>The deepest visible, enabled element under the point (given in this element's coordinates).</summary>
        internal DuiBaseControl HitTest(Point p)
        {
            for (int i = controls.Count - 1; i >= 0; i--)
            {
                DuiBaseControl c = controls[i];
                if (c.visible && c.enabled && new Rectangle(c.x, c.y, c.w, c.h).Contains(p))
                {
                    return c.HitTest(new Point(p.X - c.x, p.Y - c.y));
                }
            }
            return this;
        }

        internal bool IsInside(DuiBaseControl ancestor)
        {
            for (DuiBaseControl c = this; c != null; c = c.Parent)
            {
                if (c == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        internal const int Down = 0, Up = 1, Move = 2, Click = 3;

        /// <summary>Raises a mouse event here, then on each parent while MouseEventBubble allows it.</summary>
        internal void RaiseMouse(int kind, MouseButtons button, Point p)
        {
            var e = new DuiMouseEventArgs(button, 1, p.X, p.Y, 0);
            switch (kind)
            {
                case Down:
                    OnMouseDown(e);
                    break;
                case Up:
                    OnMouseUp(e);
                    break;
                case Move:
                    OnMouseMove(e);
                    break;
                default:
                    if (MouseClick != null)
                    {
                        MouseClick(this, e);
                    }
                    break;
            }
            if (MouseEventBubble && Parent != null)
            {
                Parent.RaiseMouse(kind, button, new Point(p.X + x, p.Y + y));
            }
        }

        internal virtual void OnMouseDown(DuiMouseEventArgs e)
        {
            if (MouseDown != null)
            {
                MouseDown(this, e);
            }
        }

        internal virtual void OnMouseUp(DuiMouseEventArgs e)
        {
            if (MouseUp != null)
            {
                MouseUp(this, e);
            }
        }

        internal virtual void OnMouseMove(DuiMouseEventArgs e)
        {
            if (MouseMove != null)
            {
                MouseMove(this, e);
            }
        }

        internal virtual void OnMouseEnter(MouseEventArgs e)
        {
            if (MouseEnter != null)
            {
                MouseEnter(this, e);
            }
        }

        internal virtual void OnMouseLeave()
        {
            if (MouseLeave != null)
            {
                MouseLeave(this, EventArgs.Empty);
            }
        }
    }
}
