using Dorriria.BasicGeometry;


namespace Dorriria.GeometryUtility
{
    /// <summary>
    /// The GeometryCreationManager class provides a set of methods that manage the creation of
    /// new geometry entities in Dorriria.
    /// </summary>
    public sealed class GeometryCreationManager
    {
        /// <summary>
        /// The constructor is private to block instances; the class has no members.
        /// </summary>
        private GeometryCreationManager()
        {
        }
    }

    /// <summary>
    /// The GeometryInteractionManager class provides a set of methods that manage the
    /// interaction of existing geometry entities in Dorriria.
    /// </summary>
    public sealed class GeometryInteractionManager
    {
        /// <summary>
        /// The constructor is private; every method is static.
        /// </summary>
        private GeometryInteractionManager()
        {
        }

		/// <summary>
		/// Combines any arc geometry into a single line arc in each view if the arcs
		/// meet end to end to form a continuous line arc, and delete the original arcs.
		/// </summary>
		public static void CombineArcsByViews()
		{
			// The arcs are merged in place and the originals are deleted, so any reference held to
			// an original arc no longer points to drawing geometry after this call.
			Module1.combine_views(0);
		}

		/// <summary>
		/// Deletes duplicate lines, arcs, and spline geometry from the drawing.
		/// </summary>
        public static void DeleteDuplicates()
		{
            // Duplicates are removed from the live drawing directly.
            Module1.delete_duplicates_basic(0);
		}
    }

    /// <summary>
    /// The LetterCreationManager class provides a set of methods that manage converting
    /// text into geometric shapes in Dorriria.
    /// </summary>
    public sealed class LetterCreationManager
    {
        private LetterCreationManager()
        {
        }
    }

}
