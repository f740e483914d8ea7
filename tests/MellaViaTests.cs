/*
 * Tests the MellaVia barrage plugin, which scrolls song comments across the LYPlayer lyric window,
 * against a BarrageService process on a loopback port. Join attaches a Plugin to a MainPlayer and
 * shows the lyric window. Tests then drive the player's context menu, the lyric-window labels and
 * the plugin's input box, and read the plugin's private list of scrolling items by reflection.
 * Service points the player's ServiceWeb setting at the process, and Stored reads back what the
 * service saved. Sign-in is static state, so Dispose logs out after each test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BarrageService;
using DSkin.Controls;
using DSkin.DirectUI;
using LYPlayer;
using MellaVia;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    public class MellaViaTests : IDisposable
    {
        static readonly string MellaConfig = Path.Combine(Ui.Bin, "MellaVia.dll.config");

        /// <summary>The sign-in is the player's static state: no test leaves a user signed in.</summary>
        public void Dispose()
        {
            if (MemberManager.Member != null)
            {
                MemberManager.Logout();
            }
        }

        /// <summary>
        /// The barrage service on a free loopback port (not started when comments is null), named by the player's
        /// ServiceWeb setting until disposed.
        /// </summary>
        sealed class Service : IDisposable
        {
            static readonly string PlayerConfig = Path.Combine(Ui.Bin, "LYPlayer.dll.config");
            /// <summary>
            /// The config text as it was at construction is kept here and written back in Dispose.
            /// </summary>
            readonly string shipped = File.ReadAllText(PlayerConfig);
            readonly Process process;
            readonly string data = Path.Combine(Path.GetTempPath(), "barrages-" + Guid.NewGuid().ToString("N") + ".json");

            public Service(params Barrage[] comments)
            {
                // Binding to port 0 lets the system pick a free port, which is released again so
                // the service can bind to it.
                var free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                // The setting is written before the process starts, even when no process will be
                // started.
                new Config(PlayerConfig).SetValue("ServiceWeb", "http://127.0.0.1:" + port);
                // new Service() passes an empty array and still starts a service with no comments.
                // new Service(null) starts nothing, so the configured port has no listener.
                if (comments != null)
                {
                    File.WriteAllText(data, JsonConvert.SerializeObject(comments));
                    process = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(Ui.Bin, "BarrageService.exe")}\" {port} \"{data}\"")
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true
                    });
                    // Reads the first line of the service's output and asserts that it begins with
                    // "listening" before any test uses the service.
                    Assert.StartsWith("listening", process.StandardOutput.ReadLine());
                }
            }

            public List<Barrage> Stored
            {
                // Re-reads the data file on each access, so it shows whatever the service has
                // saved by then.
                get { return JsonConvert.DeserializeObject<List<Barrage>>(File.ReadAllText(data)); }
            }

            public void Dispose()
            {
                if (process != null)
                {
                    process.Kill();
                    process.WaitForExit();
                }
                File.WriteAllText(PlayerConfig, shipped);
                File.Delete(data);
            }
        }

        static Barrage Comment(string singer, string song, int startTime, string content)
        {
            // Only singer, song, start time in milliseconds and content vary between tests; every
            // comment has the same user.
            return new Barrage { Singer = singer, Song = song, StartTime = startTime, Content = content, Uid = "1", UserName = "someone" };
        }

        static Plugin Join(MainPlayer player)
        {
            var plugin = new Plugin();
            plugin.MainPlayer = player;
            plugin.Initialize();
            // The plugin's menu entry is added to the player menu so Menu can reach it by its
            // text.
            player.MainContextMenuStrip.Items.Add(plugin.ToolStripMenuItem);
            player.LyricVisible = true;
            Ui.Pump(100);
            return plugin;
        }

        static void Menu(MainPlayer player, string text)
        {
            // Matches the first entry whose text starts with the given prefix, then pumps 50 ms
            // for the click to take effect.
            player.MainContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text.StartsWith(text)).PerformClick();
            Ui.Pump(50);
        }

        static DuiLabel Label(MainPlayer player, string text)
        {
            // Single throws unless exactly one lyric-window label has this text.
            return player.LyricForm.DUIControls.OfType<DuiLabel>().Single(a => a.Text == text);
        }

        /// <summary>Puts the pointer over the lyric window, where its buttons show.</summary>
        static void Hover(MainPlayer player)
        {
            Cursor.Position = new Point(player.LyricForm.Left + 300, player.LyricForm.Top + 60);
            Ui.WaitFor(() => player.LyricForm.BackgroundVisible);
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // Reflection reaches Control's protected On* methods; the 20 ms pump lets the event's
            // effects run.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
            Ui.Pump(20);
        }

        static void Type(DuiBaseControl box, string text)
        {
            // The click gives the box focus, then each character is sent as a key press to the
            // box's host control.
            Ui.Click(box);
            foreach (char c in text)
            {
                Raise(Ui.Host(box), "OnKeyPress", new KeyPressEventArgs(c));
            }
        }

        static void SignIn(MainPlayer player)
        {
            Ui.Answer(AnswerSignIn);
            Menu(player, "登录");
        }

        static void AnswerSignIn(Form form)
        {
            form.Controls.OfType<TextBox>().Single().Text = "tester";
            form.Controls.OfType<Button>().Single(b => b.Text == "登录").PerformClick();
        }

        /// <summary>Answers the colour dialog: presses the n-th coloured swatch, then OK; returns its colour.</summary>
        static Color PickColour(Form dialog, int n)
        {
            var field = default(FieldInfo);
            // Keeps only swatches whose private colour is not white, then takes the n-th.
            // ElementAt stops at that element, so field is left holding the FieldInfo read from
            // the chosen swatch's type.
            var swatch = dialog.Controls.Cast<Control>().Single(c => c.GetType().Name == "BaseColorControl").Controls.Cast<Control>()
                .Where(c => (field = c.GetType().GetField("internalcolor", BindingFlags.Instance | BindingFlags.NonPublic)) != null && ((Color)field.GetValue(c)).ToArgb() != Color.White.ToArgb())
                .ElementAt(n);
            Raise(swatch, "OnClick", EventArgs.Empty);
            dialog.Controls.OfType<Button>().Single(c => c.Text == "OK").PerformClick();
            return (Color)field.GetValue(swatch);
        }

        static IList Items(Plugin plugin)
        {
            return Ui.Get<IList>(plugin, "list");
        }

        static T[] Of<T>(Plugin plugin, string property)
        {
            // Reads the named property by reflection from each item in the plugin's private list.
            return Items(plugin).Cast<object>().Select(i => (T)i.GetType().GetProperty(property).GetValue(i)).ToArray();
        }

        /// <summary>Plays the first song, pauses it at once and waits for its comments.</summary>
        static void PlayPaused(MainPlayer player, Plugin plugin, int comments)
        {
            // The first click starts playback and the second pauses it, so comments load while
            // their positions stay put.
            Menu(player, "播放/暂停");
            Menu(player, "播放/暂停");
            Ui.WaitFor(() => Items(plugin).Count == comments);
            Ui.Pump(150);
        }

        static InputBox OpenInputBox(MainPlayer player, Plugin plugin)
        {
            Hover(player);
            Ui.Click(Label(player, "发弹幕"));
            // Returns the plugin's private input box, which the label click may or may not have
            // shown.
            return Ui.Get<InputBox>(plugin, "box");
        }

        [Fact]
        public void M1_InitializeReadsSettingsAndPutsItsButtonsOnTheLyricWindow()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One");
                var plugin = Join(player);
                Hover(player);
                Assert.True(Label(player, "弹幕").Visible);
                Assert.True(Label(player, "发弹幕").Visible);
                // Default font and colours used when nothing has been saved.
                Assert.Equal(new object[] { "Droid Sans Fallback", 20, FontStyle.Regular }, new object[] { plugin.FontName, plugin.FontSize, plugin.FontStyle });
                Assert.Equal(new[] { Color.White.ToArgb(), Color.Gold.ToArgb(), Color.DeepSkyBlue.ToArgb() }, plugin.Colors.Select(c => c.ToArgb()));
                // The plugin's private thread must already be running after Initialize.
                Assert.True(Ui.Get<System.Threading.Thread>(plugin, "thread").IsAlive);
            });
        }

        [Fact]
        public void M2_BarrageToggleIsSavedAndStruckThroughWhenOff()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One");
                Join(player);
                Hover(player);
                var toggle = Label(player, "弹幕");
                // Turning the toggle off saves False, strikes through its font and hides the send
                // label.
                Ui.Click(toggle);
                Assert.Equal("False", new Config(MellaConfig).GetValue("ShowBarrage"));
                Assert.True(toggle.Font.Strikeout);
                Assert.False(Label(player, "发弹幕").Visible);
                Ui.Click(toggle);
                Assert.Equal("True", new Config(MellaConfig).GetValue("ShowBarrage"));
                Assert.False(toggle.Font.Strikeout);
                Assert.True(Label(player, "发弹幕").Visible);
            });
        }

        [Fact]
        public void M3_SongChangeFetchesThatSongsComments()
        {
            // Two comments belong to "A - One" and one to "B - Two", so each song must get only
            // its own comments.
            using (new Service(Comment("A", "One", 1000, "first"), Comment("B", "Two", 500, "other"), Comment("A", "One", 2000, "second")))
            {
                Ui.Run(() =>
                {
                    var player = Ui.Player("A - One", "B - Two");
                    var plugin = Join(player);
                    Menu(player, "播放/暂停");
                    // Both comments of A - One arrive, in time order, with their start times.
                    Ui.WaitFor(() => Items(plugin).Count == 2);
                    Assert.Equal(new[] { "first", "second" }, Of<string>(plugin, "Text"));
                    Assert.Equal(new[] { 1000, 2000 }, Of<int>(plugin, "StartTime"));
                    // Moving to the next song replaces the list with B - Two's single comment.
                    Menu(player, "下一首");
                    Ui.WaitFor(() => Of<string>(plugin, "Text").SequenceEqual(new[] { "other" }));
                });
            }
        }

        [Fact]
        public void M4_CommentsScrollRightToLeftInTimeWithPlaybackEachOnItsRow()
        {
            using (new Service(Comment("A", "One", 300, "x"), Comment("A", "One", 300, "y")))
            {
                Ui.Run(() =>
                {
                    var player = Ui.Player("A - One");
                    var plugin = Join(player);
                    int width = player.LyricForm.LyricsPanelSize.Width;
                    PlayPaused(player, plugin, 2);
                    // While paused, each comment waits at the right edge, where Left equals the
                    // panel width.
                    Assert.All(Of<int>(plugin, "Left"), left => Assert.Equal(width, left));
                    Menu(player, "播放/暂停");
                    Ui.WaitFor(() => Of<int>(plugin, "Left").All(left => left < width - 4));
                    var tops = Of<int>(plugin, "Top");
                    // The two comments share a start time, so they must take different rows.
                    Assert.NotEqual(tops[0], tops[1]);
                    var lefts = Of<int>(plugin, "Left");
                    Ui.Pump(200);
                    // Over 200 ms of playback each Left becomes smaller than before.
                    Assert.All(Of<int>(plugin, "Left").Zip(lefts, (now, before) => now < before), Assert.True);
                    Menu(player, "播放/暂停");
                    lefts = Of<int>(plugin, "Left");
                    Ui.Pump(200);
                    // After pausing, positions and rows stay exactly as they were.
                    Assert.Equal(lefts, Of<int>(plugin, "Left"));
                    Assert.Equal(tops, Of<int>(plugin, "Top"));
                });
            }
        }

        [Fact]
        public void M5_SendPostsTheEncryptedCommentAndItJoinsTheScroll()
        {
            using (var service = new Service())
            {
                Ui.Run(() =>
                {
                    MemberManager.Logout();
                    var player = Ui.Player("A - One");
                    var plugin = Join(player);
                    var box = OpenInputBox(player, plugin);
                    // Without sign-in the input box stays hidden.
                    Assert.False(box.Visible);
                    SignIn(player);
                    Menu(player, "播放/暂停");
                    box = OpenInputBox(player, plugin);
                    Assert.True(box.Visible);
                    var send = Ui.Get<DuiButton>(box, "duiButton1");
                    // Send is disabled until text has been typed.
                    Assert.False(send.Enabled);
                    var text = Ui.Get<DuiTextBox>(box, "duiTextBox1");
                    Type(text, "你好 hi");
                    Assert.True(send.Enabled);
                    // Registered before Enter so the box shown after sending is closed.
                    Ui.Answer(f => f.Close());
                    Raise(Ui.Host(text), "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Ui.WaitFor(() => Of<string>(plugin, "Text").Contains("你好 hi"));
                    var stored = service.Stored.Single();
                    Assert.Equal(new object[] { "One", "A", "你好 hi", "tester" }, new object[] { stored.Song, stored.Singer, stored.Content, stored.UserName });
                    // The stored start time is the playback position when the comment was sent; it
                    // is expected between 1 ms and 3 s.
                    Assert.InRange(stored.StartTime, 1, 3000);
                });
            }
        }

        [Fact]
        public void M6_SettingsFormPreselectsAppliesAndSavesFontAndColours()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player();
                var plugin = Join(player);
                Menu(player, "弹幕设置");
                var form = Application.OpenForms.OfType<MellaVia.Form1>().Single();
                Ui.WaitFor(() => form.Visible);
                var names = Ui.Get<DSkinComboBox>(form, "dSkinComboBox3");
                var styles = Ui.Get<DSkinComboBox>(form, "dSkinComboBox4");
                var sizes = Ui.Get<DSkinComboBox>(form, "dSkinComboBox1");
                // The form preselects the current font name, style and size.
                Assert.Equal(new[] { "Droid Sans Fallback", "正常", "20px" }, new[] { names.Text, styles.Text, sizes.Text });
                foreach (var pick in new[] { Tuple.Create(names, 0), Tuple.Create(styles, 2), Tuple.Create(sizes, 20) })
                {
                    Raise(pick.Item1, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    // Scrolls the open drop-down to the target item: Value is index / (count - 1),
                    // for example 20 / (Count - 1) for the size pick.
                    pick.Item1.InnerListBox.Value = pick.Item2 / (pick.Item1.Items.Count - 1.0);
                    Ui.Click(pick.Item1.Items[pick.Item2]);
                }
                var saved = new Config(MellaConfig);
                // Style index 2 is expected to give Bold, and size index 20 to give 30 px.
                Assert.Equal(new object[] { names.Items[0].Text, FontStyle.Bold, 30 }, new object[] { plugin.FontName, plugin.FontStyle, plugin.FontSize });
                Assert.Equal(new[] { names.Items[0].Text, "Bold", "30" }, new[] { saved.GetValue("FontName"), saved.GetValue("FontStyle"), saved.GetValue("FontSize") });

                var swatches = Ui.Get<DSkinListBox>(form, "dSkinListBox1");
                Color added = Color.Empty, edited = Color.Empty;
                Ui.Answer(d => added = PickColour(d, 3));
                // dSkinButton3 adds a colour, dSkinButton4 replaces the selected one and
                // dSkinButton5 removes the selected one.
                Raise(Ui.Get<DSkinButton>(form, "dSkinButton3"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { Color.White, Color.Gold, Color.DeepSkyBlue, added }.Select(c => c.ToArgb()), plugin.Colors.Select(c => c.ToArgb()));
                Ui.Click(swatches.Items[1]);
                Ui.Answer(d => edited = PickColour(d, 10));
                Raise(Ui.Get<DSkinButton>(form, "dSkinButton4"), "OnClick", EventArgs.Empty);
                Assert.Equal(edited.ToArgb(), plugin.Colors[1].ToArgb());
                // Four colours are removed from the top four times; the assertion expects the
                // added colour to remain after the fourth press.
                for (int i = 0; i < 4; i++)
                {
                    Ui.Click(swatches.Items[0]);
                    Raise(Ui.Get<DSkinButton>(form, "dSkinButton5"), "OnClick", EventArgs.Empty);
                }
                Assert.Equal(added.ToArgb(), plugin.Colors.Single().ToArgb());
                Assert.Equal($"{added.A},{added.R},{added.G},{added.B}", new Config(MellaConfig).GetValue("Colors"));
            });
        }

        [Fact]
        public void ColoursSetAreSavedAndReadBackByTheNextInitialize()
        {
            Ui.Run(() =>
            {
                var plugin = Join(Ui.Player());
                plugin.Colors = new[] { Color.FromArgb(128, 1, 2, 3), Color.FromArgb(255, 0, 128, 255) };
                // Several colours are stored as "A,R,G,B" entries joined by "|".
                Assert.Equal("128,1,2,3|255,0,128,255", new Config(MellaConfig).GetValue("Colors"));
                // A fresh plugin's Initialize must read the same colours back.
                var again = Join(Ui.Player());
                Assert.Equal(new[] { Color.FromArgb(128, 1, 2, 3).ToArgb(), Color.FromArgb(255, 0, 128, 255).ToArgb() }, again.Colors.Select(c => c.ToArgb()));
            });
        }

        [Fact]
        public void Rows_OnlyCommentsWithinTwentyFiveSecondsAfterTheirTimeShow()
        {
            using (new Service(Comment("A", "Long", 500, "gone"), Comment("A", "Long", 1500, "old"), Comment("A", "Long", 25000, "new"), Comment("A", "Long", 27000, "later")))
            {
                Ui.Run(() =>
                {
                    var player = Ui.Player();
                    player.AddMusicFiles(new[] { Ui.Wav(Path.Combine(Path.GetTempPath(), "songs-" + Guid.NewGuid().ToString("N")), "A - Long.wav", 30, 0) });
                    var plugin = Join(player);
                    PlayPaused(player, plugin, 4);
                    // The song is 30 s, so 26/30 seeks to 26000 ms. The comment at 500 ms is 25.5
                    // s old and hidden, and the ones at 1500 and 25000 ms show. The one at 27000
                    // ms has not started yet.
                    player.MusicCore.Schedule = 26.0 / 30;
                    Ui.Pump(200);
                    Assert.Equal(new[] { false, true, true, false }, Of<int>(plugin, "Top").Select(top => top != 0));
                    // The comment that has not started stays at the right edge.
                    Assert.Equal(player.LyricForm.LyricsPanelSize.Width, Of<int>(plugin, "Left")[3]);
                });
            }
        }

        [Fact]
        public void Rows_StackWithoutOverlapAndWrapToTheFirstRowWhenFull()
        {
            using (new Service(Enumerable.Range(0, 8).Select(i => Comment("A", "One", 500, "c" + i)).ToArray()))
            {
                Ui.Run(() =>
                {
                    var player = Ui.Player("A - One");
                    var plugin = Join(player);
                    PlayPaused(player, plugin, 8);
                    player.MusicCore.Schedule = 1.0 / 3;
                    Ui.WaitFor(() => Of<int>(plugin, "Top").All(top => top != 0));
                    int height = Ui.Get<Font>(plugin, "font").Height, panel = player.LyricForm.LyricsPanelSize.Height;
                    var tops = Of<int>(plugin, "Top");
                    // The row count is the index where Top returns to 5 after the first comment.
                    int rows = Array.IndexOf(tops, 5, 1);
                    Assert.InRange(rows, 2, 6);
                    // Rows start at 5 and step by the font height. The last row must end within
                    // one font height of the panel bottom; for example, height 30 and panel 130
                    // allow 4 rows ending at 125.
                    Assert.Equal(Enumerable.Range(0, rows).Select(i => 5 + i * height), tops.Take(rows));
                    Assert.InRange(5 + rows * height, panel - height + 1, panel);
                });
            }
        }

        [Theory]
        [InlineData(true, " ", "弹幕内容不能为空")]
        [InlineData(false, "hi", "发送失败！")]
        public void Send_ServiceErrorShowsItsMessageAndFailureSaysSo(bool running, string text, string message)
        {
            // Running with a blank comment makes the service reply with its own error, while no
            // listener gives the generic failure.
            using (running ? new Service() : new Service(null))
            {
                Ui.Run(() =>
                {
                    MemberManager.Logout();
                    var player = Ui.Player("A - One");
                    var plugin = Join(player);
                    SignIn(player);
                    Menu(player, "播放/暂停");
                    var box = OpenInputBox(player, plugin);
                    Type(Ui.Get<DuiTextBox>(box, "duiTextBox1"), text);
                    string shown = null;
                    Ui.Answer(f =>
                    {
                        shown = f.Controls.OfType<Label>().Single().Text;
                        f.Close();
                    });
                    var send = Ui.Get<DuiButton>(box, "duiButton1");
                    Ui.Click(send);
                    // Waits for both the message and the send button's label returning to "发送弹幕".
                    Ui.WaitFor(() => shown != null && send.Text == "发送弹幕");
                    Assert.Equal(message, shown);
                    // A failed send adds nothing to the scrolling list.
                    Assert.Empty(Items(plugin));
                });
            }
        }

        [Fact]
        public void Send_WithoutSignInOpensTheSignInForm()
        {
            using (var service = new Service())
            {
                Ui.Run(() =>
                {
                    MemberManager.Logout();
                    var player = Ui.Player("A - One");
                    var plugin = Join(player);
                    Menu(player, "播放/暂停");
                    var box = OpenInputBox(player, plugin);
                    var text = Ui.Get<DuiTextBox>(box, "duiTextBox1");
                    Type(text, "hi");
                    string title = null;
                    Ui.Answer(f =>
                    {
                        title = f.Text;
                        AnswerSignIn(f);
                    });
                    // Pressing Enter while signed out opens the sign-in form, which is answered
                    // here.
                    Raise(Ui.Host(text), "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Ui.WaitFor(() => title != null);
                    Assert.Equal("登录", title);
                    Assert.Equal("tester", MemberManager.Member.UserName);
                    // Signing in at this point does not send the typed comment.
                    Assert.Empty(service.Stored);
                    Assert.Empty(Items(plugin));
                });
            }
        }
    }
}
