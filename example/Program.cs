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
            skin.UIClosed += (s, e) => Application.ExitThread();
            skin.ShowUI();
            Application.Run();
        }
    }
}
