/*
 * UI tests for the YL.Form1 skin, driven the way a user would drive it. Each test runs inside
 * Ui.Run, builds a MainPlayer over generated WAV songs, and shows the skin through Skin. It then
 * simulates clicks, drags, drops and menu picks through the reflection helpers in Ui. The checks
 * read the form's private controls, the player's state, YL.dll.config and the list files under
 * Data. That config file, the Data folder, LyricManager and the MemberManager events are shared
 * static or disk state, so each test relies on Ui.Run's reset and on Dispose.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.Controls;
using DSkin.DirectUI;
using LYPlayer;
using LYPlayer.Music;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit makes a new instance of this class for each test and calls Dispose after that test has
    /// finished.
    /// </summary>
    public class YLTests : IDisposable
    {
        /// <summary>The skin signs up for the member events of the player (static) and never leaves them: drop the closed forms' handlers.</summary>
        public void Dispose()
        {
            foreach (var name in new[] { "Logined", "Logouted" })
            {
                // A field-like event keeps its handlers in a field named after the event. Setting
                // that field to null drops every subscriber at once, so a later sign-in does not
                // reach forms that have already been disposed.
                typeof(MemberManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        /// <summary>
        /// Ui.Run copies the shipped version of this file back before each test. The tests read and
        /// write its Size and ShowTab keys.
        /// </summary>
        static readonly string ConfigFile = Path.Combine(Ui.Bin, "YL.dll.config");

        static YL.Form1 Skin(MainPlayer player)
        {
            // The player is assigned in the initializer so that it is already set when ShowUI
            // runs.
            var form = new YL.Form1 { MainPlayer = player };
            // A song left playing would go on to the next one and save its list over the next test's.
            form.Disposed += (s, e) => player.MusicCore.Stop(true);
            form.ShowUI();
            // The 100 ms pump lets the first layout and any queued messages run before the caller
            // starts asserting.
            Ui.Pump(100);
            return form;
        }

        static T F<T>(YL.Form1 form, string name)
        {
            // Ui.Get walks the base types as well, so it can also read fields declared by the
            // skin's base form.
            return Ui.Get<T>(form, name);
        }

        static object Static(string name)
        {
            // This reads private static fields such as the shared "album", "like" and play-mode
            // images. Callers compare them with Assert.Same, which checks object identity, not
            // pixels.
            return typeof(YL.Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>Clicks the caption's system button at the given place from the right (0 is close).</summary>
        static void CaptionButton(Form form, int index)
        {
            // The test assumes 32 px buttons laid out from a 4 px right margin, and aims at a
            // button's centre at y 12. Example: a client width of 800 gives x 780 for index 0 and
            // x 748 for index 1.
            var p = new Point(form.ClientSize.Width - 4 - 32 * index - 16, 12);
            // The press and release are raised on the form itself, because the caption buttons
            // belong to the form rather than to a child control.
            Ui.Mouse(form, "OnMouseDown", p);
            Ui.Mouse(form, "OnMouseUp", p);
        }

        static string[] Names(PlayList list)
        {
            // This gives the order of the player's own list. Rows gives what the list box shows,
            // and Saved gives what was written to disk.
            return list.Select(a => a.MusicName).ToArray();
        }

        static string[] Saved(int list = 0)
        {
            // This reads Data/<list>.list, skips its first line and keeps the text before the
            // first tab on each remaining line. Example: Saved(1) reads Data/1.list.
            return File.ReadAllLines(Path.Combine(Ui.Bin, "Data", list + ".list")).Skip(1).Select(l => l.Split('\t')[0]).ToArray();
        }

        static string[] Rows(YL.Form1 form)
        {
            // Cast throws InvalidCastException if the list box holds any item that is not a
            // ListItemTemplate.
            return F<DSkinListBox>(form, "playList").Items.Cast<YL.ListItemTemplate>().Select(a => a.ListItem.MusicName).ToArray();
        }

        static ToolStripItem Item(ToolStripItemCollection items, string text)
        {
            // First throws if no item's text matches exactly. The texts are the menu captions
            // exactly as displayed.
            return items.Cast<ToolStripItem>().First(i => i.Text == text);
        }

        /// <summary>Drags files over the window and drops them there when the window accepts them, as the system does.</summary>
        /// <summary>Selects the rows, presses the first one, drags it to y (in the list) and releases it there.</summary>
        static void DragRows(YL.Form1 form, int[] selected, int y)
        {
            var list = F<DSkinListBox>(form, "playList");
            foreach (int i in selected)
            {
                // Selection is set on the item models directly, so that pressing only the first
                // selected row starts a drag of the whole set.
                list.Items[i].IsSelected = true;
            }
            var row = list.Items[selected[0]];
            // x 20 lies inside every row. y is the middle of the first selected row in the list's
            // control coordinates.
            var from = new Point(20, row.LocationToControl.Y + row.Height / 2);
            // The caller gives y relative to the top of the list content, so ListTop is added to
            // turn it into control coordinates.
            var to = new Point(20, y + list.ListTop);
            Ui.Mouse(list, "OnMouseDown", from);
            Ui.Mouse(list, "OnMouseMove", to);
            Ui.Mouse(list, "OnMouseMove", to);
            Ui.Mouse(list, "OnMouseUp", to);
            // This gives queued messages time to run before the caller checks the rows and the
            // saved file.
            Ui.Pump(20);
        }

        /// <summary>The player with one paused 20 s song whose .lrc holds the given lines and whose cover is black.</summary>
        static MainPlayer LyricPlayer(params string[] lrc)
        {
            var player = Ui.Player("Singer - Song");
            var song = player.CurrentList[0].FileName;
            // The 3 s song is overwritten in place with 20 s of silence, since hz 0 makes every
            // sample sin(0) = 0. The timing tests need marks up to 19 s.
            Ui.Wav(Path.GetDirectoryName(song), Path.GetFileName(song), 20, 0);
            // The .lrc file shares the song's base name and folder.
            File.WriteAllLines(Path.ChangeExtension(song, ".lrc"), lrc);
            using (var black = new Bitmap(8, 8))
            {
                // cover.png in the song's folder is the same file name that Y6 uses to supply
                // album art.
                black.Save(Path.Combine(Path.GetDirectoryName(song), "cover.png"));
            }
            return player;
        }

        /// <summary>Paints the lyric panel as its host does and gives the bounds of the near-white pixels between the rows top and bottom.</summary>
        static Rectangle Lit(YL.Form1 form, int top, int bottom)
        {
            var panel = F<DSkinPanel>(form, "LyricsPanel");
            using (var shot = new Bitmap(panel.Width, panel.Height))
            {
                using (var g = Graphics.FromImage(shot))
                {
                    // OnPaint is called with a Graphics on an off-screen bitmap, so the
                    // measurement does not depend on the window being visible on screen.
                    Ui.Call(panel, "OnPaint", new PaintEventArgs(g, panel.ClientRectangle));
                }
                // l starts past the right edge and r at -1. If no pixel qualifies, r stays -1 and
                // the method returns Rectangle.Empty.
                int l = shot.Width, r = -1;
                // The requested rows are clamped to the bitmap, so callers may pass a negative top
                // or a bottom past the panel.
                for (int y = Math.Max(0, top); y < Math.Min(shot.Height, bottom); y++)
                {
                    for (int x = 0; x < shot.Width; x++)
                    {
                        var c = shot.GetPixel(x, y);
                        // Only pixels whose three channels all exceed 200 count as lit text.
                        if (c.R > 200 && c.G > 200 && c.B > 200)
                        {
                            l = Math.Min(l, x);
                            r = Math.Max(r, x);
                        }
                    }
                }
                // Only the horizontal extent is measured; the height is always the requested band.
                // Right is exclusive, so lit pixels at x 10 to 49 give Left 10 and Width 40.
                return r < 0 ? Rectangle.Empty : Rectangle.FromLTRB(l, top, r + 1, bottom);
            }
        }

        [Fact]
        public void Y1_WindowShowsHidesClosesAndKeepsItsSize()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player();
                var form = Skin(player);
                // The window is minimized first, so ShowUI must both restore it to Normal and make
                // it visible.
                form.WindowState = FormWindowState.Minimized;
                Ui.Pump(50);
                form.ShowUI();
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.True(form.Visible);
                // Buttons are counted from the right: close is 0, followed by maximize and
                // minimize if they exist. The index chosen is the button just left of those, and
                // clicking it must hide the window. Example: with both boxes shown, the index is
                // 3.
                CaptionButton(form, (form.MaximizeBox ? 1 : 0) + (form.MinimizeBox ? 1 : 0) + 1);
                Assert.False(form.Visible);
                form.ShowUI();
                form.Size = new Size(900, 500);
                // "退出" is the quit item in the player's menu. Quitting must store the current size
                // in the config file, and a newly built form must read that size back when it is
                // constructed.
                Item(player.MainContextMenuStrip.Items, "退出").PerformClick();
                Assert.Equal("900,500", new Config(ConfigFile).GetValue("Size"));
                Assert.Equal(new Size(900, 500), new YL.Form1().Size);
                // A fresh skin on the same player checks that the close button raises UIClosed.
                form = Skin(player);
                bool closed = false;
                form.UIClosed += (s, e) => closed = true;
                CaptionButton(form, 0);
                Assert.True(closed);
            });
        }

        [Fact]
        public void Y2_SidePanelFoldsAndItsTabsOpenSearchAndManager()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One");
                var form = Skin(player);
                var panel = F<DSkinPanel>(form, "dSkinPanel2");
                // The side panel starts folded at 60 px. Unfolding it widens it to 200 px and
                // saves ShowTab, which a newly built form then honours.
                Assert.Equal(60, panel.Width);
                Ui.Click(F<DuiIcon>(form, "duiIcon1"));
                Ui.Pump(50);
                Assert.Equal(200, panel.Width);
                Assert.Equal("True", new Config(ConfigFile).GetValue("ShowTab"));
                Assert.True(new YL.Form1().Controls.Find("dSkinPanel2", true)[0].Width > 60);
                // A song is played so that the search tab has a current song name to print.
                player.Play(player.CurrentList[0]);
                var tabs = F<DSkinListBox>(form, "dSkinListBox1");
                var output = new StringWriter();
                var old = Console.Out;
                // The tabs report by writing to the console, so Console.Out is captured. The
                // finally block restores it even when a click throws.
                Console.SetOut(output);
                try
                {
                    // x 120 lies inside the 200 px unfolded panel, past the icon column.
                    Ui.Click(tabs.Items[1], MouseButtons.Left, 120);
                    Ui.Click(tabs.Items[2], MouseButtons.Left, 120);
                }
                finally
                {
                    Console.SetOut(old);
                }
                // Splitting on NewLine with empty entries removed leaves exactly one entry per
                // line that was written.
                Assert.Equal(new[] { "在线搜索: A - One", "本地音乐管理" }, output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                Ui.Click(F<DuiIcon>(form, "duiIcon1"));
                Assert.Equal(60, panel.Width);
                Assert.Equal("False", new Config(ConfigFile).GetValue("ShowTab"));
            });
        }

        [Fact]
        public void Y3_SignInShowsTheUserAndSignOutHidesIt()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player();
                var form = Skin(player);
                var panel = F<DSkinPanel>(form, "dSkinPanel5");
                var login = Item(player.MainContextMenuStrip.Items, "登录");
                // The answer is registered before the click, because the login dialog is modal and
                // PerformClick does not return until it closes. The timer then ticks inside the
                // dialog's own message loop.
                Ui.Answer(f =>
                {
                    f.Controls.OfType<TextBox>().First().Text = "alice";
                    f.Controls.OfType<Button>().First(b => b.Text == "登录").PerformClick();
                });
                login.PerformClick();
                Ui.WaitFor(() => panel.Visible);
                Assert.Equal("alice", F<DSkinLabel>(form, "dSkinLabel5").Text);
                // Assert.Same checks that the picture box shows the member's avatar object itself.
                Assert.Same(MemberManager.Member.Avatar, F<DSkinPictureBox>(form, "dSkinPictureBox2").Image);
                // The same menu item is clicked a second time, and the user panel must then be
                // hidden.
                login.PerformClick();
                Assert.False(panel.Visible);
            });
        }

        [Fact]
        public void Y4_TransportProgressAndVolume()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One", "B - Two");
                var form = Skin(player);
                var play = F<DuiIcon>(form, "duiIcon5");
                Ui.Click(play);
                Assert.Equal(PlayStates.Playing, player.MusicCore.PlayState);
                Assert.Equal(FontAwesomeChars.fa_pause, play.Icon);
                Ui.Click(F<DuiIcon>(form, "duiIcon3"));
                Assert.Equal("B - Two", player.MusicCore.TagsInfo.Name);
                Ui.Click(F<DuiIcon>(form, "duiIcon4"));
                Assert.Equal("A - One", player.MusicCore.TagsInfo.Name);
                var bar = F<DuiTrackBar>(form, "duiProgressBar1");
                // The songs are 3 s long, so once the elapsed label reads 00:01 the total label
                // must read 00:03.
                Ui.WaitFor(() => bar.Value > 0 && F<DuiLabel>(form, "duiLabel1").Text == "00:01");
                Assert.Equal("00:03", F<DuiLabel>(form, "duiLabel2").Text);
                Ui.Click(play);
                Assert.Equal(PlayStates.Paused, player.MusicCore.PlayState);
                Assert.Equal(FontAwesomeChars.fa_play, play.Icon);
                // Clicking at three quarters of the bar's width aims at 0.75 × 3 s = 2.25 s. The
                // range allows for the bar's margins and rounding.
                Ui.Click(bar, MouseButtons.Left, bar.Width * 3 / 4);
                Assert.InRange(player.MusicCore.CurrentTime, 2.1, 2.4);
                var volume = F<DSkinTrackBar>(form, "dSkinTrackBar1");
                Ui.Click(F<DuiIcon>(form, "duiIcon2"));
                Assert.True(volume.Visible);
                // Pressing on the bottom pixel of the volume bar must set the volume to 0 and
                // switch the icon to volume-off.
                var bottom = new Point(volume.Width / 2, volume.Height - 1);
                Ui.Mouse(volume, "OnMouseDown", bottom);
                Ui.Mouse(volume, "OnMouseUp", bottom);
                Assert.Equal(0, player.MusicCore.Volume);
                Assert.Equal(FontAwesomeChars.fa_volume_off, F<DuiIcon>(form, "duiIcon2").Icon);
            });
        }

        [Fact]
        public void Y5_PlayModeButtonCyclesTheModes()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player();
                var form = Skin(player);
                var button = F<DuiPictureBox>(form, "duiPictureBox1");
                // Select is lazy, so the clicks happen only when ToArray enumerates the sequence:
                // once per index, in order. Starting from mode 0, each click advances the mode by
                // one and wraps from 3 back to 0.
                var seen = Enumerable.Range(0, 4).Select(i =>
                {
                    Ui.Click(button);
                    return (int)player.PlayMode + " " + button.ToolTip + " " + (button.Image == Static(new[] { "ShufflePlay", "SingleCycle", "ListCycle", "OrderPlay" }[i]));
                });
                Assert.Equal(new[] { "1 随机播放 True", "2 单曲循环 True", "3 列表循环 True", "0 顺序播放 True" }, seen.ToArray());
            });
        }

        [Fact]
        public void Y6_NowPlayingShowsTagsArtAndItsColour()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("Singer - Title");
                var form = Skin(player);
                // Before anything plays, the picture box shows the shared default "album" image.
                Assert.Same(Static("album"), F<DSkinPictureBox>(form, "dSkinPictureBox1").Image);
                var cover = Path.Combine(Path.GetDirectoryName(player.CurrentList[0].FileName), "cover.png");
                using (var art = new Bitmap(40, 40))
                {
                    using (var g = Graphics.FromImage(art))
                    {
                        g.Clear(Color.FromArgb(200, 40, 60));
                    }
                    // The cover is saved before Play so the player can find it when it reads the
                    // song's tags.
                    art.Save(cover);
                }
                player.Play(player.CurrentList[0]);
                Ui.Pump(50);
                Assert.Equal("Title", F<DSkinLabel>(form, "dSkinLabel1").Text);
                Assert.Equal("Singer", F<DSkinLabel>(form, "dSkinLabel2").Text);
                Assert.Equal("Title - 灵音播放器", form.Text);
                Assert.Same(player.MusicCore.TagsInfo.AlbumArt, F<DSkinPictureBox>(form, "dSkinPictureBox1").Image);
                // Each channel may differ from the fill colour 200, 40, 60 by at most 2.
                Assert.InRange(form.BackColor.R, 198, 202);
                Assert.InRange(form.BackColor.G, 38, 42);
                Assert.InRange(form.BackColor.B, 58, 62);
                Assert.Equal(form.BackColor, YL.Form1.MainColor);
                Assert.NotNull(F<Bitmap>(form, "leftImage"));
            });
        }

        [Fact]
        public void Y7_LyricsPanelShowsTheRowsAndTheIconsToggleThem()
        {
            Ui.Run(() =>
            {
                var player = LyricPlayer("[00:00.00]First line", "[00:01.00]", "[00:02.00]Second line", "[00:04.00]Third line");
                var form = Skin(player);
                player.Play(player.CurrentList[0]);
                // Pausing right after Play keeps the playback position still, so the painted rows
                // stay put while they are measured.
                player.PlayOrPause();
                // LyricManager is static. Waiting for all four rows avoids measuring while earlier
                // or partial lyrics are still loaded.
                Ui.WaitFor(() => LyricManager.LrcList.Count == 4);
                var panel = F<DSkinPanel>(form, "LyricsPanel");
                Assert.NotEqual(Rectangle.Empty, Lit(form, 0, panel.Height));
                // A row that becomes the current one is drawn again in the larger font.
                int l = F<Font>(form, "lrcFont").Height + 8, top = (panel.Height - l) / 2;
                // With top = (panel height − l) / 2 and l = font height + 8, a 300 px panel and a
                // 20 px font give l 28 and top 136. This band is "Second line", two rows below the
                // current one; the last 8 px of each row are left out as the gap.
                int before = Lit(form, top + 2 * l, top + 3 * l - 8).Width;
                // Schedule is a fraction of the 20 s length, so 2.5 / 20 is 2.5 s. That lies
                // between the 00:02 and 00:04 marks, which makes row 2 current.
                player.MusicCore.Schedule = 2.5 / 20;
                Ui.WaitFor(() => LyricManager.CurrentIndex == 2);
                Assert.True(Lit(form, top - 4, top + l - 4).Width > before);
                // Clicking this picture box must leave the panel with no lit pixels at all.
                Ui.Call(F<DSkinPictureBox>(form, "dSkinPictureBox3"), "OnClick", EventArgs.Empty);
                Assert.Equal(Rectangle.Empty, Lit(form, 0, panel.Height));
                bool shown = player.LyricVisible;
                // Each click toggles the player's LyricVisible, so two clicks restore the starting
                // value.
                Ui.Click(F<DuiPictureBox>(form, "duiPictureBox2"));
                Assert.Equal(!shown, player.LyricVisible);
                Ui.Click(F<DuiPictureBox>(form, "duiPictureBox2"));
                Assert.Equal(shown, player.LyricVisible);
            });
        }

        [Fact]
        public void Y8_LikeAndUnlikeThePlayingSong()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One");
                var form = Skin(player);
                player.Play(player.CurrentList[0]);
                var heart = F<DuiPictureBox>(form, "duiPictureBox3");
                // Liking the song must write it to list 1's file and switch the heart to the
                // shared "like" image.
                Ui.Click(heart);
                Assert.True(player.IsLike(player.PlayItem));
                Assert.Same(Static("like"), heart.Image);
                Assert.Equal(new[] { "A - One" }, Saved(1));
                Ui.Click(heart);
                Assert.False(player.IsLike(player.PlayItem));
                Assert.Same(Static("unlike"), heart.Image);
            });
        }

        [Fact]
        public void Y9_CaretMenuSwitchesTheList()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One");
                // The new list is created through the player's menu before the skin exists, and
                // becomes MusicLists[1].
                Item(player.MainContextMenuStrip.Items, "新建列表").PerformClick();
                player.AddMusicFiles(Ui.Songs("B - Two"), player.MusicLists[1]);
                var form = Skin(player);
                Ui.Click(F<DuiIcon>(form, "duiIcon6"));
                var menu = F<DSkinContextMenuStrip>(form, "dSkinContextMenuStrip1");
                Assert.Equal(new[] { "默认列表", "新建列表1" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // A press on the menu item is what picks the list. The menu is then closed by
                // hand, since nothing else closes it here.
                Ui.Mouse(menu.Items[1], "OnMouseDown", Point.Empty);
                menu.Close();
                Assert.Equal(1, player.ListId);
                Assert.Equal("新建列表1", F<DuiLabel>(form, "duiLabel3").Text);
                Assert.Equal(new[] { "B - Two" }, Rows(form));
                // A player with no current list: no rows, no name.
                typeof(MainPlayer).GetProperty("CurrentList").SetValue(player, null);
                // UpdateList is called directly because nothing else rebuilds the rows after
                // CurrentList is set to null.
                Ui.Call(form, "UpdateList");
                Assert.Empty(Rows(form));
                Assert.True(string.IsNullOrEmpty(F<DuiLabel>(form, "duiLabel3").Text));
            });
        }

        [Fact]
        public void Y10_RowMenuCopiesToAnotherListAndDeletes()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One", "B - Two");
                Item(player.MainContextMenuStrip.Items, "新建列表").PerformClick();
                Item(player.MainContextMenuStrip.Items, "新建列表").PerformClick();
                // The expected submenu leaves out both the current list and this batch list,
                // leaving only 新建列表1.
                player.MusicLists[2].PlayListType = PlayListTypes.BatchMusic;
                var form = Skin(player);
                var menu = F<DSkinContextMenuStrip>(form, "dSkinContextMenuStrip2");
                Ui.Click(F<DSkinListBox>(form, "playList").Items[0], MouseButtons.Right);
                // The right-click only starts opening the row menu, so the test pumps until the
                // menu is shown.
                Ui.WaitFor(() => menu.Visible);
                var addTo = F<ToolStripMenuItem>(form, "添加到ToolStripMenuItem");
                Assert.Equal(new[] { "新建列表1" }, addTo.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                string said = null;
                Ui.Answer(f =>
                {
                    // The message box's first label is recorded before its AcceptButton closes it.
                    said = f.Controls.OfType<Label>().First().Text;
                    ((Button)f.AcceptButton).PerformClick();
                });
                Ui.Mouse(addTo.DropDownItems[0], "OnMouseDown", Point.Empty);
                menu.Close();
                Assert.Equal("已将歌曲添加添加到 新建列表1", said);
                Assert.Equal(new[] { "A - One" }, Saved(1));
                // Deleting asks for confirmation, and the AcceptButton confirms it.
                Ui.Answer(f => ((Button)f.AcceptButton).PerformClick());
                F<ToolStripMenuItem>(form, "删除选中ToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "B - Two" }, Rows(form));
                Assert.Equal(new[] { "B - Two" }, Saved(0));
            });
        }

        [Fact]
        public void Y11_DroppedFilesJoinTheListAndDraggedRowsMove()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One", "B - Two");
                var form = Skin(player);
                // The drop must be accepted as Copy, and the song must be appended to the default
                // list's file.
                Assert.Equal(DragDropEffects.Copy, Ui.Drop(form, Ui.Songs("C - Three")));
                Assert.Equal(new[] { "A - One", "B - Two", "C - Three" }, Saved());
                // In list coordinates, y 200 lies past the last of the three rows, so A must end
                // up last in the player's list and in the saved file.
                DragRows(form, new[] { 0 }, 200);
                Assert.Equal(new[] { "B - Two", "C - Three", "A - One" }, Names(player.CurrentList));
                Assert.Equal(new[] { "B - Two", "C - Three", "A - One" }, Saved());
            });
        }

        [Fact]
        public void Y12_SearchPanelFiltersRowsAndClosingShowsAll()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One", "B - Two", "C - Twelve");
                var form = Skin(player);
                Ui.Click(F<DuiIcon>(form, "duiIcon10"));
                Assert.True(F<DSkinPanel>(form, "dSkinPanel6").Visible);
                // Setting Text triggers the filter. "TW" must match "Two" and "Twelve" and hide
                // "One", so the match ignores case.
                F<DSkinTextBox>(form, "dSkinTextBox1").Text = "TW";
                var rows = F<DSkinListBox>(form, "playList").Items;
                Assert.Equal(new[] { false, true, true }, rows.Select(r => r.Visible));
                // Closing the search panel must make every row visible again.
                Ui.Click(F<DuiIcon>(form, "duiIcon11"));
                Assert.False(F<DSkinPanel>(form, "dSkinPanel6").Visible);
                Assert.All(rows, r => Assert.True(r.Visible));
            });
        }

        [Fact]
        public void SortDirectionAlternatesAcrossAllColumns()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("B - Two", "C - One", "A - Three");
                var form = Skin(player);
                F<ToolStripMenuItem>(form, "标题ToolStripMenuItem").PerformClick();
                // The first click sorts ascending by title, giving One, Three, Two.
                Assert.Equal(new[] { "C - One", "A - Three", "B - Two" }, Rows(form));
                F<ToolStripMenuItem>(form, "标题ToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "B - Two", "A - Three", "C - One" }, Rows(form));
                // The direction alternates on every click, whichever column is clicked. This third
                // click therefore sorts ascending by singer.
                F<ToolStripMenuItem>(form, "歌手ToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "A - Three", "B - Two", "C - One" }, Names(player.CurrentList));
                // All durations are equal at 3 s, so the fifth click, ascending by file name,
                // decides the order that is checked.
                F<ToolStripMenuItem>(form, "时长ToolStripMenuItem").PerformClick();
                F<ToolStripMenuItem>(form, "文件名ToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "A - Three", "B - Two", "C - One" }, Rows(form));
            });
        }

        [Fact]
        public void DropTakesKnownExtensionsAndFolderFilesOnceAndNeverIntoBatchLists()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One");
                var form = Skin(player);
                var folder = Path.GetDirectoryName(player.CurrentList[0].FileName);
                var text = Path.Combine(folder, "notes.txt");
                File.WriteAllText(text, "");
                var disc = Path.Combine(folder, "disc");
                Ui.Wav(disc, "C - Three.wav", 1);
                Ui.Wav(Path.Combine(disc, "inner"), "D - Four.wav", 1);
                File.WriteAllText(Path.Combine(disc, "readme.txt"), "");
                int added = 0;
                player.MusicFilesAddEnd += (s, e) => added++;
                // A drop holding only a .txt file must be refused.
                Assert.Equal(DragDropEffects.None, Ui.Drop(form, text));
                // The song already in the list, given in upper case, makes the drop acceptable. It
                // must not be added again, and MusicFilesAddEnd must not fire.
                Assert.Equal(DragDropEffects.Copy, Ui.Drop(form, player.CurrentList[0].FileName.ToUpper(), text));
                Assert.Equal(0, added);
                // The upper-case .WAV extension must be accepted. From the folder, only C, which
                // lies at its top level, must join; D in the inner subfolder and readme.txt must
                // not.
                Ui.Drop(form, Ui.Wav(folder, "B - Two.WAV", 1), disc);
                Assert.Equal(new[] { "A - One", "B - Two", "C - Three" }, Saved());
                // Once the current list is a batch list, drops must be refused and the count must
                // stay at 3.
                player.CurrentList.PlayListType = PlayListTypes.BatchMusic;
                Assert.Equal(DragDropEffects.None, Ui.Drop(form, Ui.Songs("E - Five")));
                Assert.Equal(3, player.CurrentList.Count);
            });
        }

        [Theory]
        [InlineData(new[] { 3 }, 10, "D A B C E")]
        [InlineData(new[] { 1, 3 }, 150, "A C B D E")]
        [InlineData(new[] { 0, 1 }, 160, "C D E A B")]
        [InlineData(new[] { 1, 3, 4 }, 110, "A B C D E")]
        public void DragInsertsTheSelectedBlockBeforeTheRowUnderThePointer(int[] selected, int y, string order)
        {
            Ui.Run(() =>
            {
                // Five one-letter songs. Each data row gives the selected indices, the release y
                // in list coordinates, and the expected order both on screen and on disk.
                var player = Ui.Player("A", "B", "C", "D", "E");
                var form = Skin(player);
                DragRows(form, selected, y);
                Assert.Equal(order, string.Join(" ", Rows(form)));
                Assert.Equal(order, string.Join(" ", Saved()));
            });
        }

        [Theory]
        [InlineData("900,500", 900, 500)]
        [InlineData("900", 0, 0)]
        [InlineData("wide,tall", 700, 400)]
        public void SavedSizeIsReadAtStart(string saved, int width, int height)
        {
            Ui.Run(() =>
            {
                // The designed size is read after Ui.Run has restored the shipped config and
                // before the test writes its own value.
                var designed = new YL.Form1().Size;
                new Config(ConfigFile).SetValue("Size", saved);
                var size = new YL.Form1().Size;
                // A width of 0 in the data means the design size is expected. "900" has only one
                // number, so it must leave the design size in place, while "wide,tall" must give
                // 700 × 400.
                Assert.Equal(width == 0 ? designed : new Size(width, height), size);
            });
        }

        [Fact]
        public void PlayModeButtonStartsFromThePlayersMode()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player();
                // The mode is set before the skin is built, so the button must show it from the
                // start. One click then advances it to ListCycle.
                player.PlayMode = PlayModes.SingleCycle;
                var form = Skin(player);
                var button = F<DuiPictureBox>(form, "duiPictureBox1");
                Assert.Equal("单曲循环", button.ToolTip);
                Assert.Same(Static("SingleCycle"), button.Image);
                Ui.Click(button);
                Assert.Equal(PlayModes.ListCycle, player.PlayMode);
            });
        }

        [Fact]
        public void LyricRowsCentreTheCurrentOneAndScrollAWideOneWithinThePanel()
        {
            Ui.Run(() =>
            {
                // The lines are "Middle line" at 0 s, nine "." rows at 1 to 9 s, a 60-character W
                // row at 10 s and "." at 19 s, which makes 12 rows.
                var lines = new[] { "[00:00.00]Middle line" }
                    .Concat(Enumerable.Range(1, 9).Select(i => "[00:0" + i + ".00]."))
                    .Concat(new[] { "[00:10.00]" + new string('W', 60), "[00:19.00]." }).ToArray();
                var player = LyricPlayer(lines);
                var form = Skin(player);
                player.Play(player.CurrentList[0]);
                player.PlayOrPause();
                Ui.WaitFor(() => LyricManager.LrcList.Count == 12);
                var panel = F<DSkinPanel>(form, "LyricsPanel");
                int l = F<Font>(form, "lrcFont").Height + 8, top = (panel.Height - l) / 2;
                Ui.Pump(100);
                var middle = Lit(form, top, top + l - 8);
                // The centred current row must be at least 60 px wide, no wider than half the
                // panel, and centred to within 3 px.
                Assert.InRange(middle.Width, 60, panel.Width / 2);
                Assert.InRange(middle.Left + middle.Width / 2, panel.Width / 2 - 3, panel.Width / 2 + 3);
                // 10.3 s makes the wide W row (index 10) current. The following pump lets it
                // settle with its left edge within 5 px of the panel's left.
                player.MusicCore.Schedule = 10.3 / 20;
                Ui.WaitFor(() => LyricManager.CurrentIndex == 10);
                Ui.Pump(100);
                Assert.InRange(Lit(form, top, top + l - 8).Left, 0, 5);
                // 18.9 s is still before the 19 s mark, so the wide row stays current. After 150
                // ms it must have scrolled until its right end is within 12 px of the panel's
                // right edge.
                player.MusicCore.Schedule = 18.9 / 20;
                Ui.Pump(150);
                Assert.InRange(Lit(form, top, top + l - 8).Right, panel.Width - 12, panel.Width);
            });
        }
    }
}
