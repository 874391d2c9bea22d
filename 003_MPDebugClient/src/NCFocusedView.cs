/*
 * Shows NC output as numbered rows in a ListView on each tab, with the newest tab at index 0.
 * AddTab inserts a tab and restarts the row counter. AddOutput formats a query into six cells and
 * always writes to the list on tab 0, repointing listViewNC at it. Window bounds, visibility and
 * the six column widths are restored from settings on construction and saved on a non-user close.
 * Double-clicking a row reads its location cell and statement-line cell to move focus. The tab
 * number s_nTab is static, so it continues across every instance of this view.
 */
using System;
using System.Windows.Forms;
using DebugInterface;
using System.Drawing;
using CNCResourceReader;

namespace MPDebugClient
{
    public class NCFocusedView : FocusedView
    {
        /// <summary>
        /// Restores window bounds and the six column widths saved by the last non-user close. A
        /// saved width of 0 keeps that column hidden.
        /// </summary>
        public NCFocusedView(NativeResourceReader resourceReader, ServerInterface serverInterface)
            : base(resourceReader, serverInterface)
        {
            Location = MPDebugClient.Properties.Settings.Default.NCWindowLocation;
            Size = MPDebugClient.Properties.Settings.Default.NCWindowClientSize;

            // set listViewNC columns to show
            splitContainerStatus.Visible = true;
            labelOutput.Visible = true;
            currentOutput.Visible = true;
            currentStackTrace.Visible = true;
            tabControlFocusedView.Visible = true;
            listViewNC.Visible = true;
            // set column widths
            ListView.ColumnHeaderCollection columnHeaders = listViewNC.Columns;
            columnHeaders[0].Width = MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn0;
            columnHeaders[1].Width = MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn1;
            columnHeaders[2].Width = MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn2;
            columnHeaders[3].Width = MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn3;
            columnHeaders[4].Width = MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn4;
            columnHeaders[5].Width = MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn5;
            // A width of 0 for column 5 means the stack-trace column was unchecked in
            // SetColumnWidths, so the matching text box stays hidden too.
            currentStackTrace.Visible = columnHeaders[5].Width != 0;

            // The designer tab is numbered "1", which matches s_nTab's start value; AddTab numbers
            // later tabs from 2 on.
            tabControlFocusedView.TabPages[0].Text = String.Format(_ResourceReader.GetString(1059)) + "1";
            columnHeader0.Text = String.Format(_ResourceReader.GetString(1052));
            columnHeader1.Text = String.Format(_ResourceReader.GetString(1054));
            columnHeader2.Text = String.Format(_ResourceReader.GetString(1055));
            columnHeader3.Text = String.Format(_ResourceReader.GetString(1056));
            columnHeader4.Text = String.Format(_ResourceReader.GetString(1057));
            columnHeader5.Text = String.Format(_ResourceReader.GetString(1087));

            labelOutput.Text = String.Format(_ResourceReader.GetString(1058));

            deleteTabToolStripMenuItem.Visible = true; //only need to see this once

        }
        // this always runs on form closing
        protected override void FocusedView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the form, so the parent keeps it with all its tabs and rows.
            // Other closes persist state and release the parent's reference.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
                this.Hide();
                e.Cancel = true;
            }
            else
            {
                MPDebugClient.Properties.Settings.Default.ncViewIsVisible = this.Visible;
                // While the window is maximized or minimized, Location and Size are not the normal
                // ones. RestoreBounds holds them, so the next start opens at a usable place and size.
                MPDebugClient.Properties.Settings.Default.NCWindowLocation = this.WindowState == FormWindowState.Normal ? this.Location : RestoreBounds.Location;
                if (this.WindowState == FormWindowState.Normal)
                {
                    MPDebugClient.Properties.Settings.Default.NCWindowClientSize = this.Size;
                }
                else
                {
                    MPDebugClient.Properties.Settings.Default.NCWindowClientSize = RestoreBounds.Size;
                }
                // listViewNC is repointed to the newest tab's list by AddOutput, so the widths
                // saved here come from that list.
                ListView.ColumnHeaderCollection columnHeaders = listViewNC.Columns;
                MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn0 = columnHeaders[0].Width;
                MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn1 = columnHeaders[1].Width;
                MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn2 = columnHeaders[2].Width;
                MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn3 = columnHeaders[3].Width;
                MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn4 = columnHeaders[4].Width;
                MPDebugClient.Properties.Settings.Default.ncListViewWidthColumn5 = columnHeaders[5].Width;
                MPDebugClient.Properties.Settings.Default.Save();
                MPDebugClientForm parent = (MPDebugClientForm)MdiParent;
                parent.m_NCFormView = null; //let go of this form
            }
        }
        //this is used for nc line response for new views
        private int m_nNCLine = 1;
        /// <summary>
        /// Trimmed text of the last added row, stored without the "-&gt; " prefix. AddOutput
        /// compares against it to drop repeats.
        /// </summary>
        private string m_strNCLast = "";

        /// <summary>
        /// Asks the server for the name of the current output variable, fetches it, and shows two
        /// of its strings. Any exception is swallowed, leaving the previous text in place.
        /// </summary>
        public override void UpdateContents()
        {
            try
            {
                VariableQueryRef query = new VariableQueryRef(m_debugServer.GetCurrentOutputVariableName());
                m_debugServer.GetVariable(ref query);
                currentOutput.Text = query.s;
                currentStackTrace.Text = query.s6;
            }
            catch
            {
            }
        }
        /// <summary>
        /// This value is static, so it is shared by every NCFocusedView and survives the form being
        /// closed and recreated. Tab names therefore keep counting up instead of restarting at 2.
        /// </summary>
        private static int s_nTab = 1;
        //if m_nOutputUpdate gets to be over n, then we update in the add output function,
        // else we just update when moving out of the add output function
        int m_nOutputUpdate = 0;
        /// <summary>
        /// On the first call s_nTab is 1, so no tab is added; the counter resets and s_nTab becomes
        /// 2. The next call inserts a tab named with the resource text plus "2" at index 0 and
        /// selects it.
        /// </summary>
        public override void AddTab()
        {
            // 1st row is focused view itself, always starts with 1.
            if (s_nTab > 1)
            {
                string nameString = String.Format(_ResourceReader.GetString(1059)) + s_nTab;
                ListView listView = new ListView();
                listView.AllowColumnReorder = true;
                ColumnHeader colSeq = new ColumnHeader();
                ColumnHeader colFile = new ColumnHeader();
                ColumnHeader colLine = new ColumnHeader();
                ColumnHeader colStmt = new ColumnHeader();
                ColumnHeader colPostFileLine = new ColumnHeader();
                ColumnHeader colStackTrace = new ColumnHeader();
                listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                     colSeq, colFile, colLine, colStmt, colPostFileLine, colStackTrace});
                listView.Dock = System.Windows.Forms.DockStyle.Fill;
                listView.FullRowSelect = true;
                listView.Location = new System.Drawing.Point(3, 3);
                listView.Name = String.Format(_ResourceReader.GetString(1004));
                listView.Size = new System.Drawing.Size(428, 186);
                listView.TabIndex = 0;
                listView.UseCompatibleStateImageBehavior = false;
                listView.View = System.Windows.Forms.View.Details;
                listView.Visible = true;
                // The new list uses the same handlers as the designer list; those handlers read
                // the list of the selected tab, so they work for any tab.
                listView.Enter += new EventHandler(listViewNC_Enter);
                listView.MouseDoubleClick += new MouseEventHandler(listViewNC_MouseDoubleClick);
                // 
                // columnHeader0
                // 
                colSeq.Text = String.Format(_ResourceReader.GetString(1052));
                // Each width is copied from the designer column, so a column hidden with width 0
                // stays hidden on the new tab.
                colSeq.Width = columnHeader0.Width;
                // 
                // columnHeader1
                // 
                colFile.Text = String.Format(_ResourceReader.GetString(1054));
                colFile.Width = columnHeader1.Width;
                // 
                // columnHeader2
                // 
                colLine.Text = String.Format(_ResourceReader.GetString(1055));
                colLine.Width = columnHeader2.Width;
                // 
                // columnHeader3
                // 
                colStmt.Text = String.Format(_ResourceReader.GetString(1056));
                colStmt.Width = columnHeader3.Width;
                // 
                // columnHeader4
                // 
                colPostFileLine.Text = String.Format(_ResourceReader.GetString(1057));
                colPostFileLine.Width = columnHeader4.Width;
                // 
                // columnHeader5
                // 
                colStackTrace.Text = String.Format(_ResourceReader.GetString(1087));
                colStackTrace.Width = columnHeader5.Width;
                // 
                // tabPage
                // 
                TabPage tabPage = new TabPage();
                tabPage.Controls.Add(listView);
                tabPage.Location = new System.Drawing.Point(4, 21);
                tabPage.Name = nameString;
                tabPage.Padding = new System.Windows.Forms.Padding(3);
                tabPage.Size = new System.Drawing.Size(434, 192);
                tabPage.TabIndex = 0;
                tabPage.Text = nameString;
                tabPage.UseVisualStyleBackColor = true;
                // The tab is inserted at index 0 because AddOutput always writes to TabPages[0],
                // so new rows land on the newest tab.
                tabControlFocusedView.TabPages.Insert(0, tabPage);
                // Index 0 was already selected, and under Mono selecting the same index again
                // keeps the old page shown, so the selection passes through that page first.
                tabControlFocusedView.SelectedIndex = 1;
                tabControlFocusedView.SelectedIndex = 0; //adding a tab, make it visible
            }
            m_nNCLine = 1; //OK, new NC line, so start the counter over
            s_nTab++;
        }
        /// <summary>
        /// Rows whose s5 is shorter than two characters are dropped. When bTrimS5 is set, the last
        /// two characters are removed before trimming. A row repeating the previous text is skipped
        /// only when iCurrentLine is 1. While the parent reports NC line building, a trimmed row
        /// gets "-&gt; " on its statement and location cells.
        /// </summary>
        public override void AddOutput(VariableQueryRef query, int nCurrentColumn, int nCurrentLine, bool bTrimS5)
        {
            MPDebugClientForm parent = (MPDebugClientForm)MdiParent;
            if (query.s5.Length < 2)
            {
                return; // don't add empty NC lines
            }
            string strS5 = query.s5;
            if (bTrimS5)
            {
                strS5 = query.s5.Remove(query.s5.Length - 2);
            }
            strS5 = strS5.Trim();
            if (strS5 == m_strNCLast && query.iCurrentLine == 1)
            {
                return; // we've been here before, don't add duplicates
            }
            ListViewItem item = new ListViewItem();
            item.Text = Convert.ToString(m_nNCLine++);
            item.SubItems.Add(query.s);
            item.SubItems.Add(query.s4);
            // The bare text is stored before any "-> " prefix, so the next duplicate check
            // compares the unprefixed text.
            m_strNCLast = strS5;
            if (bTrimS5 && parent.GetNCLineBuilding())
            {
                strS5 = "-> " + strS5;
            }
            item.SubItems.Add(strS5);
            string strLoc = query.s1, strLine = query.s2, strColumn = query.s3;
            string strLocation = string.Format("{0}", strLoc);
            if (strLine != "")
            {
                if (strColumn != "")
                {
                    strLocation += string.Format("[PST:{0},{1}]", strLine, strColumn);
                }
                else
                {
                    strLocation += string.Format("[PST:{0},1]", strLine);
                }
            }
            if (bTrimS5 && parent.GetNCLineBuilding())
            {
                strLocation = "-> " + strLocation;
            }
            item.SubItems.Add(strLocation);
            item.SubItems.Add(query.s6);
            // The first control on tab 0 is taken as the current list. This keeps listViewNC,
            // EnsureVisible and the saved widths tied to the newest tab.
            listViewNC = (ListView)tabControlFocusedView.TabPages[0].GetNextControl(null, true);
            listViewNC.Items.Add(item);

            m_nOutputUpdate++;
            // While running, the list scrolls only on every 11th row, when the counter passes 10.
            // When not running, it scrolls on each row unless running turbo, where this method
            // does not scroll at all.
            if (parent.IsRunning())
            {
                if (m_nOutputUpdate > 10)
                {
                    EnsureVisible();
                    m_nOutputUpdate = 0;
                }
            }
            else
            {
                if (!parent.IsRunningTurbo())
                {
                    EnsureVisible();
                }
            }
        }
        /// <summary>
        /// Scrolls listViewNC to its last row, but only when it holds at least two rows. It also
        /// resets the throttle counter used by AddOutput.
        /// </summary>
        public override void EnsureVisible()
        {
            // Visually, we should now be at the bottom of the tab
            if (listViewNC.Items.Count - 1 > 0)
            {
                listViewNC.EnsureVisible(listViewNC.Items.Count - 1);
            }
            m_nOutputUpdate = 0;
        }

        /// <summary>
        /// For every tab, column i follows item i of the checked list box. An unchecked column is
        /// set to width 0, and a checked column that was 0 reopens at 100. A checked column that is
        /// already visible keeps its width. The list box must have at least six items.
        /// </summary>
        public void SetColumnWidths(System.Windows.Forms.CheckedListBox chkListBox)
        {
            // visually, we now need to make the columns visible equal to how they are checked
            foreach (TabPage tabPage in tabControlFocusedView.TabPages)
            {
                ListView ncView = (ListView)tabPage.GetNextControl(null, true);
                ListView.ColumnHeaderCollection columnHeaders = ncView.Columns;
                if (chkListBox.GetItemChecked(0) && columnHeaders[0].Width == 0)
                {
                    columnHeaders[0].Width = 100;
                }
                else if (!chkListBox.GetItemChecked(0) && columnHeaders[0].Width != 0)
                {
                    columnHeaders[0].Width = 0;
                }
                if (chkListBox.GetItemChecked(1) && columnHeaders[1].Width == 0)
                {
                    columnHeaders[1].Width = 100;
                }
                else if (!chkListBox.GetItemChecked(1) && columnHeaders[1].Width != 0)
                {
                    columnHeaders[1].Width = 0;
                }
                if (chkListBox.GetItemChecked(2) && columnHeaders[2].Width == 0)
                {
                    columnHeaders[2].Width = 100;
                }
                else if (!chkListBox.GetItemChecked(2) && columnHeaders[2].Width != 0)
                {
                    columnHeaders[2].Width = 0;
                }
                if (chkListBox.GetItemChecked(3) && columnHeaders[3].Width == 0)
                {
                    columnHeaders[3].Width = 100;
                }
                else if (!chkListBox.GetItemChecked(3) && columnHeaders[3].Width != 0)
                {
                    columnHeaders[3].Width = 0;
                }
                if (chkListBox.GetItemChecked(4) && columnHeaders[4].Width == 0)
                {
                    columnHeaders[4].Width = 100;
                }
                else if (!chkListBox.GetItemChecked(4) && columnHeaders[4].Width != 0)
                {
                    columnHeaders[4].Width = 0;
                }
                if (chkListBox.GetItemChecked(5) && columnHeaders[5].Width == 0)
                {
                    columnHeaders[5].Width = 100;
                }
                else if (!chkListBox.GetItemChecked(5) && columnHeaders[5].Width != 0)
                {
                    columnHeaders[5].Width = 0;
                }
                // The stack-trace text box follows item 5 as well, matching the column shown on
                // the lists.
                currentStackTrace.Visible = chkListBox.GetItemChecked(5);
            }
        }

        protected override void editCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strClip = "";
            // The rows come from the list of the shown tab, which may be an older one.
            ListView listView = (ListView)tabControlFocusedView.SelectedTab.GetNextControl(null, true);
            // Each selected row becomes its cells, each preceded by '|', then CRLF; for example
            // "|1|f|3|s|l|t". Passing true keeps the text on the clipboard after the program
            // exits.
            foreach (ListViewItem item in listView.SelectedItems)
            {
                string strItem = "";
                foreach (ListViewItem.ListViewSubItem subsItem in item.SubItems)
                {
                    strItem += "|" + subsItem.Text;
                }
                strClip += strItem + "\r\n";
            }
            Clipboard.SetDataObject(strClip, true);
        }

        public void Find(NativeResourceReader reader, string strFind)
        {
        }

        public void Find(NativeResourceReader reader)
        {
        }

        public void FindNext(NativeResourceReader reader)
        {
        }

        protected override void deleteTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // At least one tab is always kept, because AddOutput writes to TabPages[0].
            if (tabControlFocusedView.TabPages.Count > 1)
            {
                tabControlFocusedView.TabPages.Remove(tabControlFocusedView.SelectedTab);
            }
        }

        protected override void listViewNC_Enter(object sender, EventArgs e)
        {
            MPDebugClientForm parent = (MPDebugClientForm)MdiParent;
            // This view is set as the parent's focused view first. The find buttons are then
            // disabled when it is the parent's NC view and enabled otherwise.
            parent.m_focusedView = this;
            if (parent.m_focusedView != null && parent.m_focusedView == parent.m_NCFormView)
            {
                parent.findButton.Enabled = false;
                parent.findAgainButton.Enabled = false;
            }
            else
            {
                parent.findButton.Enabled = true;
                parent.findAgainButton.Enabled = true;
            }
        }

        protected override void listViewNC_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TabPage tabPage = tabControlFocusedView.SelectedTab;
            // The clicked row is in the list of the shown tab, which may be an older one.
            ListView listView = (ListView)tabPage.GetNextControl(null, true);
            if (listView.SelectedItems.Count <= 0)
            {
                return;
            }
            int nBeginLine = 1;
            int nBeginCol = 1;
            // Cell 4 is the location. When the selected row has none, earlier rows are searched
            // upward until a non-empty location is found or the top is passed.
            string strText = listView.SelectedItems[0].SubItems[4].Text;
            int nIndex = listView.SelectedItems[0].Index;
            while (strText.Equals(""))
            {
                if (--nIndex < 0)
                {
                    break;
                }
                else
                {
                    strText = listView.Items[nIndex].SubItems[4].Text;
                }
            }
            if (!strText.Equals(""))
            {
                int nBegin = strText.IndexOf(':');
                int nEnd = strText.IndexOf(']');
                if ((nEnd - nBegin) > 3)
                {
                    string[] linecol = strText.Substring(nBegin + 1, nEnd - 1 - nBegin).Split(splitCharsLineCol);
                    if (linecol.Length < 2)
                    {
                        return;
                    }
                    Int32.TryParse(linecol[0], out nBeginLine);
                    Int32.TryParse(linecol[1], out nBeginCol);
                    OnFocusedViewMoveFocusPST(nBeginLine, nBeginCol);
                }
            }
            // Cell 2 is parsed as a line number for the NCI move. Non-numeric text throws and is
            // caught, so only the PST move, if any, happens.
            string strNCI = listView.SelectedItems[0].SubItems[2].Text;
            if (!strNCI.Equals(""))
            {
                try
                {
                    Int32 nLine = Convert.ToInt32(strNCI);
                    OnFocusedViewMoveFocusNCI(nLine);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
    }
}
