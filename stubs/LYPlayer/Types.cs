// Stand-in of the host player's API: the skin and plug-in interfaces, the engine's enums and event arguments.
using System;
using System.Windows.Forms;

namespace LYPlayer
{
    public interface IMainUI
    {
        MainPlayer MainPlayer { get; set; }
        event EventHandler UIClosed;
        void ShowUI();
    }

    public interface IPlugin
    {
        MainPlayer MainPlayer { get; set; }
        ToolStripMenuItem ToolStripMenuItem { get; }
        void Initialize();
    }
}

namespace LYPlayer.Music
{
    // The parts were written against different versions of the player: names for one state share a value.
    public enum PlayStates
    {
        Stoped = 0,
        Stop = Stoped,
        Loading = 1,
        Ready = 2,
        Playing = 3,
        playing = Playing,
        Paused = 4,
        Ended = 5
    }

    // CoolList indexes its menu with (int)PlayMode, so the order is fixed.
    public enum PlayModes
    {
        Orderly = 0,
        Order = Orderly,
        Random = 1,
        Shuffle = Random,
        Single = 2,
        SingleCycle = Single,
        Loop = 3,
        ListCycle = Loop
    }

    public enum PlayListTypes
    {
        Local = 0,
        Net = 1,
        CloudMusic = Net,
        Radio = 2,
        BatchMusic = Radio
    }

    public class MusicEventArgs : EventArgs
    {
        internal MusicEventArgs(PlayStates state)
        {
            PlayState = state;
        }

        public PlayStates PlayState { get; private set; }
    }
}
