// Stand-in of the skin library: the kinds of DirectUI element (label, icon, picture, shape, text box, button, track bar, scroll bar).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.Controls;

namespace DSkin.DirectUI
{
    public class DuiLabel : DuiBaseControl
    {
        public TextEffects TextEffect { get; set; }
        public int EffectValue { get; set; } = 1;
        public TextRenderingHint TextRenderMode { get; set; } = TextRenderingHint.AntiAlias;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render.Text(e.Graphics, Text, Font, ForeColor, e.ClipRectangle, ContentAlignment.TopLeft, TextRenderMode, TextEffect, Color.Empty, EffectValue);
        }

        internal override Size GetPreferredSize()
        {
            return Render.Measure(Text, Font);
        }
    }

    public class DuiIcon : DuiBaseControl
    {
        private FontAwesomeChars icon = FontAwesomeChars.fa_search;
        private float iconSize = 12;
        private GraphicsUnit unit = GraphicsUnit.Pixel;
        private Font iconFont;

        public FontAwesomeChars Icon
        {
            get { return icon; }
            set
            {
                if (icon != value)
                {
                    icon = value;
                    Invalidate();
                }
            }
        }

        public float IconSize
        {
            get { return iconSize; }
            set
            {
                iconSize = value;
                iconFont = null;
                Invalidate();
            }
        }

        public GraphicsUnit GraphicsUnit
        {
            get { return unit; }
            set
            {
                unit = value;
                iconFont = null;
            }
        }

        public Point OriginPoint { get; set; }
        public float RotationAngle { get; set; }
        public SizeF ScaleSize { get; set; } = new SizeF(1, 1);
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleCenter;
        public TextEffects TextEffect
        {
            get { return effect; }
            set
            {
                if (effect != value)
                {
                    effect = value;
                    Invalidate();
                }
            }
        }

        private TextEffects effect;
        public Color EffectColor { get; set; }
        public TextRenderingHint TextRenderMode { get; set; } = TextRenderingHint.AntiAlias;
        public BackgroundRender BackgroundRender { get; } = new BackgroundRender();

        private Font IconFont
        {
            get { return iconFont ?? (iconFont = new Font("FontAwesome", iconSize, unit)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            GraphicsState state = g.Save();
            if (RotationAngle != 0)
            {
                g.TranslateTransform(OriginPoint.X, OriginPoint.Y);
                g.RotateTransform(RotationAngle);
                g.TranslateTransform(-OriginPoint.X, -OriginPoint.Y);
            }
            if (ScaleSize.Width != 1 || ScaleSize.Height != 1)
            {
                g.TranslateTransform(Width / 2f, Height / 2f);
                g.ScaleTransform(ScaleSize.Width, ScaleSize.Height);
                g.TranslateTransform(-Width / 2f, -Height / 2f);
            }
            Render.Text(g, ((char)(int)icon).ToString(), IconFont, ForeColor, e.ClipRectangle, TextAlign, TextRenderMode, effect, EffectColor, 1);
            g.Restore(state);
            BackgroundRender.DrawBorder(g, e.ClipRectangle);
        }

        internal override Size GetPreferredSize()
        {
            return Render.Measure(((char)(int)icon).ToString(), IconFont);
        }
    }

    public class DuiPictureBox : DuiBaseControl
    {
        private Image image;
        internal readonly BackgroundRender render = new BackgroundRender();

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                if (SizeMode == PictureBoxSizeMode.AutoSize && value != null)
                {
                    Size = value.Size;
                }
                Invalidate();
            }
        }

        public Image[] Images { get; set; }
        public PictureBoxSizeMode SizeMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            GraphicsState state = g.Save();
            render.Clip(g, e.ClipRectangle);
            base.OnPaint(e);
            Render.Image(g, image ?? (Images != null && Images.Length > 0 ? Images[0] : null), e.ClipRectangle, SizeMode);
            g.Restore(state);
            render.DrawBorder(g, e.ClipRectangle);
        }

        internal override Size GetPreferredSize()
        {
            return image != null ? image.Size : Size;
        }
    }

    /// <summary>A shape element; StartPaint is raised each time before it paints.</summary>
    public class DuiGraphics : DuiBaseControl
    {
        public event EventHandler StartPaint;

        public DSkinLinearGradientBrush Brush { get; set; }
        public DSkinPen Pen { get; set; }
        public DSkinPointCollection Points { get; } = new DSkinPointCollection();
        public GraphicsTypes GraphicsType { get; set; }
        public SmoothingMode SmoothingMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (StartPaint != null)
            {
                StartPaint(this, EventArgs.Empty);
            }
            base.OnPaint(e);
            if (Points.Count < 3)
            {
                return;
            }
            Graphics g = e.Graphics;
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode;
            Point[] pts = Points.Select(p => new Point(p.X, p.Y)).ToArray();
            if (Brush != null && Brush.Colors.Count > 0)
            {
                using (System.Drawing.Brush b = Brush.Create(e.ClipRectangle))
                {
                    g.FillPolygon(b, pts);
                }
            }
            g.SmoothingMode = old;
        }
    }

    public class DuiTextBox : DuiBaseControl
    {
        private int caret;

        public event EventHandler TextChanged;

        public DuiScrollBar InnerScrollBar { get; } = new DuiScrollBar { Visible = false };
        public int MaxLength { get; set; } = 32767;
        public Color SelectionBackColor { get; set; }

        internal override void OnTextChanged()
        {
            caret = Math.Min(caret, Text.Length);
            if (TextChanged != null)
            {
                TextChanged(this, EventArgs.Empty);
            }
        }

        internal void Type(char c)
        {
            if (c == '\b')
            {
                if (caret > 0)
                {
                    caret--;
                    Text = Text.Remove(caret, 1);
                }
            }
            else if (!char.IsControl(c) && Text.Length < MaxLength)
            {
                caret++;
                Text = Text.Insert(caret - 1, c.ToString());
            }
            Invalidate();
        }

        protected internal override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    caret = Math.Max(0, caret - 1);
                    break;
                case Keys.Right:
                    caret = Math.Min(Text.Length, caret + 1);
                    break;
                case Keys.Home:
                    caret = 0;
                    break;
                case Keys.End:
                    caret = Text.Length;
                    break;
                case Keys.Delete:
                    if (caret < Text.Length)
                    {
                        Text = Text.Remove(caret, 1);
                    }
                    break;
                default:
                    base.OnKeyDown(e);
                    return;
            }
            e.Handled = true;
            Invalidate();
        }

        internal override void OnMouseDown(DuiMouseEventArgs e)
        {
            caret = Text.Length;
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float th = Font.GetHeight(g), top = (Height - th) / 2;
            using (var b = new SolidBrush(ForeColor))
            using (var sf = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap })
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                g.DrawString(Text, Font, b, 2, top, sf);
                DSkinBaseControl hc = Host;
                if (hc != null && hc.Focused && hc.FocusedElement == this)
                {
                    float cx = 2 + (caret == 0 ? 0 : g.MeasureString(Text.Substring(0, caret), Font, PointF.Empty, sf).Width);
                    using (var p = new Pen(ForeColor))
                    {
                        g.DrawLine(p, cx, top, cx, top + th);
                    }
                }
            }
        }
    }

    public class DuiButton : DuiBaseControl
    {
        private bool hover, down;

        public bool AdaptImage { get; set; }
        public Color BaseColor { get; set; } = Color.FromArgb(0, 122, 204);
        public ButtonStyles ButtonStyle { get; set; }
        public Color HoverColor { get; set; }
        public Color PressColor { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleCenter;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Color c = down && !PressColor.IsEmpty ? PressColor : hover && !HoverColor.IsEmpty ? HoverColor
                : ButtonStyle == ButtonStyles.OnlyTransparent ? Color.Empty : BaseColor;
            if (Enabled && c.A > 0)
            {
                using (var b = new SolidBrush(c))
                using (GraphicsPath p = Render.Round(new Rectangle(0, 0, Width - 1, Height - 1), RoundStyle == RoundStyle.All ? 4 : 0))
                {
                    g.FillPath(b, p);
                }
            }
            Render.Text(g, Text, Font, Enabled ? ForeColor : Color.Gray, e.ClipRectangle, TextAlign, TextRenderingHint.AntiAlias, TextEffects.None, Color.Empty, 0);
        }

        internal override void OnMouseEnter(MouseEventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        internal override void OnMouseLeave()
        {
            hover = down = false;
            Invalidate();
            base.OnMouseLeave();
        }

        internal override void OnMouseDown(DuiMouseEventArgs e)
        {
            down = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        internal override void OnMouseUp(DuiMouseEventArgs e)
        {
            down = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        internal override Size GetPreferredSize()
        {
            Size s = Render.Measure(Text, Font);
            return new Size(s.Width + 8, s.Height + 4);
        }
    }

    /// <summary>A slider; dragging the thumb (or pressing on the line) changes Value.</summary>
    public class DuiTrackBar : DuiBaseControl
    {
        private int value, minimum, maximum = 100;
        private bool hover;

        public event EventHandler ValueChanged;

        public bool IsMouseDown { get; private set; }
        public int InnerPadding { get; set; }
        public bool IsEllipsePointButton { get; set; }
        public Color MainLineBorderColor { get; set; }
        public int MainLineBorderWidth { get; set; }
        internal Brush MainLineBrushDown { get; set; }
        internal Brush MainLineBrushUp { get; set; }
        public Color MainLineColorDown { get; set; } = Color.Silver;
        public Color MainLineColorUp { get; set; } = Color.DodgerBlue;
        public int MainLineWidth { get; set; } = 4;
        public Orientation Orientation { get; set; }
        public Color PointButtonBorderColor { get; set; }
        public int PointButtonBorderWidth { get; set; }
        public Color PointButtonHoverColor { get; set; } = Color.White;
        public Image PointButtonHoverImage { get; set; }
        public Color PointButtonNormalColor { get; set; } = Color.White;
        public Image PointButtonNormalImage { get; set; }
        public Color PointButtonPressColor { get; set; } = Color.Gray;
        public Image PointButtonPressImage { get; set; }
        public Size PointButtonSize { get; set; } = new Size(10, 10);

        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                Value = this.value;
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                Value = this.value;
            }
        }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value)
                {
                    return;
                }
                this.value = v;
                Invalidate();
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        private bool Vertical
        {
            get { return Orientation == Orientation.Vertical; }
        }

        private Rectangle Line
        {
            get
            {
                return Vertical
                    ? new Rectangle((Width - MainLineWidth) / 2, InnerPadding, MainLineWidth, Height - 2 * InnerPadding)
                    : new Rectangle(InnerPadding, (Height - MainLineWidth) / 2, Width - 2 * InnerPadding, MainLineWidth);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle line = Line;
            float k = maximum > minimum ? (float)(value - minimum) / (maximum - minimum) : 0;
            int pos = Vertical ? line.Bottom - (int)(line.Height * k) : line.X + (int)(line.Width * k);
            Rectangle done = Vertical ? Rectangle.FromLTRB(line.X, pos, line.Right, line.Bottom) : Rectangle.FromLTRB(line.X, line.Y, pos, line.Bottom);
            Fill(g, MainLineBrushDown, MainLineColorDown, line);
            Fill(g, MainLineBrushUp, MainLineColorUp, done);
            if (MainLineBorderWidth > 0 && MainLineBorderColor.A > 0)
            {
                using (var p = new Pen(MainLineBorderColor, MainLineBorderWidth))
                {
                    g.DrawRectangle(p, line);
                }
            }
            Size s = PointButtonSize;
            var thumb = Vertical ? new Rectangle((Width - s.Width) / 2, pos - s.Height / 2, s.Width, s.Height)
                : new Rectangle(pos - s.Width / 2, (Height - s.Height) / 2, s.Width, s.Height);
            Image img = IsMouseDown ? PointButtonPressImage : hover ? PointButtonHoverImage : PointButtonNormalImage;
            if (img != null)
            {
                g.DrawImage(img, thumb);
                return;
            }
            using (var b = new SolidBrush(IsMouseDown ? PointButtonPressColor : hover ? PointButtonHoverColor : PointButtonNormalColor))
            using (var p = new Pen(PointButtonBorderColor, Math.Max(1, PointButtonBorderWidth)))
            {
                if (IsEllipsePointButton)
                {
                    g.FillEllipse(b, thumb);
                }
                else
                {
                    g.FillRectangle(b, thumb);
                }
                if (PointButtonBorderWidth > 0 && PointButtonBorderColor.A > 0)
                {
                    if (IsEllipsePointButton)
                    {
                        g.DrawEllipse(p, thumb);
                    }
                    else
                    {
                        g.DrawRectangle(p, thumb);
                    }
                }
            }
        }

        private static void Fill(Graphics g, Brush brush, Color color, Rectangle r)
        {
            if (brush != null)
            {
                g.FillRectangle(brush, r);
            }
            else if (color.A > 0)
            {
                using (var b = new SolidBrush(color))
                {
                    g.FillRectangle(b, r);
                }
            }
        }

        private void SetFromPoint(Point p)
        {
            Rectangle line = Line;
            double k = Vertical ? (double)(line.Bottom - p.Y) / Math.Max(1, line.Height) : (double)(p.X - line.X) / Math.Max(1, line.Width);
            Value = minimum + (int)Math.Round(Math.Max(0, Math.Min(1, k)) * (maximum - minimum));
        }

        internal override void OnMouseDown(DuiMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsMouseDown = true;
                SetFromPoint(e.Location);
            }
            base.OnMouseDown(e);
        }

        internal override void OnMouseMove(DuiMouseEventArgs e)
        {
            if (IsMouseDown)
            {
                SetFromPoint(e.Location);
            }
            base.OnMouseMove(e);
        }

        internal override void OnMouseUp(DuiMouseEventArgs e)
        {
            IsMouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        internal override void OnMouseEnter(MouseEventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        internal override void OnMouseLeave()
        {
            hover = false;
            Invalidate();
            base.OnMouseLeave();
        }
    }

    /// <summary>A vertical scroll bar: its thumb shows and sets a 0..1 position.</summary>
    public class DuiScrollBar : DuiBaseControl
    {
        private double value, ratio = 1;
        private int grab = -1;
        internal Action<double> Scrolled;

        internal void SetState(double value, double ratio)
        {
            this.value = value;
            this.ratio = ratio;
            Invalidate();
        }

        private Rectangle Thumb
        {
            get
            {
                int th = Math.Min(Height, Math.Max(20, (int)(Height * ratio)));
                return new Rectangle(0, (int)((Height - th) * value), Width, th);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ratio < 1)
            {
                Rectangle t = Thumb;
                t.Inflate(-2, -1);
                using (var b = new SolidBrush(Color.FromArgb(140, 128, 128, 128)))
                {
                    e.Graphics.FillRectangle(b, t);
                }
            }
        }

        internal override void OnMouseDown(DuiMouseEventArgs e)
        {
            Rectangle t = Thumb;
            grab = t.Contains(e.Location) ? e.Y - t.Y : t.Height / 2;
            Drag(e.Y);
            base.OnMouseDown(e);
        }

        internal override void OnMouseMove(DuiMouseEventArgs e)
        {
            if (grab >= 0)
            {
                Drag(e.Y);
            }
            base.OnMouseMove(e);
        }

        internal override void OnMouseUp(DuiMouseEventArgs e)
        {
            grab = -1;
            base.OnMouseUp(e);
        }

        private void Drag(int y)
        {
            int room = Height - Thumb.Height;
            if (room > 0 && Scrolled != null)
            {
                Scrolled(Math.Max(0, Math.Min(1, (double)(y - grab) / room)));
            }
        }
    }
}

namespace DSkin.Controls
{
    public class DSkinPoint
    {
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class DSkinPointCollection : List<DSkinPoint>
    {
    }

    public class BlendColor
    {
        public Color Color { get; set; }
        public float Position { get; set; }
    }

    public class BlendColorCollection : List<BlendColor>
    {
    }

    /// <summary>A vertical gradient through the colours at their positions (0 = top, 1 = bottom).</summary>
    public class DSkinLinearGradientBrush
    {
        public BlendColorCollection Colors { get; } = new BlendColorCollection();
        public bool GammaCorrection { get; set; }
        public WrapMode WrapMode { get; set; } = WrapMode.Tile;

        internal Brush Create(Rectangle r)
        {
            if (Colors.Count == 1)
            {
                return new SolidBrush(Colors[0].Color);
            }
            BlendColor[] stops = Colors.OrderBy(c => c.Position).ToArray();
            var brush = new LinearGradientBrush(new Rectangle(r.X, r.Y, Math.Max(1, r.Width), Math.Max(1, r.Height)), stops[0].Color, stops[stops.Length - 1].Color, 90f);
            var blend = new ColorBlend(stops.Length + 2);
            blend.Colors = new[] { stops[0].Color }.Concat(stops.Select(s => s.Color)).Concat(new[] { stops[stops.Length - 1].Color }).ToArray();
            blend.Positions = new[] { 0f }.Concat(stops.Select(s => Math.Max(0, Math.Min(1, s.Position)))).Concat(new[] { 1f }).ToArray();
            brush.InterpolationColors = blend;
            brush.GammaCorrection = GammaCorrection;
            brush.WrapMode = WrapMode;
            return brush;
        }
    }

    public class DSkinPen : Component
    {
        public DSkinPen(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public Color Color { get; set; } = Color.Black;
        public float[] CompoundArray { get; set; }
        public float[] DashPattern { get; set; }
        public LineCap EndCap { get; set; }
    }
}
