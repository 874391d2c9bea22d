using static Module1; // the host's module functions and globals, called unqualified
using System.Runtime.InteropServices;

using Dorriria.Database;
using Dorriria.IO.Types;
using Dorriria.Math;

namespace Dorriria.IO {
	/// <summary>
	/// A class for manipulating the Dorriria graphics
	/// </summary>
	public sealed partial class GraphicsManager {
		/// <summary>
		/// Constructor for Dorriria.IO.GraphicsManager
		/// </summary>
		private GraphicsManager() {
		}

		/// <summary>
		/// Fits the bounds of the specified entities to the graphics screen
		/// </summary>
		/// <param name="UpperLeft">The point representing the upper left position to fit</param>
		/// <param name="LowerRight">The point representing the lower right position to fit</param>
		public static void FitScreen(Point2D UpperLeft, Point2D LowerRight) {
			// Only the X and Y of each corner are passed on; the fit uses these two corners as the
			// window bounds.
			FitScreen(UpperLeft.X, UpperLeft.Y, LowerRight.X, LowerRight.Y);
		}

		/// <summary>
		/// Fits the entire drawing to the graphics screen
		/// </summary>
		public static void FitScreen() {
			fit();
		}

		/// <summary>
		/// Repaints the graphics window, either with or without regenerating the display lists
		/// </summary>
		/// <param name="FullyRegenerate">True to force regeneration of the display lists, False to just repaint the graphics window.</param>
		public static void Repaint([MarshalAs(UnmanagedType.U1)]bool FullyRegenerate) {
			if (FullyRegenerate) {
				// Full regeneration rebuilds the display lists and costs more than a repaint; use
				// it only when the geometry changed.
				rebuild_graphics();
			}
			else {
				repaint_graphics();
			}
		}

		/// <summary>
		/// Repaints the graphics window, without display list regeneration
		/// </summary>
		public static void Repaint() {
			// The parameterless overload never regenerates display lists.
			Repaint(false);
		}

		/// <summary>
		/// Forces focus to the graphics windiw
		/// </summary>
		public static void SetFocusToGraphicsWindow() {
			SetFocusToGraphicsPane();
		}

		/// <summary>
		/// Indicates whether the rotational axes are to be drawn during redraws
		/// </summary>
		public unsafe static bool ViewAxesOn {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ConversionUtil.ToBool(*__imp_vp_axes); }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *__imp_vp_axes = (sbyte)(value ? 1 : 0); }
		}

		/// <summary>
		/// Indicates whether the workcoordinate system axes are to be drawn during redraws
		/// </summary>
		public unsafe static bool WCSAxesOn {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ConversionUtil.ToBool(*__imp_wcs_axes); }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *__imp_wcs_axes = (sbyte)(value ? 1 : 0); }
		}

		/// <summary>
		/// Indicates whether the toolpaths are to be drawn during redraws
		/// </summary>
		public unsafe static bool ToolpathDisplayOn {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ConversionUtil.ToBool(*__imp_repaint_toolpath); }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *__imp_repaint_toolpath = (sbyte)(value ? 1 : 0); }
		}

		/// <summary>
		/// The gradient direction of the graphics background
		/// </summary>
		public unsafe static GradientOption GradientBackground {
			get { return (GradientOption)(*__imp_gradient_direction); }
			// The enum is stored as a native short, so GradientOption values must fit in that
			// range.
			set { *__imp_gradient_direction = (short)value; }
		}

		/// <summary>
		/// The start color of the gradient background
		/// </summary>
		public unsafe static int GradientBackgroundStartColor {
			get { return *__imp_gr_gradient_start_color; }
			set { *__imp_gr_gradient_start_color = value; }
		}

		/// <summary>
		/// The end color of the gradient background
		/// </summary>
		public unsafe static int GradientBackgroundEndColor {
			get { return *__imp_gr_gradient_end_color; }
			set { *__imp_gr_gradient_end_color = value; }
		}

		#region Internals
		/// <summary>
		/// Indicates whether Dorriria is currently printing
		/// </summary>
		/// <value>True if Dorriria is printing, otherwise false. </value>
		internal unsafe static bool InHardcopy {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ConversionUtil.ToBool(*__imp_in_hardcopy); }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *__imp_in_hardcopy = (sbyte)(value ? 1 : 0); }
		}

		/// <summary>
		/// Indicates whether Dorriria is currently print previewing
		/// </summary>
		/// <value>True if Dorriria is print previewing, otherwise false. </value>
		internal unsafe static bool InPrintPreview {
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ConversionUtil.ToBool(*__imp_in_print_preview); }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *__imp_in_print_preview = (sbyte)(value ? 1 : 0); }
		}
		#endregion
	}
}
