// Stand-in of the host player's resources: a blank placeholder icon.
using System.Drawing;

namespace LYPlayer.Properties
{
    public static class Resources
    {
        public static Icon icon
        {
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("LYPlayer.Properties.icon.ico")); }
        }
    }
}
