#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Dorriria.IO;

namespace Dorriria.Math
{
    /// <summary>
    /// Defines a three dimensional point.
    /// </summary>
    public struct Point3D : IMathObject3D
    {
        /// <summary>
        /// Accesses the x-value of the point.
        /// </summary>
        public double x;

        /// <summary>
        /// Accesses the y-value of the point.
        /// </summary>
        public double y;

        /// <summary>
        /// Accesses the z-value of the point.
        /// </summary>
        public double z;

        /// <summary>
        /// Constructor used to initialize an instance of a three-dimensional point.
        /// </summary>
        /// <param name="XValue">The x-value for the point created.</param>
        /// <param name="YValue">The y-value for the point created.</param>
        /// <param name="ZValue">The z-value for the point created.</param>
        public Point3D(double XValue,
                       double YValue,
                       double ZValue)
        {
            this.x = XValue;
            this.y = YValue;
            this.z = ZValue;
        }

        /// <summary>
        /// Overloads the addition operator to add the values of two three-dimensional points and return the result.
        /// </summary>
        /// <param name="Point1"> First point in the operator.</param>
        /// <param name="Point2"> Second point in the operator.</param>
        /// <returns>Returns the sum of the two points.</returns>
        public static Dorriria.Math.Point3D operator +(Point3D Point1, Point3D Point2)
        {
            // The operator and the Add method share VectorManager, so the two always give the same
            // result.
            return VectorManager.Add(Point1, Point2);
        }

        /// <summary>
        /// Static function to add the values of two three-dimensional points and return the result.
        /// </summary>
        /// <param name="Point1"> First point in the addition.</param>
        /// <param name="Point2"> Second point in the addition.</param>
        /// <returns>Returns the sum of the two points.</returns>
        public static Dorriria.Math.Point3D Add(Point3D Point1, Point3D Point2)
        {
            return VectorManager.Add(Point1, Point2);
        }

        /// <summary>
        /// Overloads the subtraction operator to return the difference between the values of two three-dimensional points.
        /// </summary>
        /// <param name="Point1">The first point.</param>
        /// <param name="Point2">The second point.</param>
        /// <returns>Returns the difference of the two points.</returns>
        public static Dorriria.Math.Point3D operator -(Point3D Point1, Point3D Point2)
        {
            return VectorManager.Subtract(Point1, Point2);
        }

        /// <summary>
        /// Static function to return the difference between the values of two three-dimensional points.
        /// </summary>
        /// <param name="Point1">The first point.</param>
        /// <param name="Point2">The second point.</param>
        /// <returns>Returns the difference of the two points.</returns>
        public static Dorriria.Math.Point3D Subtract(Point3D Point1, Point3D Point2)
        {
            return VectorManager.Subtract(Point1, Point2);
        }

        /// <summary>
        /// Operator overload of the division operator to perform the vector cross product of its two operands.
        /// </summary>
        /// <param name="Point1">First point in the vector cross product operation.</param>
        /// <param name="Point2">Second point in the vector cross product operation.</param>
        /// <returns>Returns the result of the vector cross product operation.</returns>
        [SuppressMessage("Microsoft.Usage", "CA2225")]
        public static Dorriria.Math.Point3D operator /(Point3D Point1, Point3D Point2)
        {
            // The / operator performs the cross product, not division. It is order-dependent: a /
            // b equals -(b / a), and (1,0,0) / (0,1,0) gives (0,0,1).
            return VectorManager.Cross(Point1, Point2);
        }

        /// <summary>
        /// Static function to perform the vector cross product of its two operands.
        /// </summary>
        /// <param name="Point1">First point in the vector cross product operation.</param>
        /// <param name="Point2">Second point in the vector cross product operation.</param>
        /// <returns>Returns the result of the vector cross product operation.</returns>
        public static Dorriria.Math.Point3D Cross(Point3D Point1, Point3D Point2)
        {
            return VectorManager.Cross(Point1, Point2);
        }

        /// <summary>
        /// Operator overload of the multiplication operator to perform the vector dot product of its two operands.
        /// </summary>
        /// <param name="Point1">First point in the vector dot product operation.</param>
        /// <param name="Point2">Second point in the vector dot product operation.</param>
        /// <returns>Returns the result of the vector dot product operation.</returns>
        [SuppressMessage("Microsoft.Usage", "CA2225")]
        public static double operator *(Point3D Point1, Point3D Point2)
        {
            // The * operator returns the scalar dot product rather than a point. For example,
            // (1,2,3) * (4,5,6) gives 32.
            return VectorManager.Dot(Point1, Point2);
        }

        /// <summary>
        /// Static function to perform the vector dot product of its two operands.
        /// </summary>
        /// <param name="Point1">First point in the vector dot product operation.</param>
        /// <param name="Point2">Second point in the vector dot product operation.</param>
        /// <returns>Returns the result of the vector dot product operation.</returns>
        public static double Dot(Point3D Point1, Point3D Point2)
        {
            return VectorManager.Dot(Point1, Point2);
        }

        /// <summary>
        /// Determines whether the current instance is equal to the specified object.
        /// </summary>
        /// <param name="obj">The object with which to compare the current instance.</param>
        /// <returns>Returns true if the two are equal; otherwise, false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument or one that is not a Point3D is not equal.
            return obj is Point3D && Point3D.Equals(this, (Point3D)obj);
        }

        /// <summary>
        /// Return's whether an instance of the <c>Point3D</c> structure is equal to another.
        /// </summary>
        /// <param name="Point1"> One of the instances for comparison.</param>
        /// <param name="Point2"> The other instance for comparison.</param>
        /// <returns>Returns true if the two instances are equal; otherwise, false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        static public bool Equals(Point3D Point1, Point3D Point2)
        {
            // Equality is tolerance-based, so it is not transitive: a can equal b and b can equal
            // c while a differs from c. A difference exactly equal to SystemTolerance counts as
            // unequal because the test is strict. This equality is also not suitable for hashing.
            return (System.Math.Abs(Point1.x - Point2.x) < SettingsManager.SystemTolerance &&
                System.Math.Abs(Point1.y - Point2.y) < SettingsManager.SystemTolerance &&
                System.Math.Abs(Point1.z - Point2.z) < SettingsManager.SystemTolerance);
        }

        /// <summary>
        /// Overloads the equality operator for equality comparison of two instances of the <c>Point3D</c> structure.
        /// </summary>
        /// <param name="Point1">One of the instances for comparison.</param>
        /// <param name="Point2">The other instance for comparison.</param>
        /// <returns>Returns true if the two instances are equal; otherwise, false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Point3D Point1, Point3D Point2)
        {
            return Point3D.Equals(Point1, Point2);
        }

        /// <summary>
        /// Overloads the inequality operator for equality comparison of two instances of the <c>Point3D</c> structure.
        /// </summary>
        /// <param name="Point1">One of the instances for comparison.</param>
        /// <param name="Point2">The other instance for comparison.</param>
        /// <returns>Returns true if the two instances are not equal; otherwise, false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Point3D Point1, Point3D Point2)
        {
            return !Point3D.Equals(Point1, Point2);
        }
    }

    /// <summary>
    /// Defines a three-dimensional line.
    /// <para>This struct is an array of Dorriria.Math.Point3D that has a static length.</para>
    /// </summary>
    /// <example>
    /// <para><c>
    /// // Use a Dorriria.Math.Line3D array.
    /// Dorriria.Math.Line3D line1 = new Dorriria.Math.Line3D(pointA, pointB);
    /// <br></br>
    /// // The following two lines are equivalent, as both produce the result of pointB.
    /// Dorriria.Math.Point3D pointB = line1.Point2;
    /// Dorriria.Math.Point3D pointB = line1[1];
    /// <br></br>
    /// // The following two lines are equivalent, as both produce the result of pointA.
    /// Dorriria.Math.Point3D pointA = line1[0];
    /// Dorriria.Math.Point3D pointA = line1.Point1;</c></para>
    /// </example>
    public partial struct Line3D : IMathObject3D
    {
        /// <summary>
        /// Accesses the first endpoint of the line.
        /// </summary>
        public Point3D Point1;

        /// <summary>
        /// Accesses the second endpoint of the line.
        /// </summary>
        public Point3D Point2;

        /// <summary>
        /// Constructor used to initialize an instance of a three-dimensional line.
        /// </summary>
        /// <param name="Point1Input">The first point to initialize the line with.</param>
        /// <param name="Point2Input">The second point to initialize the line with.</param>
        public Line3D(Point3D Point1Input,
                      Point3D Point2Input)
        {
            this.Point1 = Point1Input;
            this.Point2 = Point2Input;
        }

        /// <summary>
        /// Determines whether the current instance is equal to the specified object.
        /// </summary>
        /// <param name="obj">The object with which to compare the current instance.</param>
        /// <returns>Returns true if the two are equal; otherwise, false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument or one that is not a Line3D is not equal.
            return obj is Line3D && Line3D.Equals(this, (Line3D)obj);
        }

        /// <summary>
        /// Return's whether an instance of the <c>Line3D</c> structure is equal to another.
        /// </summary>
        /// <param name="Line1">One of the instances for comparison.</param>
        /// <param name="Line2">The other instance for comparison.</param>
        /// <returns>Returns true if the two instances are equal; otherwise, false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        static public bool Equals(Line3D Line1, Line3D Line2)
        {
            // Endpoint order matters: a line from A to B does not equal a line from B to A. Index
            // 0 is Point1 and index 1 is Point2, as in the example at the top of the struct, and
            // each pair is compared with the tolerance-based Point3D equality.
            return (Point3D.Equals(Line1[0], Line2[0]) &&
                Point3D.Equals(Line1[1], Line2[1]));
        }

        /// <summary>
        /// Overloads the equality operator for equality comparison of two instances of the <c>Line3D</c> structure.
        /// </summary>
        /// <param name="Line1">One of the instances for comparison.</param>
        /// <param name="Line2">The other instance for comparison.</param>
        /// <returns>Returns true if the two instances are equal; otherwise, false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Line3D Line1, Line3D Line2)
        {
            return Line3D.Equals(Line1, Line2);
        }

        /// <summary>
        /// Overloads the inequality operator for equality comparison of two instances of the <c>Line3D</c> structure.
        /// </summary>
        /// <param name="Line1">One of the instances for comparison.</param>
        /// <param name="Line2">The other instance for comparison.</param>
        /// <returns>Returns true if the two instances are not equal; otherwise, false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Line3D Line1, Line3D Line2)
        {
            return !Line3D.Equals(Line1, Line2);
        }
    }
}
