using System.Drawing;

namespace MessengerActivityMonitor.Properties
{
    // The art is missing: each PNG is a blank placeholder.
    internal static class Resources
    {
        internal static readonly Bitmap icnbtn_hover = new Bitmap(typeof(Resources), "icnbtn_hover.png");
        internal static readonly Bitmap icnbtn_down = new Bitmap(typeof(Resources), "icnbtn_down.png");
    }
}
