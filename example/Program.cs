// The host's part: what the player does with a skin and a plug-in, and no more.
using System;
using System.Windows.Forms;
using LYPlayer;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// Starts the skin named by the first argument ("CoolList" or "YL") with the MellaVia plug-in.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            MainPlayer player = new MainPlayer();
            IMainUI skin = args.Length > 0 && args[0] == "YL" ? (IMainUI)new YL.Form1() : new CoolList.Form1();
            skin.MainPlayer = player;
            MellaVia.Plugin plugin = new MellaVia.Plugin();
            plugin.MainPlayer = player;
            plugin.Initialize();
            player.MainContextMenuStrip.Items.Add(plugin.ToolStripMenuItem);
            player.LyricVisible = true;
            // The player's tray icon: a click shows the skin again, e.g. after YL's Hide.
            NotifyIcon tray = new NotifyIcon { Icon = LYPlayer.Properties.Resources.icon, Text = "灵音播放器", Visible = true };
            tray.MouseClick += (s, e) => skin.ShowUI();
            skin.UIClosed += (s, e) => { tray.Dispose(); Application.ExitThread(); };
            skin.ShowUI();
            Application.Run();
        }
    }
}
