using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace YL
{
    /// <summary>
    /// Side tab: a FontAwesome glyph in the first 60px (all that shows when the side panel is
    /// folded) and the text after it.
    /// </summary>
    public class TabItem : DuiBaseControl
    {
        private static Font iconFont = new Font("FontAwesome", 18f, GraphicsUnit.Pixel);
        private static Font textFont = new Font("微软雅黑", 15f, GraphicsUnit.Pixel);

        public FontAwesomeChars Icon { get; set; }

        public TabItem()
        {
            Size = new Size(200, 40);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            if (IsSelected)
            {
                using (SolidBrush b = new SolidBrush(Color.FromArgb(40, 255, 255, 255)))
                    g.FillRectangle(b, 0, 0, Width, Height);
                using (SolidBrush b = new SolidBrush(ForeColor))
                    g.FillRectangle(b, 0, 0, 4, Height);
            }
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                g.DrawString(((char)Icon).ToString(), iconFont, brush, new RectangleF(0, 0, 60, Height), sf);
                sf.Alignment = StringAlignment.Near;
                g.DrawString(Text, textFont, brush, new RectangleF(60, 0, Width - 60, Height), sf);
            }
        }
    }
}
