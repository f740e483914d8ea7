/*
 * Runs a skinned side panel for the player, hosted through IMainUI, that sits just past the right
 * edge of the screen's working area and slides in and out. Form1_Load reads the config sidecar,
 * binds playList to MainPlayer.CurrentList and subscribes to player and list events, whose
 * handlers call BindList and UpdateList to refresh menus and rows. The fields state, canHide and
 * rect are shared by the slide logic: timer1 peeks, shows and auto-hides the panel, and timer2
 * repaints for the spectrum only while it is shown. Row drag-reordering runs through
 * Control_MouseDown, Control_MouseMove, playList_MouseMove and Control_MouseUp, which rewrites and
 * saves CurrentList. MainPlayer must be assigned before the first Show, because Load reads
 * MainPlayer.FilterString unconditionally.
 */
using DSkin.Common;
using System;
using DSkin.DirectUI;
using System.Drawing;
using LYPlayer;
using LYPlayer.Music;
using System.Windows.Forms;
using DSkin.Forms;
using System.IO;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace CoolList
{
    public partial class Form1 : DSkinForm, IMainUI
    {
        /// <summary>
        /// Path of the loaded assembly. "&amp;lt;path&amp;gt;.config" holds the settings and
        /// "&amp;lt;path&amp;gt;.png" holds the saved background image.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Working area of the screen holding the form, assigned in Form1_Load. ShowUI calls Show
        /// first, and the first Show raises Load, so rect is set before ShowUi reads rect.Right.
        /// </summary>
        private Rectangle rect;
        private Config config;
        /// <summary>
        /// Accepted extensions with the leading '*' removed; for example "*.mp3" becomes ".mp3".
        /// CanAdd and Form1_DragEnter match them with EndsWith against the lower-cased extension.
        /// </summary>
        private string[] exs;
        /// <summary>
        /// Spectrum colours passed to every Visuals call in playList_LayeredPaint. Loaded in
        /// Form1_Load and changed by the two colour menu items.
        /// </summary>
        private Color color1;
        private Color color2;
        /// <summary>
        /// Toggled by the spectrum menu item. Painting checks it on each layered paint, so turning
        /// it off takes effect on the next repaint.
        /// </summary>
        private bool showSpectrum;
        /// <summary>
        /// Stays false until the end of Form1_Load, so the Width assignment made during Load does
        /// not write back to config through Form1_SizeChanged.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Faint large label added behind the list rows. It shows the current title or connection
        /// and failure messages from the stream event handlers.
        /// </summary>
        private DuiLabel title = new DuiLabel { AutoSize = true, Anchor = AnchorStyles.Left, ForeColor = Color.FromArgb(50, Color.White), Font = new Font("微软雅黑", 35, GraphicsUnit.Pixel), TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit, Text = "灵音播放器" };
        /// <summary>
        /// Starts as Hide, matching the off-screen Bounds set in Form1_Load. Doing marks a slide in
        /// progress, and none of timer1's branches act on Doing.
        /// </summary>
        private states state = states.Hide;
        /// <summary>
        /// Cleared while a message box, colour dialog or search form is open, so timer1's delayed
        /// auto-hide does not slide the panel away under the dialog.
        /// </summary>
        private bool canHide = true;
        /// <summary>
        /// Read by Reverse inside every sort comparison, then flipped after the sort. Repeated
        /// clicks on any sort column therefore alternate between ascending and descending order;
        /// the first click sorts ascending.
        /// </summary>
        private bool reverse = false;
        Visuals visuals = new Visuals();
        /// <summary>
        /// Index into the switch in playList_LayeredPaint. Values 0 to 7 pick a renderer, and any
        /// other value falls back to the same renderer as 0.
        /// </summary>
        private int style = 0;

        public Form1()
        {
            // The designer components must exist before config or any control is touched.
            InitializeComponent();
            fileName = System.Reflection.Assembly.GetAssembly(typeof(Form1)).Location;
            // Config is bound to the sidecar file beside the assembly. Form1_Load reads it and the
            // menu handlers write it.
            config = new Config(fileName + ".config");
        }

        /// <summary>
        /// Host player set by the caller. Most handlers dereference it without a null check.
        /// </summary>
        public MainPlayer MainPlayer { get; set; }
        /// <summary>
        /// Changing State also switches timer2, so the 50 ms spectrum repaint runs only while the
        /// panel is fully shown.
        /// </summary>
        internal states State
        {
            get { return state; }
            set
            {
                state = value;
                timer2.Enabled = state == states.Show;
            }
        }
        /// <summary>
        /// Raised from Form1_FormClosed with no sender filtering.
        /// </summary>
        public event EventHandler UIClosed;

        /// <summary>
        /// Shows the window, starts the slide in, then reasserts TopMost.
        /// </summary>
        public void ShowUI()
        {
            Show();
            ShowUi();
            TopMost = true;
        }

        /// <summary>
        /// Setting Doing first keeps timer1 from running its peek or auto-hide branches while the
        /// slide animation runs.
        /// </summary>
        private void ShowUi()
        {
            State = states.Doing;
            // Slides Left to rect.Right - Width, flush with the right edge of the working area.
            // State stays Doing until the callback reports false.
            this.DoEffect(Left, rect.Right - Width, 300, "Left", new Action<bool>(a =>
            {
                if (!a)
                {
                    State = states.Show;
                }
            }));
            // The collapse arrow is visible only while the panel is out; HideUI hides it again.
            duiIcon4.Visible = true;
        }

        private void Form1_Load(object sender, EventArgs e)
        {

            // FilterString is split on ';'. For example "*.mp3;*.flac" yields ".mp3" and ".flac"
            // after the loop below.
            exs = MainPlayer.FilterString.Split(';');
            for (int i = 0; i < exs.Length; i++)
            {
                exs[i] = exs[i].TrimStart('*');
            }
            Icon = global::LYPlayer.Properties.Resources.icon;
            // The saved back colour goes through SetBackColor, so the list panel, drag bar and
            // handle brush all start with the same colour.
            SetBackColor(ColorTranslator.FromHtml(config.GetValue("BackColor")));
            color1 = ColorTranslator.FromHtml(config.GetValue("Color1"));
            color2 = ColorTranslator.FromHtml(config.GetValue("Color2"));
            // Assigning Width here raises SizeChanged, but isLoad is still false, so config is not
            // rewritten.
            Width = config.GetValue("Width").ToInt();
            style = config.GetValue("SpectrumStyle").ToInt();
            showSpectrum = config.GetValue("ShowSpectrum").ToBool();
            // Empty or missing item colours leave ListItemTemplate's existing static colours
            // unchanged.
            var playForeColor = config.GetValue("PlayItemForeColor");
            if (!string.IsNullOrEmpty(playForeColor))
            {
                ListItemTemplate.PlayForeColor = ColorTranslator.FromHtml(playForeColor);
            }
            var allForeColor = config.GetValue("AllItemForeColor");
            if (!string.IsNullOrEmpty(allForeColor))
            {
                ListItemTemplate.AllForeColor = ColorTranslator.FromHtml(allForeColor);
            }
            // A background saved by the background image menu item is reloaded only if the sidecar
            // PNG exists.
            if (File.Exists(fileName + ".png"))
            {
                dSkinPanel1.BackgroundImage = System.Drawing.Image.FromFile(fileName+".png");
            }
            显示频谱ToolStripMenuItem.Text = showSpectrum ? "关闭频谱" : "显示频谱";
            // Builds eight style entries whose Tag equals their position. The Click lambda
            // unchecks DropDownItems[style], which works because the submenu starts empty, so
            // position and style number match.
            for (int i = 0; i < 8; i++)
            {
                var item = (ToolStripMenuItem)样式ToolStripMenuItem.DropDownItems.Add("样式" + (i + 1));
                item.Tag = i;
                item.Checked = i == style;
                item.Click += (a, b) =>
                {
                    ((ToolStripMenuItem)样式ToolStripMenuItem.DropDownItems[style]).Checked = false;
                    style = item.Tag.ToInt();
                    item.Checked = true;
                    config.SetValue("SpectrumStyle", style.ToString());
                };
            }
            // The working area of the screen holding the form; rect.Right serves as the right edge
            // for every slide position.
            rect = System.Windows.Forms.Screen.FromControl(this).WorkingArea;

            // A transparent scrollbar lets the panel background and spectrum show through.
            playList.InnerScrollBar.BackColor = Color.Transparent;
            // Places the full-height form just past the right edge of the working area; this is
            // the hidden starting position.
            Bounds = new Rectangle(rect.Right, rect.Y, Width, rect.Height);
            // The title label lives inside the list's inner control and is sent behind the rows.
            // It is centred vertically, e.g. list height 434 and label height 47 give Top 193.
            playList.InnerDuiControl.Controls.Add(title);
            title.SendToBack();
            title.Top = (playList.Height - title.Height) / 2;
            if (MainPlayer != null)
            {
                // The music-core events drive the title and play icon, and the list events trigger
                // BindList or UpdateList.
                MainPlayer.MusicCore.StateChanged += MusicCore_StateChanged;
                MainPlayer.MusicFilesAddEnd +=MainPlayer_MusicFilesAddEnd;
                MainPlayer.ListCleared += MainPlayer_ListCleared;
                MainPlayer.ListIdChanged += MainPlayer_ListIdChanged;
                MainPlayer.ListAdded += MainPlayer_ListAdded;
                MainPlayer.ListRemoved += MainPlayer_ListRemoved;
                MainPlayer.MusicCore.CreateStreamStart += new EventHandler(MusicCore_CreateStreamStart);
                MainPlayer.MusicCore.CreateStreamFailed += new EventHandler(MusicCore_CreateStreamFailed);
                MainPlayer.MusicCore.CreateStreamSuccess += new EventHandler(MusicCore_CreateStreamSuccess);
                // The template is set before DataSource, so each bound row is built as a
                // ListItemTemplate. The handlers cast rows to ListItemTemplate.
                playList.Template = typeof(ListItemTemplate);
                playList.DataSource = MainPlayer.CurrentList;
                dSkinBaseControl1.ContextMenuStrip = MainPlayer.MainContextMenuStrip;
                duiLabel1.Text = MainPlayer.CurrentList.Name;
                BindList();
                // The four modes are added in this order. The cast below indexes DropDownItems by
                // (int)MainPlayer.PlayMode, so the order must match the enum values.
                this.播放模式ToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem { Text = "顺序播放", Tag = PlayModes.Orderly });
                this.播放模式ToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem { Text = "随机播放", Tag = PlayModes.Random });
                this.播放模式ToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem { Text = "单曲循环", Tag = PlayModes.Single });
                this.播放模式ToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem { Text = "列表循环", Tag = PlayModes.Loop });
                foreach (ToolStripMenuItem item in this.播放模式ToolStripMenuItem.DropDownItems)
                {
                    item.Click += new EventHandler(PlayMode_Click);
                }
                ((ToolStripMenuItem) this.播放模式ToolStripMenuItem.DropDownItems[(int) MainPlayer.PlayMode]).Checked =
                    true;
                // Rechecks the matching mode each time the submenu opens, since PlayMode can be
                // changed outside this form.
                this.播放模式ToolStripMenuItem.DropDownOpening += (a, b) =>
                {
                    foreach (ToolStripMenuItem item in this.播放模式ToolStripMenuItem.DropDownItems)
                    {
                        item.Checked = (PlayModes)item.Tag == MainPlayer.PlayMode;
                    }
                };
            }
            // From here on, width changes are persisted by Form1_SizeChanged.
            isLoad = true;
        }

        /// <summary>
        /// 播放顺序改变
        /// </summary>
        private void PlayMode_Click(object sender, EventArgs e)
        {
            // Tag holds the PlayModes value set in Form1_Load. Exactly one item ends up checked:
            // the one clicked.
            var item1 = sender as ToolStripMenuItem;
            MainPlayer.PlayMode = (PlayModes)item1.Tag;
            foreach (ToolStripMenuItem item in this.播放模式ToolStripMenuItem.DropDownItems)
            {
                item.Checked = item == item1;
            }
        }

        private void MainPlayer_ListRemoved(object sender, EventArgs e)
        {
            BindList();
        }

        private void MainPlayer_ListAdded(object sender, EventArgs e)
        {
            BindList();
        }

        /// <summary>
        /// Rebuilds the 添加到 submenu from MusicLists, skipping Net and Radio lists. Each entry's Tag
        /// is the list object itself, which AddToListItem_MouseDown and the DropDownOpening handler
        /// both read.
        /// </summary>
        private void IniList()
        {
            this.添加到ToolStripMenuItem.DropDownItems.Clear();
            foreach (var item in MainPlayer.MusicLists)
            {
                if (item.PlayListType == PlayListTypes.Net || item.PlayListType == PlayListTypes.Radio)
                {
                    continue;
                }
                ToolStripMenuItem item1 = (ToolStripMenuItem)this.添加到ToolStripMenuItem.DropDownItems.Add(item.Name);
                item1.Tag = item;
                item1.MouseDown += AddToListItem_MouseDown;
            }
        }
        /// <summary>
        /// Refreshes the target-list menu, the list name label and the list switcher menu. Each
        /// switcher entry's Tag is the list's index, and clicking it assigns MainPlayer.ListId.
        /// </summary>
        private void BindList()
        {
            IniList();
            duiLabel1.Text = MainPlayer.CurrentList.Name;
            this.dSkinContextMenuStrip2.Items.Clear();
            for (int i = 0; i < MainPlayer.MusicLists.Count; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)this.dSkinContextMenuStrip2.Items.Add(MainPlayer.MusicLists[i].Name);
                item.Tag = i;
                item.Click += (s, e) =>
                {
                    MainPlayer.ListId = (s as ToolStripItem).Tag.ToInt();
                };
            }
            // Deleting selected rows is offered only for lists that are not Net lists.
            删除选中ToolStripMenuItem.Visible = MainPlayer.Instance.CurrentList.PlayListType != PlayListTypes.Net;
        }

        private void MusicCore_CreateStreamSuccess(object sender, EventArgs e)
        {
            // Both the watermark title and the list tooltip are set to the loaded track's title.
            title.Text = MainPlayer.MusicCore.TagsInfo.Title;
            playList.InnerDuiControl.ToolTip = "正在播放 - " + MainPlayer.MusicCore.TagsInfo.Title;
        }

        private void MusicCore_CreateStreamFailed(object sender, EventArgs e)
        {
            // The "invalid file" suffix is added only when the failed track is a local file.
            title.Text = "播放失败" + (MainPlayer.MusicCore.TagsInfo.IsLocalFile ? "，无效文件" : "");
            playList.InnerDuiControl.ToolTip = "播放失败" + (MainPlayer.MusicCore.TagsInfo.IsLocalFile ? "，无效文件" : "");
        }

        private void MusicCore_CreateStreamStart(object sender, EventArgs e)
        {
            title.Text = "正在连接...";
            playList.InnerDuiControl.ToolTip = "正在连接...";
        }

        private void MainPlayer_ListIdChanged(object sender, EventArgs e)
        {
            BindList();
            UpdateList();
        }

        private void MainPlayer_ListCleared(object sender, EventArgs e)
        {
            // UpdateList shows the placeholder row when the cleared list is empty.
            UpdateList();
        }

        private void MainPlayer_MusicFilesAddEnd(object sender, EventArgs e)
        {
            UpdateList();
            // Value appears to span 0 to 1 over the list height, as in 定位歌曲; 1 scrolls to the end
            // where the new files are.
            playList.Value = 1;
        }

        /// <summary>
        /// 播放方式改变
        /// </summary>
        private void MusicCore_StateChanged(object sender, MusicEventArgs e)
        {
            // The body runs through Invoke on the form's UI thread, so the handler can be raised
            // from a non-UI thread. Only Playing updates the title; the other states just reset
            // the play icon.
            Invoke(new Action(() =>
            {
                switch (e.PlayState)
                {
                    case PlayStates.Playing:
                        title.Text = MainPlayer.MusicCore.TagsInfo.Title;
                        playList.InnerDuiControl.ToolTip = "正在播放 - " + MainPlayer.MusicCore.TagsInfo.Title;
                        duiIcon3.Icon = FontAwesomeChars.fa_pause;
                        break;
                    case PlayStates.Paused:
                        duiIcon3.Icon = FontAwesomeChars.fa_play;
                        break;
                    case PlayStates.Loading:
                        duiIcon3.Icon = FontAwesomeChars.fa_play;
                        break;
                    case PlayStates.Stoped:
                        duiIcon3.Icon = FontAwesomeChars.fa_play;
                        break;
                }
                // Repaints so the new icon and title appear at once.
                Invalidate();
            }));
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only subscribers registered at close time are notified.
            if (UIClosed != null)
            {
                UIClosed(this, EventArgs.Empty);
            }
        }

        private void duiIcon4_MouseClick(object sender, DuiMouseEventArgs e)
        {
            HideUI();

        }

        private void HideUI()
        {
            State = states.Doing;
            // Slides Left to rect.Right, just off the right edge. Hide is set only when the
            // callback reports false.
            this.DoEffect(Left, rect.Right, 300, "Left", new Action<bool>(a =>
            {
                if (!a)
                {
                    State = states.Hide;
                }
            }));
            duiIcon4.Visible = false;
        }

        /// <summary>
        /// Clicking the triangular edge handle opens the panel only from the fully hidden state,
        /// not during a slide.
        /// </summary>
        private void duiGraphics1_MouseClick(object sender, DuiMouseEventArgs e)
        {
            if (State == states.Hide)
            {
                ShowUi();
            }
        }

        /// <summary>
        /// Every 500 ms this syncs the volume slider and drives edge behaviour. A hidden panel
        /// peeks out when the cursor touches the right edge and retracts when it leaves. A shown
        /// panel schedules an auto-hide when the cursor is left of it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (MainPlayer != null)
            {
                // Writing Value raises ValueChanged, but duiTrackBar1_ValueChanged only writes
                // volume back while the mouse is down on the slider, so this does not loop.
                duiTrackBar1.Value = MainPlayer.MusicCore.Volume;
            }

            Point point = System.Windows.Forms.Control.MousePosition;
            // Panel hidden and cursor within 3 px of the working area's right edge: the panel
            // peeks out 25 px and the handle follows the cursor vertically. An X of exactly
            // rect.Right - 3 matches neither hidden branch.
            if (State == states.Hide && point.X > rect.Right - 3)
            {
                this.TopMost = true;
                this.DoEffect(Left, rect.Right - 25, 100, "Left", new Action<bool>(a =>
                {
                }));
                // Centres the handle on the cursor and clamps it to the working area. Example:
                // rect.Y 0, handle height 151 (half 75), cursor Y 400 and rect.Bottom 1040 give
                // Top 325. A cursor in the top 75 px gives Top 0, and one near the bottom gives
                // rect.Height - 151.
                if (point.Y - rect.Y > dSkinBaseControl1.Height / 2 && point.Y < rect.Bottom - dSkinBaseControl1.Height / 2)
                {
                    dSkinBaseControl1.Top = point.Y - dSkinBaseControl1.Height / 2 - rect.Y;
                }
                else if (point.Y - rect.Y <= dSkinBaseControl1.Height / 2)
                {
                    dSkinBaseControl1.Top = 0;
                }
                else
                {
                    dSkinBaseControl1.Top = rect.Height - dSkinBaseControl1.Height;
                }
            }
            else if (State == states.Hide && point.X < rect.Right - 3)
            {
                // Moving away from the edge slides the peeking panel fully back off screen.
                this.DoEffect(Left, rect.Right, 100, "Left", new Action<bool>(a =>
                {
                }));
            }
            else if (point.X < rect.Right - Width && State == states.Show && canHide)
            {
                // Each 500 ms tick can queue another delayed callback. Each callback re-checks the
                // cursor, State and canHide, so only a cursor still outside after 3000 ms hides
                // the panel. Later callbacks see Doing or Hide and do nothing.
                this.Sleep(3000, () =>
                {
                    if ((System.Windows.Forms.Control.MousePosition.X < rect.Right - Width && State == states.Show && canHide))
                    {
                        HideUI();
                    }
                });

            }
        }
        private void dSkinListBox1_ItemSelectedChanged(object sender, DuiControlEventArgs e)
        {
        }

        /// <summary>
        /// Shared by the previous, next and play icons; hovering gives the icon the translucent
        /// text effect, and leaving clears it.
        /// </summary>
        private void duiIcon1_MouseEnter(object sender, MouseEventArgs e)
        {
            var control = sender as DuiIcon;
            control.TextEffect = TextEffects.Diaphaneity;
        }

        private void duiIcon1_MouseLeave(object sender, EventArgs e)
        {
            var control = sender as DuiIcon;
            control.TextEffect = TextEffects.None;
        }

        private void duiIcon3_MouseUp(object sender, DuiMouseEventArgs e)
        {
            // Only the left button toggles; MouseUp is used for this icon, not MouseClick.
            if (MainPlayer != null && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MainPlayer.PlayOrPause();
            }
        }

        private void duiTrackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Only user drags change the volume; programmatic updates from timer1 are ignored
            // here.
            if (MainPlayer != null && duiTrackBar1.IsMouseDown)
            {
                MainPlayer.MusicCore.Volume = duiTrackBar1.Value;
            }
        }

        private void UpdateList()
        {
            // For a null or empty list, a throwaway PlayList with one 空列表 row is bound instead, so
            // the panel never shows an empty list.
            if (MainPlayer.CurrentList == null || MainPlayer.CurrentList.Count == 0)
            {
                var list = new PlayList();
                list.Add(new ListItem("空列表", "", "", "", "^_^", 0, list));
                playList.DataSource = list;
            }
            else
            {
                // Rebinding is skipped when the same list is already the source; DataBind then
                // refreshes rows in place.
                if (playList.DataSource != MainPlayer.CurrentList)
                {
                    playList.DataSource = MainPlayer.CurrentList;
                }
                else
                {
                    playList.DataBind();
                }
            }
        }

        private void 删除选中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (playList.SelectedItems.Length == 0)
            {
                return;
            }

            // Blocks auto-hide while the modal confirmation is open and restores it afterwards,
            // whichever button is chosen.
            canHide = false;
            if (DSkinMessageBox.Show("是否删除选中的歌曲？不删除文件", "删除歌曲", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Removes only the list entries; files stay on disk. The list is saved once after
                // all removals.
                foreach (ListItemTemplate item in playList.SelectedItems)
                {
                    MainPlayer.CurrentList.Remove((ListItem)item.RowData);
                }
                MainPlayer.CurrentList.Save();
                UpdateList();
            }
            canHide = true;
        }

        private void 歌曲信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (playList.SelectedItem != null)
            {
                // The details form opens only if the selected row's file still exists on disk.
                if (File.Exists(((ListItemTemplate)playList.SelectedItem).FileName))
                {
                    MusicDetailsForm mm = new MusicDetailsForm(((ListItem)((ListItemTemplate)playList.SelectedItem).RowData).MusicInfo);
                    mm.TopMost = true;
                    mm.Show();
                }
                else
                {
                    DSkinMessageBox.Show("文件不存在！");
                }
            }
        }

        private void 文件位置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (playList.SelectedItem != null)
            {
                ((ListItem)((ListItemTemplate)playList.SelectedItem).RowData).MusicInfo.SelectFile();
            }
        }

        private void 删除文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (playList.SelectedItems.Length == 0)
            {
                return;
            }
            canHide = false;
            if (DSkinMessageBox.Show("是否删除选中的歌曲文件？不可恢复！", "删除文件", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (ListItemTemplate item in playList.SelectedItems)
                {
                    // Playback is stopped first when a file being deleted is the one currently
                    // loaded, compared case-insensitively.
                    if (MainPlayer.MusicCore.FileName.ToLower() == item.FileName.ToLower())
                    {
                        MainPlayer.MusicCore.Stop(true);
                    }
                    // The entry is removed from the list even when File.Delete below throws, and
                    // the exception is discarded.
                    MainPlayer.CurrentList.Remove((ListItem)item.RowData);
                    try
                    {
                        File.Delete(item.FileName);
                    }
                    catch (Exception)
                    {

                    }

                }
                MainPlayer.CurrentList.Save();
                UpdateList();
            }
            canHide = true;
        }

        private void 文件名ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ascending on the first click; reverse is flipped only after sorting and refreshing,
            // so the next click on any column sorts descending.
            MainPlayer.CurrentList.Sort((a, b) => Reverse(a.FileName.CompareTo(b.FileName)));
            UpdateList();
            reverse = !reverse;
        }

        private void 标题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainPlayer.CurrentList.Sort((a, b) => Reverse(a.Title.CompareTo(b.Title)));
            UpdateList();
            reverse = !reverse;
        }

        private void 歌手ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainPlayer.CurrentList.Sort((a, b) => Reverse(a.Singer.CompareTo(b.Singer)));
            UpdateList();
            reverse = !reverse;
        }

        private void 时长ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainPlayer.CurrentList.Sort((a, b) => Reverse(a.Time.CompareTo(b.Time)));
            UpdateList();
            reverse = !reverse;
        }

        /// <summary>
        /// With reverse set, any comparison result becomes the opposite sign: 7 gives -1, -3 gives
        /// 1 and 0 stays 0. Otherwise the result passes through unchanged.
        /// </summary>
        private int Reverse(int i)
        {
            if (reverse)
            {
                if (i > 0)
                {
                    return -1;
                }
                else if (i < 0)
                {
                    return 1;
                }
                return 0;
            }
            return i;
        }

        private void duiIcon1_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // Left button only; right clicks do nothing here.
            if (MainPlayer != null && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MainPlayer.PreviousTrack();
            }
        }

        private void duiIcon2_MouseClick(object sender, DuiMouseEventArgs e)
        {
            if (MainPlayer != null && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MainPlayer.NextTrack();
            }
        }

        private void 歌曲搜索ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Auto-hide stays off until the search form closes. Each text change hides rows whose
            // MusicName does not contain the text, case-insensitively.
            canHide = false;
            SearchForm f = new SearchForm();
            f.SearchTextChanged += (a, b) =>
            {
                var s = f.SearchText.ToLower();
                foreach (ListItemTemplate item in playList.Items)
                {
                    item.Visible = ((ListItem)item.RowData).MusicName.ToLower().Contains(s);
                }
            };
            f.TopMost = true;
            f.Show(this);
            // On close every row is made visible again and auto-hide is re-enabled.
            f.FormClosed += (a, b) =>
            {
                foreach (ListItemTemplate item in playList.Items)
                {
                    item.Visible = true;
                }
                canHide = true;
            };
        }

        private void 定位歌曲ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Finds the first row whose file name or non-empty URL equals the playing file,
            // case-insensitively, together with its position in the list.
            var item = playList.Items.Select((a, i) => new { Item = a as ListItemTemplate, Index = i }).
                FirstOrDefault(a => a.Item.FileName.ToLower() == MainPlayer.MusicCore.FileName.ToLower() ||
                (!string.IsNullOrEmpty(a.Item.ListItem.Url) && a.Item.ListItem.Url.ToLower() ==
                MainPlayer.Instance.MusicCore.FileName.ToLower()));
            if (item != null)
            {
                // The row index is mapped onto Value 0..1. Example: index 5 of 11 rows gives 5 /
                // 10 = 0.5; a single row gives 0.
                playList.Value = playList.Items.Count > 1 ? (double)item.Index / (playList.Items.Count - 1) : 0;
                playList.SelectedItem = item.Item;
            }
        }

        private void 背景色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current panel colour. The chosen colour is saved as
            // "A,R,G,B" decimal components.
            using (ColorForm f = new ColorForm())
            {
                f.Color = dSkinPanel1.BackColor;
                canHide = false;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    SetBackColor(f.Color);
                    config.SetValue("BackColor", string.Format("{0},{1},{2},{3}", f.Color.A, f.Color.R, f.Color.G, f.Color.B));
                    // The handle is redrawn so its gradient brush shows the new colour.
                    dSkinBaseControl1.Invalidate();
                }
                TopMost = true;
                canHide = true;
            }
        }

        /// <summary>
        /// The list panel, drag bar and edge handle share one colour. The handle's gradient brush
        /// is reduced to a single colour stop.
        /// </summary>
        private void SetBackColor(Color c)
        {
            dSkinPanel1.BackColor = c;
            dSkinDragBar1.BackColor = c;
            dSkinLinearGradientBrush1.Colors.Clear();
            dSkinLinearGradientBrush1.Colors.Add(new DSkin.Controls.BlendColor { Color = c });
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Persists the width only after load, e.g. after the user drags the left drag bar.
            if (isLoad)
            {
                config.SetValue("Width", Width.ToString());
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs only while State is Show; each repaint redraws the spectrum layer.
            Invalidate();
        }

        private void playList_LayeredPaint(object sender, PaintEventArgs e)
        {
            // A zero Stream means nothing is loaded, so no spectrum is drawn.
            if (MainPlayer != null && MainPlayer.MusicCore.Stream != 0
                && showSpectrum)
            {
                visuals.ChannelIsMixerSource = MainPlayer.MusicCore.Wasapi;
                var g = e.Graphics;
                GraphicsState gs = g.Save();
                // Together these map a drawing point (x, y) to (y, Height - x). The renderers draw
                // into a Height-by-Width rectangle: their x axis runs from bottom to top of the
                // list, and their y axis runs left to right.
                g.TranslateTransform(0, playList.Height);
                g.RotateTransform(-90);
                switch (style)
                {
                    case 0: visuals.CreateSpectrumLinePeak(MainPlayer.MusicCore.Stream, g, new Rectangle(0, 0, playList.Height, playList.Width), color1, Color.Transparent, color2, 10, 3, 10, 5, true, false, true);
                        break;
                    case 1: visuals.CreateSpectrumLine(MainPlayer.MusicCore.Stream, g, new Rectangle(0, 0, playList.Height, playList.Width), color1, color2, 10, 10, false, false, true);
                        break;
                    case 2: visuals.CreateSpectrumBean(MainPlayer.MusicCore.Stream, g, new Rectangle(0, 0, playList.Height, playList.Width), color1, color2, 30, true, false, true);
                        break;
                    case 3: visuals.CreateSpectrumWave(MainPlayer.MusicCore.Stream, g, new Rectangle(0, 0, playList.Height, playList.Width), color1, color2, 1, true, false, true);
                        break;
                    case 4: visuals.CreateSpectrumDot(MainPlayer.MusicCore.Stream, g, new Rectangle(0, 0, playList.Height, playList.Width), color1, color2, 5, 5, true, false, true);
                        break;
                    case 5: visuals.CreateSpectrumEllipse(MainPlayer.MusicCore.Stream, g, new Rectangle(0, 0, playList.Height, playList.Width), color1, color2, 1, 5, true, false, true);
                        break;
                    case 6: visuals.CreateSpectrum(MainPlayer.MusicCore.Stream, g, new Rectangle(0, 0, playList.Height, playList.Width), color1, color2, false, false, true);
                        break;
                    case 7: visuals.CreateWaveForm(MainPlayer.MusicCore.Stream, g, new Rectangle(0, 0, playList.Height, playList.Width), color1, color2, Color.Transparent, 1, false, false, true);
                        break;
                    default: visuals.CreateSpectrumLinePeak(MainPlayer.MusicCore.Stream, g, new Rectangle(0, 0, playList.Height, playList.Width), color1, Color.Transparent, color2, 10, 3, 10, 5, true, false, true);
                        break;
                }
                // Restores the saved transform so later layered painting is not rotated.
                g.Restore(gs);
            }
        }

        private void 颜色1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ColorForm f = new ColorForm())
            {
                f.Text = "设置频谱颜色";
                f.Color = color1;
                // Like the back colour dialog, the result is saved as "A,R,G,B"; Cancel leaves
                // color1 unchanged.
                canHide = false;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    color1 = f.Color;
                    config.SetValue("Color1", string.Format("{0},{1},{2},{3}", f.Color.A, f.Color.R, f.Color.G, f.Color.B));
                    TopMost = true;
                }
                canHide = true;
            }
        }

        private void 颜色2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ColorForm f = new ColorForm())
            {
                f.Text = "设置频谱颜色";
                f.Color = color2;
                // Same flow as the first spectrum colour, applied to color2 and the Color2 key.
                canHide = false;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    color2 = f.Color;
                    config.SetValue("Color2", string.Format("{0},{1},{2},{3}", f.Color.A, f.Color.R, f.Color.G, f.Color.B));
                    TopMost = true;
                }
                canHide = true;
            }
        }

        private void 显示频谱ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu text shows the action the next click will take, and the new setting is
            // saved at once.
            showSpectrum = !showSpectrum;
            显示频谱ToolStripMenuItem.Text = showSpectrum ? "关闭频谱" : "显示频谱";
            config.SetValue("ShowSpectrum", showSpectrum.ToString());
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Drops are not accepted onto a Radio list. Effect keeps its default, so the cursor
            // shows no drop.
            if (MainPlayer.Instance.CurrentList.PlayListType == PlayListTypes.Radio)
            {
                return;
            }
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files != null)
            {
                foreach (string file in files)
                {
                    var info = new FileInfo(file);
                    // Copy is allowed when at least one item has an accepted extension or is an
                    // extension-less existing directory.
                    if (exs.FirstOrDefault(a => info.Extension.ToLower().EndsWith(a)) != null
                        || (!Path.HasExtension(file) && Directory.Exists(file)))
                    {
                        e.Effect = DragDropEffects.Copy;
                        break;
                    }
                }
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            // Directories contribute only their top-level files; subfolders are not searched.
            // Every path passes through CanAdd.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files != null)
            {
                List<string> list = new List<string>();
                foreach (string file in files)
                {
                    if (CanAdd(file))
                    {
                        list.Add(file);
                    }
                    else if (!Path.HasExtension(file) && Directory.Exists(file))
                    {
                        string[] current = Directory.GetFiles(file);
                        foreach (string item in current)
                        {
                            if (CanAdd(item))
                            {
                                list.Add(item);
                            }
                        }
                    }
                }
                // The player is called only when at least one file survives filtering, and the
                // list then scrolls to the end.
                if (list.Count > 0)
                {
                    MainPlayer.AddMusicFiles(list.ToArray());
                    playList.Value = 1;
                }
            }
        }
        private bool CanAdd(string fileName)
        {
            var fileInfo = new FileInfo(fileName);
            var ex = fileInfo.Extension.ToLower();
            // True only for an accepted extension that is not already in CurrentList. Paths are
            // compared after GetAbsolutePath and lower-casing, so a relative and an absolute path
            // to the same file count as one.
            if (exs.FirstOrDefault(a => ex.EndsWith(a)) != null && (MainPlayer.CurrentList.FirstOrDefault(a => MainPlayer.GetAbsolutePath(a.FileName).ToLower() == MainPlayer.GetAbsolutePath(fileName).ToLower()) == null
              ))
            {
                return true;
            }
            return false;
        }

        private void 更多音质ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Searches online by the selected row's MusicName; with nothing selected it does
            // nothing.
            var item = (ListItemTemplate)playList.SelectedItem;
            if (item != null)
            {
                MainPlayer.SearchMusicOnline(item.MusicName);
            }
        }

        private void 正在播放ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ColorForm f = new ColorForm())
            {
                f.Text = "设置正在播放项目的前景色";
                // Starts from the static colour used for the playing row. Because it is static,
                // every row template shares the change.
                f.Color = ListItemTemplate.PlayForeColor;
                canHide = false;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    ListItemTemplate.PlayForeColor = f.Color;
                    config.SetValue("PlayItemForeColor", string.Format("{0},{1},{2},{3}", f.Color.A, f.Color.R, f.Color.G, f.Color.B));
                    TopMost = true;
                }
                canHide = true;
            }
        }

        private void 其他ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ColorForm f = new ColorForm())
            {
                f.Text = "设置整体前景色";
                // Sets the static colour for all rows; duiGraphics1_StartPaint also copies it onto
                // the side controls.
                f.Color = ListItemTemplate.AllForeColor;
                canHide = false;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    ListItemTemplate.AllForeColor = f.Color;
                    config.SetValue("AllItemForeColor", string.Format("{0},{1},{2},{3}", f.Color.A, f.Color.R, f.Color.G, f.Color.B));
                    TopMost = true;
                }
                canHide = true;
            }
        }

        private void duiGraphics1_StartPaint(object sender, EventArgs e)
        {
            // Each time the handle graphic starts painting, the icons, label, search box and
            // volume slider are recoloured from AllForeColor with fixed alpha levels. A new colour
            // therefore appears on the next repaint.
            this.duiIcon1.ForeColor = ListItemTemplate.AllForeColor;
            this.duiIcon2.ForeColor = ListItemTemplate.AllForeColor;
            this.duiIcon3.ForeColor = ListItemTemplate.AllForeColor;
            this.duiIcon1.EffectColor = ListItemTemplate.AllForeColor;
            this.duiIcon2.EffectColor = ListItemTemplate.AllForeColor;
            this.duiIcon3.EffectColor = ListItemTemplate.AllForeColor;

            this.duiIcon4.ForeColor = ListItemTemplate.AllForeColor;
            this.duiIcon5.ForeColor = ListItemTemplate.AllForeColor;
            this.duiLabel1.ForeColor = ListItemTemplate.AllForeColor;
            this.duiIcon6.ForeColor = ListItemTemplate.AllForeColor;
            this.duiIcon7.ForeColor = ListItemTemplate.AllForeColor;
            this.dSkinTextBox1.ForeColor = ListItemTemplate.AllForeColor;
            this.dSkinTextBox1.HoverBorderColor = Color.FromArgb(180, ListItemTemplate.AllForeColor);
            this.dSkinTextBox1.FocusedBorderColor = Color.FromArgb(180, ListItemTemplate.AllForeColor);
            this.dSkinTextBox1.WaterColor = Color.FromArgb(100, ListItemTemplate.AllForeColor);
            this.dSkinTextBox1.BorderColor = Color.FromArgb(150, ListItemTemplate.AllForeColor);
            // Forces the search box background to full alpha over the panel's back colour.
            this.dSkinTextBox1.BackColor = Color.FromArgb(255, dSkinPanel1.BackColor);
            this.duiTrackBar1.MainLineColorDown = Color.FromArgb(150, ListItemTemplate.AllForeColor);
            this.duiTrackBar1.MainLineColorUp = ListItemTemplate.AllForeColor;
            this.duiTrackBar1.PointButtonNormalColor = Color.FromArgb(230, ListItemTemplate.AllForeColor);
            this.duiTrackBar1.PointButtonHoverColor = ListItemTemplate.AllForeColor;
        }

        /// <summary>
        /// Renders the chosen image into a bitmap as wide as the form's MaximumSize (600 px) and as
        /// tall as the primary working area. It is saved beside the assembly as "&lt;assembly
        /// path&gt;.png", which Form1_Load reloads.
        /// </summary>
        private void 背景图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.Filter = "图片文件|*.jpg;*.bmp;*.png;*.gif";
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (var t = System.Drawing.Image.FromFile(dialog.FileName))
                    {
                        System.Drawing.Bitmap bitmap = new Bitmap(MaximumSize.Width, Screen.PrimaryScreen.WorkingArea.Height);
                        using (var gg = Graphics.FromImage(bitmap))
                        {
                            // Crops the source to the bitmap's aspect ratio, keeping full height.
                            // Example: a 600×1040 bitmap and a 1920×1080 image give sourceWidth
                            // 600·1080/1040 = 623, so the left 623 px are scaled to fill. Narrower
                            // images are stretched across the whole width.
                            int sourceWidth = bitmap.Width * t.Height / bitmap.Height;
                            gg.DrawImage(t, new Rectangle(0, 0, bitmap.Width, bitmap.Height), new Rectangle(0, 0, sourceWidth < t.Width ? sourceWidth : t.Width, t.Height), GraphicsUnit.Pixel);
                            // The old background is disposed before the new bitmap replaces it.
                            // The new bitmap stays alive as the panel background after being
                            // saved.
                            if (dSkinPanel1.BackgroundImage != null)
                            {
                                dSkinPanel1.BackgroundImage.Dispose();
                            }
                            dSkinPanel1.BackgroundImage = bitmap;
                            bitmap.Save(fileName + ".png");
                        }
                    }
                }
            }
        }

        private void 删除背景图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the in-memory image and deletes the sidecar PNG; a failure to delete is
            // ignored.
            if (DSkinMessageBox.Show("是否删除背景图？不可恢复", "删除背景图", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (dSkinPanel1.BackgroundImage != null)
                {
                    dSkinPanel1.BackgroundImage.Dispose();
                }
                dSkinPanel1.BackgroundImage = null;
                try
                {
                    File.Delete(fileName + ".png");
                }
                catch (Exception)
                {

                }
            }
        }

        private void duiIcon5_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // Opens the list switcher menu just below the list icon, using screen coordinates.
            Point p = duiIcon5.LocationToScreen;
            this.dSkinContextMenuStrip2.Show(new Point(p.X, p.Y + duiIcon5.Height));
        }

        private void AddToListItem_MouseDown(object s, MouseEventArgs e)
        {
            // Fires on MouseDown of an entry built by IniList, whose Tag is the target PlayList.
            // Selected rows are copied into it unless a row with the same MusicName already
            // exists. The target is saved once and a confirmation is shown.
            var item = s as ToolStripMenuItem;
            var nowList = item.Tag as PlayList;
            var ss = playList.SelectedItems;
            for (int i = 0; i < ss.Length; i++)
            {
                var it = (ListItemTemplate)ss[i];
                if (nowList.FirstOrDefault(a => a.MusicName == it.ListItem.MusicName) == null)
                {
                    nowList.Add(new ListItem(it.ListItem.MusicName, it.ListItem.FileName, it.ListItem.Title,
                it.ListItem.Singer, it.ListItem.Time, it.ListItem.Count, nowList));
                }
            }
            nowList.Save();
            DSkin.Forms.DSkinMessageBox.Show("已将歌曲添加添加到 " + nowList.Name);
        }

        private void 添加目录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainPlayer.AddMusicDirectory();
        }

        private void 添加文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainPlayer.AddMusicFiles();
        }

        private void 添加到ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Hides the current list among the targets by comparing each Tag with CurrentList by
            // reference.
            var list = MainPlayer.CurrentList;
            foreach (ToolStripMenuItem item in this.添加到ToolStripMenuItem.DropDownItems)
            {
                item.Visible = item.Tag != list;
            }
        }

        private void duiIcon7_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // Toggles between local filtering (laptop icon) and online search (globe icon). In
            // online mode every row is shown; in local mode the current text filters rows again.
            this.duiIcon7.Icon = this.duiIcon7.Icon == FontAwesomeChars.fa_globe ? FontAwesomeChars.fa_laptop : FontAwesomeChars.fa_globe;
            this.dSkinTextBox1.WaterText = this.duiIcon7.Icon == FontAwesomeChars.fa_globe ? "搜索在线歌曲" : "搜索列表歌曲";
            var s = this.dSkinTextBox1.Text.ToLower();
            foreach (ListItemTemplate item in playList.Items)
            {
                item.Visible = this.duiIcon7.Icon == FontAwesomeChars.fa_globe || item.MusicName.ToLower().Contains(s);
            }
        }

        private void dSkinTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Filters rows live only in local mode; online mode searches only on click or Enter.
            if (this.duiIcon7.Icon == FontAwesomeChars.fa_laptop)
            {//列表搜索改变
                var s = this.dSkinTextBox1.Text.ToLower();
                foreach (ListItemTemplate item in playList.Items)
                {
                    item.Visible = item.MusicName.ToLower().Contains(s);
                }
            }
        }

        private void duiIcon6_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // The search icon only acts in online mode.
            if (this.duiIcon7.Icon == FontAwesomeChars.fa_globe)
            {
                MainPlayer.Instance.SearchMusicOnline(this.dSkinTextBox1.Text);
            }
        }

        private void dSkinTextBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter runs the same online search as the search icon.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.duiIcon7.Icon == FontAwesomeChars.fa_globe)
                {
                    MainPlayer.Instance.SearchMusicOnline(this.dSkinTextBox1.Text);
                }
            }
        }

        private void playList_ItemAdded(object sender, DuiControlEventArgs e)
        {
            // Each row gets the drag handlers when added; PlayList_ItemRemoved detaches the same
            // three, so recycled rows are not wired twice.
            e.Control.MouseDown += Control_MouseDown;
            e.Control.MouseUp += Control_MouseUp;
            e.Control.MouseMove += Control_MouseMove;
        }

        private void PlayList_ItemRemoved(object sender, DuiControlEventArgs e)
        {
            e.Control.MouseDown -= Control_MouseDown;
            e.Control.MouseUp -= Control_MouseUp;
            e.Control.MouseMove -= Control_MouseMove;
        }
        /// <summary>
        /// Row-relative Y recorded at mouse down; a move of more than 5 px from it starts a drag.
        /// </summary>
        int oldTop;
        /// <summary>
        /// Snapshot of the selected rows, taken when the drag icon form is created. Control_MouseUp
        /// moves exactly these rows.
        /// </summary>
        DuiBaseControl[] selectedItems;
        private void Control_MouseMove(object sender, DuiMouseEventArgs e)
        {
            var control = sender as DuiBaseControl;
            // A drag starts only from a selected row in a non-empty list. The cursor is confined
            // to the list's screen rectangle until mouse up.
            if (isMouseDown && Math.Abs(e.Y - oldTop) > 5 && control.IsSelected && MainPlayer.Instance.CurrentList.Count > 0)
            {
                Cursor.Clip = new Rectangle(playList.PointToScreen(new Point(0, 0)), playList.Size);
                startMove = true;
                arrow.Visible = true;
            }
        }
        bool isMouseDown = false;
        private void Control_MouseDown(object sender, DuiMouseEventArgs e)
        {
            oldTop = e.Y;
            isMouseDown = true;
        }
        bool startMove = false;
        /// <summary>
        /// Always releases the cursor clip and drag flags and disposes the floating icon. The
        /// reorder runs only when playList_MouseMove set insertIndex, so a plain click without a
        /// drag changes nothing.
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
                ListItemTemplate temp = null;
                var array = selectedItems;
                // Uses the first unselected row at or after insertIndex as an anchor, removes the
                // dragged rows, and reinserts them before the anchor in snapshot order. Example:
                // rows A B C D E, dragging B and C to index 4: anchor E; after removal A D E; E is
                // at 2; the result is A D B C E.
                if (insertIndex < playList.Items.Count)
                {
                    for (var i = insertIndex; i < playList.Items.Count; i++)
                    {
                        if (array.Where(a => a == playList.Items[i]).FirstOrDefault() == null)
                        {
                            temp = (ListItemTemplate)playList.Items[i];
                            break;
                        }
                    }
                    if (temp != null)
                    {
                        foreach (ListItemTemplate item in array)
                        {
                            playList.Items.Remove(item);
                        }
                        var index = playList.Items.IndexOf(temp);
                        foreach (var item in array)
                        {
                            playList.Items.Insert(index++, item);
                        }
                    }
                }
                else
                {
                    // A drop past the last row removes the dragged rows and appends them at the
                    // end.
                    foreach (ListItemTemplate item in array)
                    {
                        playList.Items.Remove(item);
                    }
                    playList.Items.AddRange(array);
                }
                insertIndex = -1;
                selectedItems = new DuiBaseControl[0];
                // CurrentList is rebuilt from the rows' visual order and saved, so the reordering
                // persists.
                MainPlayer.Instance.CurrentList.Clear();
                MainPlayer.Instance.CurrentList.AddRange(playList.Items.Select(a => a as ListItemTemplate).
                    Select(a => a.ListItem).ToArray());
                MainPlayer.Instance.CurrentList.Save();
            }
            arrow.Visible = false;
        }
        /// <summary>
        /// Small floating window that follows the cursor during a drag and shows how many rows are
        /// being moved.
        /// </summary>
        DragIconForm dif;
        int insertIndex = -1;
        private void playList_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs only after Control_MouseMove has started a drag. The first move creates the
            // icon form and takes the selection snapshot.
            if (isMouseDown && startMove)
            {
                if (dif == null || dif.IsDisposed)
                {
                    dif = new DragIconForm();
                    selectedItems = playList.SelectedItems;
                    dif.Text = selectedItems.Length.ToString();
                }
                dif.Show();
                // Converts to list-content coordinates using ListTop so row Tops can be compared
                // directly.
                int y = e.Y - playList.ListTop;
                Point point = Control.MousePosition;
                // Keeps the icon 50 px up and left of the cursor.
                dif.Location = new Point(point.X - 50, point.Y - 50);
                insertIndex = 0;
                // insertIndex counts rows whose midpoint lies above the cursor. Example: 30 px
                // rows at Tops 0, 30 and 60 with y 40 give insertIndex 1, since row 1's midpoint
                // is 45. The arrow is then placed 15 px above that row.
                foreach (DuiBaseControl con in playList.Items)
                {
                    if (y < con.Top + con.Height / 2)
                    {
                        //点需要插入
                        arrow.Top = con.LocationToControl.Y + playList.Top - 15;
                        break;
                    }
                    insertIndex++;
                }
                // Below the last row's midpoint the insertion point becomes the end of the list,
                // and the arrow moves to that row's bottom edge.
                if (playList.Items.Count > 0 && y > playList.Items[playList.Items.Count - 1].Top + playList.Items[playList.Items.Count - 1].Height / 2)
                {
                    arrow.Top = playList.Items[playList.Items.Count - 1].LocationToControl.Y + playList.Top - 15 + playList.Items[playList.Items.Count - 1].Height;
                    insertIndex = playList.Items.Count;
                }
            }
        }
    }
}
