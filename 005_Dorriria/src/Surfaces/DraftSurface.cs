/*
 * Copies a draft surface's native record to and from managed members: dir to CylinderLine, value1
 * to LineAngleTimesSin, and curve1 to GeneratingCurve. Both directions run the base class first,
 * and the field mapping is the same each way, so a read followed by a write puts back the same
 * fields.
 */
namespace Dorriria.Surfaces
{
  using System;
  using Dorriria.Database;
	using Dorriria.App.Exceptions;
  using Dorriria.IO.Types;
  using Dorriria.Math;
  using Dorriria.Support;

  #region DraftSurface Database Data Type Class
  public sealed class DraftSurface : SurfaceGeometry
  {
		#region PUBLIC CONSTRUCTORS

    internal DraftSurface(int ID)
      : base(ID)
    {
    }
		#endregion

    #region PUBLIC DATA MEMBERS

    public Point3D                CylinderLine;
    public double                 LineAngleTimesSin;
    public Geometry               GeneratingCurve;

    #endregion

    internal unsafe override void ReadRecord(srf_data* Srf)
    {
      base.ReadRecord(Srf);
      CylinderLine = ToPoint(Srf->dir);
      LineAngleTimesSin = Srf->value1;
      // Load turns the stored curve reference into a Geometry object; WriteRecord turns it back
      // with IDOf.
      GeneratingCurve = Load(Srf->curve1);
    }

    internal unsafe override void WriteRecord(srf_data* Srf)
    {
      base.WriteRecord(Srf);
      Srf->dir = ToNative(CylinderLine);
      Srf->value1 = LineAngleTimesSin;
      Srf->curve1 = IDOf(GeneratingCurve);
    }

  } // End of DraftSurface Class

  #endregion

} // End of namespace
