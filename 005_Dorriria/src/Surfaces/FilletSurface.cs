/*
 * Copies a fillet surface's three curve references between the native record and Geometry members:
 * curve1 to CenterCurve, curve2 to TangencyCurve1, and curve3 to TangencyCurve2. The base record
 * is handled first in each direction.
 */
namespace Dorriria.Surfaces
{
  using System;
  using Dorriria.Database;
  using Dorriria.IO.Types;
  using Dorriria.Support;

  #region FilletSurface Database Data Type Class
  public sealed class FilletSurface : SurfaceGeometry
  {
		#region PUBLIC CONSTRUCTORS

    internal FilletSurface(int ID)
      : base(ID)
    {
    }
		#endregion

    #region PUBLIC DATA MEMBERS

    public Geometry               CenterCurve;
    public Geometry               TangencyCurve1;
    public Geometry               TangencyCurve2;

    #endregion

    internal unsafe override void ReadRecord(srf_data* Srf)
    {
      base.ReadRecord(Srf);
      CenterCurve = Load(Srf->curve1);
      TangencyCurve1 = Load(Srf->curve2);
      TangencyCurve2 = Load(Srf->curve3);
    }

    internal unsafe override void WriteRecord(srf_data* Srf)
    {
      base.WriteRecord(Srf);
      // The slots must match ReadRecord, or a round trip would swap the curves.
      Srf->curve1 = IDOf(CenterCurve);
      Srf->curve2 = IDOf(TangencyCurve1);
      Srf->curve3 = IDOf(TangencyCurve2);
    }

  } // End of FilletSurface Class

  #endregion

} // End of namespace
