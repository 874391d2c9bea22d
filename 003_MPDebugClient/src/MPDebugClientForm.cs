using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DebugInterface;
using VelsaTo.QualityControl.UpdateManager;

namespace MPDebugClient
{
    /// <summary>
    /// The debugger's main window: the MDI parent of the lists window, the history and the NC and
    /// error views, with a View menu to show each again after a user close hid it, the NC column
    /// choice, and Find and Find Next for the focused text view.
    /// </summary>
    public partial class MPDebugClientForm : Form
    {
        NativeResourceReader _ResourceReader;
        ServerInterface m_debugServer;

        public PostListsView m_listsView;
        public StackView m_stackView;
        public NCFocusedView m_NCFormView;
        public ERRFocusedView m_ERRFormView;
        public FocusedView m_focusedView;
        Splash m_splash;

        // The run state that the views read.
        bool m_bRunning;
        bool m_bRunningTurbo;
        bool m_bNCLineBuilding;

        public MPDebugClientForm()
        {
            InitializeComponent();

            _ResourceReader = new NativeResourceReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MPDebugClient.rc"));
            Text = string.Format(_ResourceReader.GetString(1100));
            viewToolStripMenuItem.Text = string.Format(_ResourceReader.GetString(1101));
            listsToolStripMenuItem.Text = string.Format(_ResourceReader.GetString(1090));
            historyToolStripMenuItem.Text = string.Format(_ResourceReader.GetString(1067));
            ncOutputToolStripMenuItem.Text = string.Format(_ResourceReader.GetString(1102));
            errorsToolStripMenuItem.Text = string.Format(_ResourceReader.GetString(1103));
            ncColumnsToolStripMenuItem.Text = string.Format(_ResourceReader.GetString(1104));
            findButton.Text = string.Format(_ResourceReader.GetString(1105));
            findAgainButton.Text = string.Format(_ResourceReader.GetString(1106));

            m_listsView = new PostListsView(_ResourceReader, m_debugServer, this);
            m_listsView.MdiParent = this;
            m_stackView = new StackView(_ResourceReader, m_debugServer);
            m_stackView.MdiParent = this;
            CreateNCView();
            if (Properties.Settings.Default.ncViewIsVisible)
                m_NCFormView.Show();
            CreateERRView();
            if (Properties.Settings.Default.errViewIsVisible)
                m_ERRFormView.Show();

            // The six NC columns, checked while shown (a hidden column has width 0).
            int[] columnIds = { 1052, 1054, 1055, 1056, 1057, 1087 };
            int[] columnWidths = { Properties.Settings.Default.ncListViewWidthColumn0, Properties.Settings.Default.ncListViewWidthColumn1,
                Properties.Settings.Default.ncListViewWidthColumn2, Properties.Settings.Default.ncListViewWidthColumn3,
                Properties.Settings.Default.ncListViewWidthColumn4, Properties.Settings.Default.ncListViewWidthColumn5 };
            for (int i = 0; i < columnIds.Length; i++)
                checkedListBoxNCColumns.Items.Add(string.Format(_ResourceReader.GetString(columnIds[i])), columnWidths[i] != 0);
            ncColumnsForm.Text = ncColumnsToolStripMenuItem.Text;
        }

        void CreateNCView()
        {
            m_NCFormView = new NCFocusedView(_ResourceReader, m_debugServer);
            m_NCFormView.Text = string.Format(_ResourceReader.GetString(1102));
            m_NCFormView.MdiParent = this;
        }

        void CreateERRView()
        {
            m_ERRFormView = new ERRFocusedView(_ResourceReader, m_debugServer);
            m_ERRFormView.Text = string.Format(_ResourceReader.GetString(1103));
            m_ERRFormView.MdiParent = this;
        }

        /// <summary>
        /// The union of the screens' working areas, where a saved window place must lie.
        /// </summary>
        public Rectangle GetWorkingArea()
        {
            Rectangle area = Rectangle.Empty;
            foreach (Screen screen in Screen.AllScreens)
                area = area.IsEmpty ? screen.WorkingArea : Rectangle.Union(area, screen.WorkingArea);
            return area;
        }

        public bool IsRunning()
        {
            return m_bRunning;
        }

        public bool IsRunningTurbo()
        {
            return m_bRunningTurbo;
        }

        public bool GetNCLineBuilding()
        {
            return m_bNCLineBuilding;
        }

        private void MPDebugClientForm_Shown(object sender, EventArgs e)
        {
            m_splash = new Splash(_ResourceReader, this);
            m_splash.Show(this);
        }

        private void MPDebugClientForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The views save their own settings as they close; this keeps the splash's place too.
            Properties.Settings.Default.Save();
        }

        static void ShowView(Form view)
        {
            view.Show();
            view.Activate();
        }

        private void listsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowView(m_listsView);
        }

        private void historyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowView(m_stackView);
        }

        private void ncOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_NCFormView == null)
                CreateNCView();
            ShowView(m_NCFormView);
        }

        private void errorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_ERRFormView == null)
                CreateERRView();
            ShowView(m_ERRFormView);
        }

        private void ncColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ncColumnsForm.ShowDialog(this);
            if (m_NCFormView != null)
                m_NCFormView.SetColumnWidths(checkedListBoxNCColumns);
        }

        private void findButton_Click(object sender, EventArgs e)
        {
            if (m_focusedView != null)
                m_focusedView.Find(_ResourceReader);
        }

        private void findAgainButton_Click(object sender, EventArgs e)
        {
            if (m_focusedView != null)
                m_focusedView.FindNext(_ResourceReader);
        }
    }
}
