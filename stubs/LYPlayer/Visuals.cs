// Stand-in of the host player's spectrum drawer: draws band levels of the playing stream's samples.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LYPlayer.Music
{
    public class Visuals
    {
        private float[] peaks = new float[0];
        private int[] holds = new int[0];

        /// <summary>
        /// Set by the skin when the stream is a mixer source; the samples come from the engine either way.
        /// </summary>
        public bool ChannelIsMixerSource { get; set; }

        public void CreateSpectrumLinePeak(int stream, Graphics g, Rectangle rect, Color color1, Color color2, Color color3,
            int lineWidth, int distance, int peakDelay, int peakHeight, bool linear, bool fullSpectrum, bool highQuality)
        {
            Fill(g, rect, color2);
            int step = Math.Max(1, lineWidth + distance);
            var levels = Bands(stream, rect.Width / step, linear, fullSpectrum, highQuality);
            if (peaks.Length != levels.Length)
            {
                peaks = new float[levels.Length];
                holds = new int[levels.Length];
            }
            using (var brush = new SolidBrush(color1))
            using (var peakBrush = new SolidBrush(color3))
                for (int i = 0; i < levels.Length; i++)
                {
                    int h = (int)(levels[i] * (rect.Height - peakHeight));
                    int x = rect.X + i * step;
                    g.FillRectangle(brush, x, rect.Bottom - h, lineWidth, h);
                    if (levels[i] >= peaks[i])
                    {
                        peaks[i] = levels[i];
                        holds[i] = peakDelay;
                    }
                    else if (holds[i] > 0)
                        holds[i]--;
                    else
                        peaks[i] = Math.Max(levels[i], peaks[i] - 0.02f);
                    int py = rect.Bottom - (int)(peaks[i] * (rect.Height - peakHeight)) - peakHeight;
                    g.FillRectangle(peakBrush, x, py, lineWidth, peakHeight);
                }
        }

        public void CreateSpectrumLine(int stream, Graphics g, Rectangle rect, Color color1, Color color2,
            int lineWidth, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            int step = Math.Max(1, lineWidth + distance);
            var levels = Bands(stream, rect.Width / step, linear, fullSpectrum, highQuality);
            if (rect.Height <= 0)
                return;
            using (var brush = new LinearGradientBrush(rect, color2, color1, LinearGradientMode.Vertical))
                for (int i = 0; i < levels.Length; i++)
                {
                    int h = (int)(levels[i] * rect.Height);
                    g.FillRectangle(brush, rect.X + i * step, rect.Bottom - h, lineWidth, h);
                }
        }

        public void CreateSpectrumBean(int stream, Graphics g, Rectangle rect, Color color1, Color color2,
            int bands, bool linear, bool fullSpectrum, bool highQuality)
        {
            var levels = Bands(stream, bands, linear, fullSpectrum, highQuality);
            if (levels.Length == 0)
                return;
            int w = rect.Width / levels.Length;
            int size = Math.Max(2, w - 2);
            using (var brush = new SolidBrush(color1))
            using (var top = new SolidBrush(color2))
                for (int i = 0; i < levels.Length; i++)
                {
                    int n = (int)(levels[i] * rect.Height / w);
                    for (int j = 0; j < n; j++)
                        g.FillRectangle(j == n - 1 ? top : brush, rect.X + i * w + 1, rect.Bottom - (j + 1) * w + 1, size, size);
                }
        }

        public void CreateSpectrumWave(int stream, Graphics g, Rectangle rect, Color color1, Color color2,
            int lineWidth, bool linear, bool fullSpectrum, bool highQuality)
        {
            var levels = Bands(stream, Math.Max(2, rect.Width / 8), linear, fullSpectrum, highQuality);
            var points = new PointF[levels.Length + 2];
            float dx = rect.Width / (float)(levels.Length - 1);
            for (int i = 0; i < levels.Length; i++)
                points[i + 1] = new PointF(rect.X + i * dx, rect.Bottom - levels[i] * rect.Height);
            points[0] = new PointF(rect.X, rect.Bottom);
            points[points.Length - 1] = new PointF(rect.Right, rect.Bottom);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(Color.FromArgb(color2.A / 3, color2)))
                g.FillPolygon(brush, points);
            using (var pen = new Pen(color1, lineWidth))
                g.DrawCurve(pen, points, 1, levels.Length - 1, 0.5f);
        }

        public void CreateSpectrumDot(int stream, Graphics g, Rectangle rect, Color color1, Color color2,
            int dotSize, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            int step = Math.Max(1, dotSize + distance);
            var levels = Bands(stream, rect.Width / step, linear, fullSpectrum, highQuality);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(color1))
            using (var base1 = new SolidBrush(color2))
                for (int i = 0; i < levels.Length; i++)
                {
                    int x = rect.X + i * step;
                    g.FillEllipse(base1, x, rect.Bottom - dotSize, dotSize, dotSize);
                    g.FillEllipse(brush, x, rect.Bottom - dotSize - levels[i] * (rect.Height - dotSize), dotSize, dotSize);
                }
        }

        public void CreateSpectrumEllipse(int stream, Graphics g, Rectangle rect, Color color1, Color color2,
            int lineWidth, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            int step = Math.Max(4, distance * 4);
            var levels = Bands(stream, rect.Width / step, linear, fullSpectrum, highQuality);
            float mid = rect.Y + rect.Height / 2f;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < levels.Length; i++)
            {
                float h = Math.Max(lineWidth, levels[i] * rect.Height);
                using (var pen = new Pen(Mix(color2, color1, levels[i]), lineWidth))
                    g.DrawEllipse(pen, rect.X + i * step, mid - h / 2, step - distance, h);
            }
        }

        public void CreateSpectrum(int stream, Graphics g, Rectangle rect, Color color1, Color color2,
            bool linear, bool fullSpectrum, bool highQuality)
        {
            var levels = Bands(stream, Math.Max(1, rect.Width / 6), linear, fullSpectrum, highQuality);
            for (int i = 0; i < levels.Length; i++)
            {
                int h = (int)(levels[i] * rect.Height);
                using (var brush = new SolidBrush(Mix(color1, color2, levels[i])))
                    g.FillRectangle(brush, rect.X + i * 6, rect.Bottom - h, 5, h);
            }
        }

        public void CreateWaveForm(int stream, Graphics g, Rectangle rect, Color color1, Color color2, Color color3,
            int lineWidth, bool linear, bool fullSpectrum, bool highQuality)
        {
            Fill(g, rect, color3);
            var samples = Samples(stream, highQuality ? 2048 : 512);
            float mid = rect.Y + rect.Height / 2f;
            using (var pen = new Pen(color2))
                g.DrawLine(pen, rect.X, mid, rect.Right, mid);
            if (samples.Length < 2 || rect.Width < 2)
                return;
            var points = new PointF[rect.Width];
            for (int i = 0; i < points.Length; i++)
                points[i] = new PointF(rect.X + i, mid - samples[i * samples.Length / points.Length] * rect.Height / 2);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var pen = new Pen(color1, lineWidth))
                g.DrawLines(pen, points);
        }

        private static void Fill(Graphics g, Rectangle rect, Color color)
        {
            if (color.A == 0)
                return;
            using (var brush = new SolidBrush(color))
                g.FillRectangle(brush, rect);
        }

        private static Color Mix(Color a, Color b, float t)
        {
            t = Math.Max(0, Math.Min(1, t));
            return Color.FromArgb((int)(a.A + (b.A - a.A) * t), (int)(a.R + (b.R - a.R) * t),
                (int)(a.G + (b.G - a.G) * t), (int)(a.B + (b.B - a.B) * t));
        }

        private static float[] Samples(int stream, int count)
        {
            var player = MainPlayer.Instance;
            if (stream == 0 || player == null || player.MusicCore == null)
                return new float[0];
            return player.MusicCore.GetSamples(count);
        }

        /// <summary>
        /// Levels 0..1 of count log-spaced frequency bands (the loudest bin of each) from an FFT of the
        /// Hann-windowed samples at the current position; linear scales the magnitude by its square root,
        /// otherwise 60 dB map to 0..1.
        /// </summary>
        private static float[] Bands(int stream, int count, bool linear, bool fullSpectrum, bool highQuality)
        {
            count = Math.Max(0, Math.Min(count, 256));
            var levels = new float[count];
            int n = highQuality ? 2048 : 512;
            var s = Samples(stream, n);
            if (s.Length < n || count == 0)
                return levels;
            var re = new double[n];
            var im = new double[n];
            for (int i = 0; i < n; i++)
                re[i] = s[i] * (0.5 - 0.5 * Math.Cos(2 * Math.PI * i / n));
            Fft(re, im);
            int maxBin = fullSpectrum ? n / 2 : n / 4;
            int k = 0;
            for (int b = 0; b < count; b++)
            {
                int hi = Math.Min(maxBin, Math.Max(k + 1, (int)Math.Pow(maxBin, (b + 1.0) / count)));
                double mag = 0;
                for (k++; k <= hi; k++)
                    mag = Math.Max(mag, 4 * Math.Sqrt(re[k] * re[k] + im[k] * im[k]) / n);
                k = hi;
                double level = linear ? Math.Sqrt(mag) * 2 : (20 * Math.Log10(mag + 1e-9) + 60) / 60;
                levels[b] = (float)Math.Max(0, Math.Min(1, level));
            }
            return levels;
        }

        private static void Fft(double[] re, double[] im)
        {
            int n = re.Length;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                    j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    double t = re[i];
                    re[i] = re[j];
                    re[j] = t;
                    t = im[i];
                    im[i] = im[j];
                    im[j] = t;
                }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                double wr = Math.Cos(-2 * Math.PI / len), wi = Math.Sin(-2 * Math.PI / len);
                for (int i = 0; i < n; i += len)
                {
                    double cr = 1, ci = 0;
                    for (int j = 0; j < len / 2; j++)
                    {
                        int p = i + j, q = p + len / 2;
                        double tr = re[q] * cr - im[q] * ci, ti = re[q] * ci + im[q] * cr;
                        re[q] = re[p] - tr;
                        im[q] = im[p] - ti;
                        re[p] += tr;
                        im[p] += ti;
                        double t = cr * wr - ci * wi;
                        ci = cr * wi + ci * wr;
                        cr = t;
                    }
                }
            }
        }
    }
}
