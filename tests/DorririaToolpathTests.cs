/*
 * Integration tests drive the CAM API end to end. They build chains of committed lines and create
 * pocket, drill, contour and engrave operations, tools and groups. These are committed, read back
 * through SearchManager, and posted to NC files whose text is checked. Commit must succeed before
 * an item can be found or posted, so tests assert on it first. The managers are static, so
 * selection is cleared around each use, and Post gives every call a fresh temporary folder so
 * OP<ID>.NC names never meet files from another test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorriria.App.Exceptions;
using Dorriria.Curves;
using Dorriria.Database;
using Dorriria.Database.Types;
using Dorriria.IO;
using Dorriria.IO.Types;
using Dorriria.Math;
using Dorriria.Operations;
using Dorriria.Operations.Types;
using Dorriria.Support;
using Dorriria.Tools;
using Xunit;

public class DorririaToolpathTests
{
    /// <summary>
    /// Joins consecutive corners into line segments, so n corners give n − 1 lines; it needs at
    /// least two corners to make a segment. Each segment is committed before the chain is built.
    /// </summary>
    static Chain Chain(params Point3D[] corners)
    {
        CurveGeometry[] lines = new CurveGeometry[corners.Length - 1];
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = new LineGeometry(corners[i], corners[i + 1]);
            Assert.True(lines[i].Commit());
        }
        return new Chain(lines);
    }

    /// <summary>
    /// Posts into a new folder; returns each NC file's text by the file's name.
    /// </summary>
    static Dictionary<string, string> Post(Action<string> post)
    {
        // A GUID in the folder name keeps each call's folder unique.
        string folder = Path.Combine(Path.GetTempPath(), "DorririaPost" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            post(folder);
            // Only *.NC files are read, keyed by file name, and they are read inside the try so
            // that the texts are in memory before the folder is removed.
            return Directory.GetFiles(folder, "*.NC").ToDictionary(Path.GetFileName, File.ReadAllText);
        }
        finally
        {
            // A recursive delete removes the folder together with the files written into it.
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void APocketIsCutAlongItsChainWhicheverWayEachSideWasDrawn()
    {
        PocketOperation pocket = new PocketOperation();
        // Whichever direction each side was drawn in, the posted moves must follow the chain in
        // order and close back at X0 Y0, as the expected text below shows.
        pocket.SetChainArray(new[] { new Chain(new CurveGeometry[] { DorririaGeometryTests.CommittedLine(20, 0, 0, 0),
            DorririaGeometryTests.CommittedLine(20, 0, 20, 20), DorririaGeometryTests.CommittedLine(0, 0, 20, 20) }) });
        Assert.True(pocket.Commit());
        // Assert.Single requires exactly one NC file, one for the single posted operation.
        string nc = Assert.Single(Post(folder => OperationsManager.PostOperations(new Operation[] { pocket }, folder))).Value;
        Assert.Contains("G0 X0 Y0 Z0\nG1 X20 Y0 Z0\nG1 X20 Y20 Z0\nG1 X0 Y0 Z0\nM30", nc);
    }

    [Fact]
    public void PostAllOperationsPostsOnlyTheSelectedOnes()
    {
        Operation left = new EngraveOperation(), chosen = new EngraveOperation();
        Assert.True(left.Commit() && chosen.Commit());
        // Selection is shared static state, so it is cleared before selecting and again at the
        // end.
        OperationsManager.UnSelectAllOperations();
        OperationsManager.SelectOperations(new[] { chosen });
        // Only the selected operation's file, named OP plus its ID plus .NC, is written.
        Assert.Equal(new[] { "OP" + chosen.ID + ".NC" }, Post(folder => OperationsManager.PostAllOperations(folder, false)).Keys);
        OperationsManager.UnSelectAllOperations();
    }

    [Fact]
    public void DrillPointsGivenThroughTheSetterKeepTheirDepths()
    {
        // The point list is given through the DrillPoints setter rather than added to the default
        // list; its depth of -12.5 must appear as the G81 Z value.
        DrillOperation drill = new DrillOperation { DrillPoints = new ArrayList { new DrillPoint(new Point3D(5, 5, 0), -12.5, 2) } };
        Assert.True(drill.Commit());
        string nc = Assert.Single(Post(folder => OperationsManager.PostOperations(new Operation[] { drill }, folder))).Value;
        Assert.Contains("G81 X5 Y5 Z-12.5\n", nc);
    }

    [Fact]
    public void AToolIsCommittedFoundByGetToolsAndByItsNumberAndEdited()
    {
        // The tool is searched for under the active machine group made here.
        MachineDefManager.CreateMillMachineGroup();
        int machine = GroupManager.GetActiveMachineGroup().ID;
        // Diameter 0.5, number 41 and the name are read back from the found tool below.
        Tool tool = new EndMillFlatTool(0.5, 0, 41, 41, 41, 3, 1, 1.5, "1/2 FLAT");
        Assert.True(tool.Commit());

        Tool found = Assert.Single(SearchManager.GetTools(machine), t => t.Number == 41);
        Assert.IsType<EndMillFlatTool>(found);
        Assert.Equal(0.5, found.Diameter);
        Assert.Equal("1/2 FLAT", found.Name);
        // Searching by type keeps a flat end mill out of the drill results, but the EndMillFlat
        // search reports one.
        Assert.DoesNotContain(SearchManager.GetTools(ToolType.Drill), t => t.Number == 41);
        Assert.True(SearchManager.IsAnyTools(ToolType.EndMillFlat));
        // Editing a committed tool returns Okay, while a new, uncommitted DrillTool returns
        // Cancel.
        Assert.Equal(DialogReturnType.Okay, DialogManager.EditTool(found));
        Assert.Equal(DialogReturnType.Cancel, DialogManager.EditTool(new DrillTool()));
    }

    [Fact]
    public void AContourWithAChainOfCommittedLinesIsCommittedFoundAndKeepsItsSubtypeRules()
    {
        // flat stays at Z 0 and ramp drops to Z -1, so any array that contains ramp is not 2D.
        Chain flat = Chain(new Point3D(0, 0, 0), new Point3D(2, 0, 0), new Point3D(2, 1, 0));
        Chain ramp = Chain(new Point3D(0, 0, 0), new Point3D(2, 0, -1));
        Assert.True(ChainManager.IsChainArray2D(new[] { flat }));
        Assert.False(ChainManager.IsChainArray2D(new[] { flat, ramp }));

        // Basic3D is set before any chain exists; giving the contour a 2D chain resets the subtype
        // to Basic.
        ContourOperation contour = new ContourOperation { Name = "OUTSIDE", ContourSubtype = ContourSubtypeType.Basic3D };
        contour.SetChainArray(new[] { flat });
        Assert.Equal(ContourSubtypeType.Basic, contour.ContourSubtype);
        // With a 2D chain, a 3D subtype is refused with Contour3DSubtypeException.
        Assert.Throws<Contour3DSubtypeException>(() => contour.ContourSubtype = ContourSubtypeType.Chamfer3D);
        contour.ContourSubtype = ContourSubtypeType.Ramp;
        Assert.True(contour.Commit());

        ContourOperation found = (ContourOperation)Assert.Single(SearchManager.GetOperations(OperationType.Contour), o => o.ID == contour.ID);
        Assert.Equal("OUTSIDE", found.Name);
        // Clearing the chains and calling Retrieve reloads them from the database, so the 3D
        // subtype is refused again.
        found.SetChainArray(null);
        Assert.True(found.Retrieve());
        Assert.Throws<Contour3DSubtypeException>(() => found.ContourSubtype = ContourSubtypeType.Basic3D);

        found.ContourSubtype = ContourSubtypeType.Chamfer;
        // Switching to the 3D ramp chain resets the subtype to Basic, and Oscillate is then
        // refused with Contour2DSubtypeException.
        found.SetChainArray(new[] { ramp });
        Assert.Equal(ContourSubtypeType.Basic, found.ContourSubtype);
        Assert.Throws<Contour2DSubtypeException>(() => found.ContourSubtype = ContourSubtypeType.Oscillate);
        Assert.True(found.Commit());
        // Reading the contour again after the commit shows the 3D chain was stored.
        ContourOperation again = (ContourOperation)Assert.Single(SearchManager.GetOperations(OperationType.Contour), o => o.ID == contour.ID);
        Assert.False(ChainManager.IsChainArray2D(again.m_Chains));
    }

    [Fact]
    public void ADrillOperationKeepsItsPointsAndToolAndCannotUpdateFromADeletedTool()
    {
        Tool drill = new DrillTool(0.25, 0, 42, 42, 42, 2, 1, 1, "1/4 DRILL");
        Assert.True(drill.Commit());
        DrillOperation op = new DrillOperation { Tool = drill };
        op.DrillPoints.Add(new DrillPoint(new Point3D(1, 2, 0), -0.5, 0.1));
        // The second point uses the constructor's default depth; only the first point's values are
        // checked.
        op.DrillPoints.Add(new DrillPoint(new Point3D(3, 4, 0)));
        Assert.True(op.Commit());

        // GetOperations(tool) finds the operations using that tool, and Single proves only this
        // one does.
        DrillOperation found = (DrillOperation)Assert.Single(SearchManager.GetOperations(drill));
        Assert.Equal(42, found.Tool.Number);
        DrillPoint first = (DrillPoint)found.DrillPoints[0];
        Assert.Equal(2, found.DrillPoints.Count);
        Assert.Equal(new Point3D(1, 2, 0), first.PointData);
        Assert.Equal(-0.5, first.Depth);

        // After the tool is read back by ID and deleted, updating operations from it returns
        // false.
        Assert.True(Tool.ReadTool(drill.GetToolID()).Delete());
        Assert.False(OperationsManager.UpdateAllOperationsFromTool(drill));
    }

    [Fact]
    public void OperationsUpdatedFromTheirToolAndPostedWriteAnNCFileEach()
    {
        Tool mill = new EndMillFlatTool(0.5, 0, 44, 44, 44, 3, 1, 1.5, "POST MILL");
        Assert.True(mill.Commit());
        DrillOperation drill = new DrillOperation { Tool = mill };
        drill.DrillPoints.Add(new DrillPoint(new Point3D(1.5, 2, 0), -0.25, 0.1));
        ContourOperation contour = new ContourOperation { Tool = mill };
        contour.SetChainArray(new[] { Chain(new Point3D(0, 0, 0), new Point3D(2.5, 0, 0)) });
        Assert.True(drill.Commit() && contour.Commit());
        // Renumbering and recommitting the tool, then updating the operations from it, is what
        // makes both posted files say T45 rather than 44.
        mill.Number = 45;
        Assert.True(mill.Commit());
        Assert.True(OperationsManager.UpdateAllOperationsFromTool(mill));

        OperationsManager.SelectOperations(new Operation[] { drill, contour });
        Assert.Contains(SearchManager.GetOperations(true), o => o.ID == contour.ID);
        OperationsManager.UnSelectAllOperations();
        // Nothing is selected at this point, yet PostOperations still writes both operations it is
        // given.
        Dictionary<string, string> posted = Post(folder => OperationsManager.PostOperations(new Operation[] { drill, contour }, folder));
        Assert.False(SearchManager.IsAnyOperations(true));

        Assert.Equal(2, posted.Count);
        // Each file changes to tool 45 before its first move.
        Assert.Contains("T45 M6\nG81 X1.5 Y2 Z-0.25\n", posted["OP" + drill.ID + ".NC"]);
        Assert.Contains("T45 M6\nG0 X0 Y0 Z0\nG1 X2.5 Y0 Z0\n", posted["OP" + contour.ID + ".NC"]);

        OperationsManager.PostName = "MILL.PST";
        Assert.Null(OperationsManager.PostName);
    }

    [Fact]
    public void AnOperationOfASavedPartIsImportedByItsIDOrName()
    {
        // The file gets the part extension so it can be saved and imported as a part.
        string part = Path.Combine(Path.GetTempPath(), "DorririaImport" + Guid.NewGuid().ToString("N") + FileManager.PartExtension);
        try
        {
            EngraveOperation engrave = new EngraveOperation { Name = "ENGRAVE LOGO" };
            Assert.True(engrave.Commit());
            Assert.True(FileManager.SaveAs(part));

            Operation byName = OperationsManager.ImportOperation(part, "ENGRAVE LOGO");
            // Importing by name and importing by ID each add a copy with a new ID, so together
            // with the original there are three operations with that name.
            Operation byID = OperationsManager.ImportOperation(part, engrave.ID, true);
            Assert.IsType<EngraveOperation>(byName);
            Assert.NotEqual(engrave.ID, byName.ID);
            Assert.Equal("ENGRAVE LOGO", byID.Name);
            Assert.Equal(3, SearchManager.GetOperations(OperationType.Engrave).Count(o => o.Name == "ENGRAVE LOGO"));
            // An unknown name gives null rather than an exception.
            Assert.Null(OperationsManager.ImportOperation(part, "NO SUCH OPERATION"));
        }
        finally
        {
            File.Delete(part);
        }
    }

    [Fact]
    public void AGroupIsMadeNamedAndFoundAndAnUnknownGroupThrows()
    {
        // GetOperations(group.ID) below finds the pocket committed after this group was made.
        Group group = GroupManager.NewGroup("FINISHING", ProductType.Mill);
        Operation op = new PocketOperation();
        Assert.True(op.Commit());
        Assert.Equal(op.ID, Assert.Single(SearchManager.GetOperations(group.ID)).ID);
        Assert.Equal(group.ID, Assert.Single(SearchManager.GetGroups("FINISHING")).ID);
        Assert.True(SearchManager.IsAnyGroups(ProductType.Mill));

        // Creating a lathe machine group makes the current group a lathe whose name starts with
        // "Machine Group-".
        MachineDefManager.CreateLatheMachineGroup();
        Assert.True(MachineDefManager.IsCurrentMachineGroupLathe());
        Assert.False(MachineDefManager.IsCurrentMachineGroupMill());
        Assert.StartsWith("Machine Group-", GroupManager.GetActiveMachineGroup().Name);

        // DeleteGroup takes the group by ref. Afterwards its name matches no group, and building a
        // Group from a negative ID or the deleted name throws InvalidGroupIDException.
        GroupManager.DeleteGroup(ref group);
        Assert.False(SearchManager.IsAnyGroups("FINISHING"));
        Assert.Throws<InvalidGroupIDException>(() => new Group(-5));
        Assert.Throws<InvalidGroupIDException>(() => new Group("FINISHING"));
    }
}
