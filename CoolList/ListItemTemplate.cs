using System;
using System.Drawing;
using System.Windows.Forms;
using DSkin.DirectUI;
using LYPlayer;

namespace CoolList
{
    /// <summary>
    /// One playlist row bound to a ListItem: the song name at the left and its time at the right,
    /// in PlayForeColor for the playing song and AllForeColor for the others.
    /// </summary>
    public class ListItemTemplate : DuiBaseControl
    {
        public static Color PlayForeColor { get; set; } = Color.FromArgb(105, 200, 254);
        public static Color AllForeColor { get; set; } = Color.White;

        public ListItemTemplate()
        {
            Size = new Size(200, 30);
        }

        public ListItem ListItem
        {
            get { return RowData as ListItem; }
        }

        public string FileName
        {
            get { return ListItem.FileName; }
        }

        public string MusicName
        {
            get { return ListItem.MusicName; }
        }

        /// <summary>
        /// The playing song is matched as Form1 does: by file path or, for online songs, by Url,
        /// case-insensitively.
        /// </summary>
        private bool IsPlaying
        {
            get
            {
                var playing = MainPlayer.Instance == null ? null : MainPlayer.Instance.MusicCore.FileName;
                return !string.IsNullOrEmpty(playing) && (string.Equals(FileName, playing, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(ListItem.Url, playing, StringComparison.OrdinalIgnoreCase));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ListItem == null)
            {
                return;
            }
            var g = e.Graphics;
            if (IsSelected)
            {
                using (var back = new SolidBrush(Color.FromArgb(40, AllForeColor)))
                {
                    g.FillRectangle(back, 0, 0, Width, Height);
                }
            }
            using (var brush = new SolidBrush(IsPlaying ? PlayForeColor : AllForeColor))
            using (var format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                var time = ListItem.Time ?? "";
                var timeWidth = (int)g.MeasureString(time, Font).Width + 8;
                g.DrawString(ListItem.MusicName, Font, brush, new RectangleF(8, 0, Width - 8 - timeWidth, Height), format);
                format.Alignment = StringAlignment.Far;
                g.DrawString(time, Font, brush, new RectangleF(0, 0, Width - 8, Height), format);
            }
        }
    }
}
