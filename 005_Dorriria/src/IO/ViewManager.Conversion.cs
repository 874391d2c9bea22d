using Dorriria.App.Exceptions;
using Dorriria.Math;

namespace Dorriria.IO
{
    // Converting points between a view's coordinates and the world's. The rows of a view's matrix
    // are its X, Y and Z axes in world coordinates, and its origin is in world coordinates.
    public sealed partial class ViewManager
    {
        /// <summary>
        /// Converts a point in the coordinates of the given view to world coordinates.
        /// </summary>
        /// <exception cref="IDNotFoundException">If the host has no view of that number</exception>
        public static unsafe Point3D ConvertToWorldCoordinates(Point3D ViewCoordinates, short ViewNumber)
        {
            view_ent* view = GetView(ViewNumber);
            double* m = view->matrix;
            Point3D p = ViewCoordinates;
            return new Point3D(view->origin[0] + m[0] * p.x + m[3] * p.y + m[6] * p.z,
                               view->origin[1] + m[1] * p.x + m[4] * p.y + m[7] * p.z,
                               view->origin[2] + m[2] * p.x + m[5] * p.y + m[8] * p.z);
        }

        /// <summary>
        /// Converts a point in world coordinates to the coordinates of the given view.
        /// </summary>
        /// <exception cref="IDNotFoundException">If the host has no view of that number</exception>
        public static unsafe Point3D ConvertToViewCoordinates(Point3D WorldCoordinates, short ViewNumber)
        {
            view_ent* view = GetView(ViewNumber);
            double* m = view->matrix;
            Point3D d = new Point3D(WorldCoordinates.x - view->origin[0], WorldCoordinates.y - view->origin[1], WorldCoordinates.z - view->origin[2]);
            return new Point3D(m[0] * d.x + m[1] * d.y + m[2] * d.z,
                               m[3] * d.x + m[4] * d.y + m[5] * d.z,
                               m[6] * d.x + m[7] * d.y + m[8] * d.z);
        }

        private static unsafe view_ent* GetView(short ViewNumber)
        {
            view_ent* view = Module1.get_view(ViewNumber);
            if (view == null)
            {
                throw new IDNotFoundException();
            }
            return view;
        }
    }
}
