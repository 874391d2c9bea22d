using Dorriria.Database;
using Dorriria.Database.Types;

namespace Dorriria.Support
{
    // The searches of the part's geometry and views.
    public sealed partial class SearchManager
    {
        public static Geometry[] GetGeometry(GeometryMask GeometryTypes, SelectionMask SelectionTypes, int Level) { throw new System.NotImplementedException(Pending.Entities); }

        public static SolidGeometry[] GetSolidGeometry(SelectionMask SelectionTypes, int Level) { throw new System.NotImplementedException(Pending.Entities); }

        public static SurfaceGeometry[] GetSurfaceGeometry(SelectionMask SelectionTypes, int Level) { throw new System.NotImplementedException(Pending.Entities); }

        public static MCView[] GetViews(short ViewID) { throw new System.NotImplementedException(Pending.Entities); }

        public static bool IsAnyGeometry(GeometryMask GeometryTypes, SelectionMask SelectionTypes, int Level) { throw new System.NotImplementedException(Pending.Entities); }

        public static bool IsAnySolidGeometry(SelectionMask SelectionTypes, int Level) { throw new System.NotImplementedException(Pending.Entities); }

        public static bool IsAnySurfaceGeometry(SelectionMask SelectionTypes, int Level) { throw new System.NotImplementedException(Pending.Entities); }
    }
}
