/*
 * Runs an add-in's file, print, display, view, prompt, undo, spreadsheet, shell, registry and
 * dialog calls against the host and checks what comes back. xUnit makes a new instance for each
 * test, so each test gets a fresh temporary folder from the constructor and loses it in Dispose.
 * Tests that change shared host state, such as the current part, the construction plane or the
 * selected operations, put it back before they end, because every test works on the same host.
 * Answer lets a test reply to a modal message box on the thread that shows it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorriria.App.Exceptions;
using Dorriria.Curves;
using Dorriria.IO;
using Dorriria.IO.Types;
using Dorriria.Math;
using Dorriria.Database;
using Dorriria.Operations;
using Dorriria.Support;
using Dorriria.Support.Types;
using Dorriria.Database.Types;
using Microsoft.Win32;
using Xunit;

public class DorririaFilesDisplayTests : IDisposable
{
    /// <summary>
    /// The N format writes the Guid as 32 hex digits with no separators, so each instance's folder
    /// name is unique.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "dorriria-" + Guid.NewGuid().ToString("N"));

    public DorririaFilesDisplayTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        // Recursive, so everything a test saved there is removed with the folder.
        Directory.Delete(folder, true);
    }

    [Fact]
    public void APartFileHoldsThePartWhichOpenReplacesOrMergesAndNewEmpties()
    {
        string part = Path.Combine(folder, "bracket" + FileManager.PartExtension), library = Path.Combine(folder, "holes" + CFile.library_extension);
        string other = Path.Combine(folder, "plate" + FileManager.PartExtension);
        Assert.Equal(".MCX-6", FileManager.PartExtension);
        Assert.True(FileManager.New());
        LineGeometry line = new LineGeometry(new Point3D(0, 0, 0), new Point3D(10, 0, 0));
        Assert.True(line.Commit());
        // New(true) refuses while the part has unsaved changes. Here it returns false and the
        // committed line stays, to be saved below.
        Assert.False(FileManager.New(true));
        ContourOperation contour = new ContourOperation { Name = "EDGE" };
        contour.SetChainArray(new[] { new Chain(new CurveGeometry[] { line }) });
        Assert.True(contour.Commit());
        Assert.True(FileManager.SaveAs(part, true));
        Assert.Equal(0, CRepos.save_bitmap_in_file);
        // The saved file opens with the expected header and thumbnail lines, and the part name is
        // taken from the file name without its extension.
        Assert.Equal(new[] { "DORRIRIA PART", "thumbnail" }, File.ReadAllLines(part).Take(2));
        Assert.Equal("bracket", CParamRec.part_name);
        Assert.True(FileManager.SaveAs(library));
        // Saving as a library leaves the current file name on the part saved before.
        Assert.Equal(part, FileManager.CurrentFileName);

        Assert.True(FileManager.New());
        Assert.Empty(SearchManager.GetGeometry());
        Assert.Empty(SearchManager.GetOperations());
        Assert.Equal("", FileManager.CurrentFileName);
        Assert.True(new LineGeometry(new Point3D(5, 5, 0), new Point3D(5, 9, 0)).Commit());
        // A second part with a different line, so the Open below can show that opening replaces
        // the contents rather than adding to them.
        Assert.True(FileManager.SaveAs(other));
        Assert.True(FileManager.Open(part));
        LineGeometry back = Assert.IsType<LineGeometry>(Assert.Single(SearchManager.GetGeometry()));
        Assert.Equal(new Point3D(10, 0, 0), back.EndPoint2);
        ContourOperation opened = Assert.IsType<ContourOperation>(Assert.Single(SearchManager.GetOperations()));
        Assert.Equal("EDGE", opened.Name);
        // The opened operation's chain refers to the opened line by its ID, so the link between
        // operation and geometry survives the save and the open.
        Assert.Equal(back.GetGeometryID(), Assert.Single(Assert.Single(opened.m_Chains).Curves).GetGeometryID());
        Assert.Equal(part, FileManager.CurrentFileName);
        Assert.Equal("bracket", CParamRec.part_name);

        // Opening with merge adds the library's line and operation to what is already open, giving
        // two lines in all. The merged chain points at a new ID, not at the one already in the
        // part.
        Assert.True(FileManager.Open(false, library, true));
        Assert.Equal(2, SearchManager.GetGeometry().Length);
        ContourOperation merged = (ContourOperation)Assert.Single(SearchManager.GetOperations(), o => o.ID != opened.ID);
        Assert.NotEqual(back.GetGeometryID(), Assert.Single(Assert.Single(merged.m_Chains).Curves).GetGeometryID());
        Assert.False(FileManager.New(true));
        // A missing file fails to open and leaves the current name as the merge set it, the
        // library path.
        Assert.False(FileManager.Open(Path.Combine(folder, "missing.MCX-6")));
        Assert.Equal(library, FileManager.CurrentFileName);
        // Once saved, the part has no pending changes, so New(true) succeeds and leaves an empty
        // part.
        Assert.True(FileManager.SaveAs(part));
        Assert.True(FileManager.New(true));
    }

    [Fact]
    public void APartIsPrintedAndTheScreenSavedAsABitmap()
    {
        string bitmap = Path.Combine(folder, "screen.bmp");
        FileManager.New();
        // A part that was never saved has no file name, and PrintDirect refuses it.
        Assert.False(FileManager.PrintDirect());
        Assert.True(FileManager.SaveAs(Path.Combine(folder, "plate.MCX-6")));
        CFile.Printed.Clear();
        Assert.True(FileManager.PrintDirect());
        FileManager.Print();
        // PrintDirect and Print each record the current file name once.
        Assert.Equal(new[] { FileManager.CurrentFileName, FileManager.CurrentFileName }, CFile.Printed);
        Assert.True(FileManager.SaveToBitmap(bitmap));
        using (Bitmap saved = new Bitmap(bitmap))
        {
            Assert.Equal(new Size(160, 120), saved.Size);
        }
        // A path inside folders that do not exist makes the save return false rather than throw.
        Assert.False(FileManager.SaveToBitmap(Path.Combine(folder, "no", "such", "folder.bmp"), false));
        FileManager.New();
    }
    [Fact]
    public void DisplayFlagsAndGradientColoursReadBackAndCommandsReachTheHost()
    {
        GraphicsManager.ViewAxesOn = true;
        GraphicsManager.WCSAxesOn = false;
        GraphicsManager.ToolpathDisplayOn = true;
        GraphicsManager.GradientBackground = (GradientOption)2;
        GraphicsManager.GradientBackgroundStartColor = 0x00FF8040;
        GraphicsManager.GradientBackgroundEndColor = 0x00102030;
        Assert.True(GraphicsManager.ViewAxesOn);
        Assert.False(GraphicsManager.WCSAxesOn);
        Assert.True(GraphicsManager.ToolpathDisplayOn);
        Assert.Equal((GradientOption)2, GraphicsManager.GradientBackground);
        Assert.Equal(0x00FF8040, GraphicsManager.GradientBackgroundStartColor);
        Assert.Equal(0x00102030, GraphicsManager.GradientBackgroundEndColor);

        // Cleared first so only the commands issued below are compared. The plain FitScreen sends
        // fit, and the two-point one sends each point's x and y in order. Repaint(true) sends
        // rebuild and Repaint() sends repaint.
        Module1.GraphicsCommands.Clear();
        GraphicsManager.FitScreen();
        GraphicsManager.FitScreen(new Point2D(-1.5, 10), new Point2D(20, 0));
        GraphicsManager.Repaint(true);
        GraphicsManager.Repaint();
        GraphicsManager.SetFocusToGraphicsWindow();
        Assert.Equal(new[] { "fit", "fit -1.5 10 20 0", "rebuild", "repaint", "focus" }, Module1.GraphicsCommands);
    }

    [Fact]
    public void AViewConversionGoesThereAndBack()
    {
        // The default construction plane is the Top view, which does not count as 3D; the Front
        // view does.
        Assert.False(ViewManager.IsConstructionView3D());
        Assert.Equal((short)GraphicsViewType.Top, ViewManager.GraphicsView.ViewNumber);
        ViewManager.CPlane = SearchManager.GetSystemView(GraphicsViewType.Front);
        try
        {
            Assert.True(ViewManager.IsConstructionView3D());
            Assert.Equal((short)GraphicsViewType.Front, ViewManager.CPlane.ViewNumber);
            Point3D world = ViewManager.ConvertToWorldCoordinates(new Point3D(1, 2, 3));
            // In the Front view, view x stays world x, view y becomes world z, and view z becomes
            // minus world y. So (1, 2, 3) gives (1, -3, 2), and converting back returns the
            // starting point.
            Assert.Equal(new Point3D(1, -3, 2), world);
            Assert.Equal(new Point3D(1, 2, 3), ViewManager.ConvertToViewCoordinates(world));
            Point3D iso = ViewManager.ConvertToViewCoordinates(world, (short)GraphicsViewType.Isometric);
            // Converting to the isometric view and back gives the same world point.
            Assert.Equal(world, ViewManager.ConvertToWorldCoordinates(iso, (short)GraphicsViewType.Isometric));
        }
        finally
        {
            // Put back to Top so later tests see the default plane.
            ViewManager.CPlane = SearchManager.GetSystemView(GraphicsViewType.Top);
        }
        // A view number with no view behind it throws IDNotFoundException.
        Assert.Throws<IDNotFoundException>(() => ViewManager.ConvertToViewCoordinates(new Point3D(), 999));
    }

    [Fact]
    public void ThePromptAreaAndTheMessageLogActionLiveInTheHost()
    {
        PromptManager.Clear();
        PromptManager.WriteString("depth ");
        PromptManager.WriteInteger(70000);
        PromptManager.WriteString(" at ");
        PromptManager.WriteDouble(3.14159);
        // The pieces are joined in order. 70000 shows as 4464 (70000 − 65536), and 3.14159 shows
        // with four decimals as 3.1416.
        Assert.Equal("depth 4464 at 3.1416", CRepos.prompt_text);
        PromptManager.Clear();
        Assert.Equal("", CRepos.prompt_text);

        EventManager.SetLogReportAction((MessageLogAction)2);
        Assert.Equal((MessageLogAction)2, EventManager.GetLogReportAction());
        EventManager.SetLogReportAction((MessageLogAction)0);
    }

    [Fact]
    public void AnUndoTransactionStartsOnceGoesBackAndEnds()
    {
        Assert.True(UndoManager.StartTransaction());
        // A second start while a transaction is active returns false.
        Assert.False(UndoManager.StartTransaction());
        // Reset steps back once, counted in undo_steps_back, and keeps the transaction active
        // until Commit ends it.
        UndoManager.ResetTransaction();
        Assert.True(UndoManager.IsTransactionActive());
        Assert.Equal(1, Module1.undo_steps_back);
        UndoManager.CommitTransaction();
        Assert.False(UndoManager.IsTransactionActive());
        // Once a transaction has ended a new one can start, and Cancel ends it too.
        Assert.True(UndoManager.StartTransaction());
        UndoManager.CancelTransaction();
        Assert.False(UndoManager.IsTransactionActive());
    }

    [Fact]
    public void ASpreadsheetIsWrittenSavedReopenedAndReadBack()
    {
        string book = Path.Combine(folder, "cuts.xlsx");
        // The book does not exist yet, yet opening it succeeds. Write then stores a double, an int
        // and a string.
        Assert.True(ExcelFileManager.OpenFile(book));
        ExcelFileManager.Write("A1", 2.5);
        ExcelFileManager.Write("B1", 42);
        ExcelFileManager.Write("C1", "pocket");
        ExcelFileManager.SaveFile(book);
        ExcelFileManager.CloseFile();
        string value = "";
        // After CloseFile no book is open, so Read fails.
        Assert.False(ExcelFileManager.Read("A1", ref value));

        Assert.True(ExcelFileManager.OpenFile(book));
        // Preset to 16 spaces before each numeric read; 2.5 and 42 come back with no padding left.
        value = new string(' ', 16);
        Assert.True(ExcelFileManager.Read("A1", ref value));
        Assert.Equal("2.5", value);
        value = new string(' ', 16);
        Assert.True(ExcelFileManager.Read("B1", ref value));
        Assert.Equal("42", value);
        // A three-character string still receives all six letters of pocket, so the value read is
        // not cut to the length passed in.
        value = "abc";
        Assert.True(ExcelFileManager.Read("C1", ref value));
        Assert.Equal("pocket", value);
        ExcelFileManager.CloseFile();
    }

    [Fact]
    public void AShellCommandWritesAFile()
    {
        string output = Path.Combine(folder, "o.txt");
        // Double quotes keep hi there as one piece and single quotes keep the path whole. Trim
        // removes the line end that echo writes.
        ExternalAppsManager.RunShellCommand("echo \"hi there\" > '" + output + "'", true);
        Assert.Equal("hi there", File.ReadAllText(output).Trim());
    }

    [Fact]
    public void TheRegistryAndTheConfigurationAreReached()
    {
        string key = RegistryManager.DorririaKey();
        string vendorKey = key.Substring(0, key.LastIndexOf('\\'));
        // The parent of the product key is deleted first, with no error if it is missing, so the
        // version reads as not installed.
        Registry.LocalMachine.DeleteSubKeyTree(vendorKey, false);
        Assert.Equal("Dorriria not installed", RegistryManager.LastInstalledVersion());
        try
        {
            using (RegistryKey vendor = Registry.LocalMachine.CreateSubKey(vendorKey))
            {
                // Once LastInstalledVersion is set under the parent key, that value is what comes
                // back.
                vendor.SetValue("LastInstalledVersion", "X6");
            }
            Assert.Equal("X6", RegistryManager.LastInstalledVersion());
        }
        finally
        {
            // Deleted again so no key from the test is left behind.
            Registry.LocalMachine.DeleteSubKeyTree(vendorKey, false);
        }

        Assert.Equal(ProductType.ErrorType, RegistryManager.GetCurrentProduct());
        Configuration.Recorded.Clear();
        RegistryManager.ReloadConfigurationFile();
        RegistryManager.ChangeConfiguration(true, (ConfigurationChangeType)3, false);
        // Each call is recorded once, in order; the bools appear as 1 and 0 and the change type as
        // its number.
        Assert.Equal(new[] { "reload", "change metric=1 type=3 regenerate=0" }, Configuration.Recorded);
        RegistryVariable.Variables["post"] = "mill";
        // Freeing the variable registry empties the whole Variables dictionary.
        RegistryVariableManager.FreeVariableRegistry();
        Assert.Empty(RegistryVariable.Variables);
    }

    /// <summary>
    /// Shows a message box through show, and answers it as a person would: a timer on the same
    /// thread clicks the button whose text is answer on the shown modal box (other tests' windows
    /// may still be open). Returns the box's title, or null when the box had no such button (it
    /// is then closed after ten seconds).
    /// </summary>
    internal static string Answer(string answer, Action show)
    {
        // Set only when the button is clicked, so it stays null when the box is closed for lack of
        // that button.
        string title = null;
        // Counts the ticks on which a box was up but had no matching button. 100 ticks at 100 ms
        // make the ten seconds before the box is closed.
        int ticks = 0;
        using (Timer timer = new Timer { Interval = 100 })
        {
            // A forms timer ticks on this thread, through the message loop the modal box runs
            // while show blocks.
            timer.Tick += (sender, e) =>
            {
                // Takes the last visible modal form, which passes over other tests' windows that
                // are open but not modal.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                Button button = box == null ? null : box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                // While no box is shown yet, the tick returns without counting.
                if (box == null || (button == null && ++ticks < 100))
                {
                    return;
                }
                // Stopped before acting, so no further tick reaches a box that is closing.
                timer.Stop();
                if (button == null)
                {
                    box.Close();
                    return;
                }
                // Read before the click, because the click closes the box.
                title = box.Text;
                button.PerformClick();
            };
            // Started before show, since show does not return until the box is closed.
            timer.Start();
            show();
        }
        return title;
    }

    [Fact]
    public void MessageBoxesGiveThePersonsAnswer()
    {
        // Starts at Okay, which differs from every answer expected below, so each assertion sees
        // the value that the click set.
        DialogReturnType result = DialogReturnType.Okay;
        Assert.Equal("Keep?", Answer("No", () => result = DialogManager.YesNo("Keep the chain?", "Keep?")));
        Assert.Equal(DialogReturnType.No, result);
        Answer("Yes", () => result = DialogManager.YesNo("Keep the chain?", "Keep?"));
        Assert.Equal(DialogReturnType.Yes, result);
        Answer("Cancel", () => result = DialogManager.YesNoCancel("Save first?", "Save"));
        Assert.Equal(DialogReturnType.Cancel, result);
        Answer("No", () => result = DialogManager.YesNoCancel("Save first?", "Save"));
        Assert.Equal(DialogReturnType.No, result);
        // Error and Exception put a prefix before the title: Error: before the caption, and
        // Exception: before the exception's Name.
        Assert.Equal("Error: Post", Answer("OK", () => DialogManager.Error("No post", "Post")));
        Assert.Equal("Exception: " + new IDNotFoundException().Name, Answer("OK", () => DialogManager.Exception(new IDNotFoundException())));
        Assert.Equal("Done", Answer("OK", () => DialogManager.OK("Posted", "Done")));
    }

    [Fact]
    public void TheHostsOwnDialogsRunAndANullToEditIsRefused()
    {
        Module1.DialogsRun.Clear();
        DialogManager.RunToolManager();
        Assert.Equal(new[] { "tool manager" }, Module1.DialogsRun);
        // Each editing dialog refuses null with NullParameterEditingDialogException.
        Assert.Throws<NullParameterEditingDialogException>(() => DialogManager.EditTool(null));
        Assert.Throws<NullParameterEditingDialogException>(() => DialogManager.EditOperation(null));
        Assert.Throws<NullParameterEditingDialogException>(() => DialogManager.EditOperationGeometry(null));
        Assert.Throws<NullParameterEditingDialogException>(() => DialogManager.EditCommonParameters(null));

        MachineDefManager.CreateMillMachineGroup();
        Operation pocket = new PocketOperation(), contour = new ContourOperation();
        Assert.True(pocket.Commit() && contour.Commit());
        // Contour is selected first. After the dialog returns Okay, only pocket, the operation
        // edited, is selected.
        OperationsManager.SelectOperations(new[] { contour });
        Assert.Equal(DialogReturnType.Okay, DialogManager.EditCommonParameters(new[] { pocket }));
        Assert.Equal(pocket.ID, Assert.Single(SearchManager.GetOperations(true)).ID);
        // An answer of 0 makes the dialog return Cancel; finally sets it back to 1 and clears the
        // selection.
        Module1.dialog_answer = 0;
        try
        {
            Assert.Equal(DialogReturnType.Cancel, DialogManager.EditCommonParameters(new[] { pocket }));
        }
        finally
        {
            Module1.dialog_answer = 1;
            OperationsManager.UnSelectAllOperations();
        }
        // Every EditCommonParameters call is recorded, the cancelled one included.
        Assert.Equal(new[] { "tool manager", "common parameters", "common parameters" }, Module1.DialogsRun);
    }
}
