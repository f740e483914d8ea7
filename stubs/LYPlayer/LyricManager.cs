// Stand-in of the host player's lyric tracker: loads the .lrc file beside the playing song and follows playback.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LYPlayer.Music
{
    public static class LyricManager
    {
        private static readonly Regex tag = new Regex(@"^\s*\[(\d+):(\d+(?:\.\d+)?)\]");
        private static readonly LrcList lrcList = new LrcList();
        private static MusicCore core;
        private static Timer timer;
        private static bool enabled;

        public static event EventHandler<EnabledChangingEventArgs> EnabledChanging;

        public static LrcList LrcList
        {
            get { return lrcList; }
        }

        /// <summary>
        /// Current playback time in milliseconds.
        /// </summary>
        public static int Time { get; private set; }

        /// <summary>
        /// Index of the row being sung; -1 before the first row.
        /// </summary>
        public static int CurrentIndex { get; private set; } = -1;

        public static bool Enabled
        {
            get { return enabled; }
            set
            {
                var e = new EnabledChangingEventArgs { Result = value };
                EnabledChanging?.Invoke(null, e);
                if (e.Result == enabled)
                    return;
                enabled = e.Result;
                if (enabled)
                    Load();
                else
                    lrcList.Clear();
                Update();
            }
        }

        internal static void Attach(MusicCore musicCore)
        {
            core = musicCore;
            core.CreateStreamSuccess += (s, e) => Load();
            core.StateChanged += (s, e) =>
            {
                if (core.Stream == 0)
                    lrcList.Clear();
                Update();
            };
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => Update();
            timer.Start();
            Load();
        }

        private static void Load()
        {
            lrcList.Clear();
            if (core == null || !enabled || core.Stream == 0 || string.IsNullOrEmpty(core.FileName))
                return;
            string path;
            try
            {
                path = Path.ChangeExtension(core.FileName, ".lrc");
            }
            catch (ArgumentException)
            {
                return;
            }
            if (!File.Exists(path))
                return;
            var rows = new List<LyricsRow>();
            foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
            {
                var times = new List<int>();
                var rest = line;
                Match m;
                while ((m = tag.Match(rest)).Success)
                {
                    times.Add(int.Parse(m.Groups[1].Value) * 60000
                        + (int)Math.Round(double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) * 1000));
                    rest = rest.Substring(m.Length);
                }
                // A timed blank line (a break between verses) is a row with empty text.
                foreach (var t in times)
                    rows.Add(new LyricsRow(t, rest.Trim()));
            }
            foreach (var row in rows.OrderBy(r => r.Time))
                lrcList.Add(row);
            Update();
        }

        private static void Update()
        {
            Time = core == null ? 0 : (int)(core.CurrentTime * 1000);
            int current = -1;
            while (current + 1 < lrcList.Count && lrcList[current + 1].Time <= Time)
                current++;
            CurrentIndex = current;
            for (int i = 0; i < lrcList.Count; i++)
            {
                var row = lrcList[i];
                if (i != current)
                {
                    row.Progress = i < current ? 1 : 0;
                    continue;
                }
                int end = i + 1 < lrcList.Count ? lrcList[i + 1].Time : row.Time + 5000;
                row.Progress = end <= row.Time ? 1 : Math.Min(1.0, (Time - row.Time) / (double)(end - row.Time));
            }
        }
    }

    public class LyricsRow
    {
        internal LyricsRow(int time, string text)
        {
            Time = time;
            Text = text;
        }

        /// <summary>
        /// Start of the row in milliseconds.
        /// </summary>
        internal int Time { get; }

        public string Text { get; }

        /// <summary>
        /// Fraction 0..1 of the row already sung.
        /// </summary>
        public double Progress { get; internal set; }
    }

    public class LrcList : IEnumerable<LyricsRow>
    {
        private readonly List<LyricsRow> rows = new List<LyricsRow>();

        public event EventHandler<CollectionEventArgs<LyricsRow>> ItemAdded;
        public event EventHandler<CollectionEventArgs<LyricsRow>> ItemRemoved;

        public int Count
        {
            get { return rows.Count; }
        }

        public LyricsRow this[int index]
        {
            get { return rows[index]; }
        }

        internal void Add(LyricsRow row)
        {
            rows.Add(row);
            ItemAdded?.Invoke(this, new CollectionEventArgs<LyricsRow>(row));
        }

        internal void Clear()
        {
            while (rows.Count > 0)
            {
                var row = rows[rows.Count - 1];
                rows.RemoveAt(rows.Count - 1);
                ItemRemoved?.Invoke(this, new CollectionEventArgs<LyricsRow>(row));
            }
        }

        public IEnumerator<LyricsRow> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class CollectionEventArgs<T> : EventArgs
    {
        internal CollectionEventArgs(T item)
        {
            Item = item;
        }

        public T Item { get; }
    }

    public class EnabledChangingEventArgs : EventArgs
    {
        /// <summary>
        /// The proposed Enabled value; handlers may change it before it is applied.
        /// </summary>
        public bool Result { get; set; }
    }
}
