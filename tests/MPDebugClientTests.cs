/*
 * UI tests start the debugger's main window for real and drive it through its menus, timers and
 * protected event handlers. They check the MDI child views, find, show and hide, the column
 * choice, saved settings and a replayed debug session. Each test gets a fresh window from the
 * constructor after the stored settings are reset, and Dispose closes it. Modal dialogs block the
 * thread that opens them, so WindowsDuring polls the open forms from a WinForms timer and handles
 * or closes them. Replay runs a recorded run over the remoting link on a second thread while this
 * thread pumps messages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MPDebugClient;
using Xunit;

/// <summary>
/// The debugger's windows under Xvfb, driven through the main window the way a user drives them.
/// </summary>
public class MPDebugClientTests : IDisposable
{
    /// <summary>
    /// The settings test closes this window and replaces it with a second one.
    /// </summary>
    MPDebugClientForm form;

    public MPDebugClientTests()
    {
        // Settings are reset before each window so that places and columns saved by an earlier
        // test don't carry over.
        MPDebugClient.Properties.Settings.Default.Reset();
        form = Start();
    }

    public void Dispose()
    {
        form.Close();
        form.Dispose();
    }

    static MPDebugClientForm Start()
    {
        MPDebugClientForm started = new MPDebugClientForm();
        started.Show();
        // DoEvents lets the load and layout messages run before the tests inspect the views.
        Application.DoEvents();
        return started;
    }

    /// <summary>
    /// Clicks a menu item of the main window; while the lists window is active, its hidden Find
    /// and Find Next items (Ctrl+F, F3) are merged in there.
    /// </summary>
    void Click(string menuItem)
    {
        // Item searches the whole menu tree by Name, and a missing item ends in a null
        // dereference; PerformClick runs the handler and DoEvents processes what it queued.
        Item(form.MainMenuStrip.Items, menuItem).PerformClick();
        Application.DoEvents();
    }

    static ToolStripItem Item(ToolStripItemCollection items, string name)
    {
        // Depth first: an item matches on Name, otherwise its drop-down items are searched, with
        // null meaning no hit; because Select is lazy, the search stops at the first hit.
        return items.Cast<ToolStripItem>().Select(item => item.Name == name ? item
            : item is ToolStripMenuItem ? Item(((ToolStripMenuItem)item).DropDownItems, name) : null).FirstOrDefault(item => item != null);
    }

    /// <summary>
    /// Runs action; each window it opens that matches which is handed to handle. Returns how many.
    /// </summary>
    static int WindowsDuring(Func<Form, bool> which, Action<Form> handle, Action action)
    {
        int shown = 0;
        // A WinForms timer ticks on this thread through the message loop, including the loop a
        // modal dialog runs, so it can reach a dialog that action is blocked on.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            // ToList copies the open forms first because handle may close them; only visible forms
            // count, and a form that handle leaves open is counted again on the next tick.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && which(f)).ToList())
            {
                shown++;
                handle(open);
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
        return shown;
    }

    static int MessageBoxesDuring(Action action)
    {
        // Message boxes are matched by their form's type name and closed, which lets the call that
        // showed them return.
        return WindowsDuring(f => f.GetType().Name == "MessageBoxForm", f => f.Close(), action);
    }

    void ChooseNCColumns(Action<CheckedListBox> choose)
    {
        // Exactly one column dialog must open; its first control is the checked list, which is
        // changed and then closed.
        Assert.Equal(1, WindowsDuring(f => f.Name == "ncColumnsForm", f => { choose((CheckedListBox)f.Controls[0]); f.Close(); },
            () => Click("ncColumnsToolStripMenuItem")));
    }

    static ListView NCList(Form nc)
    {
        // Find searches nested controls, and [0] throws if the list isn't there.
        return (ListView)nc.Controls.Find("listViewNC", true)[0];
    }

    [Fact]
    public void TheMainWindowCreatesItsViewsWithTheirTexts()
    {
        // Ordering both sides by hash code compares them as sets regardless of order, leaving the
        // splash window out.
        Assert.Equal(new Form[] { form.m_listsView, form.m_stackView, form.m_NCFormView, form.m_ERRFormView }.OrderBy(f => f.GetHashCode()),
            form.MdiChildren.Where(f => !(f is Splash)).OrderBy(f => f.GetHashCode()));
        Assert.Equal("Lists", form.m_listsView.Text);
        Assert.Equal("History", form.m_stackView.Text);
        Assert.Equal("Seq", NCList(form.m_NCFormView).Columns[0].Text);
        Assert.True(form.m_NCFormView.Visible && form.m_ERRFormView.Visible);
        Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Splash && f.Visible);
    }

    void FindInLists(string text)
    {
        Click("findToolStripMenuItem");
        // Single fails unless exactly one visible find window is open.
        Form finder = Application.OpenForms.Cast<Form>().Single(f => f is FindForm && f.Visible);
        finder.Controls["textBoxFind"].Text = text;
        ((Button)finder.Controls["buttonFind"]).PerformClick();
        Application.DoEvents();
    }

    [Fact]
    public void FindAndFindNextSelectEachMatchInTheListsWindowThenReportNotFound()
    {
        form.m_listsView.Activate();
        ListView strings = form.m_listsView.ListViewStrings;
        // The strings list is filled by hand and its tab selected so that Find searches it.
        strings.Columns.Add("name");
        foreach (string text in new[] { "sav_x", "tool_dia", "sav_y" })
            strings.Items.Add(text);
        ((TabControl)strings.Parent.Parent).SelectedTab = (TabPage)strings.Parent;
        Application.DoEvents();

        // With no search done yet, Find Next shows one message box.
        Assert.Equal(1, MessageBoxesDuring(() => Click("findAgainToolStripMenuItem")));
        // "sav" matches rows 0 and 2: Find selects row 0, Find Next moves to row 2, and a further
        // Find Next reports not found with row 2 still selected.
        Assert.Equal(0, MessageBoxesDuring(() => FindInLists("sav")));
        Assert.Equal(0, strings.SelectedIndices[0]);
        Assert.Equal(0, MessageBoxesDuring(() => Click("findAgainToolStripMenuItem")));
        Assert.Equal(2, strings.SelectedIndices[0]);
        Assert.Equal(1, MessageBoxesDuring(() => Click("findAgainToolStripMenuItem")));
        Assert.Equal(2, strings.SelectedIndices[0]);
    }

    [Fact]
    public void AUserCloseOnlyHidesAViewAndTheViewMenuShowsItAgain()
    {
        foreach (Tuple<Form, string> view in new[] { Tuple.Create<Form, string>(form.m_stackView, "historyToolStripMenuItem"),
            Tuple.Create<Form, string>(form.m_NCFormView, "ncOutputToolStripMenuItem") })
        {
            // Closing a view only hides it: the form stays undisposed and its View menu item shows
            // it again.
            view.Item1.Close();
            Application.DoEvents();
            Assert.False(view.Item1.Visible);
            Assert.False(view.Item1.IsDisposed);
            Click(view.Item2);
            Assert.True(view.Item1.Visible);
        }
    }

    [Fact]
    public void TheNCColumnChoiceHidesAndShowsColumns()
    {
        ListView nc = NCList(form.m_NCFormView);
        // Unchecking column 1 sets its width to 0, and checking it again restores 100.
        ChooseNCColumns(columns => columns.SetItemChecked(1, false));
        Assert.Equal(0, nc.Columns[1].Width);
        ChooseNCColumns(columns => columns.SetItemChecked(1, true));
        Assert.Equal(100, nc.Columns[1].Width);
    }

    [Fact]
    public void PlacesVisibilityAndColumnWidthsAreSavedOnExitAndComeBackAtTheNextStart()
    {
        // The move, the hide and the column change all happen before Close, which saves them;
        // Reload then reads them back before a second window starts.
        form.m_listsView.Location = new Point(30, 40);
        form.m_stackView.Close();
        ChooseNCColumns(columns => columns.SetItemChecked(2, false));
        form.Close();
        form.Dispose();

        MPDebugClient.Properties.Settings.Default.Reload();
        form = Start();
        Assert.Equal(new Point(30, 40), form.m_listsView.Location);
        Assert.False(form.m_stackView.Visible);
        Assert.True(form.m_listsView.Visible);
        Assert.Equal(0, NCList(form.m_NCFormView).Columns[2].Width);
        // An untouched column keeps its width of 100.
        Assert.Equal(100, NCList(form.m_NCFormView).Columns[1].Width);
    }

    /// <summary>
    /// Replays a run of the stand-in debugged process over the real remoting link: its engine
    /// answers ServerInterface on 12301 while this thread runs the windows.
    /// </summary>
    void Replay(PostRun run)
    {
        // The form's side of the link and the engine are both served before the client thread
        // connects.
        DebugLink.Server(form);
        run.ServeEngine();
        Exception failure = null;
        // The replay runs off the UI thread, and any exception it throws is carried back and
        // asserted once the thread ends.
        System.Threading.Thread replay = new System.Threading.Thread(() =>
        {
            try { run.Replay(DebugLink.Client()); }
            catch (Exception e) { failure = e; }
        });
        replay.Start();
        // The loop pumps window messages until the replay thread finishes, so the windows keep
        // handling the session as it arrives.
        while (replay.IsAlive)
            Application.DoEvents();
        Assert.Null(failure);
    }

    static PostRun SampleRun()
    {
        // The sample files are read from beside the test assembly.
        string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");
        return new PostRun(Path.Combine(sample, "post.pst"), Path.Combine(sample, "part.nci"), Path.Combine(sample, "part.run"));
    }

    static RichTextBox TextOf(Form view)
    {
        return (RichTextBox)view.Controls.Find("FocusedTextBox", true)[0];
    }

    static void Raise(Control control, string handler, EventArgs e)
    {
        // Calls Control's protected On… handler by reflection, as a real click would, then pumps
        // messages.
        typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        Application.DoEvents();
    }

    [Fact]
    public void ASessionFillsTheViewsAndADoubleClickOnAnNCRowShowsItsPostAndNCILines()
    {
        Replay(SampleRun());

        TabControl tabs = (TabControl)form.m_NCFormView.Controls.Find("tabControlFocusedView", true)[0];
        ListView nc = (ListView)tabs.TabPages[0].Controls[0];
        // Column 3 holds the NC text; a "-> " marker is stripped before comparing.
        Assert.Equal(new[] { "%", "O1000 (SAMPLE)", "G21 G90", "G0 X0 Y0 Z5", "G1 X10 Y0 Z-1 F200", "G1 X10 Y10 Z-1 F0", "G0 X10 Y10 Z5", "M30", "%" },
            nc.Items.Cast<ListViewItem>().Select(row => row.SubItems[3].Text.Replace("-> ", "")));
        Assert.Equal("[PST:12,9]post.pst: feed rate must be positive [NCI:4]\nno tool change before the first move\n", TextOf(form.m_ERRFormView).Text);
        Assert.Contains("post.pst[PST:12,1][NCI:4]", form.m_stackView.stack.Items.Cast<string>());
        Assert.Equal(new[] { "x", "y", "z", "feed" }, form.m_listsView.ListViewVariables.Items.Cast<ListViewItem>().Select(item => item.Text));
        // The splash window is gone once a session has run.
        Assert.False(Application.OpenForms.Cast<Form>().Any(f => f is Splash));

        // Row 4 is the "G1 X10 Y0 Z-1 F200" line; double-clicking it selects the PST line that
        // wrote it and the NCI record it came from.
        nc.Items[4].Selected = true;
        Raise(nc, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
        Assert.Equal("out \"G1 X\" x \" Y\" y \" Z\" z \" F\" feed", TextOf(form.m_PSTView).SelectedText);
        Assert.Equal("feed 10 0 -1 200", TextOf(form.m_NCIView).SelectedText);
    }

    [Fact]
    public void ASecondRunShowsItsRowsOnANewSelectedTabAndADoubleClickOnTheOlderTabJumps()
    {
        Replay(SampleRun());
        TabControl tabs = (TabControl)form.m_NCFormView.Controls.Find("tabControlFocusedView", true)[0];
        int runs = tabs.TabPages.Count;
        Replay(SampleRun());
        Assert.Equal(runs + 1, tabs.TabPages.Count);
        TabPage shown = tabs.TabPages.Cast<TabPage>().Single(page => page.Visible);
        // The newest run goes in at index 0 and is the selected and only visible page, holding all
        // 9 rows.
        Assert.Same(tabs.TabPages[0], tabs.SelectedTab);
        Assert.Same(tabs.SelectedTab, shown);
        Assert.Equal(9, ((ListView)shown.Controls[0]).Items.Count);

        // The older run is now at index 1, and its rows still jump to their NCI lines.
        tabs.SelectedIndex = 1;
        ListView older = (ListView)tabs.TabPages[1].Controls[0];
        older.Items[4].Selected = true;
        Raise(older, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
        Assert.Equal("feed 10 0 -1 200", TextOf(form.m_NCIView).SelectedText);
    }

    [Fact]
    public void DoubleClicksOnAnErrorAndAHistoryEntryJumpAndOnesWithNoPostLocationMoveNothing()
    {
        Replay(SampleRun());
        RichTextBox errors = TextOf(form.m_ERRFormView);
        RichTextBox pst = TextOf(form.m_PSTView), nci = TextOf(form.m_NCIView);

        // A caret inside the first error's text jumps to its post location and its NCI record.
        errors.Select(3, 0);
        Raise(errors, "OnDoubleClick", EventArgs.Empty);
        Assert.Equal("fail \"feed rate must be positive\"", pst.SelectedText);
        Assert.Equal("feed 10 10 -1 0", nci.SelectedText);

        // A history entry holding both a PST and an NCI place jumps both views.
        form.m_stackView.stack.SelectedItem = "post.pst[PST:8,1][NCI:5]";
        Raise(form.m_stackView.stack, "OnDoubleClick", EventArgs.Empty);
        Assert.Equal("    out \"G0 X\" x \" Y\" y \" Z\" z", pst.SelectedText);
        Assert.Equal("rapid 10 10 5", nci.SelectedText);

        // The added "post.pst" entry and the second error carry no PST or NCI place, so both
        // double-clicks leave the earlier selections unchanged.
        form.m_stackView.stack.SelectedIndex = form.m_stackView.stack.Items.Add("post.pst");
        Raise(form.m_stackView.stack, "OnDoubleClick", EventArgs.Empty);
        errors.Select(errors.Text.IndexOf("no tool"), 0);
        Raise(errors, "OnDoubleClick", EventArgs.Empty);
        Assert.Equal("    out \"G0 X\" x \" Y\" y \" Z\" z", pst.SelectedText);
        Assert.Equal("rapid 10 10 5", nci.SelectedText);
    }
}
