/*
 * Keeps the debugger windows' per-user settings through ApplicationSettingsBase, with one shared
 * instance reached through Default. Each property reads and writes the base indexer under a key
 * equal to its own name. When no saved value exists, the DefaultSettingValue string is converted
 * to the property's type. Changes stay in memory until Save, which the main form calls in its
 * FormClosed handler. The form's constructor reads the NC and error view visibility flags and the
 * six NC column widths.
 */
using System.Configuration;
using System.Drawing;

namespace MPDebugClient.Properties
{
    /// <summary>
    /// The windows' places, sizes and visibility, the text font and the NC column widths, saved per
    /// user. The defaults are the designers' sizes; a "...WindowClientSize" holds a window's outer
    /// Size.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Made through ApplicationSettingsBase.Synchronized, which locks access to the values;
        /// every caller of Default gets this same wrapped instance.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The indexer key must spell the property name exactly: a key with no matching setting
        /// makes the indexer throw, and the cast unboxes the stored value to the property's type.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("400, 300")]
        public Point splashViewLocation
        {
            get { return (Point)this["splashViewLocation"]; }
            set { this["splashViewLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point ListWindowLocation
        {
            get { return (Point)this["ListWindowLocation"]; }
            set { this["ListWindowLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("516, 539")]
        public Size ListWindowClientSize
        {
            get { return (Size)this["ListWindowClientSize"]; }
            set { this["ListWindowClientSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool postListsViewIsVisible
        {
            get { return (bool)this["postListsViewIsVisible"]; }
            set { this["postListsViewIsVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point postListsViewLocation
        {
            get { return (Point)this["postListsViewLocation"]; }
            set { this["postListsViewLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("500, 500")]
        public Size postListsViewClientSize
        {
            get { return (Size)this["postListsViewClientSize"]; }
            set { this["postListsViewClientSize"] = value; }
        }

        /// <summary>
        /// The default string is turned into a Font by its type converter: family name, then size
        /// in points.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 6.75pt")]
        public Font debuggerTextFont
        {
            get { return (Font)this["debuggerTextFont"]; }
            set { this["debuggerTextFont"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("520, 0")]
        public Point StackWindowLocation
        {
            get { return (Point)this["StackWindowLocation"]; }
            set { this["StackWindowLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("399, 499")]
        public Size StackWindowClientSize
        {
            get { return (Size)this["StackWindowClientSize"]; }
            set { this["StackWindowClientSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool stackViewIsVisible
        {
            get { return (bool)this["stackViewIsVisible"]; }
            set { this["stackViewIsVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("520, 0")]
        public Point stackViewLocation
        {
            get { return (Point)this["stackViewLocation"]; }
            set { this["stackViewLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("383, 460")]
        public Size stackViewClientSize
        {
            get { return (Size)this["stackViewClientSize"]; }
            set { this["stackViewClientSize"] = value; }
        }

        /// <summary>
        /// The defaults stack the windows. The list window at 0, 0 with height 539 ends at y 539,
        /// so the NC window starts just below it at y 540.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0, 540")]
        public Point NCWindowLocation
        {
            get { return (Point)this["NCWindowLocation"]; }
            set { this["NCWindowLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("460, 320")]
        public Size NCWindowClientSize
        {
            get { return (Size)this["NCWindowClientSize"]; }
            set { this["NCWindowClientSize"] = value; }
        }

        /// <summary>
        /// Read once in the main form's constructor: when false, the NC view is created but not
        /// shown until chosen from the View menu.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ncViewIsVisible
        {
            get { return (bool)this["ncViewIsVisible"]; }
            set { this["ncViewIsVisible"] = value; }
        }

        /// <summary>
        /// Placed to the right of the NC window: its default x of 465 is the NC window's width of
        /// 460 plus a gap of 5.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("465, 540")]
        public Point ERRWindowLocation
        {
            get { return (Point)this["ERRWindowLocation"]; }
            set { this["ERRWindowLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("460, 320")]
        public Size ERRWindowClientSize
        {
            get { return (Size)this["ERRWindowClientSize"]; }
            set { this["ERRWindowClientSize"] = value; }
        }

        /// <summary>
        /// Read once in the main form's constructor, like ncViewIsVisible, to decide whether the
        /// error view is shown at start.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool errViewIsVisible
        {
            get { return (bool)this["errViewIsVisible"]; }
            set { this["errViewIsVisible"] = value; }
        }

        /// <summary>
        /// Six widths, one for each NC column, in the order the main form lists the column names. A
        /// width of 0 marks a hidden column, so the form leaves that column unchecked. The defaults
        /// of 100 show all six.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int ncListViewWidthColumn0
        {
            get { return (int)this["ncListViewWidthColumn0"]; }
            set { this["ncListViewWidthColumn0"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int ncListViewWidthColumn1
        {
            get { return (int)this["ncListViewWidthColumn1"]; }
            set { this["ncListViewWidthColumn1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int ncListViewWidthColumn2
        {
            get { return (int)this["ncListViewWidthColumn2"]; }
            set { this["ncListViewWidthColumn2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int ncListViewWidthColumn3
        {
            get { return (int)this["ncListViewWidthColumn3"]; }
            set { this["ncListViewWidthColumn3"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int ncListViewWidthColumn4
        {
            get { return (int)this["ncListViewWidthColumn4"]; }
            set { this["ncListViewWidthColumn4"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int ncListViewWidthColumn5
        {
            get { return (int)this["ncListViewWidthColumn5"]; }
            // Assigning any of these only changes the in-memory value; it reaches the user's
            // settings store only when Default.Save runs.
            set { this["ncListViewWidthColumn5"] = value; }
        }
    }
}
