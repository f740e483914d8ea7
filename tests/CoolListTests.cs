/*
 * Exercises the CoolList side panel (Form1) attached to a LYPlayer MainPlayer; every test runs its
 * body inside Ui.Run. Helpers build a player over generated WAV files, open the panel and reach
 * its private controls and menu items by field name. Tests act through menu clicks, simulated
 * mouse events and file drops. They then check the player's list, the panel's rows, the list files
 * saved under Data and the values stored in CoolList.dll.config. A dialog is answered by
 * registering a Ui.Answer callback before the action that opens it, and actions that only print
 * are checked by capturing Console output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoolList;
using DSkin.Common;
using DSkin.Controls;
using DSkin.DirectUI;
using LYPlayer;
using LYPlayer.Music;
using Xunit;

namespace Tests
{
    public class CoolListTests
    {
        /// <summary>
        /// Setting opens this file afresh on every call, so each assertion reads what the panel
        /// last wrote.
        /// </summary>
        static readonly string ConfigFile = Path.Combine(Ui.Bin, "CoolList.dll.config");

        /// <summary>The skin joined to the player as the example does, slid in, the pointer resting over it.</summary>
        static Form1 Skin(MainPlayer player)
        {
            var form = new Form1 { MainPlayer = player };
            form.ShowUI();
            // Before returning, the helper uses the panel's private state field, read as text, to
            // confirm the slide-in has finished with the value "Show".
            Ui.WaitFor(() => State(form) == "Show");
            Cursor.Position = new Point(form.Right - 50, 450);
            return form;
        }

        static string State(Form1 form)
        {
            // Returns the private state field as text; tests compare it with "Show" and "Hide".
            return Ui.Get<object>(form, "state").ToString();
        }

        /// <summary>Songs "B - Cat" (1 s), "C - Ant" (3 s), "A - Bee" (2 s), in that order.</summary>
        static MainPlayer Player3()
        {
            // Each call creates a fresh GUID-named folder, so deleting or renaming songs in one
            // test cannot touch another test's files.
            var folder = Path.Combine(Path.GetTempPath(), "songs-" + Guid.NewGuid().ToString("N"));
            var player = new MainPlayer();
            // The file order, the singer letter, the title word and the length each give a
            // different ordering, which lets C8 tell the four sort keys apart.
            player.AddMusicFiles(new[] { Ui.Wav(folder, "B - Cat.wav", 1), Ui.Wav(folder, "C - Ant.wav", 3), Ui.Wav(folder, "A - Bee.wav", 2) });
            return player;
        }

        static T Get<T>(Form1 form, string name)
        {
            return Ui.Get<T>(form, name);
        }

        static void Menu(Form1 form, string name)
        {
            Get<ToolStripMenuItem>(form, name).PerformClick();
        }

        static List<ListItemTemplate> Rows(Form1 form)
        {
            // This includes hidden rows; Shown keeps only the visible ones, so filters can be
            // checked without losing row positions.
            return Get<DSkinListBox>(form, "playList").Items.Cast<ListItemTemplate>().ToList();
        }

        static string[] Names(IEnumerable<ListItem> items)
        {
            return items.Select(i => i.MusicName).ToArray();
        }

        static string[] Shown(Form1 form)
        {
            return Rows(form).Where(r => r.Visible).Select(r => r.MusicName).ToArray();
        }

        static string[] Saved(int list)
        {
            // Skips the first line of Data/<list>.list and keeps the text before the first tab on
            // each later line. For example, a line "C - Ant<TAB>…" yields "C - Ant". The list
            // number is the player's list index, for example 0 for the default list.
            return File.ReadAllLines(Path.Combine(Ui.Bin, "Data", list + ".list")).Skip(1).Select(l => l.Split('\t')[0]).ToArray();
        }

        static string Setting(string key)
        {
            return new Config(ConfigFile).GetValue(key);
        }

        static void Mouse(Control host, string method, int x, int y)
        {
            // Calls the named protected handler on the host with a single left-button event at (x,
            // y) in the host's own coordinates.
            Ui.Call(host, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>Presses the row, drags it to y in the list and releases it there.</summary>
        static void Drag(Form1 form, DuiBaseControl row, int y)
        {
            var list = Get<DSkinListBox>(form, "playList");
            // LocationToControl gives the row's position in list coordinates, so the press lands
            // on the row's vertical centre.
            var p = row.LocationToControl;
            Mouse(list, "OnMouseDown", 10, p.Y + row.Height / 2);
            Mouse(list, "OnMouseMove", 10, y);
            Mouse(list, "OnMouseMove", 10, y);
            Mouse(list, "OnMouseUp", 10, y);
        }

        static IEnumerable<Control> All(Control c)
        {
            // Walks the control tree depth first, yielding each parent before its children.
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in All(child))
                {
                    yield return d;
                }
            }
        }

        /// <summary>Answers the next message box with the given button; the returned holder gets its text.</summary>
        static string[] Reply(DialogResult result)
        {
            // A one-element holder is used because the callback runs later, when the box opens.
            // The caller reads text[0] only after the action that showed the box.
            var text = new string[1];
            Ui.Answer(f =>
            {
                // Takes the first label as the message and presses the first button whose
                // DialogResult matches the requested one.
                text[0] = All(f).OfType<Label>().First().Text;
                All(f).OfType<Button>().First(b => b.DialogResult == result).PerformClick();
            });
            return text;
        }

        /// <summary>Answers the next colour form with the swatch of that index.</summary>
        static void Pick(int swatch)
        {
            // Swatch buttons are looked up as "swatch" plus the index. The tests expect 2 to give
            // gray, 4 red, 6 gold and 7 the colour 50,205,50.
            Ui.Answer(f =>
            {
                ((Button)f.Controls["swatch" + swatch]).PerformClick();
                ((Button)f.Controls["okButton"]).PerformClick();
            });
        }

        /// <summary>Answers the next open-file dialog with the path.</summary>
        static void OpenFile(string path)
        {
            Ui.Answer(f =>
            {
                // The editable combo (DropDown style) is the file-name box; the accept button then
                // confirms it.
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
            });
        }

        /// <summary>Answers the next folder dialog with the path.</summary>
        static void OpenFolder(string path)
        {
            Ui.Answer(f =>
            {
                // Sets the path on the dialog object held in the form's "owner" field, then
                // confirms with the button labelled OK.
                Ui.Get<FolderBrowserDialog>(f, "owner").SelectedPath = path;
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
        }

        static string Output(Action action)
        {
            var old = Console.Out;
            var w = new StringWriter();
            Console.SetOut(w);
            // The finally block puts the previous writer back even if the action throws; the
            // captured text is returned only after that.
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return w.ToString();
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(100, 50)] // taskbars docked at the left and at the top
        public void C1_PanelSlidesInCollapsesPeeksAtTheEdgeAndReopensFromTheHandle(int left, int top)
        {
            Ui.Run(() =>
            {
                var form = Skin(Ui.Player());
                var screen = Screen.FromControl(form).WorkingArea;
                // Stands in for the working area that Load reads from the screen, and places the form in it as Load does.
                var area = Rectangle.FromLTRB(left, top, screen.Right, screen.Bottom);
                // Load's working area is kept in the private rect field, so it is replaced here to
                // simulate a taskbar at the left and top.
                typeof(Form1).GetField("rect", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, area);
                form.Bounds = new Rectangle(form.Left, area.Y, form.Width, area.Height);
                int edge = area.Right;
                // When open, the panel sits flush against the area's right edge, so Left is edge
                // minus Width.
                Assert.Equal(edge - form.Width, form.Left);
                Ui.Click(Get<DuiIcon>(form, "duiIcon4"));
                Ui.WaitFor(() => State(form) == "Hide");
                // Once collapsed, the whole panel lies beyond the edge.
                Assert.Equal(edge, form.Left);
                var handle = Get<DSkinBaseControl>(form, "dSkinBaseControl1");
                // With the pointer at the edge near the top, the panel peeks 25 px and the
                // handle's Top is expected to be 0.
                Cursor.Position = new Point(edge - 1, top + 10);
                Ui.WaitFor(() => form.Left == edge - 25 && handle.Top == 0);
                Cursor.Position = new Point(edge - 1, 400);
                // The handle centres on the pointer in form coordinates, and the form's top is
                // area.Y. For example, with top 50 the expected Top is 350 - Height/2.
                Ui.WaitFor(() => handle.Top == 400 - handle.Height / 2 - top);
                // Moving the pointer away from the edge withdraws the 25 px peek.
                Cursor.Position = new Point(800, 400);
                Ui.WaitFor(() => form.Left == edge);
                Ui.Click(Get<DuiGraphics>(form, "duiGraphics1"));
                Ui.WaitFor(() => State(form) == "Show");
                Assert.Equal(edge - form.Width, form.Left);
            });
        }

        [Fact]
        public void C2_RowsShowTheListAndTheTitleAndPlayIconFollowPlayback()
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                // Rows follow the player's current list order one-to-one.
                Assert.Equal(Names(player.CurrentList), Rows(form).Select(r => r.MusicName));
                var title = Get<DuiLabel>(form, "title");
                var icon = Get<DuiIcon>(form, "duiIcon3");
                string connecting = null;
                // Captures the title at the moment stream creation starts, which is when the
                // connecting text has to be showing.
                player.MusicCore.CreateStreamStart += (s, e) => connecting = title.Text;
                player.Play(player.CurrentList[1]);
                Assert.Equal("正在连接...", connecting);
                // The title shows the part after " - " in "C - Ant".
                Assert.Equal("Ant", title.Text);
                Assert.Equal(FontAwesomeChars.fa_pause, icon.Icon);
                player.PlayOrPause();
                Assert.Equal(FontAwesomeChars.fa_play, icon.Icon);
                // Deleting the file before playing it makes playback fail, so the title must
                // change to the failure text.
                File.Delete(player.CurrentList[0].FileName);
                player.Play(player.CurrentList[0]);
                Assert.Equal("播放失败，无效文件", title.Text);
            });
        }

        [Fact]
        public void C3_HandleButtonsDriveTransportAndTheSliderTheVolume()
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                var list = player.CurrentList;
                // With nothing yet played, the play icon starts the first song of the list.
                Ui.Click(Get<DuiIcon>(form, "duiIcon3"));
                Assert.Equal(PlayStates.Playing, player.MusicCore.PlayState);
                Assert.Same(list[0], player.PlayItem);
                // duiIcon2 moves to the next song and duiIcon1 back to the previous one.
                Ui.Click(Get<DuiIcon>(form, "duiIcon2"));
                Assert.Same(list[1], player.PlayItem);
                Ui.Click(Get<DuiIcon>(form, "duiIcon1"));
                Assert.Same(list[0], player.PlayItem);
                Ui.Click(Get<DuiIcon>(form, "duiIcon3"));
                Assert.Equal(PlayStates.Paused, player.MusicCore.PlayState);

                var slider = Get<DuiTrackBar>(form, "duiTrackBar1");
                var p = slider.LocationToControl;
                var host = Get<DSkinBaseControl>(form, "dSkinBaseControl1");
                // The press and release land at the slider's horizontal middle, 19 px below its
                // top in host coordinates; the test expects volume 80 from this.
                Mouse(host, "OnMouseDown", p.X + slider.Width / 2, p.Y + 19);
                Mouse(host, "OnMouseUp", p.X + slider.Width / 2, p.Y + 19);
                Assert.Equal(80, player.MusicCore.Volume);
                // The reverse direction is also checked: a volume set on the core must move the
                // slider.
                player.MusicCore.Volume = 30;
                Ui.WaitFor(() => slider.Value == 30);
                Assert.Equal(30, player.MusicCore.Volume);
            });
        }

        [Fact]
        public void C4_AddMenusAndDroppedFolderAddSongs()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player();
                var form = Skin(player);
                var deep = Path.Combine(Path.GetTempPath(), "dir-" + Guid.NewGuid().ToString("N"));
                // The song lies one level below the chosen folder, so adding a directory has to
                // find it.
                Ui.Wav(Path.Combine(deep, "cd1"), "W - Zero.wav", 1);
                // Each answer is registered before the menu click that opens its dialog.
                OpenFolder(deep);
                Menu(form, "添加目录ToolStripMenuItem");
                var one = Ui.Songs("X - One")[0];
                OpenFile(one);
                Menu(form, "添加文件ToolStripMenuItem");
                var folder = Path.Combine(Path.GetTempPath(), "drop-" + Guid.NewGuid().ToString("N"));
                Ui.Wav(folder, "Y - Two.wav", 1);
                File.WriteAllText(Path.Combine(folder, "notes.txt"), "x");
                Ui.Wav(Path.Combine(folder, "sub"), "Z - Three.wav", 1);
                // The dropped folder holds a WAV file, a text file and a subfolder with another
                // WAV file.
                Assert.Equal(DragDropEffects.Copy, Ui.Drop(form, folder));
                // Z - Three in the subfolder and notes.txt are both expected to be left out, while
                // the directory menu did pick up W - Zero from cd1.
                Assert.Equal(new[] { "W - Zero", "X - One", "Y - Two" }, Names(player.CurrentList));
                Assert.Equal(new[] { "W - Zero", "X - One", "Y - Two" }, Rows(form).Select(r => r.MusicName));
            });
        }

        [Fact]
        public void C5_PlayModeEntrySetsTheModeAndIsTheOnlyOneChecked()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One");
                var form = Skin(player);
                var menu = Ui.Get<ToolStripMenuItem>(form, "播放模式ToolStripMenuItem");
                // Clicks the third of the four mode entries, which the test expects to be
                // PlayModes.Single.
                menu.DropDownItems[2].PerformClick();
                Assert.Equal(PlayModes.Single, player.PlayMode);
                Assert.Equal(new[] { false, false, true, false }, menu.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Checked));
            });
        }

        [Fact]
        public void C6_DeleteSelectedAndDeleteFileAfterConfirmation()
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                var cat = player.CurrentList[0].FileName;
                // Selecting row 0 (B - Cat) first gives the delete entries a target.
                Ui.Click(Rows(form)[0]);
                // Answering No must leave all three songs in the list.
                Reply(DialogResult.No);
                Menu(form, "删除选中ToolStripMenuItem");
                Assert.Equal(3, player.CurrentList.Count);
                Reply(DialogResult.Yes);
                Menu(form, "删除选中ToolStripMenuItem");
                Assert.Equal(new[] { "C - Ant", "A - Bee" }, Saved(0));
                // Deleting the selection changes only the list; the file on disk stays.
                Assert.True(File.Exists(cat));

                var ant = player.CurrentList[0].FileName;
                // Playing Ant before deleting its file means the delete must stop playback and
                // release the stream, which is what the next assertions check.
                player.Play(player.CurrentList[0]);
                Ui.Click(Rows(form)[0]);
                Reply(DialogResult.Yes);
                Menu(form, "删除文件ToolStripMenuItem");
                Assert.Equal(PlayStates.Stoped, player.MusicCore.PlayState);
                Assert.Equal(0, player.MusicCore.Stream);
                Assert.False(File.Exists(ant));
                Assert.Equal(new[] { "A - Bee" }, Saved(0));
                Assert.Equal(new[] { "A - Bee" }, Rows(form).Select(r => r.MusicName));
            });
        }

        [Fact]
        public void C7_SongInfoShowsDetailsOrMissingFileAndFileLocationSelectsIt()
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                var file = player.CurrentList[1].FileName;
                Ui.Click(Rows(form)[1]);
                Menu(form, "歌曲信息ToolStripMenuItem");
                var details = Application.OpenForms.OfType<MusicDetailsForm>().Single();
                // The details form is expected to show the selected song's full path.
                Assert.Contains(file, details.Controls["detailsBox"].Text);
                details.Close();
                // The file-location entry prints a line that is checked here, instead of opening a
                // window.
                Assert.Contains("文件位置: " + file, Output(() => Menu(form, "文件位置ToolStripMenuItem")));
                File.Delete(file);
                // Once the file is gone, the info entry shows a message box instead of the details
                // form, and its text is captured here.
                var text = Reply(DialogResult.OK);
                Menu(form, "歌曲信息ToolStripMenuItem");
                Assert.Equal("文件不存在！", text[0]);
            });
        }

        [Theory]
        [InlineData("文件名ToolStripMenuItem", "A - Bee", "B - Cat", "C - Ant")]
        [InlineData("标题ToolStripMenuItem", "C - Ant", "A - Bee", "B - Cat")]
        [InlineData("歌手ToolStripMenuItem", "A - Bee", "B - Cat", "C - Ant")]
        [InlineData("时长ToolStripMenuItem", "B - Cat", "A - Bee", "C - Ant")]
        public void C8_SortEntryOrdersTheListAndASecondClickReversesIt(string entry, params string[] ascending)
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                // For the songs from Player3, sorting by file name gives A, B, C, and by title
                // gives Ant, Bee, Cat. Sorting by singer gives A, B, C, and by length gives 1 s, 2
                // s, 3 s. A second click on the same entry must reverse the rows.
                Menu(form, entry);
                Assert.Equal(ascending, Names(player.CurrentList));
                Assert.Equal(ascending, Rows(form).Select(r => r.MusicName));
                Menu(form, entry);
                Assert.Equal(Enumerable.Reverse(ascending), Rows(form).Select(r => r.MusicName));
            });
        }

        [Fact]
        public void C9_MoreQualitySearchesTheSelectedSongAndLocateSelectsThePlayingRow()
        {
            Ui.Run(() =>
            {
                var folder = Path.Combine(Path.GetTempPath(), "many-" + Guid.NewGuid().ToString("N"));
                var player = new MainPlayer();
                // This creates forty songs, "S - 10" to "S - 49", so row 2 is "S - 12" and there
                // are enough rows to need scrolling.
                player.AddMusicFiles(Enumerable.Range(10, 40).Select(i => Ui.Wav(folder, "S - " + i + ".wav", 1)).ToArray());
                var form = Skin(player);
                Ui.Click(Rows(form)[2]);
                Assert.Contains("在线搜索: S - 12", Output(() => Menu(form, "更多音质ToolStripMenuItem")));
                // After playing index 30, the locate entry must select only that row.
                player.Play(player.CurrentList[30]);
                Menu(form, "定位歌曲ToolStripMenuItem");
                var list = Get<DSkinListBox>(form, "playList");
                Assert.Same(Rows(form)[30], list.SelectedItem);
                Assert.Single(list.SelectedItems);
                // The scroll value is the row index over the last index: 30 / 39 ≈ 0.769231,
                // compared to 6 places.
                Assert.Equal(30.0 / 39, list.Value, 6);
            });
        }

        [Fact]
        public void C10_AddToCopiesSelectedSongsIntoAnotherLocalListOnce()
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                // The radio list takes index 1, so the list created through the player menu takes
                // index 2.
                player.MusicLists.Add(new PlayList { Name = "电台", PlayListType = PlayListTypes.Radio });
                player.MainContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "新建列表").PerformClick();
                var target = player.MusicLists[2];
                var addTo = Get<ToolStripMenuItem>(form, "添加到ToolStripMenuItem");
                Ui.Call(addTo, "OnDropDownShow", EventArgs.Empty);
                var entries = addTo.DropDownItems.Cast<ToolStripItem>().ToList();
                // The radio list is not offered, and the current (default) list is listed but made
                // unavailable.
                Assert.Equal(new[] { "默认列表", target.Name }, entries.Select(i => i.Text));
                Assert.False(entries[0].Available);
                Assert.True(entries[1].Available);
                Rows(form)[0].IsSelected = true;
                Rows(form)[2].IsSelected = true;
                // Adding the same two rows twice must not duplicate them in the target list.
                for (int i = 0; i < 2; i++)
                {
                    var text = Reply(DialogResult.OK);
                    Ui.Call(entries[1], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Assert.Equal("已将歌曲添加添加到 " + target.Name, text[0]);
                }
                // Only the selected rows 0 and 2 go to the target, in list order, and the source
                // keeps all three.
                Assert.Equal(new[] { "B - Cat", "A - Bee" }, Names(target));
                Assert.Equal(new[] { "B - Cat", "A - Bee" }, Saved(2));
                Assert.Equal(3, player.CurrentList.Count);
            });
        }

        [Fact]
        public void C11_ColoursAreSavedAndAppliedAtTheNextStart()
        {
            Ui.Run(() =>
            {
                // The row colours are static, so the originals are kept and put back in finally
                // for the tests that follow.
                Color play = ListItemTemplate.PlayForeColor, all = ListItemTemplate.AllForeColor;
                try
                {
                    var player = Ui.Player("A - One");
                    var form = Skin(player);
                    Pick(4);
                    Menu(form, "正在播放ToolStripMenuItem");
                    Pick(6);
                    Menu(form, "其他ToolStripMenuItem");
                    Pick(2);
                    Menu(form, "背景色ToolStripMenuItem");
                    Assert.Equal(Color.Red.ToArgb(), ListItemTemplate.PlayForeColor.ToArgb());
                    Assert.Equal(Color.Gold.ToArgb(), ListItemTemplate.AllForeColor.ToArgb());
                    Assert.Equal(Color.Gray.ToArgb(), Get<DSkinPanel>(form, "dSkinPanel1").BackColor.ToArgb());
                    // Colours are stored as "A,R,G,B" in decimal, for example opaque red is
                    // "255,255,0,0".
                    Assert.Equal("255,255,0,0", Setting("PlayItemForeColor"));
                    Assert.Equal("255,255,215,0", Setting("AllItemForeColor"));
                    Assert.Equal("255,128,128,128", Setting("BackColor"));
                    form.Close();
                    // The statics are reset before reopening, so the colours asserted next can
                    // only come from the saved config.
                    ListItemTemplate.PlayForeColor = play;
                    ListItemTemplate.AllForeColor = all;
                    form = Skin(player);
                    Assert.Equal(Color.Red.ToArgb(), ListItemTemplate.PlayForeColor.ToArgb());
                    Assert.Equal(Color.Gold.ToArgb(), ListItemTemplate.AllForeColor.ToArgb());
                    Assert.Equal(Color.Gray.ToArgb(), Get<DSkinPanel>(form, "dSkinPanel1").BackColor.ToArgb());
                }
                finally
                {
                    ListItemTemplate.PlayForeColor = play;
                    ListItemTemplate.AllForeColor = all;
                }
            });
        }

        [Fact]
        public void C12_BackgroundImageIsScaledSavedLoadedAndDeleted()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player();
                var form = Skin(player);
                var source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
                // The source image is 1200×800: its left half is red and its right half blue.
                using (var b = new Bitmap(1200, 800))
                {
                    using (var g = Graphics.FromImage(b))
                    {
                        g.Clear(Color.Red);
                        g.FillRectangle(Brushes.Blue, 600, 0, 600, 800);
                    }
                    b.Save(source);
                }
                OpenFile(source);
                Menu(form, "背景图ToolStripMenuItem");
                var image = (Bitmap)Get<DSkinPanel>(form, "dSkinPanel1").BackgroundImage;
                // The stored background is expected to be 600 px wide and as tall as the primary
                // screen's working area.
                Assert.Equal(new Size(600, Screen.PrimaryScreen.WorkingArea.Height), image.Size);
                // A pixel near the right edge, at mid height, is expected to come from the red
                // left half of the source.
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(590, image.Height / 2).ToArgb());
                // The background is kept as a PNG beside the DLL, is reloaded when the panel opens
                // again and is removed by the delete entry.
                var png = Path.Combine(Ui.Bin, "CoolList.dll.png");
                Assert.True(File.Exists(png));
                form.Close();
                form = Skin(player);
                Assert.NotNull(Get<DSkinPanel>(form, "dSkinPanel1").BackgroundImage);
                Reply(DialogResult.Yes);
                Menu(form, "删除背景图ToolStripMenuItem");
                Assert.Null(Get<DSkinPanel>(form, "dSkinPanel1").BackgroundImage);
                Assert.False(File.Exists(png));
            });
        }

        [Fact]
        public void C13_SpectrumToggleColoursAndStyleAreSaved()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player();
                var form = Skin(player);
                var toggle = Get<ToolStripMenuItem>(form, "显示频谱ToolStripMenuItem");
                // The toggle's text names the next action: it starts as "关闭频谱" while the spectrum
                // shows, and it switches after a click.
                Assert.Equal("关闭频谱", toggle.Text);
                toggle.PerformClick();
                Assert.Equal("显示频谱", toggle.Text);
                Assert.Equal("False", Setting("ShowSpectrum"));
                Pick(4);
                Menu(form, "颜色1ToolStripMenuItem");
                Pick(7);
                Menu(form, "颜色2ToolStripMenuItem");
                Assert.Equal("255,255,0,0", Setting("Color1"));
                Assert.Equal("255,50,205,50", Setting("Color2"));
                var styles = Get<ToolStripMenuItem>(form, "样式ToolStripMenuItem").DropDownItems;
                Assert.Equal(8, styles.Count);
                styles[5].PerformClick();
                Assert.Equal("5", Setting("SpectrumStyle"));
                // Exactly one of the eight style entries, index 5, is checked after the pick.
                Assert.Equal(new[] { 5 }, Enumerable.Range(0, 8).Where(i => ((ToolStripMenuItem)styles[i]).Checked));
                form.Close();
                form = Skin(player);
                // After reopening, both the toggle text and the checked style come back from the
                // config.
                Assert.Equal("显示频谱", Get<ToolStripMenuItem>(form, "显示频谱ToolStripMenuItem").Text);
                Assert.True(((ToolStripMenuItem)Get<ToolStripMenuItem>(form, "样式ToolStripMenuItem").DropDownItems[5]).Checked);
            });
        }

        [Fact]
        public void C14_ListSwitcherChangesTheListRowsAndLabel()
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                // The player's own new-list entry creates "新建列表1" as list 1.
                player.MainContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "新建列表").PerformClick();
                var switcher = Get<DSkinContextMenuStrip>(form, "dSkinContextMenuStrip2");
                // duiIcon5 opens the list switcher, which lists every list by name.
                Ui.Click(Get<DuiIcon>(form, "duiIcon5"));
                Assert.True(switcher.Visible);
                Assert.Equal(new[] { "默认列表", "新建列表1" }, switcher.Items.Cast<ToolStripItem>().Select(i => i.Text));
                switcher.Items[1].PerformClick();
                switcher.Close();
                var label = Get<DuiLabel>(form, "duiLabel1");
                Assert.Equal(1, player.ListId);
                Assert.Equal("新建列表1", label.Text);
                // An empty list shows one placeholder row instead of no rows.
                Assert.Equal(new[] { "空列表" }, Rows(form).Select(r => r.MusicName));
                Get<DSkinContextMenuStrip>(form, "dSkinContextMenuStrip2").Items[0].PerformClick();
                Assert.Equal("默认列表", label.Text);
                Assert.Equal(Names(player.MusicLists[0]), Rows(form).Select(r => r.MusicName));
            });
        }

        [Fact]
        public void C15_SearchBoxFiltersLocallyOrSearchesOnline()
        {
            Ui.Run(() =>
            {
                var form = Skin(Player3());
                var box = Get<DSkinTextBox>(form, "dSkinTextBox1");
                var mode = Get<DuiIcon>(form, "duiIcon7");
                // Local mode filters rows without regard to case: "AN" matches only "C - Ant".
                box.Text = "AN";
                Assert.Equal(new[] { "C - Ant" }, Shown(form));
                // In local mode the search icon prints nothing.
                Assert.Equal("", Output(() => Ui.Click(Get<DuiIcon>(form, "duiIcon6"))));
                Ui.Click(mode);
                Assert.Equal("搜索在线歌曲", box.WaterText);
                // Switching to online mode makes all rows visible again.
                Assert.Equal(3, Shown(form).Length);
                Assert.Contains("在线搜索: AN", Output(() => Ui.Click(Get<DuiIcon>(form, "duiIcon6"))));
                // Pressing Enter in the box triggers the same online search as the icon.
                Assert.Contains("在线搜索: AN", Output(() => Ui.Call(box, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Enter))));
                // In online mode, typing does not filter the rows.
                box.Text = "bee";
                Assert.Equal(3, Shown(form).Length);
                // Switching back to local mode applies the current text as a filter right away.
                Ui.Click(mode);
                Assert.Equal("搜索列表歌曲", box.WaterText);
                Assert.Equal(new[] { "A - Bee" }, Shown(form));
            });
        }

        [Fact]
        public void C16_SongSearchFormFiltersRowsUntilClosed()
        {
            Ui.Run(() =>
            {
                var form = Skin(Player3());
                Menu(form, "歌曲搜索ToolStripMenuItem");
                var search = Application.OpenForms.OfType<SearchForm>().Single();
                // The search form filters without regard to case, and closing it shows all rows
                // again.
                search.Controls["searchBox"].Text = "bEe";
                Assert.Equal(new[] { "A - Bee" }, Shown(form));
                search.Close();
                Assert.Equal(3, Shown(form).Length);
            });
        }

        [Fact]
        public void C17_DraggingARowMovesItAndSavesTheNewOrder()
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                Ui.Click(Rows(form)[0]);
                // Dragging B - Cat from row 0 to y 80 moves it to the end of the list.
                Drag(form, Rows(form)[0], 80);
                Assert.Equal(new[] { "C - Ant", "A - Bee", "B - Cat" }, Names(player.CurrentList));
                Assert.Equal(new[] { "C - Ant", "A - Bee", "B - Cat" }, Saved(0));
                Assert.Equal(new[] { "C - Ant", "A - Bee", "B - Cat" }, Rows(form).Select(r => r.MusicName));
            });
        }

        [Fact]
        public void C18_DraggingTheLeftBarResizesThePanelAndSavesTheWidth()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player();
                var form = Skin(player);
                var bar = Get<DSkinDragBar>(form, "dSkinDragBar1");
                int right = form.Right;
                // The resize follows Cursor.Position, so the pointer is moved along with the bar
                // events.
                Cursor.Position = new Point(form.Left + 1, 450);
                Mouse(bar, "OnMouseDown", 1, 100);
                Cursor.Position = new Point(form.Left - 99, 450);
                Mouse(bar, "OnMouseMove", 1, 100);
                Mouse(bar, "OnMouseUp", 1, 100);
                // Moving the pointer 100 px left widens the panel to 400 while its right edge
                // stays fixed.
                Assert.Equal(400, form.Width);
                Assert.Equal(right, form.Right);
                Assert.Equal("400", Setting("Width"));
                form.Close();
                Assert.Equal(400, Skin(player).Width);
            });
        }

        [Fact]
        public void Sort_DirectionAlternatesWithEveryClickEvenAcrossKeys()
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                // The sort direction flips on every click whatever the key. Title ascending gives
                // Ant, Bee, Cat; the first singer click then sorts descending (C, B, A); the
                // second sorts ascending.
                Menu(form, "标题ToolStripMenuItem");
                Assert.Equal(new[] { "C - Ant", "A - Bee", "B - Cat" }, Names(player.CurrentList));
                Menu(form, "歌手ToolStripMenuItem");
                Assert.Equal(new[] { "C - Ant", "B - Cat", "A - Bee" }, Names(player.CurrentList));
                Menu(form, "歌手ToolStripMenuItem");
                Assert.Equal(new[] { "A - Bee", "B - Cat", "C - Ant" }, Names(player.CurrentList));
            });
        }

        [Fact]
        public void Drop_TakesKnownExtensionsOnlyNoDuplicatesAndNothingIntoRadioLists()
        {
            Ui.Run(() =>
            {
                var player = Player3();
                var form = Skin(player);
                var folder = Path.Combine(Path.GetTempPath(), "drop-" + Guid.NewGuid().ToString("N"));
                var text = Path.Combine(folder, "lyrics.txt");
                Directory.CreateDirectory(folder);
                File.WriteAllText(text, "x");
                var upper = Ui.Wav(folder, "D - Dog.WAV", 1);
                // A drop holding only unknown extensions is refused.
                Assert.Equal(DragDropEffects.None, Ui.Drop(form, text));
                // Extensions are matched without regard to case, so ".WAV" is accepted and the
                // text file is skipped.
                Assert.Equal(DragDropEffects.Copy, Ui.Drop(form, text, upper));
                Assert.Equal(new[] { "B - Cat", "C - Ant", "A - Bee", "D - Dog" }, Names(player.CurrentList));

                Ui.Click(Rows(form)[1]);
                var cat = player.CurrentList[0].FileName;
                // The same file, spelled with a "." segment and an upper-case name, is not added
                // again, and the selected row stays selected.
                Ui.Drop(form, cat, Path.Combine(Path.GetDirectoryName(cat), ".", Path.GetFileName(cat).ToUpper()));
                Assert.Equal(4, player.CurrentList.Count);
                Assert.Same(Rows(form)[1], Get<DSkinListBox>(form, "playList").SelectedItem);

                // Once the current list is a radio list, every drop is refused.
                player.CurrentList.PlayListType = PlayListTypes.Radio;
                Assert.Equal(DragDropEffects.None, Ui.Drop(form, Ui.Songs("E - Eel")));
                Assert.Equal(4, player.CurrentList.Count);
            });
        }

        [Theory]
        [InlineData(new[] { 1, 3 }, 5, "B D A C E")]
        [InlineData(new[] { 0, 1 }, 100, "C A B D E")]
        [InlineData(new[] { 3, 4 }, 96, "A B C D E")]
        [InlineData(new[] { 0, 2 }, 140, "B D E A C")]
        public void Drag_SelectedRowsMoveAsABlockBeforeTheFirstUnselectedRowAtTheInsertIndex(int[] selected, int y, string order)
        {
            Ui.Run(() =>
            {
                var folder = Path.Combine(Path.GetTempPath(), "abc-" + Guid.NewGuid().ToString("N"));
                var player = new MainPlayer();
                player.AddMusicFiles("ABCDE".Select(c => Ui.Wav(folder, c + ".wav", 1)).ToArray());
                var form = Skin(player);
                foreach (var i in selected)
                {
                    Rows(form)[i].IsSelected = true;
                }
                // The drag starts on the first selected row. For example, {0, 2} dropped at y 140
                // moves A and C together after E, giving B D E A C.
                Drag(form, Rows(form)[selected[0]], y);
                Assert.Equal(order.Split(' '), Names(player.CurrentList));
                Assert.Equal(order.Split(' '), Saved(0));
            });
        }

        [Fact]
        public void AutoHide_WaitsWhileADialogIsOpenThenHides3sAfterThePointerLeft()
        {
            Ui.Run(() =>
            {
                var form = Skin(Ui.Player());
                // Moves the pointer away from the panel to start the 3 s hide countdown.
                Cursor.Position = new Point(100, 450);
                Ui.Pump(700);
                Menu(form, "歌曲搜索ToolStripMenuItem");
                // While the search form is open, the panel stays shown long after 3 s.
                Ui.Pump(3500);
                Assert.Equal("Show", State(form));
                Application.OpenForms.OfType<SearchForm>().Single().Close();
                // After the form closes, the panel is expected to hide within 5 s.
                Ui.WaitFor(() => State(form) == "Hide", 5000);
            });
        }

        [Fact]
        public void AutoHide_KeepsThePanelWhenThePointerReturnsWithin3s()
        {
            Ui.Run(() =>
            {
                var form = Skin(Ui.Player());
                var back = Cursor.Position;
                Cursor.Position = new Point(100, 450);
                // The pointer leaves for 1 s, then comes back before 3 s have passed.
                Ui.Pump(1000);
                Cursor.Position = back;
                Ui.Pump(3600);
                // Even though more than 3 s have passed since the pointer first left, its return
                // keeps the panel shown.
                Assert.Equal("Show", State(form));
            });
        }
    }
}
