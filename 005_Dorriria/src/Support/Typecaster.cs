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
            Dorriria.Database.MCView NewView = null;
            NewView = null;
            // Only the leading short of the native view is read and passed to MCView.
            NewView = new Dorriria.Database.MCView(*((short*)ViewEnt));
            // Callers get null rather than a view that failed Validate.
            if (!NewView.Validate())
                NewView = null;
            return NewView;
        }

    }
}
