using System.Drawing;

namespace MPDebugClient.Properties
{
    /// <summary>
    /// The images the windows show, embedded in the assembly (the splash picture is a blank
    /// placeholder).
    /// </summary>
    internal class Resources
    {
        internal static Bitmap PostDebug_40_20
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("MPDebugClient.PostDebug_40_20.png")); }
        }
    }
}
