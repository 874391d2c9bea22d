namespace Dorriria.Curves
{
    /// <summary>
    /// An arc of the part's geometry.
    /// </summary>
    public class ArcGeometry : Dorriria.Database.CurveGeometry
    {
        internal ArcGeometry(int ID)
            : base(ID)
        {
        }
    }
}
