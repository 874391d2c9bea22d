/*
 * Copies an offset surface's record to and from members: dir to NormalDirection, value1 to
 * DistanceOffset, and curve1 to BaseSurface. The base record is handled first in both directions.
 */
namespace Dorriria.Surfaces
{
  using System;
  using Dorriria.Database;
  using Dorriria.Math;
  using Dorriria.Support;

  #region OffsetSurface Database Data Type Class
  public sealed class OffsetSurface : SurfaceGeometry
  {
		#region PUBLIC CONSTRUCTORS

    internal OffsetSurface(int ID)
      : base(ID)
    {
    }
		#endregion

    #region PUBLIC DATA MEMBERS

    public Point3D                NormalDirection;
    public double                 DistanceOffset;
    public Geometry               BaseSurface;

    #endregion

    internal unsafe override void ReadRecord(srf_data* Srf)
    {
      base.ReadRecord(Srf);
      NormalDirection = ToPoint(Srf->dir);
      DistanceOffset = Srf->value1;
      // Load turns the stored reference into the Geometry of the surface being offset.
      BaseSurface = Load(Srf->curve1);
    }

    internal unsafe override void WriteRecord(srf_data* Srf)
    {
      base.WriteRecord(Srf);
      Srf->dir = ToNative(NormalDirection);
      Srf->value1 = DistanceOffset;
      Srf->curve1 = IDOf(BaseSurface);
    }

  } // End of OffsetSurface Class

  #endregion

} // End of namespace
