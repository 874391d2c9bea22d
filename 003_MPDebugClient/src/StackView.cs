using System;
using System.Drawing;
using System.Windows.Forms;
using CNCResourceReader;
using DebugInterface;

namespace MPDebugClient
{
    public partial class StackView : Form
    {
        NativeResourceReader _ResourceReader;
        ServerInterface m_debugServer;
        bool m_allowShutdown;

        public bool AllowShutdown
        {
            get { return m_allowShutdown; }
            set { m_allowShutdown = value; }
        }

        public StackView(NativeResourceReader resourceReader, ServerInterface serverInterface)
        {
            InitializeComponent();

            _ResourceReader = resourceReader;
            m_debugServer = serverInterface;
            this.Text = string.Format(_ResourceReader.GetString(1067));
            Location = Properties.Settings.Default.StackWindowLocation;
            Size = Properties.Settings.Default.StackWindowClientSize;
            Visible = Properties.Settings.Default.stackViewIsVisible;
        }

        private void StackView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
                this.Hide();
                e.Cancel = true;
            }

            Properties.Settings.Default.stackViewIsVisible = Visible;
            Properties.Settings.Default.StackWindowLocation = WindowState == FormWindowState.Normal ? Location : RestoreBounds.Location;
            if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.StackWindowClientSize = Size;
            }
            else
            {
                Properties.Settings.Default.StackWindowClientSize = RestoreBounds.Size;
            }
            Properties.Settings.Default.Save();

        }

        public int CurrentLine
        {
            get { return m_ncurrentLine; }
            set { m_ncurrentLine = value; }
        }
        public int CurrentColumn
        {
            get { return m_ncurrentColumn; }
            set { m_ncurrentColumn = value; }
        }
        private int m_ncurrentLine;
        private int m_ncurrentColumn;

        public int NCILine
        {
            get { return m_nNCILine; }
            set { m_nNCILine = value; }
        }
        int m_nNCILine;

        //--------------------------------------------------------------
        // PROCEDURE: Clear
        //--------------------------------------------------------------
        string m_strStackLast = "";
        /// <summary>
        /// Resetting the last entry lets the next position be recorded even if it equals the old
        /// one.
        /// </summary>
        public void Clear()
        {
            stack.Items.Clear();
            m_strStackLast = "";
        }

        //--------------------------------------------------------------
        // PROCEDURE: UpdateContents
        //	Retrieves the current call positions and adds them to the history list.
        //--------------------------------------------------------------
        public void UpdateContents()
        {
            string fileName = "";
            string fileLine = "";
            string fileColumn = "";
            // This only runs while the window has an MDI parent of this type.
            MPDebugClientForm parent = (MPDebugClientForm)this.MdiParent;
            if(parent == null)
                return;
            // Pulls positions until the server returns false, the file name is empty, the entry
            // repeats the last one, or a call throws.
            while(true)
            {
                try
                {
                    if (!m_debugServer.GetCurrent(ref fileName, ref fileLine, ref fileColumn)) break;

                    // In turbo mode the stack is cleaned up and nothing is recorded.
                    if (parent.IsRunningTurbo())
                    {
                        m_debugServer.CleanUpStack();
                        break;
                    }
                    // The column is forced to 1, so every entry carries column 1.
                    fileColumn = "1";
                    if (fileName.Length == 0)
                        break;

                    // Builds an entry such as "name[PST:12,1][NCI:40]"; the format uses only
                    // fileName.
                    string line = String.Format("{0}", fileName);
                    if (fileLine != "")
                    {
                        if (fileColumn != "")
                            line += String.Format("[PST:{0},{1}]", fileLine, fileColumn);
                        else
                            line += String.Format("[PST:{0},1]", fileLine);
                    }
                    if (m_nNCILine > 0)
                    {
                        line += String.Format("[NCI:{0}]", m_nNCILine);
                    }
                    // Cleanup runs before the duplicate check, so a repeated position is still
                    // cleaned up.
                    m_debugServer.CleanUpStack();
                    if (line == m_strStackLast)
                        break;
                    m_strStackLast = line;
                    stack.Items.Add(line);
                    stack.TopIndex = stack.Items.Count;
                    // Scrolls so the newest item sits at the bottom. For example, with a height of
                    // 120, an item height of 12 and 25 items, 10 fit per page and TopIndex becomes
                    // 15.
                    int items_per_page = stack.Height / stack.ItemHeight;
                    stack.TopIndex = stack.Items.Count - items_per_page;
                }
                catch (System.Exception)
                {
                    break;
                }
            }
        }

        char[] splitChars = { '\n' };
        char[] splitCharsLineCol = { ',' };
        public delegate void OnMoveFocusHandlerPST(int line, int column);
        public event OnMoveFocusHandlerPST OnMoveFocusPST;

        public delegate void OnMoveFocusHandlerNCI(int line);
        public event OnMoveFocusHandlerNCI OnMoveFocusNCI;

        private void stack_DoubleClick(object sender, EventArgs e)
        {
            if (OnMoveFocusPST == null)
                return;
            if (stack.SelectedItem == null)
                return;
            string line = stack.SelectedItem.ToString();
            if (line != "")
            {
                // The text between the first ':' and first ']' gives the PST pair; for example,
                // "a[PST:12,1][NCI:40]" gives "12,1".
                int nBegin = line.IndexOf(':');
                int nEnd = line.IndexOf(']');
                // An entry with only the file name has no PST pair, and nothing to jump to.
                if (nEnd <= nBegin)
                    return;
                string[] linecol = line.Substring(nBegin + 1, nEnd - 1 - nBegin).Split(splitCharsLineCol);
                // An entry without a comma stops here, so the NCI jump is skipped as well.
                if (linecol.Length < 2)
                    return;
                int nLine, nColumn;
                // A part that is not a number keeps the current line or column.
                if (!Int32.TryParse(linecol[0], out nLine))
                    nLine = m_ncurrentLine;
                if (!Int32.TryParse(linecol[1], out nColumn))
                    nColumn = m_ncurrentColumn;
                OnMoveFocusPST(nLine, nColumn);
            }
            // This is reached only when a PST handler exists and a PST pair was parsed.
            if (OnMoveFocusNCI == null)
                return;
            line = stack.SelectedItem.ToString();
            if (line != "")
            {
                // The last ':' and last ']' give the NCI number, so "[NCI:40]" yields "40". With
                // no NCI part this picks "12,1", which fails to convert, and the exception is
                // caught.
                int nBegin = line.LastIndexOf(':');
                int nEnd = line.LastIndexOf(']');
                string strNCI = line.Substring(nBegin + 1, nEnd - 1 - nBegin);
                if (strNCI != "")
                {
                    try
                    {
                        int nNCILine = Convert.ToInt32(strNCI);
                        // The handler receives the shown number, as from the NC and error views.
                        OnMoveFocusNCI(nNCILine);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Entering the history disables the main window's find buttons.
        /// </summary>
        private void StackView_MouseEnter(object sender, EventArgs e)
        {
            MPDebugClientForm parent = (MPDebugClientForm)this.MdiParent;
            if (parent != null)
            {
                parent.findButton.Enabled = false;
                parent.findAgainButton.Enabled = false;
            }
        }
    }

}
