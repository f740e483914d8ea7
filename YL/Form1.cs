/*
 * Runs the player's main window. It is bound to a MainPlayer that must be set before Load, and it
 * mirrors the player's state into the bottom control bar, the left tab strip, the playlist and the
 * lyric panel, while sending clicks, drags and menu commands back to the player. Player and
 * MusicCore events are marshalled through MainPlayer.Invoke before they touch controls. A timer
 * refreshes the seek bar and time labels and repaints the lyric panel. That panel draws the album
 * art as a background and then the lyric rows, using bitmaps cached per row in lyricItems; the
 * LrcList add and remove handlers keep that cache in step. Playlist rows can be reordered by
 * dragging: mouse-down and mouse-move on a row start the drag, playList_MouseMove tracks the drop
 * point, and MouseUp moves the rows and rewrites CurrentList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DSkin;
using DSkin.Common;
using DSkin.Controls;
using DSkin.DirectUI;
using DSkin.Forms;
using LYPlayer;
using LYPlayer.Music;
using Timer = System.Windows.Forms.Timer;

namespace YL
{
    public partial class Form1 : DSkinForm, LYPlayer.IMainUI
    {
        /// <summary>
        /// Form1_Load reads this without a null check, so it has to be assigned before the form
        /// loads. WndProc and timer1_Tick do check for null, because messages and ticks can arrive
        /// before it is set.
        /// </summary>
        public MainPlayer MainPlayer { get; set; }
        /// <summary>
        /// These four shared images match the four PlayModes values. duiPictureBox1 shows the one
        /// for the current mode.
        /// </summary>
        private static Image OrderPlay = Properties.Resources.icon_71;
        private static Image ShufflePlay = Properties.Resources.icon_82;
        private static Image SingleCycle = Properties.Resources.icon_69;
        private static Image ListCycle = Properties.Resources.icon_58;
        private static Image album = Properties.Resources.album;
        /// <summary>
        /// duiPictureBox3 swaps between these two images to show whether the playing item is liked.
        /// </summary>
        private static Image unlike = Properties.Resources.喜欢;
        private static Image like = Properties.Resources.已收藏;
        /// <summary>
        /// The settings store is keyed by this form's type. It holds "Size" as "width,height",
        /// written on exit, and "ShowTab" as a bool string, written when the tab strip is toggled.
        /// </summary>
        private LYPlayer.Config config = null;
        /// <summary>
        /// Holds the same colour as BackColor. SetImage sets it to the album art's average colour,
        /// and because it is public static, code outside the form can read it.
        /// </summary>
        public static Color MainColor;
        private static StringFormat stringFormat = StringFormat.GenericTypographic;
        /// <summary>
        /// A darkened, blurred 500x500 copy of the album art, drawn behind the left tab panel. The
        /// form owns it, and SetImage disposes the old one before building a new one.
        /// </summary>
        private Bitmap leftImage = null;
        /// <summary>
        /// The art currently on screen: either the tag's AlbumArt or the static album fallback.
        /// SetImage also compares it to the new tag's art to skip redundant rebuilds, and it never
        /// disposes it.
        /// </summary>
        private Image albumImage = null;
        /// <summary>
        /// One cache entry per lyric row, holding its measured width, its rendered canvas and
        /// whether it was last drawn as the current row.
        /// </summary>
        private Dictionary<LyricsRow, LyricItem> lyricItems = new Dictionary<LyricsRow, LyricItem>();
        /// <summary>
        /// Dropped file extensions, taken from MainPlayer.FilterString with the leading asterisks
        /// removed. For example, "*.mp3;*.flac" becomes ".mp3" and ".flac", which the drag handlers
        /// test with EndsWith.
        /// </summary>
        private string[] exs;
        /// <summary>
        /// When false, the lyric panel shows only the album art and the timer stops repainting it.
        /// dSkinPictureBox3 toggles it.
        /// </summary>
        private bool isShowLrc = true;
        /// <summary>
        /// The normal lyric font also sets the row pitch: each row is lrcFont.Height + 8 pixels
        /// tall.
        /// </summary>
        private Font lrcFont = new Font("微软雅黑", 22f, GraphicsUnit.Pixel);
        private Font currentFont = new Font("微软雅黑", 28f, GraphicsUnit.Pixel);
        /// <summary>
        /// Raised after the base close processing, so listeners see a window that has already
        /// closed.
        /// </summary>
        public event EventHandler UIClosed;
        /// <summary>
        /// Restores the saved window size and tab strip state. A stored "1282,703" becomes
        /// Size(1282, 703); a value with fewer than two comma-separated parts is ignored. The left
        /// panel shrinks to its 60 px icon-only width whenever "ShowTab" does not read as true.
        /// </summary>
        public Form1()
        {
            config = new Config(typeof(Form1));
            InitializeComponent();
            Icon = LYPlayer.Properties.Resources.icon;
            var size = config.GetValue("Size");
            if (!string.IsNullOrEmpty(size))
            {
                string[] s = size.Split(',');
                if (s.Length > 1)
                {
                    Size = new Size(s[0].ToInt(), s[1].ToInt());
                }
            }
            if (!config.GetValue("ShowTab").ToBool())
                dSkinPanel2.Width = 60;
        }
        /// <summary>
        /// The window is restored from the minimized state before Show and Focus, so a call made
        /// while the form is hidden or minimized brings it back to its normal size.
        /// </summary>
        public void ShowUI()
        {
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Show();
            Focus();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (UIClosed != null)
                UIClosed(this, e);
        }

        /// <summary>
        /// Hides the time labels when the seek bar is too narrow for both. With a bar 80 px wide
        /// and two labels 42 px wide: 80 &lt; 84, so the right label hides, and the left one stays
        /// because 80 &gt; 42.
        /// </summary>
        private void dSkinBaseControl2_SizeChanged(object sender, EventArgs e)
        {
            if (duiProgressBar1.Width < this.duiLabel1.Width + duiLabel2.Width)
            {
                duiLabel2.Visible = false;
                duiLabel1.Visible = duiProgressBar1.Width > duiLabel1.Width;
            }
            else
            {
                duiLabel2.Visible = true;
                duiLabel1.Visible = true;
            }
        }

        /// <summary>
        /// Wires the form to the player. The order matters: exs is built first for the drag
        /// handlers, playList.Template is set before UpdateList binds any data, and albumImage is
        /// primed before the final SetImage call.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            exs = MainPlayer.FilterString.Split(';');
            for (int i = 0; i < exs.Length; i++)
            {
                exs[i] = exs[i].TrimStart('*');
            }
            // This handler may run on a non-UI thread, so the member panel is updated through
            // Invoke.
            MemberManager.Logined += (a, b) =>
            {
                Invoke(new Action(() =>
                {
                    dSkinPanel5.Visible = true;
                    dSkinLabel5.Text = MemberManager.Member.UserName;
                    dSkinPictureBox2.Image = MemberManager.Member.Avatar;
                    dSkinPictureBox2.InnerDuiControl.ToolTip = MemberManager.Member.UserName;
                }));
            };
            MemberManager.Logouted += (a, b) =>
            {
                dSkinPanel5.Visible = false;
            };
            // The first tab starts selected with a highlight colour. The second tab runs an online
            // search for the current track's name, and the third opens the music manager.
            TabItem t = new TabItem() { Text = "音乐列表", ForeColor = Color.White, Icon = FontAwesomeChars.fa_headphones, BackColor = Color.FromArgb(100, 118, 126), IsSelected = true };
            dSkinListBox1.Items.Add(t);
            TabItem t1 = new TabItem() { Text = "在线搜索", ForeColor = Color.White, Icon = FontAwesomeChars.fa_search };
            t1.MouseClick += (a, b) => { MainPlayer.SearchMusicOnline(MainPlayer.MusicCore.TagsInfo.Name); };
            dSkinListBox1.Items.Add(t1);
            TabItem t2 = new TabItem() { Text = "本地音乐", ForeColor = Color.White, Icon = FontAwesomeChars.fa_download };
            t2.MouseClick += (a, b) => { MainPlayer.ShowMusicManager(); };
            dSkinListBox1.Items.Add(t2);
            dSkinPictureBox1.Image = album;

            // Must be set before any DataSource is assigned, so each row is created as a
            // ListItemTemplate. Every handler below casts rows to that type.
            playList.Template = typeof(ListItemTemplate);
            MainPlayer.ListAdded += MainPlayer_ListAdded;
            MainPlayer.ListCleared += MainPlayer_ListCleared;
            MainPlayer.ListIdChanged += MainPlayer_ListIdChanged;
            MainPlayer.ListRemoved += MainPlayer_ListRemoved;
            MainPlayer.MediaListUpdate += MainPlayer_MediaListUpdate;
            MainPlayer.MusicFilesAddEnd += MainPlayer_MusicFilesAddEnd;
            MainPlayer.MusicCore.StateChanged += new EventHandler<MusicEventArgs>(MusicCore_StateChanged);
            MainPlayer.MusicCore.CreateStreamStart += MusicCore_CreateStreamStart;
            MainPlayer.MusicCore.CreateStreamFailed += MusicCore_CreateStreamFailed;
            MainPlayer.MusicCore.CreateStreamSuccess += MusicCore_CreateStreamSuccess;
            dSkinLabel1.Text = MainPlayer.Title;
            dSkinLabel2.Text = MainPlayer.MusicCore.TagsInfo.Artist;
            dSkinLabel4.Text = MainPlayer.Title;
            dSkinLabel3.Text = MainPlayer.MusicCore.TagsInfo.Artist;
            // Matches the mode icon and tooltip to the player's saved mode, using the same pairs
            // that duiPictureBox1_MouseClick cycles through.
            switch (MainPlayer.PlayMode)
            {
                case PlayModes.Order:
                    duiPictureBox1.ToolTip = "顺序播放";
                    duiPictureBox1.Image = OrderPlay;
                    break;
                case PlayModes.Shuffle:
                    duiPictureBox1.ToolTip = "随机播放";
                    duiPictureBox1.Image = ShufflePlay;
                    break;
                case PlayModes.SingleCycle:
                    duiPictureBox1.ToolTip = "单曲循环";
                    duiPictureBox1.Image = SingleCycle;
                    break;
                case PlayModes.ListCycle:
                    duiPictureBox1.ToolTip = "列表循环";
                    duiPictureBox1.Image = ListCycle;
                    break;
            }
            // The window size is saved when the player exits, and the constructor reads it back on
            // the next start.
            MainPlayer.Exiting += (a, b) =>
            {
                config.SetValue("Size", Width + "," + Height);
            };
            UpdateList();
            LyricManager.Enabled = true;
            LyricManager.LrcList.ItemAdded += LrcList_ItemAdded;
            LyricManager.LrcList.ItemRemoved += LrcList_ItemRemoved;
            // Forces the result to true whenever this window is visible and leaves it unchanged
            // otherwise.
            LyricManager.EnabledChanging += (s, E) =>
            {
                E.Result = E.Result || Visible;
            };
            MainColor = BackColor;
            ContextMenuStrip = MainPlayer.MainContextMenuStrip;
            // Priming albumImage with the fallback makes the SetImage call below draw a background
            // even for a track without art. If albumImage were null and AlbumArt were null, the
            // equality test in SetImage would return early.
            albumImage = album;
            SetImage(MainPlayer.MusicCore.TagsInfo);
        }

        /// <summary>
        /// This handler and the two below refresh the title and artist labels and the window
        /// caption in the same way, each through MainPlayer.Invoke.
        /// </summary>
        private void MusicCore_CreateStreamSuccess(object sender, EventArgs e)
        {
            MainPlayer.Invoke(new MethodInvoker(() =>
            {
                dSkinLabel1.Text = MainPlayer.Title;
                dSkinLabel2.Text = MainPlayer.MusicCore.TagsInfo.Artist;
                dSkinLabel4.Text = MainPlayer.Title;
                dSkinLabel3.Text = MainPlayer.MusicCore.TagsInfo.Artist;
                Text = MainPlayer.Title + " - 灵音播放器";
            }));
        }

        private void MusicCore_CreateStreamFailed(object sender, EventArgs e)
        {
            MainPlayer.Invoke(new MethodInvoker(() =>
            {
                dSkinLabel1.Text = MainPlayer.Title;
                dSkinLabel2.Text = MainPlayer.MusicCore.TagsInfo.Artist;
                dSkinLabel4.Text = MainPlayer.Title;
                dSkinLabel3.Text = MainPlayer.MusicCore.TagsInfo.Artist;
                Text = MainPlayer.Title + " - 灵音播放器";
            }));
        }

        private void MusicCore_CreateStreamStart(object sender, EventArgs e)
        {
            MainPlayer.Invoke(new MethodInvoker(() =>
            {
                dSkinLabel1.Text = MainPlayer.Title;
                dSkinLabel2.Text = MainPlayer.MusicCore.TagsInfo.Artist;
                dSkinLabel4.Text = MainPlayer.Title;
                dSkinLabel3.Text = MainPlayer.MusicCore.TagsInfo.Artist;
                Text = MainPlayer.Title + " - 灵音播放器";
            }));
        }

        /// <summary>
        /// InitializeTaskbar receives this window's Handle once the form has first been shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            MainPlayer.InitializeTaskbar(Handle);
        }

        /// <summary>
        /// Lyric tracking follows the window's visibility; the EnabledChanging hook in Form1_Load
        /// keeps it on while the window is visible.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            LyricManager.Enabled = Visible;
        }

        /// <summary>
        /// Every window message is offered to MainPlayer first and then handled as usual. The null
        /// check covers messages that arrive before MainPlayer is assigned.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (MainPlayer != null)
            {
                MainPlayer.DispatchMessage(ref m);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Releases the row's cached bitmap together with its entry, so removed lyrics hold no GDI
        /// memory.
        /// </summary>
        private void LrcList_ItemRemoved(object sender, CollectionEventArgs<LyricsRow> e)
        {
            if (lyricItems.ContainsKey(e.Item))
            {
                lyricItems[e.Item].Canvas?.Dispose();
                lyricItems.Remove(e.Item);
            }
        }

        /// <summary>
        /// New rows are measured in the normal font and start with IsCurrent false. The paint
        /// handler remeasures only when that state flips, so both have to agree.
        /// </summary>
        private void LrcList_ItemAdded(object sender, CollectionEventArgs<LyricsRow> e)
        {
            if (!lyricItems.ContainsKey(e.Item))
                lyricItems.Add(e.Item, new LyricItem() { Width = TextRenderer.MeasureText(e.Item.Text, lrcFont).Width });
        }

        /// <summary>
        /// Ready refreshes the whole display for the new track. The other states only switch the
        /// play/pause icon: Playing shows pause, and Ended and Paused show play.
        /// </summary>
        private void MusicCore_StateChanged(object sender, MusicEventArgs e)
        {
            MainPlayer.Invoke(new MethodInvoker(() =>
            {
                switch (e.PlayState)
                {
                    case PlayStates.Ready:
                        SetImage(MainPlayer.MusicCore.TagsInfo);
                        duiIcon5.Icon = FontAwesomeChars.fa_pause;
                        dSkinLabel1.Text = MainPlayer.Title;
                        dSkinLabel2.Text = MainPlayer.MusicCore.TagsInfo.Artist;
                        dSkinLabel4.Text = MainPlayer.Title;
                        dSkinLabel3.Text = MainPlayer.MusicCore.TagsInfo.Artist;
                        Text = MainPlayer.MusicCore.TagsInfo.Title + " - 灵音播放器";
                        // Unsubscribing before subscribing leaves exactly one ImageLoaded handler,
                        // even if Ready fires again for the same tags object.
                        MainPlayer.MusicCore.TagsInfo.ImageLoaded -= TagsInfo_ImageLoaded;
                        MainPlayer.MusicCore.TagsInfo.ImageLoaded += TagsInfo_ImageLoaded;
                        if (MainPlayer.IsLike(MainPlayer.PlayItem))
                        {
                            duiPictureBox3.Image = like;
                        }
                        else
                        {
                            duiPictureBox3.Image = unlike;
                        }

                        break;
                    case PlayStates.Playing:
                        duiIcon5.Icon = FontAwesomeChars.fa_pause;
                        break;
                    case PlayStates.Ended:
                        duiIcon5.Icon = FontAwesomeChars.fa_play;
                        break;
                    case PlayStates.Paused:
                        duiIcon5.Icon = FontAwesomeChars.fa_play;
                        break;
                }
            }));
        }

        /// <summary>
        /// The sender is passed on, so SetImage can ignore art that arrives for a track that is no
        /// longer playing.
        /// </summary>
        private void TagsInfo_ImageLoaded(object sender, EventArgs e)
        {
            MainPlayer.Invoke(new MethodInvoker(() =>
            {
                SetImage(sender as MusicTags);
            }));
        }

        /// <summary>
        /// Rebuilds the art-derived visuals. It returns early when the tag is not the playing one
        /// or when its art is already shown; otherwise it picks the art or the fallback, recolours
        /// the form, and builds a new blurred left background.
        /// </summary>
        private void SetImage(MusicTags tag)
        {
            var t = MainPlayer.MusicCore.TagsInfo;
            if (t != tag || albumImage == tag.AlbumArt)
                return;
            if (leftImage != null)
                leftImage.Dispose();
            leftImage = null;
            if (tag.AlbumArt != null)
            {
                albumImage = tag.AlbumArt;
            }
            else
            {
                albumImage = album;
            }
            // The window background takes the art's average colour, and MainColor is set to it at
            // the end.
            BackColor = albumImage.GetImageAverageColor();
            using (Bitmap bitmap = new Bitmap(500, 500))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // The art is stretched to 500x500 whatever its aspect ratio. Black at alpha
                    // 100 is then laid over it, darkening it so the white tab text stays readable.
                    g.DrawImage(albumImage, 0, 0, 500, 500);
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, 0, 0, 0)))
                        g.FillRectangle(brush, new RectangleF(0, 0, bitmap.Width, bitmap.Height));
                }
                // leftImage keeps the blurred result, while the using block disposes the
                // intermediate bitmap.
                leftImage = bitmap.GaussianBlur(15);
            }
            dSkinPictureBox1.Image = albumImage;
            MainColor = BackColor;
        }

        /// <summary>
        /// After a batch of files is added, the list is rebound and scrolled to the bottom (1 is
        /// the end of the 0-1 scroll range), where the new rows appear.
        /// </summary>
        private void MainPlayer_MusicFilesAddEnd(object sender, EventArgs e)
        {
            UpdateList();
            playList.Value = 1;
        }

        private void MainPlayer_MediaListUpdate(object sender, EventArgs e)
        {
            UpdateList();
        }

        private void MainPlayer_ListRemoved(object sender, EventArgs e)
        {
            UpdateList();
        }

        private void MainPlayer_ListIdChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        private void MainPlayer_ListCleared(object sender, EventArgs e)
        {
            UpdateList();
        }

        private void MainPlayer_ListAdded(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Binds the playlist control to the current list. A null or empty list gets a fresh empty
        /// PlayList. The same list instance is re-read with DataBind rather than reassigned. When
        /// CurrentList is null, the Name shown is null and the "删除选中" item stays visible, because
        /// null is not CloudMusic.
        /// </summary>
        private void UpdateList()
        {
            duiLabel3.Text = MainPlayer.CurrentList?.Name;
            if (MainPlayer.CurrentList == null || MainPlayer.CurrentList.Count == 0)
            {
                playList.DataSource = new PlayList();
            }
            else
            {
                if (playList.DataSource != MainPlayer.CurrentList)
                {
                    playList.DataSource = MainPlayer.CurrentList;
                }
                else
                {
                    playList.DataBind();
                }
            }
            删除选中ToolStripMenuItem.Visible = LYPlayer.MainPlayer.Instance.CurrentList?.PlayListType != PlayListTypes.CloudMusic;
        }

        private void duiIcon1_MouseEnter(object sender, MouseEventArgs e)
        {
            duiIcon1.BackColor = Color.FromArgb(80, 200, 200, 200);
        }

        private void duiIcon1_MouseLeave(object sender, EventArgs e)
        {
            duiIcon1.BackColor = Color.Transparent;
        }

        /// <summary>
        /// A width of 200 or more counts as expanded. Each click toggles between 200 and 60 and
        /// saves the choice for the next start.
        /// </summary>
        private void duiIcon1_MouseClick(object sender, DuiMouseEventArgs e)
        {
            if (dSkinPanel2.Width >= 200)
            {
                dSkinPanel2.Width = 60;
                config.SetValue("ShowTab", false.ToString());
            }
            else
            {
                dSkinPanel2.Width = 200;
                config.SetValue("ShowTab", true.ToString());
            }
        }

        /// <summary>
        /// Flips after every sort, so repeated clicks alternate between ascending and descending.
        /// All four sort keys share it: sorting by title and then by singer gives the singer sort
        /// in descending order.
        /// </summary>
        private bool reverse = false;
        /// <summary>
        /// Schedule is multiplied by the bar's Maximum of 1000, so 0.25 becomes 250. The bar is not
        /// updated while the user holds its thumb, so a drag in progress is not overwritten.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (MainPlayer != null)
            {
                if (!duiProgressBar1.IsMouseDown)
                    duiProgressBar1.Value = (int)(MainPlayer.MusicCore.Schedule * duiProgressBar1.Maximum);
                duiLabel1.Text = MainPlayer.MusicCore.GetFormatTime();
                duiLabel2.Text = MainPlayer.MusicCore.TagsInfo.Duration;
                if (isShowLrc)
                {
                    // Repainting on each tick lets the lyric panel follow the playback time and
                    // the progress of the current row.
                    LyricsPanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Seeks on release with the left button. 1.0 * forces floating-point division, so a value
        /// of 250 becomes a position of 0.25.
        /// </summary>
        private void duiProgressBar1_MouseUp(object sender, DuiMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MainPlayer.MusicCore.Schedule = 1.0 * duiProgressBar1.Value / duiProgressBar1.Maximum;
            }
        }

        private void duiIcon4_MouseClick(object sender, DuiMouseEventArgs e)
        {
            MainPlayer.PreviousTrack();
        }

        private void duiIcon3_MouseClick(object sender, DuiMouseEventArgs e)
        {
            MainPlayer.NextTrack();
        }

        private void duiIcon5_MouseClick(object sender, DuiMouseEventArgs e)
        {
            MainPlayer.PlayOrPause();
        }

        /// <summary>
        /// Rebuilds the list-switch menu on every click. Each entry carries its PlayList in Tag,
        /// and the menu opens just below the list header.
        /// </summary>
        private void duiIcon6_MouseClick(object sender, DuiMouseEventArgs e)
        {
            dSkinContextMenuStrip1.Items.Clear();
            foreach (var list in MainPlayer.MusicLists)
            {
                var it = dSkinContextMenuStrip1.Items.Add(list.Name);
                it.Tag = list;
                it.MouseDown += SwitchListItem_MouseDown;
            }
            dSkinContextMenuStrip1.Show(dSkinBaseControl3.PointToScreen(new Point(0, dSkinBaseControl3.Height)));
        }

        /// <summary>
        /// Switches the player to the list tagged on the clicked entry, identified by its index in
        /// MusicLists.
        /// </summary>
        private void SwitchListItem_MouseDown(object sender, MouseEventArgs e)
        {
            var t = sender as ToolStripItem;
            MainPlayer.ListId = MainPlayer.MusicLists.IndexOf(t.Tag as PlayList);
        }

        /// <summary>
        /// Shared by duiIcon3, duiIcon4 and duiIcon5, so it acts on the sender rather than on a
        /// fixed control.
        /// </summary>
        private void duiIcon4_MouseEnter(object sender, MouseEventArgs e)
        {
            DuiIcon t = sender as DuiIcon;
            t.TextEffect = TextEffects.Maginfying;
        }

        private void duiIcon4_MouseLeave(object sender, EventArgs e)
        {
            DuiIcon t = sender as DuiIcon;
            t.TextEffect = TextEffects.Default;
        }

        private void duiPictureBox2_MouseClick(object sender, DuiMouseEventArgs e)
        {
            MainPlayer.LyricVisible = !MainPlayer.LyricVisible;
        }

        /// <summary>
        /// Cycles Order, Shuffle, SingleCycle, ListCycle and back to Order, keeping the icon and
        /// tooltip in step with the mode.
        /// </summary>
        private void duiPictureBox1_MouseClick(object sender, DuiMouseEventArgs e)
        {
            switch (MainPlayer.PlayMode)
            {
                case PlayModes.Order:
                    MainPlayer.PlayMode = PlayModes.Shuffle;
                    duiPictureBox1.ToolTip = "随机播放";
                    duiPictureBox1.Image = ShufflePlay;
                    break;
                case PlayModes.Shuffle:
                    MainPlayer.PlayMode = PlayModes.SingleCycle;
                    duiPictureBox1.ToolTip = "单曲循环";
                    duiPictureBox1.Image = SingleCycle;
                    break;
                case PlayModes.SingleCycle:
                    MainPlayer.PlayMode = PlayModes.ListCycle;
                    duiPictureBox1.ToolTip = "列表循环";
                    duiPictureBox1.Image = ListCycle;
                    break;
                case PlayModes.ListCycle:
                    MainPlayer.PlayMode = PlayModes.Order;
                    duiPictureBox1.ToolTip = "顺序播放";
                    duiPictureBox1.Image = OrderPlay;
                    break;
            }
        }

        /// <summary>
        /// Volume is written only while the thumb is pressed, so setting Value from code in
        /// duiIcon2_MouseClick does not feed back into the player. The speaker icon shows muted at
        /// 0.
        /// </summary>
        private void dSkinTrackBar1_ValueChanged(object sender, EventArgs e)
        {
            if (dSkinTrackBar1.InnerDuiControl.IsMouseDown)
                MainPlayer.MusicCore.Volume = dSkinTrackBar1.Value;
            if (dSkinTrackBar1.Value == 0)
            {
                duiIcon2.Icon = FontAwesomeChars.fa_volume_off;
            }
            else
            {
                duiIcon2.Icon = FontAwesomeChars.fa_volume_up;
            }
        }

        /// <summary>
        /// Loads the current volume into the slider before toggling it, so it never opens showing a
        /// stale value.
        /// </summary>
        private void duiIcon2_MouseClick(object sender, DuiMouseEventArgs e)
        {
            dSkinTrackBar1.Value = MainPlayer.MusicCore.Volume;
            dSkinTrackBar1.Visible = !dSkinTrackBar1.Visible;
        }

        /// <summary>
        /// Scales leftImage to the panel height and keeps its aspect ratio. A 500x500 image on a
        /// 613 px panel is drawn 613x613, and the 200 px panel shows its left part.
        /// </summary>
        private void dSkinPanel2_LayeredPaintEvent(object sender, PaintEventArgs e)
        {
            if (leftImage != null)
            {
                e.Graphics.DrawImage(leftImage, 0, 0, dSkinPanel2.Height * leftImage.Width / leftImage.Height, dSkinPanel2.Height);
            }
        }

        /// <summary>
        /// Draws the art with a cover fit: it fills the panel, keeps its aspect ratio and is
        /// centred. For a 765x613 panel and a 1000x500 image, h = 382, which is under 613, so h
        /// becomes 613, w becomes 1226 and x becomes -230.
        /// </summary>
        private void LyricsPanel_LayeredPaintEvent(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (albumImage != null)
            {
                int h = LyricsPanel.Width * albumImage.Height / albumImage.Width;
                if (h < LyricsPanel.Height)
                    h = LyricsPanel.Height;
                int w = h * albumImage.Width / albumImage.Height;
                var r = new Rectangle((LyricsPanel.Width - w) / 2, (LyricsPanel.Height - h) / 2, w, h);
                g.DrawImage(albumImage, r);
            }
            if (isShowLrc)
            {
                // A light dark overlay lowers the background's contrast behind the lyrics.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(50, 0, 0, 0)))
                    g.FillRectangle(brush, e.ClipRectangle);

                int time = LyricManager.Time;
                int current = LyricManager.CurrentIndex;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Row pitch l is the normal font height plus 8. The start y puts the current row's
                // top at (Height - l) / 2; with l = 38 on a 613 px panel, current = 3 starts the
                // list at 287 - 114 = 173.
                int l = lrcFont.Height + 8;
                int y = (LyricsPanel.Height - l) / 2;
                // With no current row (-1) or at row 0, the list starts at the centre.
                if (current > 0)
                    y -= current * l;
                int index = 0;
                using (Brush backBrush = new SolidBrush(ControlRender.ToColor(Color.Gray)))
                    foreach (var lrc in LyricManager.LrcList)
                    {
                        // Every row in LrcList must have an entry here. The ItemAdded and
                        // ItemRemoved handlers keep lyricItems in step, or this indexer throws.
                        var ly = lyricItems[lrc];
                        // Widths are remeasured only when a row's current state differs from the
                        // last paint. The current font is 28px and the normal one 22px, so the
                        // width must match the font the row is drawn in, and the cached canvas of
                        // the other font is dropped.
                        if (current == index)
                        {
                            if (!ly.IsCurrent)
                            {
                                ly.Width = TextRenderer.MeasureText(lrc.Text, currentFont).Width;
                                ly.Canvas?.Dispose();
                                ly.Canvas = null;
                            }
                        }
                        else
                        {
                            if (ly.IsCurrent)
                            {
                                ly.Width = TextRenderer.MeasureText(lrc.Text, lrcFont).Width;
                                ly.Canvas?.Dispose();
                                ly.Canvas = null;
                            }
                        }
                        // (Width - w) / 2 is integer division done before the conversion to float.
                        // Rows wider than the panel take the branch below.
                        int w = ly.Width;
                        float x = (LyricsPanel.Width - w) / 2;
                        if (LyricsPanel.Width < w)
                        {
                            // The current row scrolls left as it is sung. With Width 765, w 1000
                            // and Progress 0.6, x = 382 - 600 = -217. At 0.9 the value would be
                            // -517, and it is clamped to 765 - 1000 = -235, so the row's end stays
                            // at the right edge. Other wide rows are left-aligned.
                            if (lrc.Progress * w > LyricsPanel.Width / 2 && index == current)
                            {
                                x = (int)(LyricsPanel.Width / 2 - lrc.Progress * w);
                                if (x < LyricsPanel.Width - w)
                                    x = LyricsPanel.Width - w;
                            }
                            else
                            {
                                x = 0;
                            }
                        }
                        Rectangle rowBounds = new Rectangle((int)x, y, w, l);
                        // A blank row measures 0 wide: it has nothing to draw and gets no canvas.
                        if (w > 0 && rowBounds.IntersectsWith(new Rectangle(0, 0, LyricsPanel.Width, LyricsPanel.Height)))
                        {
                            // The current row is identified by the object at LrcList[current], and
                            // the range check stops that lookup from failing on a stale index.
                            if (current > -1 && current < LyricManager.LrcList.Count && lrc == LyricManager.LrcList[current])
                            {
                                ly.IsCurrent = true;
                                if (ly.Canvas == null)
                                {
                                    // The text is drawn dark, blurred, then drawn sharp on top,
                                    // giving a soft shadow. The blurred copy replaces Canvas
                                    // before the sharp pass, and the unblurred one is released.
                                    ly.Canvas = new Bitmap(w, l);
                                    using (Bitmap unblurred = ly.Canvas)
                                    using (Graphics g1 = Graphics.FromImage(ly.Canvas))
                                    {
                                        g1.DrawString(lrc.Text, currentFont, Brushes.Black, 0, 0);
                                        ly.Canvas = ly.Canvas.GaussianBlur(5);
                                        using (Graphics g2 = Graphics.FromImage(ly.Canvas))
                                        {
                                            g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                                            g2.DrawString(lrc.Text, currentFont, Brushes.White, 0, 0);
                                        }
                                    }
                                }
                                // The current row is drawn 4 px higher than the slot y.
                                g.DrawImage(ly.Canvas, x, y - 4);
                            }
                            else
                            {
                                // Rows other than the current one get a dim grey blurred shadow
                                // under light grey text, in the smaller font.
                                ly.IsCurrent = false;
                                if (ly.Canvas == null)
                                {
                                    ly.Canvas = new Bitmap(w, l);
                                    using (Bitmap unblurred = ly.Canvas)
                                    using (Graphics g1 = Graphics.FromImage(ly.Canvas))
                                    {
                                        g1.DrawString(lrc.Text, lrcFont, Brushes.DimGray, 0, 0);
                                        ly.Canvas = ly.Canvas.GaussianBlur(5);
                                        using (Graphics g2 = Graphics.FromImage(ly.Canvas))
                                        {
                                            g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                                            g2.DrawString(lrc.Text, lrcFont, Brushes.Gainsboro, 0, 0);
                                        }
                                    }
                                }
                                g.DrawImage(ly.Canvas, x, y);
                            }
                        }
                        else
                        {
                            // Rows outside the panel release their canvas, so only rows on screen
                            // hold bitmaps; they are rebuilt when they scroll back into view.
                            if (ly.Canvas != null)
                            {
                                ly.Canvas.Dispose();
                                ly.Canvas = null;
                            }
                        }
                        y += l;
                        index += 1;
                    }
            }
        }

        #region 歌单菜单事件
        private void playList_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Removes the selected rows from the current list after a Yes confirmation, then saves and
        /// rebinds. The files themselves are not touched.
        /// </summary>
        private void 删除选中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var it = playList.SelectedItems;
            if (it.Length == 0)
                return;
            if (DSkinMessageBox.Show("是否删除选中的歌曲？不删除文件", "删除歌曲", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (ListItemTemplate k in it)
                {
                    MainPlayer.CurrentList.Remove(k.RowData as ListItem);
                }
                MainPlayer.CurrentList.Save();
                UpdateList();
            }
        }

        /// <summary>
        /// Uses the first selected row, checks that its file exists, and only then opens a topmost
        /// details window for it.
        /// </summary>
        private void 歌曲信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (playList.SelectedItem == null)
                return;
            if (File.Exists((playList.SelectedItem as ListItemTemplate).ListItem.FileName))
            {
                var m = new MusicDetailsForm(((playList.SelectedItem as ListItemTemplate).RowData as ListItem).MusicInfo);
                m.TopMost = true;
                m.Show();
            }
            else
            {
                DSkinMessageBox.Show("文件不存在！");
            }
        }

        private void 文件位置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (playList.SelectedItem == null)
                return;
            ((playList.SelectedItem as ListItemTemplate).RowData as ListItem).MusicInfo.SelectFile();
        }

        /// <summary>
        /// This sort and the three below each compare one field, pass the result through Reverse,
        /// rebind, and then flip the direction for the next click.
        /// </summary>
        private void 文件名ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainPlayer.CurrentList.Sort((a, b) => { return Reverse(a.FileName.CompareTo(b.FileName)); });
            UpdateList();
            reverse = !reverse;
        }

        /// <summary>
        /// When reverse is set, maps any positive comparison to -1 and any negative one to 1,
        /// flipping the sort order without negating the raw value.
        /// </summary>
        int Reverse(int i)
        {
            if (reverse)
            {
                if (i > 0)
                    return -1;
                else if (i < 0)
                    return 1;
                else
                    return 0;
            }
            return i;
        }
        private void 标题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainPlayer.CurrentList.Sort((a, b) => { return Reverse(a.Title.CompareTo(b.Title)); });
            UpdateList();
            reverse = !reverse;
        }

        private void 歌手ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainPlayer.CurrentList.Sort((a, b) => { return Reverse(a.Singer.CompareTo(b.Singer)); });
            UpdateList();
            reverse = !reverse;
        }

        private void 时长ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainPlayer.CurrentList.Sort((a, b) => { return Reverse(a.Time.CompareTo(b.Time)); });
            UpdateList();
            reverse = !reverse;
        }

        /// <summary>
        /// Deletes the selected files from disk after a Yes confirmation. The file now playing is
        /// compared case-insensitively and stopped first. A delete that throws is ignored, but the
        /// entry is still removed from the list.
        /// </summary>
        private void 删除文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var it = playList.SelectedItems;
            if (it.Length == 0)
                return;
            if (DSkinMessageBox.Show("是否删除选中的歌曲文件？不可恢复！", "删除文件", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (ListItemTemplate k in it)
                {
                    if (MainPlayer.MusicCore.FileName.ToLower() == k.ListItem.FileName.ToLower())
                        MainPlayer.MusicCore.Stop(true);
                    MainPlayer.CurrentList.Remove(k.RowData as LYPlayer.ListItem);
                    try
                    {
                        File.Delete(k.ListItem.FileName);
                    }
                    catch (Exception)
                    {
                    }
                }
                MainPlayer.CurrentList.Save();
                UpdateList();
            }
        }

        /// <summary>
        /// Finds the first row whose local path, or non-empty Url, matches the playing file name
        /// case-insensitively, then selects it and scrolls to it.
        /// </summary>
        private void 歌曲定位ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = playList.Items.Select((a, i) => new { Item = a as ListItemTemplate, Index = i }).FirstOrDefault(a => a.Item.ListItem.FileName.ToLower() == MainPlayer.Instance.MusicCore.FileName.ToLower() || !string.IsNullOrEmpty(a.Item.ListItem.Url) && a.Item.ListItem.Url.ToLower() == MainPlayer.Instance.MusicCore.FileName.ToLower());
            if (obj != null)
            {
                obj.Item.IsSelected = true;
                // Scrolls so the found row's position maps onto the 0-1 scroll range; index 5 of
                // 11 rows gives 0.5, and a single row 0.
                playList.Value = playList.Items.Count > 1 ? (double)obj.Index / (playList.Items.Count - 1) : 0;
            }
        }

        /// <summary>
        /// Runs an online search for the selected row's music name; without a selection it does
        /// nothing.
        /// </summary>
        private void 更多音质ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var m = (playList.SelectedItem as ListItemTemplate);
            if (m != null)
                LYPlayer.MainPlayer.Instance.SearchMusicOnline(m.ListItem.MusicName);
        }

        /// <summary>
        /// Hides any "add to" entry whose Tag is the current list, so a track cannot be added to
        /// the list it is already in.
        /// </summary>
        private void 添加到ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            var now = MainPlayer.CurrentList;
            foreach (ToolStripMenuItem item in this.添加到ToolStripMenuItem.DropDownItems)
            {
                item.Visible = item.Tag != now;
            }
        }
        #endregion
        private void duiIcon8_MouseEnter(object sender, MouseEventArgs e)
        {
            DuiIcon t = sender as DuiIcon;
            t.TextEffect = TextEffects.Maginfying;
        }

        private void duiIcon8_MouseLeave(object sender, EventArgs e)
        {
            DuiIcon t = sender as DuiIcon;
            t.TextEffect = TextEffects.Default;
        }

        private void duiIcon8_MouseClick(object sender, DuiMouseEventArgs e)
        {
        }

        /// <summary>
        /// Toggles lyric drawing and repaints at once, without waiting for the next timer tick.
        /// </summary>
        private void dSkinPictureBox3_Click(object sender, EventArgs e)
        {
            isShowLrc = !isShowLrc;
            LyricsPanel.Invalidate();
        }

        /// <summary>
        /// Rebuilds the "add to" submenu each time the menu opens. Cloud lists, batch lists and the
        /// current list are left out, and each remaining entry carries its PlayList in Tag.
        /// </summary>
        private void dSkinContextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            添加到ToolStripMenuItem.DropDownItems.Clear();
            foreach (var list in MainPlayer.MusicLists)
            {
                if (list.PlayListType == PlayListTypes.CloudMusic ||
                    list.PlayListType == PlayListTypes.BatchMusic ||
                    list == MainPlayer.CurrentList)
                    continue;
                var it = 添加到ToolStripMenuItem.DropDownItems.Add(list.Name) as ToolStripMenuItem;
                it.Tag = list;
                it.MouseDown += AddToListItem_MouseDown;
            }
        }

        /// <summary>
        /// A row task named "菜单" opens the row menu at the cursor.
        /// </summary>
        private void playList_AcceptTask(object sender, AcceptTaskEventArgs e)
        {
            if (e.TaskName == "菜单")
            {
                dSkinContextMenuStrip2.Show(MousePosition);
            }
        }

        /// <summary>
        /// Copies the selected rows into the tagged list, skipping any whose MusicName the list
        /// already holds. Each copy is a new ListItem owned by the target list, and the list is
        /// saved once after the loop.
        /// </summary>
        private void AddToListItem_MouseDown(object s, MouseEventArgs E)
        {
            var m = s as ToolStripMenuItem;
            var list = (m.Tag as PlayList);
            var items = playList.SelectedItems;
            for (int i = 0; i < items.Length; i++)
            {
                var it = items[i] as ListItemTemplate;
                if (list.FirstOrDefault(a => a.MusicName == it.ListItem.MusicName) == null)
                    list.Add(
                        new ListItem(it.ListItem.MusicName, it.ListItem.FileName, it.ListItem.Title, it.ListItem.Singer, it.ListItem.Time,
                            it.ListItem.Count, list));
            }
            list.Save();
            DSkinMessageBox.Show("已将歌曲添加添加到 " + list.Name);
        }

        /// <summary>
        /// Toggles the like state of the playing item and its heart image. Nothing happens when no
        /// item is playing.
        /// </summary>
        private void duiPictureBox3_MouseClick(object sender, DuiMouseEventArgs e)
        {
            if (MainPlayer.PlayItem != null)
            {
                if (MainPlayer.IsLike(MainPlayer.PlayItem))
                {
                    MainPlayer.UnLike(MainPlayer.PlayItem);
                    duiPictureBox3.Image = unlike;
                }
                else
                {
                    MainPlayer.Like(MainPlayer.PlayItem);
                    duiPictureBox3.Image = like;
                }
            }
        }

        /// <summary>
        /// Accepts the drag as a copy if any path has a known extension (".MP3" is lowercased and
        /// then matched) or is an existing directory without an extension. Otherwise the effect
        /// stays None and no drop follows. A batch list refuses all drops.
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (LYPlayer.MainPlayer.Instance.CurrentList.PlayListType == PlayListTypes.BatchMusic)
                return;
            string[] FileList = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (FileList != null)
            {
                foreach (var s in FileList)
                {
                    FileInfo f = new FileInfo(s);
                    if (exs.FirstOrDefault(a => f.Extension.ToLower().EndsWith(a)) != null || !Path.HasExtension(s) && Directory.Exists(s))
                    {
                        e.Effect = DragDropEffects.Copy;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Expands dropped directories one level deep, because Directory.GetFiles does not recurse.
        /// It keeps only files that CanAdd accepts, adds them in one call, and scrolls to the
        /// bottom, where they appear.
        /// </summary>
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            string[] FileList = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (FileList != null)
            {
                List<string> files = new List<string>();
                foreach (var s in FileList)
                {
                    if (CanAdd(s))
                    {
                        files.Add(s);
                    }
                    else if (!Path.HasExtension(s) && Directory.Exists(s))
                    {
                        foreach (var file in Directory.GetFiles(s))
                        {
                            if (CanAdd(file))
                                files.Add(file);
                        }
                    }
                }
                if (files.Count > 0)
                {
                    LYPlayer.MainPlayer.Instance.AddMusicFiles(files.ToArray(), (PlayList)null);
                    playList.Value = 1;
                }
            }
        }

        /// <summary>
        /// A file qualifies when its lowercase extension ends with a known one and the current list
        /// holds no entry for the same file. Both paths go through GetAbsolutePath before the
        /// case-insensitive compare, so a relative entry and an absolute drop path still match.
        /// </summary>
        private bool CanAdd(string fileName)
        {
            FileInfo f = new FileInfo(fileName);
            string ex = f.Extension.ToLower();
            return exs.FirstOrDefault(a => ex.EndsWith(a)) != null
                && LYPlayer.MainPlayer.Instance.CurrentList.FirstOrDefault(a => LYPlayer.MainPlayer.GetAbsolutePath(a.FileName).ToLower() == LYPlayer.MainPlayer.GetAbsolutePath(fileName).ToLower()) == null;
        }

        /// <summary>
        /// Hooks the drag handlers onto each row created by binding; ItemRemoved unhooks them, so
        /// rebinding never leaves a row with doubled handlers.
        /// </summary>
        private void playList_ItemAdded(object sender, DuiControlEventArgs e)
        {
            e.Control.MouseDown += Control_MouseDown;
            e.Control.MouseUp += Control_MouseUp;
            e.Control.MouseMove += Control_MouseMove;
        }
        private void playList_ItemRemoved(object sender, DuiControlEventArgs e)
        {
            e.Control.MouseDown -= Control_MouseDown;
            e.Control.MouseUp -= Control_MouseUp;
            e.Control.MouseMove -= Control_MouseMove;
        }

        /// <summary>
        /// Drag state shared by the handlers below: oldTop is the pointer Y at press, and
        /// selectedItems is the selection captured when the drag icon first appears.
        /// </summary>
        private int oldTop;
        private DuiBaseControl[] selectedItems = new DuiBaseControl[0];
        private bool isMouseDown = false;
        private bool startMove = false;
        /// <summary>
        /// A drag starts only after a press on a selected row and more than 5 px of vertical
        /// movement. The cursor is then confined to the playlist's screen area and the insertion
        /// arrow is shown.
        /// </summary>
        private void Control_MouseMove(object sender, DuiMouseEventArgs e)
        {
            var s = sender as DuiBaseControl;
            if (isMouseDown && Math.Abs(e.Y - oldTop) > 5 && s.IsSelected && LYPlayer.MainPlayer.Instance.CurrentList.Count > 0)
            {
                Cursor.Clip = new Rectangle(playList.PointToScreen(new Point(0, 0)), playList.Size);
                startMove = true;
                arrow.Visible = true;
            }
        }

        private void Control_MouseDown(object sender, DuiMouseEventArgs e)
        {
            oldTop = e.Y;
            isMouseDown = true;
        }
        /// <summary>
        /// The row position the drop will go to. -1 means no drop target, and MouseUp then leaves
        /// the list unchanged.
        /// </summary>
        int insertIndex = -1;
        private DragIconForm dif = null;
        /// <summary>
        /// Ends a drag. Selected rows move in front of the first unselected row at or after
        /// insertIndex. With rows A B C D E, B and C selected and insertIndex 4, the anchor is E;
        /// removing B and C leaves A D E, and inserting at E's index gives A D B C E. An
        /// insertIndex equal to the count moves them to the end.
        /// </summary>
        private void Control_MouseUp(object sender, DuiMouseEventArgs e)
        {
            Cursor.Clip = Rectangle.Empty;
            startMove = false;
            isMouseDown = false;
            if (dif != null)
            {
                dif.Dispose();
                dif = null;
            }
            if (insertIndex > -1)
            {
                ListItemTemplate t = null;
                var sels = this.selectedItems;
                if (insertIndex < playList.Items.Count)
                {
                    for (int i = insertIndex; i < playList.Items.Count; i++)
                    {
                        if (sels.Where(a => a == playList.Items[i]).FirstOrDefault() == null)
                        {
                            t = playList.Items[i] as ListItemTemplate;
                            break;
                        }
                    }
                    // If every row from insertIndex onward is selected, there is no anchor and the
                    // order is left as it was.
                    if (t != null)
                    {
                        foreach (ListItemTemplate k in sels)
                        {
                            playList.Items.Remove(k);
                        }
                        int index = playList.Items.IndexOf(t);
                        foreach (DuiBaseControl k in sels)
                        {
                            playList.Items.Insert(index++, k);
                        }
                    }
                }
                else
                {
                    foreach (ListItemTemplate k in sels)
                    {
                        playList.Items.Remove(k);
                    }
                    playList.Items.AddRange(sels);
                }

                insertIndex = -1;
                selectedItems = new DuiBaseControl[0];
                // The rows' new visual order becomes the list's order: CurrentList is cleared,
                // refilled from the rows and saved.
                LYPlayer.MainPlayer.Instance.CurrentList.Clear();
                LYPlayer.MainPlayer.Instance.CurrentList.AddRange(playList.Items.Select(a => a as ListItemTemplate).Select(a => a.ListItem).ToArray());
                LYPlayer.MainPlayer.Instance.CurrentList.Save();
            }
            arrow.Visible = false;
        }

        /// <summary>
        /// Tracks an active drag. The count icon is created once per drag, from the selection at
        /// that moment, and kept 50 px up and left of the cursor. insertIndex counts the rows whose
        /// vertical midpoint lies above the pointer: with 30 px rows at 0, 30 and 60 and y = 40,
        /// row 0's midpoint 15 is passed and row 1's midpoint 45 is not, giving 1.
        /// </summary>
        private void playList_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown && startMove)
            {
                if (dif == null || dif.IsDisposed)
                {
                    dif = new DragIconForm();
                    selectedItems = playList.SelectedItems;
                    dif.Text = selectedItems.Length.ToString();
                }
                dif.Show();
                // ListTop converts the pointer Y into the list's own row coordinates, the ones
                // that d.Top uses.
                var y = e.Y - playList.ListTop;
                var p = MousePosition;
                dif.Location = new Point(p.X - 50, p.Y - 50);
                insertIndex = 0;
                foreach (var d in playList.Items)
                {
                    if (y < d.Top + d.Height / 2)
                    {
                        arrow.Top = d.LocationToControl.Y + playList.Top - 15;
                        break;
                    }
                    insertIndex += 1;
                }
                // Past the last row's midpoint, the drop goes after the last row and the arrow
                // moves below it.
                if (playList.Items.Count > 0 && y > playList.Items[playList.Items.Count - 1].Top + playList.Items[playList.Items.Count - 1].Height / 2)
                {
                    arrow.Top = playList.Items[playList.Items.Count - 1].LocationToControl.Y + playList.Top - 15 + playList.Items[playList.Items.Count - 1].Height;
                    insertIndex = playList.Items.Count;
                }
            }
        }

        private void duiIcon10_MouseEnter(object sender, MouseEventArgs e)
        {
            duiIcon10.TextEffect = TextEffects.Maginfying;
        }

        private void duiIcon10_MouseLeave(object sender, EventArgs e)
        {
            duiIcon10.TextEffect = TextEffects.Default;
        }

        /// <summary>
        /// Swaps the search button for the search box.
        /// </summary>
        private void duiIcon10_MouseClick(object sender, DuiMouseEventArgs e)
        {
            dSkinPanel6.Show();
            dSkinBaseControl5.Hide();
        }

        /// <summary>
        /// Closes the search box and makes every row visible again, undoing the filter.
        /// </summary>
        private void duiIcon11_MouseClick(object sender, DuiMouseEventArgs e)
        {
            dSkinPanel6.Hide();
            dSkinBaseControl5.Show();
            foreach (ListItemTemplate item in playList.Items)
            {
                item.Visible = true;
            }
        }

        /// <summary>
        /// Shows only the rows whose MusicName contains the typed text, ignoring case. Empty text
        /// matches every row.
        /// </summary>
        private void dSkinTextBox1_TextChanged(object sender, EventArgs e)
        {
            string q = dSkinTextBox1.Text.ToLower();
            foreach (ListItemTemplate item in playList.Items)
            {
                item.Visible = item.ListItem.MusicName.ToLower().Contains(q);
            }
        }

        /// <summary>
        /// Only the custom "Hide" system button is handled here; it hides the window instead of
        /// closing it.
        /// </summary>
        private void Form1_SystemButtonMouseClick(object sender, SystemButtonMouseClickEventArgs e)
        {
            if (e.Button.Name == "Hide")
                this.Hide();
        }
    }
    /// <summary>
    /// Render cache for one lyric row, owned by Form1's paint and LrcList removal handlers. Width
    /// is measured in the font matching IsCurrent, and Canvas is null until the row is drawn or
    /// after it leaves the screen.
    /// </summary>
    public class LyricItem
    {
        public Bitmap Canvas { get; set; }
        public int Width { get; set; }
        public bool IsCurrent { get; set; }
    }
}
