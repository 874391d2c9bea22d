/*
 * Unit tests pin the geometry and utility layer against hand-worked numbers. They cover vector
 * distance, normalizing, rotation, angles and products, the tolerant equality of points and lines,
 * line indexers, and mask bit values. They also check the exception hierarchy and the helpers that
 * copy strings into byte buffers. Each test builds its own inputs inline, so nothing passes
 * between tests. Point results are compared through the == operator, which the tests show accepts
 * a difference of 0.000001 but not 0.001.
 */
using System;
using Dorriria;
using Dorriria.App.Exceptions;
using Dorriria.Database.Types;
using Dorriria.Math;
using Xunit;

public class DorririaMathTests
{
    /// <summary>
    /// Compares through Point3D's tolerant == rather than field by field, and on failure prints the
    /// actual coordinates before the expected ones.
    /// </summary>
    static void Near(Point3D expected, Point3D actual)
    {
        Assert.True(expected == actual, string.Format("({0}, {1}, {2}) is not ({3}, {4}, {5})", actual.x, actual.y, actual.z, expected.x, expected.y, expected.z));
    }

    [Fact]
    public void DistancesLengthsAndNormalizing()
    {
        // A 3-4-5 triangle: sqrt(3² + 4²) = 5; the 12 is the number of decimal places xUnit rounds
        // both values to.
        Assert.Equal(5, VectorManager.Distance(new Point3D(0, 0, 0), new Point3D(3, 4, 0)), 12);
        // (1,1) to (4,5) differs by (3,4), so the 2D overload also gives 5.
        Assert.Equal(5, VectorManager.Distance(new Point2D(1, 1), new Point2D(4, 5)), 12);
        Near(new Point3D(0.6, 0.8, 0), VectorManager.Normalize(new Point3D(3, 4, 0)));
        // A zero vector has no direction, and Normalize must hand it back as zero instead of
        // dividing by a zero length.
        Near(new Point3D(0, 0, 0), VectorManager.Normalize(new Point3D(0, 0, 0)));
    }

    [Fact]
    public void RotationsIn2DAnd3D()
    {
        // Turning (2,1) about the centre (1,1): its offset (1,0) becomes (0,1), giving (1,2), so
        // these two numbers give a counter-clockwise quarter turn.
        Assert.True(new Point2D(1, 2) == VectorManager.Rotate(new Point2D(2, 1), new Point2D(1, 1), 0, 1));
        // The same quarter turn in 3D, about the z axis through (1,1,0), with the angle in
        // radians.
        Near(new Point3D(1, 2, 0), VectorManager.Rotate(new Point3D(2, 1, 0), new Point3D(1, 1, 0), new Point3D(0, 0, 1), System.Math.PI / 2));
        // The axis's length does not matter; a turn about an axis keeps what lies on it.
        Near(new Point3D(0, 0, 1), VectorManager.Rotate(new Point3D(1, 0, 0), new Point3D(0, 5, 0), -System.Math.PI / 2));
        // (2,2,2) lies on the axis (1,1,1) through the origin, so any angle leaves it where it is.
        Near(new Point3D(2, 2, 2), VectorManager.Rotate(new Point3D(2, 2, 2), new Point3D(1, 1, 1), 1.0));
        // A third of a turn about the (1,1,1) diagonal cycles the axes, so the x unit vector moves
        // onto y.
        Near(new Point3D(0, 1, 0), VectorManager.Rotate(new Point3D(1, 0, 0), new Point3D(1, 1, 1), 2 * System.Math.PI / 3));
    }

    [Fact]
    public void AnglesOfAVectorLieInOneTurn()
    {
        // (0,-1) points straight down; the angle is kept within one positive turn, so it reads 270
        // rather than -90.
        Assert.Equal(270, VectorManager.AngleDegrees(new Point2D(0, -1)), 9);
        // (-1,1) lies in the second quadrant at 135 degrees, which is 3·PI/4.
        Assert.Equal(3 * System.Math.PI / 4, VectorManager.AngleRadians(new Point2D(-1, 1)), 12);
        // The zero vector has no angle; 0 is expected rather than an exception.
        Assert.Equal(0, VectorManager.AngleRadians(new Point2D(0, 0)));
        Assert.Equal(System.Math.PI, VectorManager.DegreesToRadians(180), 12);
    }

    [Fact]
    public void CrossAndDotProducts()
    {
        // The / operator between two Point3D values is the cross product: x cross y gives z.
        Near(new Point3D(0, 0, 1), new Point3D(1, 0, 0) / new Point3D(0, 1, 0));
        // (2·6 − 3·5, 3·4 − 1·6, 1·5 − 2·4) = (−3, 6, −3).
        Near(new Point3D(-3, 6, -3), VectorManager.Cross(new Point3D(1, 2, 3), new Point3D(4, 5, 6)));
        // The * operator between two Point3D values is the dot product: 1·4 + 2·5 + 3·6 = 32.
        Assert.Equal(32, new Point3D(1, 2, 3) * new Point3D(4, 5, 6));
        // Only the z part of the cross product of two 2D vectors: 1·4 − 2·3 = −2.
        Assert.Equal(-2, VectorManager.CrossZComponent(new Point2D(1, 2), new Point2D(3, 4)));
    }

    [Fact]
    public void EqualityHoldsWithinTheHostsToleranceAndLinesKeepTheirOrder()
    {
        // A difference of 0.000001 is inside the tolerance and 0.001 is outside it; 2D points use
        // the same limit.
        Assert.True(new Point3D(1, 1, 1) == new Point3D(1.000001, 1, 1));
        Assert.True(new Point3D(1, 1, 1) != new Point3D(1.001, 1, 1));
        Assert.True(new Point2D(1, 1) != new Point2D(1, 1.001));
        Point3D a = new Point3D(0, 0, 0), b = new Point3D(1, 2, 3);
        Assert.True(new Line3D(a, b) == new Line3D(a, new Point3D(1, 2, 3.000001)));
        // Line equality compares start to start and end to end, so reversing the end points gives
        // a different line.
        Assert.True(new Line3D(a, b) != new Line3D(b, a));
        Assert.True(new Line2D(new Point2D(0, 0), new Point2D(1, 1)) != new Line2D(new Point2D(1, 1), new Point2D(0, 0)));
        // Null, or an object of another type, is not equal.
        Assert.False(new Point2D(1, 1).Equals(null));
        // Equals returns false for a point of another type rather than comparing the x and y they
        // share.
        Assert.False(new Point3D(1, 1, 1).Equals(new Point2D(1, 1)));
        Assert.False(new Line3D(a, b).Equals(null));
    }

    [Fact]
    public void LineIndexersGiveTheEndPointsAndRefuseOtherIndexes()
    {
        Line3D line = new Line3D(new Point3D(1, 2, 3), new Point3D(4, 5, 6));
        // Index 0 is the first end point and 1 the second; any other index, negative ones
        // included, throws InvalidArrayIndexException.
        Assert.Equal(4, line[1].x);
        Assert.Equal(1, line[0].x);
        Assert.Equal(2, new Line2D(new Point2D(1, 2), new Point2D(3, 4))[0].Y);
        Assert.Throws<InvalidArrayIndexException>(() => line[2]);
        // Even a default-constructed line checks the index.
        Assert.Throws<InvalidArrayIndexException>(() => new Line2D()[-1]);
    }

    [Fact]
    public void MasksGiveTheHostsBits()
    {
        // The expected values are the exact bit patterns each mask must produce, so a change to
        // how any flag maps to a bit fails here.
        Assert.Equal(0x1018F, new GeometryMask(true).BitValue());
        Assert.Equal(0x6, new GeometryMask(false, true, true, false, false, false, false).BitValue());
        Assert.Equal(0x105, new SelectionMask(true, true, true).BitValue());
        Assert.Equal(0x1, new SelectionMask(true).BitValue());
        // Masks built from different flags compare unequal.
        Assert.True(new GeometryMask(true) != new GeometryMask(false));
    }

    [Fact]
    public void ExceptionsNameTheirBranchAndKindOfFault()
    {
        // The ID-not-found error sits under both DatabaseException and DorririaException and
        // carries a fixed Name and Message.
        IDNotFoundException e = new IDNotFoundException();
        Assert.IsAssignableFrom<DatabaseException>(e);
        Assert.IsAssignableFrom<DorririaException>(e);
        Assert.Equal("Dorriria Database Exception: ID Not Found", e.Name);
        Assert.Equal("A database error has occurred - a given entity's ID could not be found.", e.Message);
        Assert.IsAssignableFrom<DorririaSystemException>(new StringUtilityFailedException());
    }

    [Fact]
    public unsafe void StringsAreCopiedIntoBuffersThatHoldThemAndRefusedByOthers()
    {
        // One 8-byte stack buffer serves every copy; new string(sbyte*) reads up to the first zero
        // byte, so each copy must also fit a terminating zero.
        sbyte* buffer = stackalloc sbyte[8];
        // Three characters plus the terminator fit in a size of 4.
        ConversionUtil.CopyIntoChar("abc", buffer, 4);
        Assert.Equal("abc", new string(buffer));
        ConversionUtil.CopyIntoLPCTSTR("abcdefg", buffer, 8);
        Assert.Equal("abcdefg", new string(buffer));
        // Four characters need 5 bytes, so a size of 4 is refused with
        // StringUtilityFailedException, and so are 8 characters into 8.
        Assert.Throws<StringUtilityFailedException>(() => ConversionUtil.CopyIntoChar("abcd", buffer, 4));
        Assert.Throws<StringUtilityFailedException>(() => ConversionUtil.CopyIntoLPCTSTR("abcdefgh", buffer, 8));
        // A bool becomes 1 or 0.
        Assert.Equal((sbyte)1, ConversionUtil.ToSByte(true));
        Assert.Equal((sbyte)0, ConversionUtil.ToSByte(false));
    }
}
