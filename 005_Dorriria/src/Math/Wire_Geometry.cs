/*
 * Defines two small 2D value types: an arc (centre, radius, start and end angles in degrees) and a
 * line (two end points). Arc equality compares the centres through Point2D.Equals and each scalar
 * field within SettingsManager.SystemTolerance. Line equality compares the two points position by
 * position through Point2D.Equals. For both types, == and != route through the static Equals, so a
 * change to the comparison rule there changes all three.
 */
namespace Dorriria.Math
{
	#region Using Directives

	using System;

  #endregion

  #region Arc2D Data Type Structure
  /***************************
   * Arc2D Data Type Structure
   ***************************/
  public struct Arc2D : IMathObject2D
  {
    #region PUBLIC DATA MEMBERS

    /// <summary>
    /// All four fields are public and mutable, so a copy of the struct can be changed without
    /// affecting the original.
    /// </summary>
    public Point2D          CenterPoint;
    public double           Radius;
    public double           StartAngleDegrees;
    public double           EndAngleDegrees;

    #endregion

    #region PUBLIC METHODS

    /// <summary>
    /// Values are stored exactly as given: neither the radius nor the angles are normalized, so an
    /// angle of 360 stays 360 rather than becoming 0.
    /// </summary>
    public Arc2D(Point2D CenterPoint, double Radius, double StartAngleDegrees, double EndAngleDegrees)
    {
			this.Radius = Radius;
			this.StartAngleDegrees = StartAngleDegrees;
			this.EndAngleDegrees = EndAngleDegrees;
			this.CenterPoint = CenterPoint;
    }

    /// <summary>
    /// A null argument or one that is not an Arc2D is not equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// The "is" test is false for null or a boxed value of another type, so the unboxing
			// cast only runs on a real Arc2D.
			return obj is Arc2D && Arc2D.Equals(this, (Arc2D)obj);
		}

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool Equals(Arc2D Arc1, Arc2D Arc2)
		{
			// The comparison is strictly less-than, so a difference exactly equal to the tolerance
			// counts as unequal. Angles are compared as raw numbers, so start angles of 0 and 360
			// are unequal even though they point the same way.
			return (Dorriria.Math.Point2D.Equals(Arc1.CenterPoint, Arc2.CenterPoint) &&
							(System.Math.Abs(Arc1.Radius - Arc2.Radius) < Dorriria.IO.SettingsManager.SystemTolerance) &&
							(System.Math.Abs(Arc1.StartAngleDegrees - Arc2.StartAngleDegrees) < Dorriria.IO.SettingsManager.SystemTolerance) &&
							(System.Math.Abs(Arc1.EndAngleDegrees - Arc2.EndAngleDegrees) < Dorriria.IO.SettingsManager.SystemTolerance));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool operator == (Arc2D Arc1, Arc2D Arc2)
    {
      // Delegates to the static Equals, so the operator uses the same tolerance rules.
      return (Equals(Arc1, Arc2));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool operator != (Arc2D Arc1, Arc2D Arc2)
    {
      return (!Equals(Arc1, Arc2));
    }
    #endregion

  } // End of Arc2D Structure

  #endregion

  #region Line2D Data Type Structure
  /***************************
   * Line2D Data Type Structure
   ***************************/
  public partial struct Line2D : IMathObject2D
  {
    #region PUBLIC DATA MEMBERS

    /// <summary>
    /// The order of the two points matters, because equality compares them by position.
    /// </summary>
    public Point2D                 Point1;
    public Point2D                 Point2;
    #endregion

    #region PUBLIC METHODS
    public Line2D(Point2D Point1Input, Point2D Point2Input)
    {
			Point1 = Point1Input;
			Point2 = Point2Input;
    }

    /// <summary>
    /// A null argument or one that is not a Line2D is not equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			return obj is Line2D && Line2D.Equals(this, (Line2D)obj);
		}

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool Equals(Line2D Line1, Line2D Line2)
		{
			// Compares positions 0 and 1 of the indexer pairwise, so a line whose end points are
			// swapped is not equal to the original.
			return (Dorriria.Math.Point2D.Equals(Line1[0], Line2[0]) && Dorriria.Math.Point2D.Equals(Line1[1], Line2[1]));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool operator == (Line2D Line1, Line2D Line2)
    {
      return (Equals(Line1, Line2));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool operator != (Line2D Line1, Line2D Line2)
    {
      return (!Equals(Line1, Line2));
    }
    #endregion

  } // End of Line2D Structure

  #endregion

} // End of namespace
