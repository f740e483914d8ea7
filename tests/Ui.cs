// Test helpers: each test joins the parts as example/Program.cs does, on its own UI thread with a message pump.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DSkin.DirectUI;
using LYPlayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Ui
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(Ui).Assembly.Location);

        /// <summary>Runs the body on a new STA thread, with the player's data and every part's settings as shipped.</summary>
        public static void Run(Action body)
        {
            // Mono's file dialog falls back to the desktop folder when the folder it last showed is gone, and stops on a message box if that is missing too.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            if (Directory.Exists(Path.Combine(Bin, "Data")))
            {
                Directory.Delete(Path.Combine(Bin, "Data"), true);
            }
            foreach (var config in new[] { "CoolList.dll.config", "MellaVia.dll.config", "YL.dll.config", "CoolList.dll.png" })
            {
                var shipped = Path.Combine(Bin, "shipped", config);
                if (File.Exists(shipped))
                {
                    File.Copy(shipped, Path.Combine(Bin, config), true);
                }
                else
                {
                    File.Delete(Path.Combine(Bin, config));
                }
            }
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(60000), "the test hung");
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>Lets the message loop run for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Pumps messages until the condition holds; fails after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Answers the next modal form that opens (a dialog or a message box) from a timer.</summary>
        public static void Answer(Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (form != null)
                {
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        public static T Get<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Raises a mouse event on a control (or a menu item) as Windows Forms does, at p.</summary>
        public static void Mouse(object target, string name, Point p, MouseButtons button = MouseButtons.Left)
        {
            Call(target, name, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        /// <summary>The control that hosts a DirectUI element.</summary>
        public static Control Host(DuiBaseControl element)
        {
            return (Control)typeof(DuiBaseControl).GetProperty("Host", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(element, null);
        }

        /// <summary>Presses and releases a mouse button over the element (at x, else its middle), through its host control.</summary>
        public static void Click(DuiBaseControl element, MouseButtons button = MouseButtons.Left, int x = -1)
        {
            var p = element.LocationToControl;
            p.Offset(x < 0 ? element.Width / 2 : x, element.Height / 2);
            Mouse(Host(element), "OnMouseDown", p, button);
            Mouse(Host(element), "OnMouseUp", p, button);
            Pump(20);
        }

        /// <summary>Drags the files onto the form and drops them there if the form takes them; returns the effect it chose.</summary>
        public static DragDropEffects Drop(Form form, params string[] files)
        {
            Assert.True(form.AllowDrop);
            var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Call(form, "OnDragEnter", e);
            if (e.Effect != DragDropEffects.None)
            {
                Call(form, "OnDragDrop", e);
            }
            return e.Effect;
        }

        /// <summary>Writes a 16-bit mono PCM WAV of a sine tone (or silence when hz is 0).</summary>
        public static string Wav(string folder, string name, double seconds, int hz = 440)
        {
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name);
            int rate = 8000, samples = (int)(rate * seconds);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + samples * 2); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(samples * 2);
                for (int i = 0; i < samples; i++)
                {
                    w.Write((short)(8000 * Math.Sin(2 * Math.PI * hz * i / rate)));
                }
            }
            return path;
        }

        /// <summary>A fresh folder of songs named "Singer - Title.wav".</summary>
        public static string[] Songs(params string[] names)
        {
            var folder = Path.Combine(Path.GetTempPath(), "songs-" + Guid.NewGuid().ToString("N"));
            return names.Select(n => Wav(folder, n + ".wav", 3)).ToArray();
        }

        /// <summary>The player with the given songs in its current list.</summary>
        public static MainPlayer Player(params string[] names)
        {
            var player = new MainPlayer();
            if (names.Length > 0)
            {
                player.AddMusicFiles(Songs(names));
            }
            return player;
        }
    }
}
