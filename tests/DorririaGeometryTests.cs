/*
 * Exercises geometry, levels, views and geometry search through the add-in API, against the host's
 * one shared part. Each test picks its own level numbers and coordinates, so what it finds can
 * only be what it made. Some tests write entity records straight into the host's table, through
 * store_ent or by changing a stored record. This sets up arcs, a surface or selection states, and
 * the tests then check how search and the geometry classes read them back.
 */
using Dorriria.App.Exceptions;
using Dorriria.Curves;
using Dorriria.Database;
using Dorriria.Database.Types;
using Dorriria.GeometryUtility;
using Dorriria.IO;
using Dorriria.Math;
using Dorriria.Solids;
using Dorriria.Support;
using Dorriria.Surfaces;
using Xunit;

#pragma warning disable 618 // the obsolete level calls are part of the API under test

/// <summary>
/// Geometry, levels and geometry search as an add-in uses them; each test works on levels and
/// coordinates of its own, as the host's part is shared.
/// </summary>
public class DorririaGeometryTests
{
    /// <summary>
    /// Lines and Arcs each switch on a different one of the mask's seven flags; All takes every
    /// selection state.
    /// </summary>
    private static readonly GeometryMask Lines = new GeometryMask(false, true, false, false, false, false, false);
    private static readonly GeometryMask Arcs = new GeometryMask(false, false, true, false, false, false, false);
    private static readonly SelectionMask All = new SelectionMask(true);

    /// <summary>
    /// Commits on the current main level and fails the test at once if the commit is refused.
    /// </summary>
    internal static LineGeometry CommittedLine(double x1, double y1, double x2, double y2)
    {
        LineGeometry line = new LineGeometry(new Point3D(x1, y1, 0), new Point3D(x2, y2, 0));
        Assert.True(line.Commit());
        return line;
    }

    [Fact]
    public void ALineIsCommittedFoundRetrievedUpdatedAndDeleted()
    {
        LevelsManager.SetMainLevel(7);
        LineGeometry line = CommittedLine(1, 2, 4, 6);

        // The committed line is found on level 7, the main level set above, with the same ID and
        // end points.
        LineGeometry found = Assert.IsType<LineGeometry>(Assert.Single(SearchManager.GetGeometry(Lines, All, 7)));
        Assert.Equal(line.GetGeometryID(), found.GetGeometryID());
        Assert.Equal(new Point3D(1, 2, 0), found.EndPoint1);
        Assert.Equal(new Point3D(4, 6, 0), found.EndPoint2);
        Assert.Empty(SearchManager.GetGeometry(Arcs, All, 7));
        Assert.True(SearchManager.IsAnyGeometry(Lines));

        found.Data = new Line3D(new Point3D(1, 2, 0), new Point3D(9, 9, 0));
        // Committing a retrieved line updates the stored entity. The first object reads the new
        // end point after Retrieve, and level 7 still holds a single line.
        Assert.True(found.Commit());
        Assert.True(line.Retrieve());
        Assert.Equal(new Point3D(9, 9, 0), line.EndPoint2);
        Assert.Single(SearchManager.GetGeometry(7));

        Assert.True(found.Delete());
        // Once the line is deleted, every object with that ID fails to validate, retrieve or
        // delete, including a new one built from the ID.
        Assert.False(line.Validate());
        Assert.False(line.Retrieve());
        Assert.False(line.Delete());
        Assert.Empty(SearchManager.GetGeometry(7));
        Assert.False(new LineGeometry(line.m_ID).Validate());
    }

    [Fact]
    public void TheSelectionAndLevelFiltersEachNarrowASearch()
    {
        LevelsManager.SetMainLevel(30);
        CommittedLine(30, 4, 30, 5);
        LineGeometry selected = CommittedLine(30, 0, 30, 1), blanked = CommittedLine(30, 2, 30, 3);
        LevelsManager.SetMainLevel(31);
        LineGeometry onLevel31 = CommittedLine(31, 0, 31, 1);
        SetSelectionState(selected, 1 | 4);
        // The selected and blanked lines differ only in selection state; the searches below tell
        // them apart by SelectionMask.
        SetSelectionState(blanked, 1 | 0x100);

        Assert.Equal(2, SearchManager.GetGeometry(30).Length); // "all" leaves out the blanked line
        Geometry found = Assert.Single(SearchManager.GetGeometry(new GeometryMask(true), new SelectionMask(true, true, false), 30));
        Assert.Equal(selected.m_ID, found.m_ID);
        found = Assert.Single(SearchManager.GetGeometry(new GeometryMask(true), new SelectionMask(true, false, true), 30));
        Assert.Equal(blanked.m_ID, found.m_ID);
        LevelsManager.SetLevelVisible(30, false);
        // A hidden level gives nothing to the plain search, while the mask with only its second
        // flag set still finds one line there.
        Assert.Empty(SearchManager.GetGeometry(30)); // nor lines on a hidden level
        Assert.Single(SearchManager.GetGeometry(new GeometryMask(true), new SelectionMask(false, true, false), 30));
        LevelsManager.SetLevelVisible(30, true);

        // Level -1, as the overloads without a level pass it, is the main level.
        found = Assert.Single(SearchManager.GetGeometry());
        Assert.Equal(onLevel31.m_ID, found.m_ID);
        // Only the main level, 31, is searched, so the selected line on level 30 does not count.
        Assert.False(SearchManager.IsAnyGeometry(new SelectionMask(true, true, false)));
        Assert.Empty(SearchManager.GetGeometry(0));
    }

    private static void SetSelectionState(Geometry geometry, int state)
    {
        // What a person selecting or blanking the entity in the graphics window does.
        NativeEntity record = Module1.entities[geometry.m_ID];
        record.sel = state;
        Module1.entities[geometry.m_ID] = record;
    }

    [Fact]
    public void LevelsAreNamedFoundByNameAndLevelSetAndShown()
    {
        Assert.True(LevelsManager.SetLevelName(21, "Walls"));
        Assert.True(LevelsManager.SetLevelSetName(22, "Walls"));
        Assert.True(LevelsManager.SetLevelName(23, "Walls"));
        Assert.True(LevelsManager.SetLevelSetName(23, "Building"));

        // With only "Walls", the levels named Walls and the level whose set is Walls are all
        // found; with the set name Building, only 23 matches.
        Assert.Equal(new[] { 21, 22, 23 }, LevelsManager.GetLevelNumbersByName("Walls", ""));
        Assert.Equal(new[] { 23 }, LevelsManager.GetLevelNumbersByName("", "Building"));
        Assert.Equal(new[] { 23 }, LevelsManager.GetLevelNumbersByName("Walls", "Building"));
        // Of several levels with one name, the lowest number, 21, is given.
        Assert.Equal(21, LevelsManager.GetLevelNumber("Walls"));
        Assert.Equal("Walls", LevelsManager.GetLevelName(23));
        Assert.Equal(-1, LevelsManager.SetMainLevel("Nowhere"));
        Assert.Equal(21, LevelsManager.SetMainLevel("Walls"));
        Assert.Equal(21, LevelsManager.GetMainLevel());

        int[] named = LevelsManager.GetLevelNumbersWithNames();
        Assert.Contains(21, named);
        // Level 22 has only a set name, so it is not among the levels with names, yet it is
        // active.
        Assert.DoesNotContain(22, named);
        Assert.Contains(22, LevelsManager.GetActiveLevelNumbers());

        // The return value is the number of levels changed: one level is in Building, and three
        // levels match Walls.
        Assert.Equal(1, LevelsManager.SetLevelSetsVisible("Building", false));
        Assert.False(LevelsManager.IsLevelVisible(23));
        Assert.True(LevelsManager.IsLevelVisible("Walls"));
        Assert.Equal(3, LevelsManager.SetLevelsVisible("Walls", false));
        Assert.False(LevelsManager.IsLevelVisible(21));
    }

    [Fact]
    public void ALevelNumberOutOfRangeIsRefusedAndChangesNothing()
    {
        LevelsManager.SetMainLevel(24);
        Assert.False(LevelsManager.SetLevelName(0, "Ground"));
        Assert.Empty(LevelsManager.GetLevelNumbersByName("Ground", ""));
        // Levels 0 and 0x10000 are refused, and the main level stays 24.
        Assert.False(LevelsManager.SetMainLevel(0x10000));
        Assert.Equal(24, LevelsManager.GetMainLevel());
    }

    [Fact]
    public void DuplicateLinesAreDeletedAndTouchingArcsCombined()
    {
        LevelsManager.SetMainLevel(40);
        LineGeometry first = CommittedLine(40, 0, 41, 0), same = CommittedLine(40, 0, 41, 0);
        LineGeometry reversed = CommittedLine(41, 0, 40, 0), other = CommittedLine(40, 0, 40, 1);

        // Lines with the same end points, in either direction, count as duplicates. The first line
        // committed stays, as does the line that differs.
        GeometryInteractionManager.DeleteDuplicates();
        Assert.Equal(2, SearchManager.GetGeometry(40).Length);
        Assert.True(first.Validate());
        Assert.True(other.Validate());
        Assert.False(same.Validate());
        Assert.False(reversed.Validate());

        // Two quarter arcs about (40, 40) that the host's part holds, meeting at (40, 41).
        StoreArc(41, 40, 40, 41);
        StoreArc(40, 41, 39, 40);
        // The two arcs meet at (40, 41) and become one arc from (41, 40) to (39, 40).
        GeometryInteractionManager.CombineArcsByViews();
        ArcGeometry arc = Assert.IsType<ArcGeometry>(Assert.Single(SearchManager.GetGeometry(Arcs, All, 40)));
        Assert.Equal(new Point3D(41, 40, 0), arc.EndPoint1);
        Assert.Equal(new Point3D(39, 40, 0), arc.EndPoint2);
    }

    private static unsafe void StoreArc(double x1, double y1, double x2, double y2)
    {
        // Writes an arc record straight into the host's table, centred on (40, 40), and expects
        // store_ent to return nonzero.
        NativeEntity arc = new NativeEntity { type = 4 };
        arc.e1.x = x1; arc.e1.y = y1; arc.e2.x = x2; arc.e2.y = y2;
        arc.c.x = 40; arc.c.y = 40;
        Assert.NotEqual(0, Module1.store_ent(&arc));
    }

    [Fact]
    public unsafe void ASurfaceOfThePartIsFoundEditedAndReadBack()
    {
        LevelsManager.SetMainLevel(50);
        LineGeometry axis = CommittedLine(50, 0, 50, 1);
        // A surface of revolution that the host's part holds, about that line.
        NativeEntity record = new NativeEntity { type = 0x100, subtype = 5 };
        record.srf.flags = 1;
        record.srf.value2 = 90;
        record.srf.curve1 = axis.m_ID;
        Assert.NotEqual(0, Module1.store_ent(&record));

        RevolvedSurface surface = Assert.IsType<RevolvedSurface>(Assert.Single(SearchManager.GetSurfaceGeometry(50)));
        Assert.True(surface.IsUClosed);
        Assert.Equal(90, surface.EndAngle);
        Assert.Equal(new Point3D(50, 1, 0), ((LineGeometry)surface.RevolutionAxisLine).EndPoint2);
        Assert.Null(surface.BaseCurve);

        surface.EndAngle = 180;
        surface.IsVClosed = true;
        // The edits are committed to the same record: a fresh search reads angle 180, both closed
        // flags and the same axis ID.
        Assert.True(surface.Commit());
        RevolvedSurface again = (RevolvedSurface)Assert.Single(SearchManager.GetSurfaceGeometry(50));
        Assert.Equal(180, again.EndAngle);
        Assert.True(again.IsUClosed && again.IsVClosed);
        Assert.Equal(axis.m_ID, again.RevolutionAxisLine.m_ID);
    }

    [Fact]
    public void TheViewsAreFoundAllOrByNumber()
    {
        // At least six views exist, and a number with no view gives an empty result rather than an
        // error.
        Assert.True(SearchManager.GetViews().Length >= 6);
        Assert.Equal(2, Assert.Single(SearchManager.GetViews(2)).ViewNumber);
        Assert.Equal(6, SearchManager.GetSystemView((Dorriria.IO.Types.GraphicsViewType)6).ViewNumber);
        Assert.Empty(SearchManager.GetViews(999));
    }

    [Fact]
    public void ASolidIsRefused()
    {
        // Creating a solid throws, and there is no solid geometry to find.
        Assert.Throws<SolidsNotAllowedException>(() => new BlockSolid());
        Assert.Empty(SearchManager.GetSolidGeometry());
        Assert.False(SearchManager.IsAnySolidGeometry());
    }
}
