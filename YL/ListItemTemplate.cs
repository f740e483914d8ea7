using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.DirectUI;
using LYPlayer;

namespace YL
{
    /// <summary>
    /// Playlist row bound to one <see cref="LYPlayer.ListItem"/>: name, singer and time in
    /// columns; the playing song is marked with the window colour.
    /// </summary>
    public class ListItemTemplate : DuiBaseControl
    {
        private static Font nameFont = new Font("微软雅黑", 14f, GraphicsUnit.Pixel);
        private static Font infoFont = new Font("微软雅黑", 12f, GraphicsUnit.Pixel);
        private static Color textColor = Color.FromArgb(60, 60, 60);
        private static Color infoColor = Color.Gray;

        public ListItemTemplate()
        {
            Size = new Size(300, 34);
            MouseUp += ListItemTemplate_MouseUp;
        }

        public ListItem ListItem
        {
            get { return RowData as ListItem; }
        }

        private void ListItemTemplate_MouseUp(object sender, DuiMouseEventArgs e)
        {
            // The list has already selected the row on mouse down, so the menu acts on it.
            if (e.Button == MouseButtons.Right)
                SendTask("菜单");
        }

        private bool IsPlaying()
        {
            // Same match as Form1's 定位歌曲: file name, or URL for online songs, ignoring case.
            string playing = MainPlayer.Instance.MusicCore.FileName;
            if (string.IsNullOrEmpty(playing))
                return false;
            playing = playing.ToLower();
            return ListItem.FileName.ToLower() == playing || !string.IsNullOrEmpty(ListItem.Url) && ListItem.Url.ToLower() == playing;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ListItem == null)
                return;
            Graphics g = e.Graphics;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            bool playing = IsPlaying();
            if (IsSelected)
            {
                using (SolidBrush b = new SolidBrush(Color.FromArgb(25, 0, 0, 0)))
                    g.FillRectangle(b, 0, 0, Width, Height);
            }
            if (playing)
            {
                using (SolidBrush b = new SolidBrush(Color.FromArgb(60, Form1.MainColor)))
                    g.FillRectangle(b, 0, 0, Width, Height);
                using (SolidBrush b = new SolidBrush(Form1.MainColor))
                    g.FillRectangle(b, 0, 0, 4, Height);
            }
            string name = string.IsNullOrEmpty(ListItem.Title) ? ListItem.MusicName : ListItem.Title;
            // Columns from the right: time 45px, singer 90px; the name takes the rest.
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (SolidBrush nameBrush = new SolidBrush(textColor))
            using (SolidBrush infoBrush = new SolidBrush(infoColor))
            {
                g.DrawString(name, nameFont, nameBrush, new RectangleF(12, 0, Width - 157, Height), sf);
                g.DrawString(ListItem.Singer, infoFont, infoBrush, new RectangleF(Width - 140, 0, 90, Height), sf);
                sf.Alignment = StringAlignment.Far;
                g.DrawString(ListItem.Time, infoFont, infoBrush, new RectangleF(Width - 50, 0, 45, Height), sf);
            }
        }
    }
}
