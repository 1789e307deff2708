using System.Drawing;

namespace RoadCoreWiz.Properties
{
    // The program's art (the core marker and the logo) is not part of this source: both are blank placeholder images.
    internal static class Resources
    {
        internal static Bitmap Core
        {
            get { return new Bitmap(24, 24); }
        }

        internal static Bitmap RCWLogoNew2
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
