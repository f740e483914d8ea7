/*
 * Overlays scrolling, time-stamped comments on the player's lyric window. Initialize reads the
 * font, colors and show flag from a config file next to the assembly. It adds a toggle label, a
 * compose label and the InputBox to the lyric window, hooks the window's paint and background
 * events, and starts a polling thread. That thread detects a track change, downloads the track's
 * comments and rebuilds the list on the UI thread. LyricForm_LyricPaint then places, moves and
 * draws each due item on every paint. The font and color setters save to the config and rebuild
 * the font or brushes in use.
 */
namespace MellaVia
{
    using DSkin;
    using DSkin.Common;
    using DSkin.DirectUI;
    using DSkin.Forms;
    using LYPlayer;
    using LYPlayer.Music;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Text;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class Plugin : IPlugin, IDisposable
    {
        /// <summary>
        /// Hidden compose panel that fills the lyric window; the compose label shows it while
        /// playback is not stopped.
        /// </summary>
        private InputBox box = new InputBox { Dock = DockStyle.Fill, Visible = false };
        private Form1 form;
        private ToolStripMenuItem toolStripMenuItem;
        /// <summary>
        /// Controls both drawing and downloading of comments; the toggle label flips it and saves
        /// it under ShowBarrage.
        /// </summary>
        private bool show = false;
        /// <summary>
        /// File name of the track whose comments were last requested; a mismatch triggers a new
        /// download.
        /// </summary>
        private string lastFileName = string.Empty;
        private DuiLabel dm;
        private DuiLabel fdm;
        private FontStyle fontStyle;
        private int fontSize;
        private string fontName;
        private Config config;
        private System.Threading.Thread thread;
        /// <summary>
        /// Items of the current track; the download thread changes it only through Invoke, so it is
        /// touched on the UI thread.
        /// </summary>
        private List<BarrageItem> list = new List<BarrageItem>();
        /// <summary>
        /// Next vertical slot, in pixels, for an item being placed; it advances by one font height
        /// per item and wraps back to 5.
        /// </summary>
        private int top = 5;
        private Font font;
        private Color[] colors;
        /// <summary>
        /// brushes[i] is a solid brush for colors[i]; the Colors setter and Initialize rebuild the
        /// two together.
        /// </summary>
        private Brush[] brushes;

        public MainPlayer MainPlayer { get; set; }

        public ToolStripMenuItem ToolStripMenuItem
        {
            get
            {
                // The menu item and its handler are created once, on first read; the settings form
                // is recreated only if it was never made or has been closed.
                if (this.toolStripMenuItem == null)
                {
                    this.toolStripMenuItem = new ToolStripMenuItem("弹幕设置");
                    this.toolStripMenuItem.Click += delegate (object a, EventArgs e) {
                        if ((this.form == null) || this.form.IsDisposed)
                        {
                            this.form = new Form1();
                            this.form.Plugin = this;
                        }
                        this.form.Show();
                    };
                }
                return this.toolStripMenuItem;
            }
        }

        internal List<BarrageItem> List
        {
            get
            {
                return this.list;
            }
        }

        public string FontName
        {
            get
            {
                return this.fontName;
            }
            set
            {
                // An unchanged value is ignored, so the font is not rebuilt and the config is not
                // rewritten.
                if (this.fontName != value)
                {
                    this.fontName = value;
                    this.RenewFont();
                    this.config.SetValue("FontName", value);
                }
            }
        }

        public int FontSize
        {
            get
            {
                return this.fontSize;
            }
            set
            {
                if (this.fontSize != value)
                {
                    this.fontSize = value;
                    this.RenewFont();
                    this.config.SetValue("FontSize", value.ToString());
                }
            }
        }

        public FontStyle FontStyle
        {
            get
            {
                return this.fontStyle;
            }
            set
            {
                if (this.fontStyle != value)
                {
                    this.fontStyle = value;
                    this.RenewFont();
                    this.config.SetValue("FontStyle", value.ToString());
                }
            }
        }

        /// <summary>
        /// Builds the comment font again from the name, size and style, so each comment is measured again.
        /// </summary>
        private void RenewFont()
        {
            this.font.Dispose();
            // Size is in pixels, the same unit Initialize uses.
            this.font = new Font(this.fontName, this.fontSize, this.fontStyle, GraphicsUnit.Pixel);
            foreach (BarrageItem item in this.list)
            {
                item.Size = Size.Empty;
            }
        }

        public Color[] Colors
        {
            get
            {
                return this.colors;
            }
            set
            {
                // This compares array references, so assigning a new array passes, but editing the
                // current array in place and assigning it back is ignored.
                if (this.colors != value)
                {
                    this.colors = value;
                    string colorsValue = string.Empty;
                    foreach (Color color in value)
                    {
                        // Each color is stored as A,R,G,B joined by |; opaque red then white give
                        // 255,255,0,0|255,255,255,255 once the trailing | is trimmed.
                        colorsValue = colorsValue + string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B) + "|";
                    }
                    this.brushes = new Brush[this.colors.Length];
                    for (int i = 0; i < this.brushes.Length; i++)
                    {
                        this.brushes[i] = new SolidBrush(ControlRender.ToColor(this.colors[i]));
                    }
                    this.config.SetValue("Colors", colorsValue.TrimEnd('|'));
                }
            }
        }

        private void LyricForm_BackgroundVisibleChanged(object sender, EventArgs e)
        {
            // The toggle label follows the lyric background's visibility; the compose label needs
            // both that and show.
            this.dm.Visible = this.MainPlayer.LyricForm.BackgroundVisible;
            this.fdm.Visible = this.show && this.MainPlayer.LyricForm.BackgroundVisible;
        }

        private void LyricForm_LyricPaint(object sender, PaintEventArgs e)
        {
            if (this.show)
            {
                Graphics graphics = e.Graphics;
                graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                // Play position in milliseconds, the same unit as StartTime.
                int time = (int) (this.MainPlayer.MusicCore.CurrentTime * 1000.0);
                for (int i = 0; i < this.list.Count; i++)
                {
                    BarrageItem item = this.list[i];
                    // Measured lazily: on the first paint of an item, and again after RenewFont
                    // clears the size.
                    if (item.Size.IsEmpty)
                    {
                        item.Size = TextRenderer.MeasureText(item.Text, this.font);
                    }
                    Rectangle rectangle = new Rectangle(item.Left - 2, item.Top, item.Size.Width, item.Size.Height);
                    // An item is drawn only while its bounds meet the clip area and the time is 0
                    // to under 25 seconds past its start; with StartTime 10000 it qualifies from
                    // 10000 through 34999.
                    if (rectangle.IntersectsWith(e.ClipRectangle) && ((time >= item.StartTime) && ((time - item.StartTime) < 25000)))
                    {
                        // Top 0 marks an unplaced item, which takes the current slot. With font
                        // height 20 and panel height 100, items get slots 5, 25, 45 and 65. After
                        // that, top becomes 85, and 85+20 exceeds 100, so the next slot is 5.
                        if (item.Top == 0)
                        {
                            item.Top = this.top;
                            this.top += this.font.Height;
                            if ((this.top + this.font.Height) > this.MainPlayer.LyricForm.LyricsPanelSize.Height)
                            {
                                this.top = 5;
                            }
                        }
                        // Items move two pixels left per paint, and only while playing, so scroll
                        // speed follows the repaint rate.
                        if (this.MainPlayer.MusicCore.PlayState == PlayStates.playing)
                        {
                            item.Left -= 2;
                        }
                        graphics.DrawString(item.Text, this.font, item.Brush, item.Left, item.Top);
                    }
                    else if (item.StartTime > time)
                    {
                        // Items not yet due are parked at the clip width so they enter from the
                        // right.
                        item.Left = e.ClipRectangle.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the first brush and starts at the lyric panel's right edge; Top is not set here,
        /// and the paint handler places the item.
        /// </summary>
        public void AddBarrageItem(string content, int startTime)
        {
            this.list.Add(new BarrageItem { 
                Brush = this.brushes[0],
                StartTime = startTime,
                Text = content,
                Left = this.MainPlayer.LyricForm.LyricsPanelSize.Width
            });
        }

        /// <summary>
        /// Polls every 50 ms. The track check runs on the UI thread through Invoke, and the
        /// download runs on this thread, outside the UI thread.
        /// </summary>
        private void IniThread()
        {
            thread =  new System.Threading.Thread(delegate () {
                while (true)
                {
                    Thread.Sleep(50);
                    string songName = string.Empty;
                    string singerName = string.Empty;
                    bool loadBarrage = false;
                    try
                    {
                        this.MainPlayer.Invoke(new MethodInvoker(() => {
                            // lastFileName changes only while show is on, so a track that changes
                            // while comments are hidden loads once show is turned back on.
                            if (((this.lastFileName != this.MainPlayer.MusicCore.TagsInfo.FileName) && this.show) && !string.IsNullOrEmpty(this.MainPlayer.MusicCore.FileName))
                            {
                                // Clearing at once stops the previous track's items from drawing
                                // during the download.
                                this.list.Clear();
                                this.lastFileName = this.MainPlayer.MusicCore.TagsInfo.FileName;
                                loadBarrage = true;
                                songName = MainPlayer.Instance.MusicCore.TagsInfo.Title;
                                singerName = MainPlayer.Instance.MusicCore.TagsInfo.Artist;
                            }
                        }));
                    }
                    catch (InvalidOperationException)
                    {
                        // The player's window is gone (ObjectDisposedException is one too): the download thread ends with it.
                        return;
                    }
                    if (loadBarrage)
                    {
                        loadBarrage = false;
                        try
                        {
                            // A GET with title and artist percent-escaped; the UTF-8 reply is
                            // iterated as an array of objects with StartTime and Content.
                            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(new Uri(string.Format(MainPlayer.ServiceWeb + "/Barrage/GetBarrages?song={0}&singer={1}", Uri.EscapeDataString(songName), Uri.EscapeDataString(singerName))));
                            using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
                            {
                                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                                {
                                    JToken token = JToken.Parse(reader.ReadToEnd());
                                    this.MainPlayer.Invoke(new MethodInvoker(delegate {
                                        // The list is rebuilt on the UI thread, and items cycle
                                        // through the brushes: with 3 colors, the 4th item reuses
                                        // the first brush.
                                        this.list.Clear();
                                        int index = 0;
                                        foreach (JToken barrage in token)
                                        {
                                            BarrageItem item = new BarrageItem {
                                                Brush = this.brushes[index % this.brushes.Length],
                                                StartTime = barrage["StartTime"].ToString().ToInt(),
                                                Text = barrage["Content"].ToString()
                                            };
                                            this.list.Add(item);
                                            index++;
                                        }
                                    }));
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // Failures are only written to the console; lastFileName has already
                            // changed, so the same track is not requested again.
                            Console.WriteLine(exception.Message);
                        }
                    }
                }
            }) {
                Name = "弹幕下载",
                IsBackground = true
            };
            this.thread.Start();
        }

        /// <summary>
        /// Posts form data encoded with dataEncode and reads the reply as UTF-8. Any exception is
        /// written to the console, and an empty string is returned. ContentLength is the encoded
        /// byte count, so two CJK characters in gb2312 count as 4.
        /// </summary>
        public static string PostWebRequest(string postUrl, string paramData, Encoding dataEncode)
        {
            string str = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest) WebRequest.Create(new Uri(postUrl));
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.CookieContainer = new CookieContainer();
                request.ContentLength = dataEncode.GetByteCount(paramData);
                using (Stream stream = request.GetRequestStream())
                {
                    using (StreamWriter writer = new StreamWriter(stream, dataEncode))
                    {
                        writer.Write(paramData);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        str = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            return str;
        }

        public void Dispose()
        {
        }

        public void Initialize()
        {
            this.box.Plugin = this;
            // Settings live in a file named after the plugin assembly's path plus .config.
            this.config = new Config(Assembly.GetAssembly(typeof(Plugin)).Location + ".config");
            this.fontName = this.config.GetValue("FontName");
            this.show = this.config.GetValue("ShowBarrage").ToBool();
            this.fontSize = this.config.GetValue("FontSize").ToInt();
            string[] colorValues = this.config.GetValue("Colors").Split('|');
            this.colors = new Color[colorValues.Length];
            for (int i = 0; i < this.colors.Length; i++)
            {
                this.colors[i] = ColorTranslator.FromHtml(colorValues[i]);
            }
            this.fontStyle = (FontStyle) Enum.Parse(typeof(FontStyle), this.config.GetValue("FontStyle"));
            this.font = new Font(this.fontName, this.fontSize, this.fontStyle, GraphicsUnit.Pixel);
            this.IniThread();
            this.brushes = new Brush[this.colors.Length];
            this.dm = new DuiLabel { 
                Text = "弹幕",
                ForeColor = Color.White,
                AutoSize = true
            };
            this.dm.Location = new Point(6, 6);
            // Strikeout on the toggle label indicates that comments are hidden.
            this.dm.Font = new Font("微软雅黑", 16f, this.show ? FontStyle.Regular : FontStyle.Strikeout, GraphicsUnit.Pixel);
            this.dm.TextRenderMode = TextRenderingHint.AntiAliasGridFit;
            this.dm.TextEffect = TextEffects.Shadow;
            this.dm.EffectValue = 1;
            this.dm.Cursor = Cursors.Hand;
            this.dm.ToolTip = this.show ? "隐藏弹幕" : "显示弹幕";
            this.dm.Visible = false;
            this.MainPlayer.LyricForm.DUIControls.Add(this.dm);
            this.dm.MouseDown += delegate (object a, DuiMouseEventArgs e) {
                this.show = !this.show;
                this.config.SetValue("ShowBarrage", this.show.ToString());
                // The old font is disposed only after the new one is assigned, so the label never
                // holds a disposed font.
                Font oldFont = this.dm.Font;
                this.dm.Font = new Font("微软雅黑", 16f, this.show ? FontStyle.Regular : FontStyle.Strikeout, GraphicsUnit.Pixel);
                oldFont.Dispose();
                this.dm.ToolTip = this.show ? "隐藏弹幕" : "显示弹幕";
                // Turning show on reveals the compose label without rechecking the lyric
                // background's visibility.
                this.fdm.Visible = this.show;
            };
            this.fdm = new DuiLabel {
                Text = "发弹幕",
                ForeColor = Color.White,
                AutoSize = true
            };
            this.fdm.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.fdm.TextRenderMode = TextRenderingHint.AntiAliasGridFit;
            this.fdm.TextEffect = TextEffects.Shadow;
            this.fdm.EffectValue = 1;
            this.fdm.Cursor = Cursors.Hand;
            this.fdm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.fdm.Visible = this.show;
            // Placed 6 pixels from the right edge, using the AutoSize width after text and font
            // are set.
            this.fdm.Location = new Point((this.MainPlayer.LyricForm.Width - this.fdm.Width) - 6, 6);
            this.MainPlayer.LyricForm.DUIControls.Add(this.fdm);
            this.MainPlayer.LyricForm.DUIControls.Add(this.box);
            this.MainPlayer.LyricForm.LyricPaint += new EventHandler<PaintEventArgs>(this.LyricForm_LyricPaint);
            this.MainPlayer.LyricForm.BackgroundVisibleChanged += new EventHandler(this.LyricForm_BackgroundVisibleChanged);
            this.fdm.MouseClick += delegate (object a, DuiMouseEventArgs e) {
                // The compose panel opens only when playback is not stopped, since Send reads the
                // current track's tags and position.
                if (this.MainPlayer.MusicCore.PlayState != PlayStates.Stop)
                {
                    this.box.Visible = true;
                }
            };
            // One brush per parsed color, for AddBarrageItem and the download thread's list
            // rebuild.
            for (int j = 0; j < this.brushes.Length; j++)
            {
                this.brushes[j] = new SolidBrush(ControlRender.ToColor(this.colors[j]));
            }
        }
    }
}
