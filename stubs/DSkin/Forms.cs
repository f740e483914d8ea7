// Stand-in of the skin library: the borderless skinned form with its own caption and system buttons, and the message box.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace DSkin.Forms
{
    public class SysBox
    {
        public Color NormalColor { get; set; } = Color.Black;
    }

    public class SystemButton
    {
        public Image Image { get; set; }
        public string Name { get; set; }
        public string ToolTip { get; set; }
    }

    public class SystemButtonCollection : List<SystemButton>
    {
    }

    public class SystemButtonMouseClickEventArgs : EventArgs
    {
        internal SystemButtonMouseClickEventArgs(SystemButton button)
        {
            Button = button;
        }

        public SystemButton Button { get; private set; }
    }

    /// <summary>
    /// A borderless form drawing a 30 px caption (icon, text, system buttons). Controls are laid out
    /// inside a 4 px frame below the caption, further moved by Padding (negative values reach into it).
    /// Pressing the caption moves the form; the close, maximise and minimise buttons act at once, the
    /// extra SystemButtons raise SystemButtonMouseClick.
    /// </summary>
    public class DSkinForm : Form
    {
        private const int CaptionHeight = 30, Frame = 4, ButtonWidth = 32;
        private int hoverButton = -1, pressedButton = -1;
        private bool moving;
        private Point dragStart;
        private ToolTip tip;

        public DSkinForm()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            FormBorderStyle = FormBorderStyle.None;
            AllowDrop = true;
        }

        public event EventHandler<SystemButtonMouseClickEventArgs> SystemButtonMouseClick;

        public Color BorderColor { get; set; }
        public bool CanResize { get; set; } = true;
        public Color CaptionColor { get; set; } = Color.Black;
        public Font CaptionFont { get; set; }
        public TextShowModes CaptionShowMode { get; set; }
        public SysBox CloseBox { get; } = new SysBox();
        public SysBox MaxBox { get; } = new SysBox();
        public SysBox MinBox { get; } = new SysBox();
        public SysBox NormalBox { get; } = new SysBox();
        public bool DoubleClickMaximized { get; set; } = true;
        public bool DragChangeBackImage { get; set; }
        public bool DrawIcon { get; set; } = true;
        public bool EnableAnimation { get; set; }
        public Color HaloColor { get; set; }
        public Rectangle IconRectangle { get; set; } = new Rectangle(6, 7, 16, 16);
        public bool ShowSystemButtons { get; set; } = true;
        public SystemButtonCollection SystemButtons { get; } = new SystemButtonCollection();

        /// <summary>Kept but not applied: the skin library's forms keep the sizes that their designers give.</summary>
        public new AutoScaleMode AutoScaleMode { get; set; }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X + Frame, r.Y + CaptionHeight, r.Width - 2 * Frame, r.Height - CaptionHeight - Frame);
            }
        }

        /// <summary>A see-through back colour cannot reach the desktop here: it is shown as if laid over black.</summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color c = BackColor;
            e.Graphics.Clear(Color.FromArgb(c.R * c.A / 255, c.G * c.A / 255, c.B * c.A / 255));
            if (BackgroundImage != null)
            {
                e.Graphics.DrawImage(BackgroundImage, ClientRectangle);
            }
        }

        /// <summary>Windows moved on screen (a slide in) get no expose event for their child controls here.</summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            Invalidate(true);
        }

        /// <summary>Windows Forms keeps a form at least MinimumSize big; Mono lets a smaller size through.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
        }

        /// <summary>The caption buttons from the right: close, maximise, minimise, then the extra ones.</summary>
        private List<object> Buttons()
        {
            var list = new List<object>();
            if (ShowSystemButtons)
            {
                list.Add(CloseBox);
                if (MaximizeBox)
                {
                    list.Add(MaxBox);
                }
                if (MinimizeBox)
                {
                    list.Add(MinBox);
                }
                list.AddRange(SystemButtons);
            }
            return list;
        }

        private Rectangle ButtonRect(int index)
        {
            return new Rectangle(ClientSize.Width - Frame - ButtonWidth * (index + 1), 1, ButtonWidth, 24);
        }

        private int ButtonAt(Point p)
        {
            int n = Buttons().Count;
            for (int i = 0; i < n; i++)
            {
                if (ButtonRect(i).Contains(p))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            List<object> buttons = Buttons();
            if (CaptionShowMode != TextShowModes.None)
            {
                int x = 8;
                if (DrawIcon && Icon != null)
                {
                    g.DrawIcon(Icon, IconRectangle);
                    x = IconRectangle.Right + 6;
                }
                var r = new Rectangle(x, 0, ClientSize.Width - x - buttons.Count * ButtonWidth - Frame, CaptionHeight);
                Render.Text(g, Text, CaptionFont ?? Font, CaptionColor, r, ContentAlignment.MiddleLeft, TextRenderingHint.AntiAlias, TextEffects.None, Color.Empty, 0);
            }
            for (int i = 0; i < buttons.Count; i++)
            {
                Rectangle r = ButtonRect(i);
                if (i == hoverButton)
                {
                    using (var b = new SolidBrush(buttons[i] == CloseBox ? Color.FromArgb(200, 232, 17, 35) : Color.FromArgb(60, 255, 255, 255)))
                    {
                        g.FillRectangle(b, r);
                    }
                }
                int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
                var button = buttons[i] as SystemButton;
                if (button != null)
                {
                    if (button.Image != null)
                    {
                        g.DrawImage(button.Image, cx - 8, cy - 8, 16, 16);
                    }
                    continue;
                }
                bool restore = buttons[i] == MaxBox && WindowState == FormWindowState.Maximized;
                using (var p = new Pen(restore ? NormalBox.NormalColor : ((SysBox)buttons[i]).NormalColor))
                {
                    if (buttons[i] == CloseBox)
                    {
                        g.DrawLine(p, cx - 5, cy - 5, cx + 5, cy + 5);
                        g.DrawLine(p, cx - 5, cy + 5, cx + 5, cy - 5);
                    }
                    else if (buttons[i] == MinBox)
                    {
                        g.DrawLine(p, cx - 5, cy + 4, cx + 5, cy + 4);
                    }
                    else
                    {
                        g.DrawRectangle(p, cx - 5, cy - 5, 10, 10);
                        if (restore)
                        {
                            g.DrawLines(p, new[] { new Point(cx - 3, cy - 7), new Point(cx + 7, cy - 7), new Point(cx + 7, cy + 3) });
                        }
                    }
                }
            }
            if (BorderColor.A > 0)
            {
                using (var p = new Pen(BorderColor))
                {
                    g.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (moving)
            {
                Location = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
                return;
            }
            int i = ButtonAt(e.Location);
            if (i != hoverButton)
            {
                hoverButton = i;
                var b = i < 0 ? null : Buttons()[i] as SystemButton;
                if (tip == null)
                {
                    tip = new ToolTip();
                }
                tip.SetToolTip(this, b == null ? null : b.ToolTip);
                Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight));
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hoverButton = -1;
            Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            pressedButton = ButtonAt(e.Location);
            if (pressedButton < 0 && e.Y < CaptionHeight && WindowState != FormWindowState.Maximized)
            {
                moving = true;
                dragStart = e.Location;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            moving = false;
            int i = ButtonAt(e.Location);
            if (i >= 0 && i == pressedButton)
            {
                object b = Buttons()[i];
                if (b == CloseBox)
                {
                    Close();
                }
                else if (b == MaxBox)
                {
                    WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                }
                else if (b == MinBox)
                {
                    WindowState = FormWindowState.Minimized;
                }
                else if (SystemButtonMouseClick != null)
                {
                    SystemButtonMouseClick(this, new SystemButtonMouseClickEventArgs((SystemButton)b));
                }
            }
            pressedButton = -1;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickMaximized && MaximizeBox && e.Y < CaptionHeight && ButtonAt(e.Location) < 0)
            {
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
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

    /// <summary>A modal message box on a skinned form; returns the button pressed (Cancel when closed).</summary>
    public static class DSkinMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            DialogResult[] results = buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                : buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                : buttons == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }
                : buttons == MessageBoxButtons.RetryCancel ? new[] { DialogResult.Retry, DialogResult.Cancel }
                : buttons == MessageBoxButtons.AbortRetryIgnore ? new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }
                : new[] { DialogResult.OK };
            var names = new Dictionary<DialogResult, string>
            {
                { DialogResult.OK, "确定" }, { DialogResult.Cancel, "取消" }, { DialogResult.Yes, "是" }, { DialogResult.No, "否" },
                { DialogResult.Retry, "重试" }, { DialogResult.Abort, "中止" }, { DialogResult.Ignore, "忽略" }
            };
            using (var f = new DSkinForm { Text = caption, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, TopMost = true,
                StartPosition = FormStartPosition.CenterScreen, BackColor = Color.White, BorderColor = Color.Gray })
            {
                var label = new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
                foreach (DialogResult r in Enumerable.Reverse(results))
                {
                    var b = new Button { Text = names[r], DialogResult = r, Width = 75 };
                    panel.Controls.Add(b);
                    if (r == results[0])
                    {
                        f.AcceptButton = b;
                    }
                }
                f.Controls.Add(label);
                f.Controls.Add(panel);
                f.ClientSize = new Size(Math.Max(280, TextRenderer.MeasureText(text, f.Font).Width + 60), 150);
                return f.ShowDialog();
            }
        }
    }
}
