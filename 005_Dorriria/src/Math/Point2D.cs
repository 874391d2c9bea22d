using Dorriria.IO;

namespace Dorriria.Math {
	/// <summary>
	/// 2D point 
	/// </summary>
	/// <remarks>
	/// 2D point to parallel the native c_Point2D class.  
	/// </remarks>
	public struct Point2D : IMathObject2D {
		/// <summary>
		/// x coordinate
		/// </summary>
		public double X;
		/// <summary>
		/// y coordinate
		/// </summary>
		public double Y;

		/// <summary>
		/// Constructor for Dorriria.Math.Point2D
		/// </summary>
		/// <param name="XValue">X value to set</param>
		/// <param name="YValue">Y value to set</param>
		public Point2D(double XValue, double YValue) {
			// Both coordinates must be set because the struct constructor has to assign every
			// field before returning.
			X = XValue;
			Y = YValue;
		}
		/// <summary>
		/// Creates a new Point2D instance that is the sum of Point1 and Point2
		/// </summary>
		/// <param name="Point1">The first Point2D</param>
		/// <param name="Point2">The second Point2D</param>
		/// <returns>A new Point2D instance that is the sum of Point1 and Point2</returns>
		public static Point2D operator +(Point2D Point1, Point2D Point2) {
			return VectorManager.Add(Point1, Point2);
		}
		/// <summary>
		/// Creates a new Point2D instance that is the sum of Point1 and Point2
		/// </summary>
		/// <param name="Point1">The first Point2D</param>
		/// <param name="Point2">The second Point2D</param>
		/// <returns>A new Point2D instance that is the sum of Point1 and Point2</returns>
		public static Point2D Add(Point2D Point1, Point2D Point2) {
			return VectorManager.Add(Point1, Point2);
		}

		/// <summary>
		/// Creates a new Point2D instance that is the difference between Point1 and Point2
		/// </summary>
		/// <param name="Point1">The first Point2D</param>
		/// <param name="Point2">The second Point2D</param>
		/// <returns>A new Point2D instance that is the difference between Point1 and Point2</returns>
		public static Point2D operator -(Point2D Point1, Point2D Point2) {
			return VectorManager.Subtract(Point1, Point2);
		}
		/// <summary>
		/// Creates a new Point2D instance that is the difference between Point1 and Point2
		/// </summary>
		/// <param name="Point1">The first Point2D</param>
		/// <param name="Point2">The second Point2D</param>
		/// <returns>A new Point2D instance that is the difference between Point1 and Point2</returns>
		public static Point2D Subtract(Point2D Point1, Point2D Point2) {
			return VectorManager.Subtract(Point1, Point2);
		}


		/// <summary>
		/// Compute the dot product of Point1 and Point2
		/// </summary>
		/// <param name="Point1">The first Point2D</param>
		/// <param name="Point2">The second Point2D</param>
		/// <returns>The dot product of Point1 and Point2</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static double operator *(Point2D Point1, Point2D Point2) {
			// The * operator returns the scalar dot product, not a point, so a * b gives a double;
			// for (1,2) and (3,4) it is 1*3 + 2*4 = 11.
			return VectorManager.Dot(Point1, Point2);
		}
		/// <summary>
		/// Compute the dot product of Point1 and Point2
		/// </summary>
		/// <param name="Point1">The first Point2D</param>
		/// <param name="Point2">The second Point2D</param>
		/// <returns>The dot product of Point1 and Point2</returns>
		public static double Dot(Point2D Point1, Point2D Point2) {
			return VectorManager.Dot(Point1, Point2);
		}

		/// <summary>
		/// Indicates whether this instance represents the same point as another instance
		/// </summary>
		/// <param name="obj">The instance to compare</param>
		/// <returns>True if the instances represent the same point, otherwise False</returns>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			// A null argument or one that is not a Point2D is not equal.
			return obj is Point2D && Equals(this, (Point2D)obj);
		}

		/// <summary>
		/// Indicates whether two Point2D instances represent the same point
		/// </summary>
		/// <param name="Point1">A Point2D to compare</param>
		/// <param name="Point2">A Point2D to compare</param>
		/// <returns>True if the two Point2D instances represent the same point, otherwise False</returns>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool Equals(Point2D Point1, Point2D Point2) {
			// The comparison is within SettingsManager.SystemTolerance on each axis separately, so
			// it is not transitive: A may equal B and B equal C while A differs from C.
			return (System.Math.Abs(Point1.X - Point2.X) < SettingsManager.SystemTolerance) &&
				(System.Math.Abs(Point1.Y - Point2.Y) < SettingsManager.SystemTolerance);

		}

		/// <summary>
		/// Indicates whether two Point2D instances represent the same point
		/// </summary>
		/// <param name="Point1">A Point2D to compare</param>
		/// <param name="Point2">A Point2D to compare</param>
		/// <returns>True if the two Point2D instances represent the same point, otherwise False</returns>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool operator ==(Point2D Point1, Point2D Point2) {
			// == and != both go through the tolerance-based Equals, so they stay consistent with
			// each other.
			return (Point2D.Equals(Point1, Point2));
		}
		/// <summary>
		/// Indicates whether two Point2D instances do not represent the same point
		/// </summary>
		/// <param name="Point1">A Point2D to compare</param>
		/// <param name="Point2">A Point2D to compare</param>
		/// <returns>False if the two Point2D instances represent the same point, otherwise True</returns>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool operator !=(Point2D Point1, Point2D Point2) {
			return (!Point2D.Equals(Point1, Point2));
		}
	}
}
