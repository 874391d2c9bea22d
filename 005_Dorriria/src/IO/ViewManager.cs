using static Module1; // the host's module functions and globals, called unqualified
using System.Runtime.InteropServices;

using Dorriria.Database;
using Dorriria.Math;
using Dorriria.Support;

namespace Dorriria.IO {
	/// <summary>
	/// A class used for manipulation of the Dorriria graphics view
	/// </summary>
	public sealed partial class ViewManager {
		/// <summary>
		/// Constructor for Dorriria.IO.ViewManager
		/// </summary>
		private ViewManager() {
		}

		/// <summary>
		/// Determines whether the current construction view is 3D, i.e. the z-axis of the construction
		/// view is not the same as the z-axis of the World coordinate system (WCS).
		/// </summary>
		/// <returns>True if the construction view is 3D, False if it is not</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsConstructionView3D() {
			// The native call returns a positive value for a 3D view; zero or negative is treated
			// as not 3D.
			return (constr_view_3d() > 0);
		}

		/// <summary>
		/// Converts view coordinates to world coordinates relative to the active c-plane view.
		/// </summary>
		/// <param name="ViewCoordinates">The view coordinates to convert</param>
		/// <returns>The point converted from view to world coordinates</returns>
		public static unsafe Point3D ConvertToWorldCoordinates(Point3D ViewCoordinates) {
			return ConvertToWorldCoordinates(ViewCoordinates, *__imp_constr_view_n);
		}

		/// <summary>
		/// Converts world coordinates to view coordinates relative to the active c-plane view.
		/// </summary>
		/// <param name="WorldCoordinates">The world coordinates to convert</param>
		/// <returns>The point converted from world to view coordinates</returns>
		public static unsafe Point3D ConvertToViewCoordinates(Point3D WorldCoordinates) {
			return ConvertToViewCoordinates(WorldCoordinates, *__imp_constr_view_n);
		}

		/// <summary>
		/// The current graphics view
		/// </summary>
		/// <value>The current graphics view</value>
		/// <remarks>
		/// Modifies the current graohics view. Note that Dorriria will re-orient during hidden line removal 
		/// operations.
		/// </remarks>
		public static MCView GraphicsView {
			get {
				MCView[] Results = SearchManager.GetViews(get_gr_view_n());
				// The first matching view is returned, or null when the view number has no match.
				return Results.Length > 0 ? Results[0] : null;
			}
		}

		/// <summary>
		/// Gets the current Construction plane view
		/// </summary>
		/// <value>The current Construction plane view</value>
		public static unsafe MCView CPlane {
			get {
				MCView[] Results = SearchManager.GetViews(*__imp_constr_view_n);
				return Results.Length > 0 ? Results[0] : null;
			}
			set {
				// A view that does not validate is committed first so that it has a view number
				// before the native plane is pointed at it; a null value throws here.
				if (!value.Validate()) value.Commit();
				*__imp_constr_view_n = value.ViewNumber;
				
			}
		}

		/// <summary>
		/// Gets the current Toolpath plane view
		/// </summary>
		/// <value>The current Toolpath plane view</value>
		public static unsafe MCView TPlane {
			get {
				MCView[] Results = SearchManager.GetViews(*__imp_tool_view_n);
				return Results.Length > 0 ? Results[0] : null;
			}
			set {
                // As with CPlane, the view is committed when needed before its number is stored.
                if (!value.Validate()) value.Commit();
                *__imp_tool_view_n = value.ViewNumber;
			}
		}

		/// <summary>
		/// Indicates whether the current construction view is the same as the current graphics view
		/// </summary>
		/// <value>
		/// True if the current contruction view is the same as the current graphics view, False if it is not
		/// </value>
		public static unsafe bool CPlaneEqualsGViewOn {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return *__imp_cplane_equals_gview > 0; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *__imp_cplane_equals_gview = (sbyte)(value ? 1 : 0); }
		}
	}
}
