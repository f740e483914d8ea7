// Stand-in of the host player: a never-shown Form owning the engine, the playlists and the player's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LYPlayer.Music;

namespace LYPlayer
{
    public class MainPlayer : Form
    {
        private const string LikeListName = "我喜欢";
        private static readonly string folder = Path.GetDirectoryName(typeof(MainPlayer).Assembly.Location);
        private static readonly string dataFolder = Path.Combine(folder, "Data");
        private readonly Random random = new Random();

        public MainPlayer()
        {
            Instance = this;
            ShowInTaskbar = false;
            CreateHandle();
            MusicCore = new MusicCore();
            MusicCore.StateChanged += MusicCore_StateChanged;
            LyricForm = new LyricForm();
            LyricManager.Attach(MusicCore);
            Directory.CreateDirectory(dataFolder);
            MusicLists = Directory.GetFiles(dataFolder, "*.list")
                .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f)))
                .Select(PlayList.Load).ToList();
            if (MusicLists.Count == 0)
            {
                MusicLists.Add(new PlayList { Name = "默认列表" });
                SaveLists();
            }
            CurrentList = MusicLists[0];
            MainContextMenuStrip = CreateMenu();
        }

        public static MainPlayer Instance { get; private set; }

        public static string ServiceWeb
        {
            get
            {
                var url = new Config(typeof(MainPlayer)).GetValue("ServiceWeb");
                return url != "" ? url : "http://127.0.0.1:8650";
            }
        }

        public static string FilterString
        {
            get { return "*.mp3;*.wav;*.flac;*.ape;*.wma;*.ogg;*.m4a;*.aac"; }
        }

        // Relative entries are resolved against the player's folder; URLs stay as they are.
        public static string GetAbsolutePath(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || fileName.Contains("://"))
            {
                return fileName ?? "";
            }
            return Path.GetFullPath(Path.Combine(folder, fileName));
        }

        public event EventHandler ListAdded;
        public event EventHandler ListRemoved;
        public event EventHandler ListCleared;
        public event EventHandler ListIdChanged;
        public event EventHandler MediaListUpdate;
        public event EventHandler MusicFilesAddEnd;
        public event EventHandler Exiting;

        public MusicCore MusicCore { get; private set; }
        public LyricForm LyricForm { get; private set; }
        public List<PlayList> MusicLists { get; private set; }
        public PlayList CurrentList { get; private set; }
        public ListItem PlayItem { get; private set; }
        public PlayModes PlayMode { get; set; }
        public ContextMenuStrip MainContextMenuStrip { get; private set; }

        public string Title
        {
            get { return MusicCore.TagsInfo.Title; }
        }

        public int ListId
        {
            get { return MusicLists.IndexOf(CurrentList); }
            set
            {
                if (value >= 0 && value < MusicLists.Count)
                {
                    CurrentList = MusicLists[value];
                    ListIdChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public bool LyricVisible
        {
            get { return LyricForm.Visible; }
            set
            {
                if (value)
                {
                    LyricForm.Show();
                }
                else
                {
                    LyricForm.Hide();
                }
            }
        }

        public void AddMusicFiles()
        {
            using (var dialog = new OpenFileDialog { Multiselect = true, Filter = "音乐文件|" + FilterString })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    AddMusicFiles(dialog.FileNames);
                }
            }
        }

        public void AddMusicDirectory()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var extensions = FilterString.Split(';').Select(a => a.TrimStart('*')).ToList();
                    AddMusicFiles(Directory.GetFiles(dialog.SelectedPath, "*", SearchOption.AllDirectories)
                        .Where(f => extensions.Contains(Path.GetExtension(f).ToLower())).OrderBy(f => f).ToArray());
                }
            }
        }

        public void AddMusicFiles(string[] files)
        {
            AddMusicFiles(files, null);
        }

        // A null list means the current one; files already in the list are skipped.
        public void AddMusicFiles(string[] files, PlayList list)
        {
            list = list ?? CurrentList;
            foreach (var file in files.Select(GetAbsolutePath))
            {
                if (!list.Any(a => SameFile(a.FileName, file)))
                {
                    var tags = new MusicTags(file);
                    list.Add(new ListItem(tags.Name, file, tags.Title, tags.Artist, tags.Duration, 0, list));
                }
            }
            list.Save();
            MusicFilesAddEnd?.Invoke(this, EventArgs.Empty);
        }

        public void Play(ListItem item)
        {
            PlayItem = item;
            item.Count++;
            item.List?.Save();
            MusicCore.Play(GetAbsolutePath(item.FileName));
        }

        public void PlayOrPause()
        {
            if (MusicCore.PlayState == PlayStates.Playing)
            {
                MusicCore.Pause();
            }
            else if (MusicCore.Stream != 0)
            {
                MusicCore.Resume();
            }
            else if (PlayItem != null)
            {
                Play(PlayItem);
            }
            else if (CurrentList.Count > 0)
            {
                Play(CurrentList[0]);
            }
        }

        public void NextTrack()
        {
            Step(1, false);
        }

        public void PreviousTrack()
        {
            Step(-1, false);
        }

        // Moves through the list of the playing entry (or the current list) as the play mode says;
        // at a track's end Single repeats it and Orderly stops after the last entry.
        private void Step(int step, bool trackEnded)
        {
            var list = PlayItem != null && MusicLists.Contains(PlayItem.List) && PlayItem.List.Contains(PlayItem) ? PlayItem.List : CurrentList;
            if (list.Count == 0)
            {
                return;
            }
            int i = list.IndexOf(PlayItem);
            int next;
            if (PlayMode == PlayModes.Random && list.Count > 1)
            {
                do
                {
                    next = random.Next(list.Count);
                }
                while (next == i);
            }
            else if (trackEnded && PlayMode == PlayModes.Single && i >= 0)
            {
                next = i;
            }
            else
            {
                next = i < 0 ? (step > 0 ? 0 : list.Count - 1) : i + step;
                if (next < 0 || next >= list.Count)
                {
                    if (trackEnded && PlayMode == PlayModes.Orderly)
                    {
                        MusicCore.Stop(false);
                        return;
                    }
                    next = (next + list.Count) % list.Count;
                }
            }
            Play(list[next]);
        }

        private void MusicCore_StateChanged(object sender, MusicEventArgs e)
        {
            if (e.PlayState == PlayStates.Ended)
            {
                // Deferred so every handler sees Ended before the next song opens.
                BeginInvoke(new MethodInvoker(() => Step(1, true)));
            }
        }

        private static bool SameFile(string a, string b)
        {
            return string.Equals(GetAbsolutePath(a), GetAbsolutePath(b), StringComparison.OrdinalIgnoreCase);
        }

        private PlayList LikeList
        {
            get { return MusicLists.FirstOrDefault(a => a.Name == LikeListName); }
        }

        public bool IsLike(ListItem item)
        {
            return item != null && LikeList != null && LikeList.Any(a => SameFile(a.FileName, item.FileName));
        }

        public void Like(ListItem item)
        {
            if (item == null || IsLike(item))
            {
                return;
            }
            var list = LikeList ?? AddList(LikeListName);
            list.Add(new ListItem(item.MusicName, item.FileName, item.Title, item.Singer, item.Time, item.Count, list));
            list.Save();
            if (list == CurrentList)
            {
                MediaListUpdate?.Invoke(this, EventArgs.Empty);
            }
        }

        public void UnLike(ListItem item)
        {
            var list = LikeList;
            if (item == null || list == null)
            {
                return;
            }
            list.RemoveAll(a => SameFile(a.FileName, item.FileName));
            list.Save();
            if (list == CurrentList)
            {
                MediaListUpdate?.Invoke(this, EventArgs.Empty);
            }
        }

        private PlayList AddList(string name)
        {
            var list = new PlayList { Name = name };
            MusicLists.Add(list);
            SaveLists();
            ListAdded?.Invoke(this, EventArgs.Empty);
            return list;
        }

        private void RemoveCurrentList()
        {
            MusicLists.Remove(CurrentList);
            CurrentList = MusicLists[0];
            SaveLists();
            ListRemoved?.Invoke(this, EventArgs.Empty);
            ListIdChanged?.Invoke(this, EventArgs.Empty);
        }

        // Each list is stored as Data/<position>.list, so the order survives a restart.
        private void SaveLists()
        {
            foreach (var file in Directory.GetFiles(dataFolder, "*.list"))
            {
                File.Delete(file);
            }
            for (int i = 0; i < MusicLists.Count; i++)
            {
                MusicLists[i].FilePath = Path.Combine(dataFolder, i + ".list");
                MusicLists[i].Save();
            }
        }

        private ContextMenuStrip CreateMenu()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add("播放/暂停", null, (a, b) => PlayOrPause());
            menu.Items.Add("上一首", null, (a, b) => PreviousTrack());
            menu.Items.Add("下一首", null, (a, b) => NextTrack());
            var lyric = (ToolStripMenuItem)menu.Items.Add("桌面歌词", null, (a, b) => LyricVisible = !LyricVisible);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("新建列表", null, (a, b) => AddList("新建列表" + MusicLists.Count));
            var remove = menu.Items.Add("删除列表", null, (a, b) => RemoveCurrentList());
            menu.Items.Add("清空列表", null, (a, b) =>
            {
                CurrentList.Clear();
                CurrentList.Save();
                ListCleared?.Invoke(this, EventArgs.Empty);
            });
            var login = menu.Items.Add("登录", null, (a, b) =>
            {
                if (MemberManager.Member == null)
                {
                    ShowLoginForm();
                }
                else
                {
                    MemberManager.Logout();
                }
            });
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("退出", null, (a, b) =>
            {
                Exiting?.Invoke(this, EventArgs.Empty);
                MusicCore.Stop(true);
                Application.Exit();
            });
            menu.Opening += (a, b) =>
            {
                lyric.Checked = LyricVisible;
                remove.Enabled = MusicLists.Count > 1;
                login.Text = MemberManager.Member == null ? "登录" : "注销 " + MemberManager.Member.UserName;
            };
            return menu;
        }

        public void ShowLoginForm()
        {
            using (var form = new LoginForm())
            {
                form.ShowDialog();
            }
        }

        public void SearchMusicOnline(string keyword)
        {
            Console.WriteLine("在线搜索: " + keyword);
        }

        public void ShowMusicManager()
        {
            Console.WriteLine("本地音乐管理");
        }

        public void InitializeTaskbar(IntPtr handle)
        {
        }

        public void DispatchMessage(ref Message m)
        {
        }
    }
}
