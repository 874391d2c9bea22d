using Dorriria.App.Exceptions;
using Dorriria.Math;
using Dorriria.App;
using Dorriria.Database;
using Dorriria.Support;

namespace Dorriria.Curves
{
    /// <Summary>
    /// Class that Contains information regarding a Dorriria draft geometry line
    /// </Summary>
    public class LineGeometry : Dorriria.Database.CurveGeometry
    {
        /// <summary>
        /// Public field; EndPoint1 and EndPoint2 read straight from it, so assigning a new Line3D
        /// moves both endpoints at once.
        /// </summary>
        public Line3D Data;

        /// <summary>
        /// Initializes a new instance of the LineGeometry class from the two endpoints supplied.
        /// </summary>
        /// <param name="Point1"> Point3D that is one endpoint of the Line</param>
        /// <param name="Point2"> Point3D that is the second endpoint of the Line</param>
        public LineGeometry(Point3D Point1, Point3D Point2)
        {
            Data = new Line3D(Point1, Point2);
        }

        /// <summary>
        /// Initializes a new instance of the LineGeometry class from a Line3D structure.
        /// </summary>
        /// <param name="Data"> Line3D structure to base the line on.</param>
        public LineGeometry(Line3D Data)
        {
            this.Data = Data;
        }

        /// <summary>
        /// Initializes a new instance of the LineGeometry class that starts at { -1, 0, 0 } and ends at { 1, 0, 0 }.
        /// </summary>
        public LineGeometry()
            : this(new Point3D(-1.0, 0.0, 0.0), new Point3D(1.0, 0.0, 0.0))
        {
        }

        internal LineGeometry(int ID)
            :base(ID)
        {
            // If the base lookup by ID leaves the object invalid, Data falls back to the same
            // default line as the parameterless constructor, so the endpoints still have values.
            if (!this.m_Valid)
                this.Data = new Line3D(new Point3D(-1.0, 0.0, 0.0), new Point3D(1.0, 0.0, 0.0));
        }

        /// <summary>
        /// Read-only here; the line is changed through Data.
        /// </summary>
        public override Point3D EndPoint1
        {
            get
            {
                return this.Data.Point1;
            }
        }

        public override Point3D EndPoint2
        {
            get
            {
                return this.Data.Point2;
            }
        }
    }
}
