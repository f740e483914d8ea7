// Stand-in of the host player's small windows: colour picker, search box, drag badge and song details.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LYPlayer.Music;

namespace LYPlayer
{
    public class ColorForm : Form
    {
        private static readonly Color[] swatches =
        {
            Color.White, Color.Silver, Color.Gray, Color.Black, Color.Red, Color.Orange,
            Color.Gold, Color.LimeGreen, Color.DeepSkyBlue, Color.RoyalBlue, Color.MediumPurple, Color.HotPink
        };
        private readonly Panel preview;
        private Color color = Color.White;

        public ColorForm()
        {
            Text = "选择颜色";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 150);
            for (int i = 0; i < swatches.Length; i++)
            {
                var c = swatches[i];
                var b = new Button
                {
                    Name = "swatch" + i,
                    FlatStyle = FlatStyle.Flat,
                    BackColor = c,
                    Bounds = new Rectangle(10 + i % 6 * 36, 10 + i / 6 * 36, 30, 30)
                };
                b.Click += (s, e) => Color = Color.FromArgb(color.A, c);
                Controls.Add(b);
            }
            preview = new Panel { Name = "preview", BorderStyle = BorderStyle.FixedSingle, Bounds = new Rectangle(230, 10, 60, 66) };
            var more = new Button { Name = "moreButton", Text = "更多...", Bounds = new Rectangle(10, 110, 80, 28) };
            more.Click += (s, e) =>
            {
                using (var d = new ColorDialog { Color = color, FullOpen = true })
                {
                    if (d.ShowDialog(this) == DialogResult.OK)
                        Color = Color.FromArgb(color.A, d.Color);
                }
            };
            var ok = new Button { Name = "okButton", Text = "确定", DialogResult = DialogResult.OK, Bounds = new Rectangle(130, 110, 75, 28) };
            var cancel = new Button { Name = "cancelButton", Text = "取消", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(215, 110, 75, 28) };
            Controls.AddRange(new Control[] { preview, more, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Color = color;
        }

        /// <summary>
        /// The chosen colour; a swatch or the dialog keeps the alpha of the colour given.
        /// </summary>
        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                preview.BackColor = Color.FromArgb(255, value);
            }
        }
    }

    public class SearchForm : Form
    {
        private readonly TextBox box;

        public SearchForm()
        {
            Text = "歌曲搜索";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 32);
            box = new TextBox { Name = "searchBox", Bounds = new Rectangle(6, 6, 268, 20) };
            box.TextChanged += (s, e) => SearchTextChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(box);
        }

        public event EventHandler SearchTextChanged;

        public string SearchText
        {
            get { return box.Text; }
        }
    }

    public class DragIconForm : Form
    {
        public DragIconForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(0, 120, 215);
            ForeColor = Color.White;
            Size = new Size(36, 22);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class MusicDetailsForm : Form
    {
        public MusicDetailsForm(MusicInfo info)
        {
            Text = "歌曲信息";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 150);
            var file = new FileInfo(info.FileName);
            string size = file.Exists ? string.Format("{0:0.00} MB ({1} 字节)", file.Length / 1048576.0, file.Length) : "文件不存在";
            var text = new TextBox
            {
                Name = "detailsBox",
                Multiline = true,
                ReadOnly = true,
                BackColor = SystemColors.Window,
                Dock = DockStyle.Fill,
                Text = string.Join(Environment.NewLine,
                    "文件名: " + file.Name,
                    "路径: " + file.FullName,
                    "大小: " + size,
                    "标题: " + info.Title,
                    "歌手: " + info.Singer,
                    "时长: " + info.Time)
            };
            Controls.Add(text);
        }
    }
}
