using System.Drawing;

namespace DetectorThinClient.Properties
{
    /// <summary>
    /// The images of the models grid's right-click menu. The art is missing, so each is a blank
    /// placeholder of menu-icon size.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap blank() { return new Bitmap(16, 16); }

        internal static Bitmap line_chart { get { return blank(); } }
        internal static Bitmap alert { get { return blank(); } }
        internal static Bitmap computer { get { return blank(); } }
        internal static Bitmap opened_folder { get { return blank(); } }
        internal static Bitmap dashboard { get { return blank(); } }
        internal static Bitmap auction { get { return blank(); } }
        internal static Bitmap volume_control { get { return blank(); } }
        internal static Bitmap printer { get { return blank(); } }
        internal static Bitmap play { get { return blank(); } }
        internal static Bitmap pause { get { return blank(); } }
        internal static Bitmap tools { get { return blank(); } }
    }
}
