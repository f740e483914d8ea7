// Stand-in of the skin library: host controls that paint a DirectUI element tree and route mouse and keys to it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>
    /// A control hosting DUIControls. OnPaint fills BackColor and BackgroundImage, raises Paint, then paints
    /// the elements on top. Mouse input goes to the element under the pointer (or the one pressed), keys to
    /// the element last pressed.
    /// </summary>
    public class DSkinBaseControl : Control
    {
        internal readonly DuiBaseControl root = new DuiBaseControl();
        private DuiBaseControl hover, captured;
        private Point downPoint;
        private ToolTip tip;

        public DSkinBaseControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
            root.host = this;
        }

        public DuiControlCollection DUIControls
        {
            get { return root.Controls; }
        }

        internal DuiBaseControl FocusedElement { get; private set; }

        internal DuiBaseControl HoverElement
        {
            get { return hover; }
        }

        internal void ElementRemoved(DuiBaseControl element)
        {
            if (hover != null && hover.IsInside(element))
            {
                hover = null;
            }
            if (captured != null && captured.IsInside(element))
            {
                captured = null;
            }
            if (FocusedElement != null && FocusedElement.IsInside(element))
            {
                FocusedElement = null;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            root.SetBounds(0, 0, ClientSize.Width, ClientSize.Height, false);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackColor.A < 255)
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (BackColor.A > 0)
            {
                using (var b = new SolidBrush(BackColor))
                {
                    g.FillRectangle(b, ClientRectangle);
                }
            }
            if (BackgroundImage != null)
            {
                if (BackgroundImageLayout == ImageLayout.Tile)
                {
                    using (var tb = new TextureBrush(BackgroundImage))
                    {
                        g.FillRectangle(tb, ClientRectangle);
                    }
                }
                else
                {
                    Render.Image(g, BackgroundImage, ClientRectangle, BackgroundImageLayout == ImageLayout.Stretch ? PictureBoxSizeMode.StretchImage
                        : BackgroundImageLayout == ImageLayout.Zoom ? PictureBoxSizeMode.Zoom
                        : BackgroundImageLayout == ImageLayout.Center ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal);
                }
            }
            base.OnPaint(e);
            root.PaintTree(g, ClientRectangle);
            OnLayeredPaint(e);
        }

        internal virtual void OnLayeredPaint(PaintEventArgs e)
        {
        }

        private Point ToElement(DuiBaseControl element, Point p)
        {
            Point o = element.LocationToControl;
            return new Point(p.X - o.X, p.Y - o.Y);
        }

        private void SetHover(DuiBaseControl element, MouseEventArgs e)
        {
            if (element == hover)
            {
                return;
            }
            if (hover != null)
            {
                hover.OnMouseLeave();
            }
            hover = element;
            Invalidate();
            if (element == null)
            {
                return;
            }
            element.OnMouseEnter(e);
            Cursor = element.Cursor ?? Cursors.Default;
            if (tip == null)
            {
                tip = new ToolTip();
            }
            tip.SetToolTip(this, element.ToolTip);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DuiBaseControl hit = root.HitTest(e.Location);
            SetHover(hit, e);
            DuiBaseControl target = captured ?? hit;
            if (target != root)
            {
                target.RaiseMouse(DuiBaseControl.Move, e.Button, ToElement(target, e.Location));
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (captured == null)
            {
                SetHover(null, null);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanFocus)
            {
                Focus();
            }
            DuiBaseControl hit = root.HitTest(e.Location);
            captured = hit;
            FocusedElement = hit;
            downPoint = e.Location;
            ElementMouseDown(hit, e);
            if (hit != root)
            {
                hit.RaiseMouse(DuiBaseControl.Down, e.Button, ToElement(hit, e.Location));
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            DuiBaseControl target = captured;
            captured = null;
            if (target == null || target == root)
            {
                return;
            }
            target.RaiseMouse(DuiBaseControl.Up, e.Button, ToElement(target, e.Location));
            DuiBaseControl hit = root.HitTest(e.Location);
            if (hit.IsInside(target) && target.Host == this)
            {
                bool moved = Math.Abs(e.X - downPoint.X) > 4 || Math.Abs(e.Y - downPoint.Y) > 4;
                ElementMouseClick(target, e, moved);
                target.RaiseMouse(DuiBaseControl.Click, e.Button, ToElement(target, e.Location));
            }
            SetHover(hit, e);
        }

        internal virtual void ElementMouseDown(DuiBaseControl hit, MouseEventArgs e)
        {
        }

        internal virtual void ElementMouseClick(DuiBaseControl target, MouseEventArgs e, bool moved)
        {
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData & Keys.KeyCode) != Keys.Tab || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && FocusedElement != null && FocusedElement != root && FocusedElement.Host == this)
            {
                FocusedElement.OnKeyDown(e);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            var box = FocusedElement as DuiTextBox;
            if (box != null && box.Host == this)
            {
                box.Type(e.KeyChar);
                e.Handled = true;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && tip != null)
            {
                tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A host panel for child controls and elements; LayeredPaintEvent follows its painting.</summary>
    public class DSkinPanel : DSkinBaseControl
    {
        private Borders borders;

        public event EventHandler<PaintEventArgs> LayeredPaintEvent;

        public Borders Borders
        {
            get { return borders ?? (borders = new Borders()); }
        }

        public Image RightBottom { get; set; }

        internal override void OnLayeredPaint(PaintEventArgs e)
        {
            if (borders != null)
            {
                borders.Draw(e.Graphics, ClientRectangle);
            }
            if (LayeredPaintEvent != null)
            {
                LayeredPaintEvent(this, e);
            }
        }
    }
}
