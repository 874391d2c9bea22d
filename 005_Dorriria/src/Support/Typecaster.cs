using Dorriria.Database;
using Dorriria.App;
using Dorriria.Math;

namespace Dorriria.Support
{
    /// <Summary>
    /// Internal class that handles casting unmanaged structures into their NetHook counterparts for both View and Plane.
    /// </Summary>
    internal class Typecaster
    {
        private Typecaster() { }

        public unsafe static Dorriria.Database.MCView ViewCaster(view_ent* ViewEnt)
        {
            // Only the native view's number is read and passed to MCView.
            Dorriria.Database.MCView NewView = new Dorriria.Database.MCView(ViewEnt->view_n);
            // Callers get null rather than a view that failed Validate.
            if (!NewView.Validate())
                NewView = null;
            return NewView;
        }

    }
}
