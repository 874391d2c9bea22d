namespace Dorriria.Surfaces
{
  using System;
  using Dorriria.Database;
  using Dorriria.Math;
  using Dorriria.Support;

  #region OffsetSurface Database Data Type Class
  /// <summary>
  /// Created only inside this assembly from an ID. The normal, distance and base surface fields
  /// stay at their defaults until assigned.
  /// </summary>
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

  } // End of OffsetSurface Class

  #endregion

} // End of namespace
