using System;
using System.Windows.Forms;
using CNCResourceReader;

namespace MPDebugClient
{
    public partial class Splash : Form
    {
        NativeResourceReader _ResourceReader;

        public Splash(NativeResourceReader resourceReader, MPDebugClientForm formParent)
        {
            InitializeComponent();

            _ResourceReader = resourceReader;
            labelDescription.Text = string.Format(_ResourceReader.GetString(1045) + System.Environment.NewLine + _ResourceReader.GetString(1046));

            // This is the default position, used as the fallback.
            System.Drawing.Point save_location = this.Location;
            this.Location = Properties.Settings.Default.splashViewLocation;

            // When the saved title bar lies outside the working area, the default position is kept
            // so the window can still be dragged.
            System.Drawing.Rectangle work_area = formParent.GetWorkingArea();
            System.Drawing.Rectangle titlebar_part_of_my_window = new System.Drawing.Rectangle(this.Location, new System.Drawing.Size(this.Size.Width, System.Windows.Forms.SystemInformation.CaptionHeight));
            if (!work_area.IntersectsWith(titlebar_part_of_my_window))
            {
                this.Location = save_location;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The location is written here and again on close, and Save is never called in this
            // class.
            Properties.Settings.Default.splashViewLocation = Location;
            Close();
        }

        private void Splash_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.splashViewLocation = Location;
        }
    }
}
