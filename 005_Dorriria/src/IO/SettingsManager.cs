namespace Dorriria.IO
{
    /// <summary>
    /// The host's system settings.
    /// </summary>
    public sealed class SettingsManager
    {
        private SettingsManager() { }

        /// <summary>
        /// The distance under which two coordinates count as equal.
        /// </summary>
        public static double SystemTolerance
        {
            get { return CRepos.system_tolerance; }
        }

        /// <summary>
        /// The graphics window's background colour.
        /// </summary>
        public static int BackgroundColor
        {
            get { return CRepos.background_color; }
        }
    }
}
