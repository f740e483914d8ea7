// Stand-in of the host player's audio engine: decodes nothing, keeps the stream state and the clock of the open song.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LYPlayer.Music
{
    public class MusicCore
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly Stopwatch clock = new Stopwatch();
        private int lastStream;
        private int volume = 100;

        internal MusicCore()
        {
            FileName = "";
            TagsInfo = new MusicTags("");
            timer.Tick += Timer_Tick;
        }

        public event EventHandler CreateStreamStart;
        public event EventHandler CreateStreamSuccess;
        public event EventHandler CreateStreamFailed;
        public event EventHandler<MusicEventArgs> StateChanged;

        public string FileName { get; private set; }
        public MusicTags TagsInfo { get; private set; }
        public PlayStates PlayState { get; private set; }
        public int Stream { get; private set; }
        public double CurrentTime { get; private set; }
        public bool Wasapi { get { return false; } }

        public int Volume
        {
            get { return volume; }
            set { volume = Math.Max(0, Math.Min(100, value)); }
        }

        public double Schedule
        {
            get { return TagsInfo.Length > 0 ? CurrentTime / TagsInfo.Length : 0; }
            set
            {
                if (Stream != 0)
                {
                    CurrentTime = Math.Max(0, Math.Min(1, value)) * TagsInfo.Length;
                }
            }
        }

        internal static string FormatTime(double seconds)
        {
            int s = (int)seconds;
            return (s / 60).ToString("00") + ":" + (s % 60).ToString("00");
        }

        public string GetFormatTime()
        {
            return FormatTime(CurrentTime);
        }

        internal void Play(string fileName)
        {
            Close();
            FileName = fileName;
            TagsInfo = new MusicTags(fileName);
            CreateStreamStart?.Invoke(this, EventArgs.Empty);
            SetState(PlayStates.Loading);
            if (!TagsInfo.IsLocalFile || !File.Exists(fileName))
            {
                CreateStreamFailed?.Invoke(this, EventArgs.Empty);
                SetState(PlayStates.Stoped);
                return;
            }
            Stream = ++lastStream;
            CreateStreamSuccess?.Invoke(this, EventArgs.Empty);
            SetState(PlayStates.Ready);
            Resume();
            TagsInfo.LoadImage();
        }

        internal void Pause()
        {
            if (PlayState == PlayStates.Playing)
            {
                timer.Stop();
                SetState(PlayStates.Paused);
            }
        }

        internal void Resume()
        {
            if (Stream != 0 && PlayState != PlayStates.Playing)
            {
                if (PlayState == PlayStates.Ended || PlayState == PlayStates.Stoped)
                {
                    CurrentTime = 0;
                }
                clock.Restart();
                timer.Start();
                SetState(PlayStates.Playing);
            }
        }

        // Stop(true) also closes the stream, so the file is released.
        public void Stop(bool close)
        {
            if (close)
            {
                Close();
            }
            else
            {
                timer.Stop();
                CurrentTime = 0;
            }
            if (PlayState != PlayStates.Stoped)
            {
                SetState(PlayStates.Stoped);
            }
        }

        private void Close()
        {
            timer.Stop();
            CurrentTime = 0;
            Stream = 0;
            FileName = "";
        }

        private void SetState(PlayStates state)
        {
            PlayState = state;
            StateChanged?.Invoke(this, new MusicEventArgs(state));
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            CurrentTime += clock.Elapsed.TotalSeconds;
            clock.Restart();
            if (CurrentTime >= TagsInfo.Length)
            {
                CurrentTime = TagsInfo.Length;
                timer.Stop();
                SetState(PlayStates.Ended);
            }
        }

        // Mono samples in -1..1 of the WAV data at the current position; zeros unless a PCM WAV is playing.
        internal float[] GetSamples(int count)
        {
            var samples = new float[count];
            var wav = TagsInfo.Wav;
            if (PlayState != PlayStates.Playing || wav == null)
            {
                return samples;
            }
            int bytes = wav.Bits / 8;
            long offset = (long)(CurrentTime * wav.SampleRate) * wav.BlockAlign;
            var data = new byte[count * wav.BlockAlign];
            int read;
            using (var f = File.OpenRead(FileName))
            {
                f.Position = wav.DataOffset + Math.Min(offset, wav.DataSize);
                read = f.Read(data, 0, (int)Math.Min(data.Length, Math.Max(0, wav.DataSize - offset)));
            }
            for (int i = 0; i < read / wav.BlockAlign; i++)
            {
                float sum = 0;
                for (int c = 0; c < wav.Channels; c++)
                {
                    int p = i * wav.BlockAlign + c * bytes;
                    sum += bytes == 1 ? (data[p] - 128) / 128f : BitConverter.ToInt16(data, p) / 32768f;
                }
                samples[i] = sum / wav.Channels;
            }
            return samples;
        }
    }

    // The format and data chunk of a PCM WAV file (8 or 16 bit).
    internal class WavInfo
    {
        public int Channels;
        public int SampleRate;
        public int BlockAlign;
        public int Bits;
        public long DataOffset;
        public long DataSize;

        public double Length
        {
            get { return (double)DataSize / (SampleRate * BlockAlign); }
        }

        public static WavInfo Read(string fileName)
        {
            using (var r = new BinaryReader(File.OpenRead(fileName)))
            {
                var s = r.BaseStream;
                var head = Encoding.ASCII.GetString(r.ReadBytes(12));
                if (!head.StartsWith("RIFF") || !head.EndsWith("WAVE"))
                {
                    return null;
                }
                WavInfo wav = null;
                while (s.Position + 8 <= s.Length)
                {
                    var id = Encoding.ASCII.GetString(r.ReadBytes(4));
                    long size = r.ReadUInt32();
                    long start = s.Position;
                    if (id == "fmt ")
                    {
                        int tag = r.ReadUInt16();
                        wav = new WavInfo { Channels = r.ReadUInt16(), SampleRate = r.ReadInt32() };
                        r.ReadInt32();
                        wav.BlockAlign = r.ReadUInt16();
                        wav.Bits = r.ReadUInt16();
                        if ((tag != 1 && tag != 0xFFFE) || (wav.Bits != 8 && wav.Bits != 16) || wav.Channels == 0 || wav.SampleRate == 0)
                        {
                            return null;
                        }
                    }
                    else if (id == "data" && wav != null)
                    {
                        wav.DataOffset = start;
                        wav.DataSize = Math.Min(size, s.Length - start);
                        return wav;
                    }
                    s.Position = start + size + (size & 1);
                }
                return null;
            }
        }
    }
}
