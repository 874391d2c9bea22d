/*
 * Copies a revolved surface's record to and from members: dir and origin give the axis vector and
 * origin, value1 and value2 the start and end angles, curve1 the axis line, and curve2 the base
 * curve. The base record is handled first.
 */
namespace Dorriria.Surfaces
{
  using System;
  using Dorriria.Database;
	using Dorriria.App.Exceptions;
  using Dorriria.IO.Types;
  using Dorriria.Math;
  using Dorriria.Support;

  #region RevolvedSurface Database Data Type Class
  public sealed class RevolvedSurface : SurfaceGeometry
  {
		#region PUBLIC CONSTRUCTORS

    internal RevolvedSurface(int ID) : base(ID)
    {
    }
		#endregion

    #region PUBLIC DATA MEMBERS

    public Point3D                AxisVector;
    public Point3D                AxisOrigin;
    public double                 StartAngle;
    public double                 EndAngle;
    public Geometry               RevolutionAxisLine;
    public Geometry               BaseCurve;

    #endregion

    internal unsafe override void ReadRecord(srf_data* Srf)
    {
      base.ReadRecord(Srf);
      AxisVector = ToPoint(Srf->dir);
      AxisOrigin = ToPoint(Srf->origin);
      // The angles are copied unchanged in both directions; no unit conversion happens here.
      StartAngle = Srf->value1;
      EndAngle = Srf->value2;
      RevolutionAxisLine = Load(Srf->curve1);
      BaseCurve = Load(Srf->curve2);
    }

    internal unsafe override void WriteRecord(srf_data* Srf)
    {
      base.WriteRecord(Srf);
      Srf->dir = ToNative(AxisVector);
      Srf->origin = ToNative(AxisOrigin);
      Srf->value1 = StartAngle;
      Srf->value2 = EndAngle;
      // The two curve slots must stay in the same order as in ReadRecord.
      Srf->curve1 = IDOf(RevolutionAxisLine);
      Srf->curve2 = IDOf(BaseCurve);
    }

  } // End of RevolvedSurface Class

  #endregion

} // End of namespace
