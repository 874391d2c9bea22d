using System;
using System.Windows.Forms;
using DebugInterface;
using CNCResourceReader;

namespace MPDebugClient
{
    /// <summary>
    /// Base of the focused views. It holds the NC list with its status pane, hidden here and shown
    /// by NCFocusedView, and a text box, which the error view and the plain text views use. The
    /// handlers a view overrides are wired to these controls.
    /// </summary>
    public partial class FocusedView : Form
    {
        protected NativeResourceReader _ResourceReader;
        protected ServerInterface m_debugServer;
        protected char[] splitCharsLineCol = { ',' };

        string m_strFindLast = "";
        private FindForm finder = null;

        public event StackView.OnMoveFocusHandlerPST OnMoveFocusPST;
        public event StackView.OnMoveFocusHandlerNCI OnMoveFocusNCI;

        public FocusedView(NativeResourceReader resourceReader, ServerInterface serverInterface)
        {
            InitializeComponent();

            _ResourceReader = resourceReader;
            m_debugServer = serverInterface;
        }

        /// <summary>
        /// Raises OnMoveFocusPST for the views, which cannot raise this class's events themselves.
        /// </summary>
        protected void OnFocusedViewMoveFocusPST(int line, int column)
        {
            if (OnMoveFocusPST != null)
                OnMoveFocusPST(line, column);
        }

        protected void OnFocusedViewMoveFocusNCI(int line)
        {
            if (OnMoveFocusNCI != null)
                OnMoveFocusNCI(line);
        }

        protected virtual void FocusedView_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected virtual void FocusedTextBox_DoubleClick(object sender, EventArgs e)
        {
        }

        public virtual void AddOutput(VariableQueryRef query)
        {
        }

        public virtual void AddOutput(VariableQueryRef query, int nCurrentColumn, int nCurrentLine, bool bTrimS5)
        {
        }

        public virtual void UpdateContents()
        {
        }

        public virtual void AddTab()
        {
        }

        public virtual void EnsureVisible()
        {
        }

        protected virtual void editCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        protected virtual void deleteTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        protected virtual void listViewNC_Enter(object sender, EventArgs e)
        {
        }

        protected virtual void listViewNC_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Shows text, such as a file that the debugged process names, in the text box.
        /// </summary>
        public void SetText(string text)
        {
            FocusedTextBox.Text = text;
        }

        /// <summary>
        /// Selects line (from 1) from column (from 1) to the line's end, and shows it; a line that
        /// the text lacks selects nothing.
        /// </summary>
        public void SelectLine(int line, int column)
        {
            if (line < 1 || line > FocusedTextBox.Lines.Length)
                return;
            int nStart = FocusedTextBox.GetFirstCharIndexFromLine(line - 1);
            int nEnd = nStart + FocusedTextBox.Lines[line - 1].Length;
            int nFrom = Math.Min(nStart + Math.Max(column, 1) - 1, nEnd);
            Show();
            Activate();
            FocusedTextBox.Select(nFrom, nEnd - nFrom);
            FocusedTextBox.ScrollToCaret();
        }

        /// <summary>
        /// A text view is where the main window's Find and Find Next search.
        /// </summary>
        private void FocusedTextBox_Enter(object sender, EventArgs e)
        {
            MPDebugClientForm parent = (MPDebugClientForm)MdiParent;
            if (parent != null)
            {
                parent.m_focusedView = this;
                parent.findButton.Enabled = true;
                parent.findAgainButton.Enabled = true;
            }
        }

        //--------------------------------------------------------------
        // PROCEDURE: Find
        //	Finds text in the text box, from the end of the selection onward with no wrap.
        //--------------------------------------------------------------
        public void Find(NativeResourceReader reader, string strFind)
        {
            m_strFindLast = strFind;
            int nFound = strFind.Length == 0 ? -1 : FocusedTextBox.Text.IndexOf(strFind, FocusedTextBox.SelectionStart + FocusedTextBox.SelectionLength, StringComparison.OrdinalIgnoreCase);
            if (nFound < 0)
            {
                MessageBox.Show(reader.GetString(1011));
                return;
            }
            FocusedTextBox.Select(nFound, strFind.Length);
            FocusedTextBox.ScrollToCaret();
        }

        public void Find(NativeResourceReader reader)
        {
            // Find starts from the top, seeded with the selected text; Find Next goes on from the match.
            string strSel = FocusedTextBox.SelectedText;
            FocusedTextBox.Select(0, 0);
            if (finder == null)
                finder = new FindForm(reader, new FindTextDelegate(Find), (MPDebugClientForm)MdiParent);
            finder.FindUsing(strSel);
        }

        public void FindNext(NativeResourceReader reader)
        {
            Find(reader, m_strFindLast);
        }
    }
}
