/*
 * Shows error output as lines of text and lets a double-click on a line move focus to a source
 * position. AddOutput appends the pieces of each query and supplies a "[PST:1,1]" tag when only
 * the second piece is present. That tag lets the double-click handler read a line and column from
 * the first "[...:line,col]" on the line, and a number from the last "[...:n]". When the user
 * closes the view it is only hidden. Any other close stores visibility and normal bounds in
 * settings and clears the parent's reference.
 */
using System;
using System.Windows.Forms;
using DebugInterface;
using CNCResourceReader;

namespace MPDebugClient
{
    public class ERRFocusedView : FocusedView
    {
        /// <summary>
        /// Restores the window place and size that the last non-user close saved.
        /// </summary>
        public ERRFocusedView(NativeResourceReader resourceReader, ServerInterface serverInterface)
            : base(resourceReader, serverInterface)
        {
            this.Location = MPDebugClient.Properties.Settings.Default.ERRWindowLocation;
            this.Size = MPDebugClient.Properties.Settings.Default.ERRWindowClientSize;
        }
        /// <summary>
        /// A user close is cancelled and the form is hidden, so the parent keeps the same form and
        /// its text. Any other close reason saves visibility and normal bounds, then clears the
        /// parent's m_ERRFormView; the cast requires MdiParent to be an MPDebugClientForm.
        /// </summary>
        protected override void FocusedView_FormClosing(object sender, FormClosingEventArgs e)
        {
           
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
                this.Hide();
                e.Cancel = true;
            }
            else
            {
                MPDebugClient.Properties.Settings.Default.errViewIsVisible = this.Visible;
                MPDebugClient.Properties.Settings.Default.ERRWindowLocation = this.WindowState == FormWindowState.Normal ? this.Location : RestoreBounds.Location;
                if (this.WindowState == FormWindowState.Normal)
                {
                    MPDebugClient.Properties.Settings.Default.ERRWindowClientSize = this.Size;
                }
                else
                {
                    // RestoreBounds keeps the normal place and size when the window is maximized
                    // or minimized.
                    MPDebugClient.Properties.Settings.Default.ERRWindowClientSize = RestoreBounds.Size;
                }
                MPDebugClient.Properties.Settings.Default.Save();
                MPDebugClientForm parent = (MPDebugClientForm)MdiParent;
                parent.m_ERRFormView = null;
            }

        }
        protected override void FocusedTextBox_DoubleClick(object sender, EventArgs e)
        {

            int nStart = FocusedTextBox.GetFirstCharIndexOfCurrentLine();
            int nLine = FocusedTextBox.GetLineFromCharIndex(nStart); nLine++;
            // GetFirstCharIndexFromLine returns -1 past the last line, so the last line runs to
            // the end of the text. Every other line includes its line break in the selection.
            int NextStart = FocusedTextBox.GetFirstCharIndexFromLine(nLine);
            if (NextStart < 0)
            {
                NextStart = FocusedTextBox.TextLength;
            }
            int CurLineLength = NextStart - nStart;
            FocusedTextBox.Select(nStart, CurLineLength);
            string strLine = FocusedTextBox.SelectedText;
            if (!strLine.Equals(""))
            {
                // For "[PST:12,5] text", the first ':' is at 4 and ']' is at 9. The gap of 5
                // exceeds 3, so "12,5" is split with splitCharsLineCol. A part that does not parse
                // leaves 0 for line or column.
                int nBegin = strLine.IndexOf(':');
                int nEnd = strLine.IndexOf(']');
                if ((nEnd - nBegin) > 3)
                {
                    string[] linecol = strLine.Substring(nBegin + 1, nEnd - 1 - nBegin).Split(splitCharsLineCol);
                    if (linecol.Length < 2)
                    {
                        return;
                    }
                    int line = 0;
                    int col = 0;
                    Int32.TryParse(linecol[0], out line);
                    Int32.TryParse(linecol[1], out col);
                    OnFocusedViewMoveFocusPST(line, col);
                }
            }
            strLine = FocusedTextBox.SelectedText;
            if (!strLine.Equals(""))
            {
                // The last ':' and ']' aim at the final tag. In "[PST:3,1][NCI:4]" they sit at 13
                // and 15, so the text taken is "4".
                int nBegin = strLine.LastIndexOf(':');
                int nEnd = strLine.LastIndexOf(']');

                //NCI is always at end of line, so check that we're not at this end...
                if (nBegin > nEnd)
                {
                    nBegin = strLine.LastIndexOf(':', nBegin - 1);
                }
                // At least one digit stands between them, as in "[NCI:4]".
                if ((nEnd - nBegin) > 1)
                {
                    string strNCI = strLine.Substring(nBegin + 1, nEnd - 1 - nBegin);
                    if (!strNCI.Equals(""))
                    {
                        try
                        {
                            // Non-numeric text makes Convert throw; the exception is caught, so no
                            // NCI move happens for that line.
                            Int32 nNCILine = Convert.ToInt32(strNCI);
                            OnFocusedViewMoveFocusNCI(nNCILine);
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                }
            }
        }
        public override void AddOutput(VariableQueryRef query)
        {
            if (query.s2 != "" && string.IsNullOrEmpty(query.s1))
            {
                query.s1 = "[PST:1,1]";	// CNC-7984: create path to partial statement trace
            }
            // The pieces are joined with no separator, and no line break is added here, so line
            // ends come only from the query's own text.
            FocusedTextBox.AppendText(query.s1 + query.s2 + query.s);
            FocusedTextBox.ScrollToCaret();
        }
    }
}
