namespace Dorriria.Surfaces
{
  using System;
  using Dorriria.Database;
  using Dorriria.IO.Types;
  using Dorriria.Support;

  #region FilletSurface Database Data Type Class
  /// <summary>
  /// Created only inside this assembly from an ID. The three curve fields stay at their defaults
  /// until assigned.
  /// </summary>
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

  } // End of FilletSurface Class

  #endregion

} // End of namespace
