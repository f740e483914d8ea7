using System.Linq;
using System.Windows.Forms;
using LYPlayer;
using LYPlayer.Music;
using Xunit;

namespace Tests
{
    public class CoolListTests
    {
        static CoolList.Form1 Skin(MainPlayer player)
        {
            var form = new CoolList.Form1 { MainPlayer = player };
            form.ShowUI();
            Ui.Pump(100);
            return form;
        }

        [Fact]
        public void C5_PlayModeEntrySetsTheModeAndIsTheOnlyOneChecked()
        {
            Ui.Run(() =>
            {
                var player = Ui.Player("A - One");
                var form = Skin(player);
                var menu = Ui.Get<ToolStripMenuItem>(form, "播放模式ToolStripMenuItem");
                menu.DropDownItems[2].PerformClick();
                Assert.Equal(PlayModes.Single, player.PlayMode);
                Assert.Equal(new[] { false, false, true, false }, menu.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Checked));
            });
        }
    }
}
