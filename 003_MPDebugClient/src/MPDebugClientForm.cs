using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DebugInterface;
using CNCResourceReader;

namespace MPDebugClient
{
    /// <summary>
    /// The debugger's main window: the MDI parent of the lists window, the history and the NC and
    /// error views, with a View menu to show each again after a user close hid it, the NC column
    /// choice, and Find and Find Next for the focused text view. It receives the events of the
    /// process being debugged and queries that process's server for what the views show.
    /// </summary>
    public partial class MPDebugClientForm : Form, IClientDebuggingEventHandler
    {
        static ServerInterface s_debugServer;

        NativeResourceReader _ResourceReader;
        ServerInterface m_debugServer;

        public PostListsView m_listsView;
        public StackView m_stackView;
        public NCFocusedView m_NCFormView;
        public ERRFocusedView m_ERRFormView;
        public FocusedView m_focusedView;
        public FocusedView m_PSTView;
        public FocusedView m_NCIView;
        Splash m_splash;

        // The post (PST) and NCI files that the debugged process names, and how many NC rows and
        // errors of the current run the views hold.
        List<string> m_targets = new List<string>();
        bool m_bInitialized;
        int m_nNCRows;
        int m_nErrors;
        int m_nNCILine;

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

            m_debugServer = StartClientInterfaceOnce(this);

            m_listsView = new PostListsView(_ResourceReader, m_debugServer, this);
            m_listsView.MdiParent = this;
            m_stackView = new StackView(_ResourceReader, m_debugServer);
            m_stackView.MdiParent = this;
            m_stackView.OnMoveFocusPST += MoveFocusPST;
            m_stackView.OnMoveFocusNCI += MoveFocusNCI;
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
            m_NCFormView.OnMoveFocusPST += MoveFocusPST;
            m_NCFormView.OnMoveFocusNCI += MoveFocusNCI;
        }

        void CreateERRView()
        {
            m_ERRFormView = new ERRFocusedView(_ResourceReader, m_debugServer);
            m_ERRFormView.Text = string.Format(_ResourceReader.GetString(1103));
            m_ERRFormView.MdiParent = this;
            m_ERRFormView.OnMoveFocusPST += MoveFocusPST;
            m_ERRFormView.OnMoveFocusNCI += MoveFocusNCI;
        }

        /// <summary>
        /// StartClientInterface takes the client's port, which a process can do once: a later call
        /// hands the events to the new handler and returns the same server.
        /// </summary>
        public static ServerInterface StartClientInterfaceOnce(IClientDebuggingEventHandler handler)
        {
            if (s_debugServer == null)
                s_debugServer = ClientInterface.StartClientInterface(handler);
            ClientInterface.eventHandler = handler;
            return s_debugServer;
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

        //--------------------------------------------------------------
        // The events of the process being debugged, and how the views follow them:
        //  Initialization(targets): targets[0] is the post (PST) file and targets[1] the NCI
        //      file; the waiting ends (the splash closes) and both files are shown.
        //  IsInitialized: true once Initialization came.
        //  Started(targets): a run begins; the files again, a new NC tab, History cleared, the
        //      lists filled.
        //  Resumed(stepping, isNCI): stepping is one step, after which Suspended comes; a step
        //      through post statements (not isNCI) stops while an NC line is being built. Not
        //      stepping is a run that reports with Pulse; with isNCI it is a turbo run, in which
        //      the views skip their updates.
        //  Suspended(nCode): stopped; new NC rows, errors, the current output and History, and
        //      the lists filled again.
        //  Pulse: while running; new NC rows, errors, the current output and History; answers
        //      true so the run goes on.
        //  Terminated(finishCode): the run ended; the views are brought up to date.
        // NC rows and errors are asked for by their marker name with the row's number in
        // cachedPosition, from the first one not yet shown until the server has no more.
        //--------------------------------------------------------------
        void OnUIThread(MethodInvoker update)
        {
            // Events arrive on remoting threads; the windows are changed on their own thread.
            if (IsHandleCreated && !IsDisposed)
                Invoke(update);
        }

        public void FireInitialization(List<string> targets)
        {
            OnUIThread(delegate
            {
                m_bInitialized = true;
                if (m_splash != null)
                    m_splash.Close();
                LoadTargets(targets);
            });
        }

        public bool FireIsInitialized()
        {
            return m_bInitialized;
        }

        public void FireStarted(List<string> targets)
        {
            OnUIThread(delegate
            {
                LoadTargets(targets);
                m_nNCRows = 0;
                m_nErrors = 0;
                if (m_NCFormView != null)
                    m_NCFormView.AddTab();
                m_stackView.Clear();
                m_listsView.UpdateContents();
            });
        }

        public void FireResumed(bool stepping, bool isNCI)
        {
            OnUIThread(delegate
            {
                m_bRunning = !stepping && !isNCI;
                m_bRunningTurbo = !stepping && isNCI;
                m_bNCLineBuilding = stepping && !isNCI;
            });
        }

        public void FireSuspended(int nCode)
        {
            OnUIThread(delegate
            {
                m_bRunning = false;
                UpdateViews();
                m_listsView.UpdateContents();
            });
        }

        public bool FirePulse()
        {
            OnUIThread(UpdateViews);
            return true;
        }

        public void FireTerminated(int finishCode)
        {
            OnUIThread(delegate
            {
                m_bRunning = false;
                m_bRunningTurbo = false;
                m_bNCLineBuilding = false;
                UpdateViews();
                m_listsView.UpdateContents();
            });
        }

        void LoadTargets(List<string> targets)
        {
            m_targets = targets;
            m_PSTView = LoadTarget(m_PSTView, 0);
            m_NCIView = LoadTarget(m_NCIView, 1);
        }

        /// <summary>
        /// Shows target file number index in a text view, made again if the user closed it.
        /// </summary>
        FocusedView LoadTarget(FocusedView view, int index)
        {
            if (m_targets.Count <= index || !File.Exists(m_targets[index]))
                return view;
            if (view == null || view.IsDisposed)
            {
                view = new FocusedView(_ResourceReader, m_debugServer);
                view.MdiParent = this;
            }
            view.Text = Path.GetFileName(m_targets[index]);
            view.SetText(File.ReadAllText(m_targets[index]));
            view.Show();
            return view;
        }

        void UpdateViews()
        {
            try
            {
                VariableQueryRef query;
                while (NextRow(m_debugServer.GetCurrentOutputNc(), m_nNCRows, out query))
                {
                    m_nNCRows++;
                    if (m_NCFormView != null)
                        m_NCFormView.AddOutput(query, 0, query.iCurrentLine, true);
                    Int32.TryParse(query.s4, out m_nNCILine);
                }
                while (NextRow(m_debugServer.GetCurrentOutputErr(), m_nErrors, out query))
                {
                    m_nErrors++;
                    if (m_ERRFormView != null)
                        m_ERRFormView.AddOutput(query);
                }
            }
            catch (System.Exception)
            {
            }
            if (m_NCFormView != null)
                m_NCFormView.UpdateContents();
            m_stackView.NCILine = m_nNCILine;
            m_stackView.UpdateContents();
        }

        bool NextRow(string marker, int position, out VariableQueryRef query)
        {
            query = new VariableQueryRef(marker);
            query.cachedPosition = position;
            return m_debugServer.GetVariable(ref query);
        }

        /// <summary>
        /// A double-click in a view shows the post file with that line and column selected.
        /// </summary>
        void MoveFocusPST(int line, int column)
        {
            if (m_PSTView == null || m_PSTView.IsDisposed)
                m_PSTView = LoadTarget(m_PSTView, 0);
            if (m_PSTView != null)
                m_PSTView.SelectLine(line, column);
        }

        void MoveFocusNCI(int line)
        {
            if (m_NCIView == null || m_NCIView.IsDisposed)
                m_NCIView = LoadTarget(m_NCIView, 1);
            if (m_NCIView != null)
                m_NCIView.SelectLine(line, 1);
        }
    }
}
