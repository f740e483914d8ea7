// Stand-in of the host player's desktop-lyric window: hosts DirectUI elements and paints the current lyric line.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Controls;
using LYPlayer.Music;

namespace LYPlayer
{
    public class LyricForm : Form
    {
        private readonly DSkinBaseControl host;
        private readonly Timer timer;
        private readonly Font font = new Font(FontFamily.GenericSansSerif, 30f, FontStyle.Bold, GraphicsUnit.Pixel);
        private bool backgroundVisible;

        internal LyricForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(40, 40, 40);
            Text = "桌面歌词";
            var area = Screen.PrimaryScreen.WorkingArea;
            Bounds = new Rectangle(area.Left + (area.Width - 800) / 2, area.Bottom - 160, 800, 120);
            host = new DSkinBaseControl { Dock = DockStyle.Fill, BackColor = BackColor };
            host.Paint += Host_Paint;
            Controls.Add(host);
            timer = new Timer { Interval = 50 };
            timer.Tick += Timer_Tick;
            timer.Start();
            // The lyric tracker stays on while this window is shown, whatever other handlers decide.
            LyricManager.EnabledChanging += (s, e) => e.Result = e.Result || Visible;
        }

        public event EventHandler<PaintEventArgs> LyricPaint;
        public event EventHandler BackgroundVisibleChanged;

        public DSkin.DirectUI.DuiControlCollection DUIControls
        {
            get { return host.DUIControls; }
        }

        /// <summary>
        /// True while the mouse is over the window.
        /// </summary>
        public bool BackgroundVisible
        {
            get { return backgroundVisible; }
        }

        public Size LyricsPanelSize
        {
            get { return host.ClientSize; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            LyricManager.Enabled = Visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                font.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            bool over = Bounds.Contains(Cursor.Position);
            if (over != backgroundVisible)
            {
                backgroundVisible = over;
                BackgroundVisibleChanged?.Invoke(this, EventArgs.Empty);
            }
            host.Invalidate();
        }

        private void Host_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            if (backgroundVisible)
            {
                using (var brush = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
                    g.FillRectangle(brush, host.ClientRectangle);
            }
            string text;
            double progress = 0;
            int index = LyricManager.CurrentIndex;
            if (index >= 0 && index < LyricManager.LrcList.Count)
            {
                text = LyricManager.LrcList[index].Text;
                progress = LyricManager.LrcList[index].Progress;
            }
            else
            {
                var core = MainPlayer.Instance == null ? null : MainPlayer.Instance.MusicCore;
                text = core == null || core.Stream == 0 || core.TagsInfo == null ? "" : core.TagsInfo.Title;
            }
            if (!string.IsNullOrEmpty(text))
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                var size = g.MeasureString(text, font);
                float x = Math.Max(0, (host.Width - size.Width) / 2);
                float y = (host.Height - size.Height) / 2;
                g.DrawString(text, font, Brushes.White, x, y);
                if (progress > 0)
                {
                    var state = g.Save();
                    g.SetClip(new RectangleF(x, y, (float)(size.Width * progress), size.Height), CombineMode.Intersect);
                    using (var brush = new SolidBrush(Color.FromArgb(255, 200, 60)))
                        g.DrawString(text, font, brush, x, y);
                    g.Restore(state);
                }
            }
            LyricPaint?.Invoke(this, e);
        }
    }
}
