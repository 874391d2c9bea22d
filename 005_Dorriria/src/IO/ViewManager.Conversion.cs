using Dorriria.Math;

namespace Dorriria.IO
{
    // Converting points between a view's coordinates and the world's.
    public sealed partial class ViewManager
    {
        public static Point3D ConvertToWorldCoordinates(Point3D ViewCoordinates, short ViewNumber) { throw new System.NotImplementedException(Pending.Files); }

        public static Point3D ConvertToViewCoordinates(Point3D WorldCoordinates, short ViewNumber) { throw new System.NotImplementedException(Pending.Files); }
    }
}
