using System;

namespace Dorriria.Math
{
    /// <summary>
    /// Contains methods for performing common vector math operations.
    /// </summary>
    public sealed class VectorManager
    {
        /// <summary>
        /// Private so the class cannot be instantiated; every member is static.
        /// </summary>
        private VectorManager()
        {
        }

        /// <summary>
        /// Returns the addition of two 3-dimensional vectors.
        /// </summary>
        /// <param name="Point1">The first vector to add.</param>
        /// <param name="Point2">The second vector to add.</param>
        /// <returns>The addition of the two given vectors.</returns>
        public static Point3D Add(Point3D Point1, Point3D Point2)
        {
            // Builds a new point, so neither argument is modified.
            return new Point3D(Point1.x + Point2.x, Point1.y + Point2.y, Point1.z + Point2.z);
        }

        /// <summary>
        /// Returns the addition of two 2-dimensional vectors.
        /// </summary>
        /// <param name="Point1">The first vector to add.</param>
        /// <param name="Point2">The second vector to add.</param>
        /// <returns>The addition of the two given vectors.</returns>
        public static Point2D Add(Point2D Point1, Point2D Point2)
        {
            return new Point2D(Point1.X + Point2.X, Point1.Y + Point2.Y);
        }

        /// <summary>
        /// Returns the difference between two 3-dimensional vectors as the vector that
        /// must be added to the second vector to produce the first vector. 
        /// </summary>
        /// <param name="Point1">The first vector in the subtraction.</param>
        /// <param name="Point2">The second vector in the subtraction.</param>
        /// <returns>The difference between the two given vectors.</returns>
        public static Point3D Subtract(Point3D Point1, Point3D Point2)
        {
            // Order matters: Subtract(A, B) gives the vector from B to A. For example (5,2,0)
            // minus (1,1,0) is (4,1,0).
            return new Point3D(Point1.x - Point2.x, Point1.y - Point2.y, Point1.z - Point2.z);
        }

        /// <summary>
        /// Returns the difference between two 2-dimensional vectors as the vector that
        /// must be added to the second vector to produce the first vector.
        /// </summary>
        /// <param name="Point1">The first vector in the subtraction.</param>
        /// <param name="Point2">The second vector in the subtraction.</param>
        /// <returns>The difference between the two given vectors.</returns>
        public static Point2D Subtract(Point2D Point1, Point2D Point2)
        {
            return new Point2D(Point1.X - Point2.X, Point1.Y - Point2.Y);
        }

        /// <summary>
        /// Returns a linear combination of two 3-dimensional vectors.
        /// </summary>
        /// <param name="Point1">The first vector to be added.</param>
        /// <param name="ScalePoint1">The multiplier to be applied to the first vector.</param>
        /// <param name="Point2">The second vector to be added.</param>
        /// <param name="ScalePoint2">The multiplier to be applied to the second vector.</param>
        /// <returns>The scaled addition of the two vectors.</returns>
        public static Point3D LinearCombination(Point3D Point1, double ScalePoint1, Point3D Point2, double ScalePoint2)
        {
            // With both scales at 0.5 this gives the midpoint of the two points.
            return new Point3D((ScalePoint1 * Point1.x) + (ScalePoint2 * Point2.x), (ScalePoint1 * Point1.y) + (ScalePoint2 * Point2.y), (ScalePoint1 * Point1.z) + (ScalePoint2 * Point2.z));
        }

        /// <summary>
        /// Returns a linear combination of two 2-dimensional vectors.
        /// </summary>
        /// <param name="Point1">The first vector to be added.</param>
        /// <param name="ScalePoint1">The multiplier to be applied to the first vector.</param>
        /// <param name="Point2">The second vector to be added.</param>
        /// <param name="ScalePoint2">The multiplier to be applied to the second vector.</param>
        /// <returns>The scaled addition of the two vectors.</returns>
        public static Point2D LinearCombination(Point2D Point1, double ScalePoint1, Point2D Point2, double ScalePoint2)
        {
            return new Point2D((ScalePoint1 * Point1.X) + (ScalePoint2 * Point2.X), (ScalePoint1 * Point1.Y) + (ScalePoint2 * Point2.Y));
        }

        /// <summary>
        /// Multiplies the given 3-dimensional vector by the given scalar value.
        /// </summary>
        /// <param name="Point">The vector to be scaled.</param>
        /// <param name="ScaleValue">The multiplier to be applied.</param>
        /// <returns>The scaled vector.</returns>
        public static Point3D Scale(Point3D Point, double ScaleValue)
        {            
            // A negative scale reverses the direction and a scale of 0 gives the zero vector.
            return new Point3D(ScaleValue * Point.x, ScaleValue * Point.y, ScaleValue * Point.z);
        }

        /// <summary>
        /// Multiplies the given 2-dimensional vector by the given scalar value.
        /// </summary>
        /// <param name="Point">The vector to be scaled.</param>
        /// <param name="ScaleValue">The multiplier to be applied.</param>
        /// <returns>The scaled vector.</returns>
        public static Point2D Scale(Point2D Point, double ScaleValue)
        {
            return new Point2D(ScaleValue * Point.X, ScaleValue * Point.Y);
        }

        /// <summary>
        /// Normalizes the 3-dimensional vector such that the length is 1.
        /// </summary>
        /// <remarks>
        /// Vectors with a length of 0 are returned unmodified.
        /// </remarks>
        /// <param name="Point">The vector to normalize.</param>
        /// <returns>The normalized vector.</returns>
        public static Point3D Normalize(Point3D Point)
        {
            // The exact comparison with zero below means that only an exactly zero length is left
            // unnormalized. Tiny nonzero lengths are still divided through.
            double vectorLength = VectorManager.Length(Point);
            if (vectorLength != 0)
            {
                return new Point3D(Point.x / vectorLength, Point.y / vectorLength, Point.z / vectorLength);
            }

            // A zero vector has no direction, so it is returned as given rather than divided by
            // zero.
            return Point;
        }

        /// <summary>
        /// Nomalizes the 2-dimensional vector such that the length is 1.
        /// </summary>
        /// <remarks>
        /// Vectors with a length of 0 are returned unmodified.
        /// </remarks>
        /// <param name="Point">The vector to normalize.</param>
        /// <returns>The normalized vector.</returns>
        public static Point2D Normalize(Point2D Point)
        {
            double vectorLength = VectorManager.Length(Point);
            if (vectorLength != 0)
            {
                return new Point2D(Point.X / vectorLength, Point.Y / vectorLength);
            }

            // A zero vector has no direction, so it is returned as given rather than divided by
            // zero.
            return Point;
        }

        /// <summary>
        /// Rotates the given 3-dimensional vector around the specified axis,
        /// using the given anchor point as the center of rotation.
        /// </summary>
        /// <param name="Point">The vector to rotate.</param>
        /// <param name="AnchorPoint">The center of rotation.</param>
        /// <param name="Axis">The axis about which to rotate the vector.</param>
        /// <param name="RotationAngle">The angle of rotation in radians.</param>
        /// <returns>The rotated vector.</returns>
        public static Point3D Rotate(Point3D Point, Point3D AnchorPoint, Point3D Axis, double RotationAngle)
        {
            Point3D tempPoint, returnPoint;
            // Translate so the anchor is at the origin, rotate about the axis through the origin,
            // then translate back. Skipping either translation would rotate about the origin
            // instead.
            tempPoint = VectorManager.Subtract(Point, AnchorPoint);
            returnPoint = VectorManager.Rotate(tempPoint, Axis, RotationAngle);
            returnPoint = VectorManager.Add(AnchorPoint, returnPoint);
            return returnPoint;
        }

        /// <summary>
        /// Rotates the given 3-dimensional vector around the specified axis through the origin,
        /// counterclockwise when the axis points at the viewer.
        /// </summary>
        /// <param name="Point">The vector to rotate.</param>
        /// <param name="Axis">The axis about which to rotate the vector; its length does not matter.</param>
        /// <param name="RotationAngle">The angle of rotation in radians.</param>
        /// <returns>The rotated vector.</returns>
        public static Point3D Rotate(Point3D Point, Point3D Axis, double RotationAngle)
        {
            // Rodrigues' formula: v cos a + (k x v) sin a + k (k . v)(1 - cos a), k the unit axis.
            Point3D unitAxis = VectorManager.Normalize(Axis);
            double cosine = System.Math.Cos(RotationAngle);
            Point3D rotated = VectorManager.LinearCombination(Point, cosine, VectorManager.Cross(unitAxis, Point), System.Math.Sin(RotationAngle));
            return VectorManager.Add(rotated, VectorManager.Scale(unitAxis, VectorManager.Dot(unitAxis, Point) * (1 - cosine)));
        }

        /// <summary>
        /// Rotates the given 2-dimensional vector using the given anchor point as the
        /// center of rotation.
        /// </summary>
        /// <remarks>
        /// This overload of Rotate expects the cosine and sine of the angle of
        /// rotation rather than the rotation angle itself, as that parameter format is
        /// more useful in determining the rotation angles of circular bulge arcs
        /// originating from the wireform base point.
        /// </remarks>
        /// <param name="Point">The vector to rotate.</param>
        /// <param name="AnchorPoint">The center of rotation.</param>
        /// <param name="Cosine">The cosine of the angle of rotation.</param>
        /// <param name="Sine">The sine of the angle of rotation.</param>
        /// <returns>The rotated vector.</returns>
        public static Point2D Rotate(Point2D Point, Point2D AnchorPoint, double Cosine, double Sine)
        {
            Point2D returnPoint;
            Point2D subtractPoint;
            subtractPoint = VectorManager.Subtract(Point,AnchorPoint);
            // This is the standard 2D rotation matrix applied to the offset from the anchor. A
            // positive sine turns counterclockwise. For example, cos 0 and sin 1 map the offset
            // (1,0) to (0,1).
            returnPoint = new Point2D(Cosine * subtractPoint.X - Sine * subtractPoint.Y, Sine * subtractPoint.X + Cosine * subtractPoint.Y);
            // Adding the anchor back places the rotated offset relative to the center of rotation.
            returnPoint = VectorManager.Add(AnchorPoint, returnPoint);
            return returnPoint;
        }

        /// <summary>
        /// Returns the Z component of the cross product of two given 2-dimensional vectors.
        /// </summary>
        /// <param name="Point1">The first vector in the multiplication.</param>
        /// <param name="Point2">The second vector in the multiplication.</param>
        /// <returns>The Z component of the cross product.</returns>
        public static double CrossZComponent(Point2D Point1, Point2D Point2)
        {
            // Positive when Point2 lies counterclockwise of Point1, negative when clockwise, and
            // zero when they are parallel. For example, (1,0) x (0,1) gives 1.
            return Point1.X * Point2.Y - Point1.Y * Point2.X;
        }

        /// <summary>
        /// Returns the dot product of the given 3-dimensional vectors.
        /// </summary>
        /// <param name="Point1">The first vector in the multiplication.</param>
        /// <param name="Point2">The second vector in the multiplication.</param>
        /// <returns>The dot product.</returns>
        public static double Dot(Point3D Point1, Point3D Point2)
        {
            return Point1.x * Point2.x + Point1.y * Point2.y + Point1.z * Point2.z;
        }

        /// <summary>
        /// Returns the dot product of the given 2-dimensional vectors.
        /// </summary>
        /// <param name="Point1">The first vector in the multiplication.</param>
        /// <param name="Point2">The second vector in the multiplication.</param>
        /// <returns>The dot product.</returns>
        public static double Dot(Point2D Point1, Point2D Point2)
        {
            return Point1.X * Point2.X + Point1.Y * Point2.Y;
        }

        /// <summary>
        /// Returns the length of the given 3-dimensional vector.
        /// </summary>
        /// <param name="Point">The vector for which to determine the length.</param>
        /// <returns>The vector length.</returns>
        public static double Length(Point3D Point)
        {
            // There is no guard against overflow. The squares of very large components can become
            // infinity.
            return System.Math.Sqrt(Point.x * Point.x + Point.y * Point.y + Point.z * Point.z);
        }

        /// <summary>
        /// Returns the length of the given 2-dimensional vector.
        /// </summary>
        /// <param name="Point">The vector for which to determine the length.</param>
        /// <returns>The vector length.</returns>
        public static double Length(Point2D Point)
        {
            return System.Math.Sqrt(Point.X * Point.X + Point.Y * Point.Y);
        }

        /// <summary>
        /// Returns, in degrees, the angle made by the given 2-dimensional vector with
        /// the positive X axis.
        /// </summary>
        /// <param name="Point">The vector for which to determine the angle.</param>
        /// <returns>The angle in degrees.</returns>
        public static double AngleDegrees(Point2D Point)
        {
            // The result is in [0, 360), because AngleRadians returns a value in [0, 2pi).
            return RadiansToDegrees(VectorManager.AngleRadians(Point));
        }

        /// <summary>
        /// Returns, in radians, the angle made by the given 2-dimensional vector with
        /// the postive X axis.
        /// </summary>
        /// <remarks>
        /// If the given vector is considered numerically unstable (i.e. if its length
        /// is extremely close to 0), the method returns 0.
        /// </remarks>
        /// <param name="Point">The vector for which to determine the angle.</param>
        /// <returns>The angle in radians.</returns>
        public static double AngleRadians(Point2D Point)
        {
            // Check to see if the vector is so small as to be INSIGNIFICANT. If so skip all kinds of numerical unstability.
            
            if (Point.X * Point.X + Point.Y * Point.Y < 1e-12)
            {
                // The check compares the squared length with 1e-12, so any vector shorter than
                // 1e-6 is treated as having angle 0.
                return 0;
            }

            // Atan2 returns a value in (-pi, pi], so negative angles are shifted up below.
            double angle = System.Math.Atan2(Point.Y, Point.X);
            
            // Adjust the returned value to be in the range of [0,2pi)
            if (angle < 0)
            {
                // This constant is 2pi. For example, -pi/2 becomes 3pi/2.
                angle += 6.283185307179585;                
            }

            return angle;
        }

        /// <summary>
        /// Converts an angle from degrees to radians.
        /// </summary>
        /// <param name="Degrees">The angle in degrees.</param>
        /// <returns>The angle in radians.</returns>
        public static double DegreesToRadians(double Degrees)
        {
            // This factor is pi/180. For example, 90 degrees gives about 1.5708.
            return Degrees * 0.01745329251994329;
        }

        /// <summary>
        /// Converts an angle from radians to degrees.
        /// </summary>
        /// <param name="Radians">An angle in radians.</param>
        /// <returns>The angle in degrees.</returns>
        public static double RadiansToDegrees(double Radians)
        {
            // This factor is 180/pi. For example, pi radians gives 180.
            return Radians * 57.29577951308233;
        }

        /// <summary>
        /// Returns the distance between the two given 3-dimensional vectors.
        /// This method is simply a convenience method, the results given are
        /// the same as calling <see cref="Length(Point3D)"/> on the subtraction
        /// of the two points.
        /// </summary>
        /// <param name="Point1">The first point.</param>
        /// <param name="Point2">The second point.</param>
        /// <returns>The distance between the two points.</returns>
        public static double Distance(Point3D Point1, Point3D Point2)
        {
            // Symmetric in the two points: swapping them gives the same distance.
            return System.Math.Sqrt((Point2.x - Point1.x) * (Point2.x - Point1.x) + (Point2.y - Point1.y) * (Point2.y - Point1.y) + (Point2.z - Point1.z) * (Point2.z - Point1.z));
        }

        /// <summary>
        /// Returns the distance between the two given 2-dimensional vectors.
        /// This method is simply a convenience method, the results given are
        /// the same as calling <see cref="Length(Point2D)"/> on the subtraction
        /// of the two points.
        /// </summary>
        /// <param name="Point1">The first point.</param>
        /// <param name="Point2">The second point.</param>
        /// <returns>The distance between the two points.</returns>
        public static double Distance(Point2D Point1, Point2D Point2)
        {
            return System.Math.Sqrt((Point2.X - Point1.X) * (Point2.X - Point1.X) + (Point2.Y - Point1.Y) * (Point2.Y - Point1.Y));
        }

        /// <summary>
        /// Returns the cross product of the two given 3-dimensional vectors.
        /// The cross product is the vector that is perpendicular to both
        /// vectors in the multiplication.
        /// </summary>
        /// <param name="Point1">The first vector in the multiplication.</param>
        /// <param name="Point2">The second vector in the multiplication.</param>
        /// <returns>The vector cross product.</returns>
        public static Point3D Cross(Point3D Point1, Point3D Point2)
        {
            // Right-handed. For example, X cross Y gives Z, and swapping the arguments negates the
            // result.
            return new Point3D(Point1.y * Point2.z - Point1.z * Point2.y, Point1.z * Point2.x - Point1.x * Point2.z, Point1.x * Point2.y - Point1.y * Point2.x);
        }
    }
}
