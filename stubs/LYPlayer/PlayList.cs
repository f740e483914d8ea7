// Stand-in of the host player's API: playlists, their entries and the tags read from a song file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using LYPlayer.Music;

namespace LYPlayer
{
    public class ListItem
    {
        public ListItem(string musicName, string fileName, string title, string singer, string time, int count, PlayList list)
        {
            MusicName = musicName;
            FileName = fileName;
            Title = title;
            Singer = singer;
            Time = time;
            Count = count;
            List = list;
            Url = fileName.Contains("://") ? fileName : "";
            MusicInfo = new MusicInfo(MainPlayer.GetAbsolutePath(fileName), title, singer, time);
        }

        public string MusicName { get; private set; }
        public string FileName { get; private set; }
        public string Title { get; private set; }
        public string Singer { get; private set; }
        public string Time { get; private set; }
        public int Count { get; internal set; }
        public string Url { get; private set; }
        internal PlayList List { get; private set; }
        public MusicInfo MusicInfo { get; private set; }
    }
}

namespace LYPlayer.Music
{
    // One entry per line, tab-separated; the first line holds the list's name and type.
    public class PlayList : List<ListItem>
    {
        public PlayList()
        {
            Name = "";
        }

        public string Name { get; set; }
        public PlayListTypes PlayListType { get; set; }
        internal string FilePath { get; set; }

        public void Save()
        {
            if (FilePath == null)
            {
                return;
            }
            var lines = new List<string> { Name + "\t" + PlayListType };
            lines.AddRange(this.Select(a => string.Join("\t", a.MusicName, a.FileName, a.Title, a.Singer, a.Time, a.Count.ToString())));
            File.WriteAllLines(FilePath, lines);
        }

        internal static PlayList Load(string path)
        {
            var lines = File.ReadAllLines(path);
            var head = lines[0].Split('\t');
            var list = new PlayList { Name = head[0], PlayListType = (PlayListTypes)Enum.Parse(typeof(PlayListTypes), head[1]), FilePath = path };
            foreach (var line in lines.Skip(1))
            {
                var f = line.Split('\t');
                if (f.Length == 6)
                {
                    list.Add(new ListItem(f[0], f[1], f[2], f[3], f[4], int.Parse(f[5]), list));
                }
            }
            return list;
        }
    }

    public class MusicInfo
    {
        internal MusicInfo(string fileName, string title, string singer, string time)
        {
            FileName = fileName;
            Title = title;
            Singer = singer;
            Time = time;
        }

        public string FileName { get; private set; }
        public string Title { get; private set; }
        public string Singer { get; private set; }
        public string Time { get; private set; }

        public void SelectFile()
        {
            Console.WriteLine("文件位置: " + FileName);
            try
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + Path.GetDirectoryName(FileName) + "\"") { UseShellExecute = false });
            }
            catch (Win32Exception)
            {
                // No file manager on this machine: the line above has said where the file is.
            }
        }
    }

    // Tags come from the file name "Singer - Title.ext"; the length from the WAV header, else estimated at 128 kbit/s.
    public class MusicTags
    {
        private static readonly string[] imageExtensions = { ".jpg", ".jpeg", ".png", ".bmp" };

        internal MusicTags(string fileName)
        {
            FileName = fileName ?? "";
            IsLocalFile = !FileName.Contains("://");
            Name = Path.GetFileNameWithoutExtension(FileName);
            int i = Name.IndexOf(" - ");
            Artist = i < 0 ? "" : Name.Substring(0, i).Trim();
            Title = i < 0 ? Name : Name.Substring(i + 3).Trim();
            if (IsLocalFile && File.Exists(FileName))
            {
                Wav = WavInfo.Read(FileName);
                Length = Wav != null ? Wav.Length : new FileInfo(FileName).Length * 8 / 128000.0;
            }
            Duration = MusicCore.FormatTime(Length);
        }

        public string FileName { get; private set; }
        public string Name { get; private set; }
        public string Title { get; private set; }
        public string Artist { get; private set; }
        public string Duration { get; private set; }
        public bool IsLocalFile { get; private set; }
        public Image AlbumArt { get; private set; }
        internal double Length { get; private set; }
        internal WavInfo Wav { get; private set; }

        public event EventHandler ImageLoaded;

        // Looks for <song>.jpg, cover.jpg or folder.jpg (any case, also png/bmp) beside the file.
        internal void LoadImage()
        {
            if (!IsLocalFile || !File.Exists(FileName))
            {
                return;
            }
            var names = new List<string> { Name.ToLower(), "cover", "folder" };
            var art = Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(FileName)))
                .Where(p => imageExtensions.Contains(Path.GetExtension(p).ToLower()) && names.Contains(Path.GetFileNameWithoutExtension(p).ToLower()))
                .OrderBy(p => names.IndexOf(Path.GetFileNameWithoutExtension(p).ToLower()))
                .FirstOrDefault();
            if (art != null)
            {
                using (var image = Image.FromFile(art))
                {
                    AlbumArt = new Bitmap(image);
                }
                ImageLoaded?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
