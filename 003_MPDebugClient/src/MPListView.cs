using System;
using System.Drawing;
using System.Windows.Forms;
using CNCResourceReader;
using DebugInterface;

namespace MPDebugClient
{
    public partial class MPListView : Form
    {
        NativeResourceReader _ResourceReader;
        public ServerInterface m_debugServer;
        MPDebugClientForm m_formParent;
        public bool m_allowShutdown;

        string m_strFindLast = "";
        int m_nFindLastIndex = 0;
        private FindForm finder = null;

        private ListView m_listView;

        public bool AllowShutdown
        {
            get { return m_allowShutdown; }
            set { m_allowShutdown = value; }
        }

        public ListView ListViewStrings { get { return listViewStrings; } }
        public ListView ListViewVariables { get { return listViewVariables; } }
        public ListView ListViewPostBlocks { get { return listViewPostBlocks; } }

        public MPListView(NativeResourceReader resourceReader, ServerInterface serverInterface, MPDebugClientForm formParent)
        {
            InitializeComponent();

            _ResourceReader = resourceReader;
            m_debugServer = serverInterface;
            m_formParent = formParent;
            Text = string.Format(_ResourceReader.GetString(1090));
            tabPagePostBlocks.Text = string.Format(_ResourceReader.GetString(1069));
            tabPageStrings.Text = string.Format(_ResourceReader.GetString(1070));
            tabPageVariable.Text = string.Format(_ResourceReader.GetString(1071));

        }
        /// <summary>
        /// For overriding in PostListsView
        /// </summary>
        public virtual void ListView_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        public virtual void ListView_Load(object sender, EventArgs e)
        {

        }

        //--------------------------------------------------------------
        // PROCEDURE: UpdateContents
        //	Fills the post blocks, strings and variables (lists 0, 1 and 2) from the debugged
        //	process: item cachedPosition of list cachedList, until the server has no more.
        //--------------------------------------------------------------
        public void UpdateContents()
        {
            ListView[] lists = { listViewPostBlocks, listViewStrings, listViewVariables };
            for (int nList = 0; nList < lists.Length; nList++)
            {
                ListView listView = lists[nList];
                listView.BeginUpdate();
                listView.Items.Clear();
                if (listView.Columns.Count == 0)
                {
                    listView.Columns.Add(string.Format(_ResourceReader.GetString(1109)), 150);
                    listView.Columns.Add(string.Format(_ResourceReader.GetString(1110)), 300);
                }
                try
                {
                    VariableQueryRef query = new VariableQueryRef("");
                    query.varType = VariableQuery.VarTypes.List;
                    query.cachedList = nList;
                    while (m_debugServer.GetVariable(ref query))
                    {
                        listView.Items.Add(new ListViewItem(new string[] { query.s, query.s1 }));
                        query.cachedPosition++;
                    }
                }
                catch (System.Exception)
                {
                }
                listView.EndUpdate();
            }
        }
        //--------------------------------------------------------------
        // PROCEDURE: Find
        //	Allows the user to find text within the result window.
        //--------------------------------------------------------------
        void Find(NativeResourceReader reader, string strFind)
        {
			bool found = false;
            m_strFindLast = strFind;
			// Find Next before any Find, an empty list, or a search that has passed the last item,
			// is reported as not found without searching.
			if ( m_listView != null && m_nFindLastIndex < m_listView.Items.Count ) {
				// Finds the first item whose text or subitem text starts with strFind, searching
				// from m_nFindLastIndex onward with no wrap, so once the last match is passed Find
				// Next reports not found.
				ListViewItem item = m_listView.FindItemWithText(strFind, true, m_nFindLastIndex, true);
				if ( item != null ) {
					m_listView.SelectedItems.Clear();
					m_listView.Items[item.Index].Selected = true;
					m_listView.FocusedItem = item;
					m_listView.EnsureVisible(item.Index);
					m_listView.Invalidate();
					// The next search starts just after this match; for example, a match at index
					// 4 makes Find Next start at 5.
					m_nFindLastIndex = item.Index + 1;
					found = true;
				}
			}
			if ( ! found ) {
                MessageBox.Show(reader.GetString(1011));
            }
        }
        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Find always restarts from the first item, while Find Next keeps the saved index.
            m_nFindLastIndex = 0;
            if (finder == null)
            {
                // The find form is created once and reused for later searches.
                finder = new FindForm(_ResourceReader, new FindTextDelegate(Find), m_formParent);
            }

            // Focuses the list on the selected tab so the Focused checks below pick it. Indexes 0,
            // 1 and 2 follow the designer order of blocks, strings and variables.
            if (tabControlList.SelectedIndex == 0)
                ListViewPostBlocks.Focus();
            else if (tabControlList.SelectedIndex == 1)
                ListViewStrings.Focus();
            else if (tabControlList.SelectedIndex == 2)
                ListViewVariables.Focus();

            // The strings list is used when no list ends up focused.
            m_listView = ListViewStrings;
            if (ListViewStrings.Focused)
                m_listView = ListViewStrings;
            else if (ListViewVariables.Focused)
                m_listView = ListViewVariables;
            else if (ListViewPostBlocks.Focused)
                m_listView = ListViewPostBlocks;

            // The text of the first selected item, or an empty string, seeds the find form.
            string strSel = "";
            if (m_listView.SelectedItems.Count > 0)
            {
                strSel = m_listView.SelectedItems[0].Text;
            }
            finder.FindUsing(strSel);
        }

        private void findAgainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Find(_ResourceReader, m_strFindLast);
        }

    }

    /// <summary>
    /// Lists window that restores its location, size and visibility from settings and saves them
    /// again when it closes.
    /// </summary>
    public class PostListsView : MPListView
    {

        public PostListsView(NativeResourceReader resourceReader, ServerInterface serverInterface, MPDebugClientForm formParent)
            : base(resourceReader, serverInterface, formParent)
        {
            Location = Properties.Settings.Default.ListWindowLocation;
            Size = Properties.Settings.Default.ListWindowClientSize;
            Visible = Properties.Settings.Default.postListsViewIsVisible;
        }

        public override void ListView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the window so it can be shown again, and other close reasons
            // go ahead. Settings are saved in both cases.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
                this.Hide();
                e.Cancel = true;
            }

            Properties.Settings.Default.postListsViewIsVisible = Visible;
            // Location and Size are not the normal ones while maximized or minimized, so
            // RestoreBounds is stored instead.
            Properties.Settings.Default.ListWindowLocation = WindowState == FormWindowState.Normal ? Location : RestoreBounds.Location;
            if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.ListWindowClientSize = Size;
            }
            else
            {
                Properties.Settings.Default.ListWindowClientSize = RestoreBounds.Size;
            }
            Properties.Settings.Default.Save();

        }


    }
}
