using Dorriria.Math;
using Dorriria.App;
using Dorriria.App.Exceptions;
using Dorriria.Support;
using Dorriria.Database;
using Dorriria.Operations;

namespace Dorriria.Database
{
    /// <Summary>
    /// Class that Contains information regarding a single Drill point.
    /// </Summary>
    public class DrillPoint
    {
        /// <summary>
        /// Every constructor sets this to -1; any other value is assigned later by internal code
        /// that links the point to an entity.
        /// </summary>
        internal int EntityID;

        #region Setup Variables
        //drill point coordinates
        private Point3D m_PointData;

        //drill point depth setting (most likely 1e+38 if not set)
        private double m_Depth;

        //drill point jump height setting (most likely -1e+38 if not set)
        private double m_JumpHeight;

        //Normally only used with Graph Drilling operations, uses Arcs to drill a spiral
        private Dorriria.Curves.ArcGeometry m_ArcData;
        #endregion

        #region Properties
        /// <summary>
        /// 3D coordinates for the drill point
        /// </summary>
        public Point3D PointData
        {
            get
            {
                return m_PointData;
            }
            set
            {
                m_PointData = value;
            }
        }

        /// <summary>
        /// Current Drill point depth value.
        /// </summary>
        public double Depth
        {
            get
            {
                return m_Depth;
            }
            set
            {
                m_Depth = value;
            }
        }

        /// <summary>
        /// Current Drill point Jump Height value
        /// </summary>
        public double JumpHeight
        {
            get
            {
                return m_JumpHeight;
            }
            set
            {
                m_JumpHeight = value;
            }
        }

        /// <summary>
        /// For use with Graph Drilling ops only.
        /// </summary>
        public Dorriria.Curves.ArcGeometry ArcData
        {
            get
            {
                return m_ArcData;
            }
            set
            {
                m_ArcData = value;
            }
        }
        #endregion

        #region Constructors
        //constructors for the points
        public DrillPoint(Point3D NewPoint, Dorriria.Curves.ArcGeometry ArcData)
        {
            EntityID = -1;
            m_PointData = NewPoint;
            // 1e38 and -1e38 are the "not set" markers for depth and jump height. The signs
            // differ, so a test for an unset value must compare each field with its own marker.
            m_Depth = 1e38;
            m_JumpHeight = -1e38;
            m_ArcData = ArcData;
        }
        /// <summary>
        /// The only constructor that takes depth and jump height; both are stored as given, with no
        /// range check, and ArcData stays null.
        /// </summary>
        public DrillPoint(Point3D NewPoint, double Depth, double JumpHeight)
        {
            EntityID = -1;
            m_PointData = NewPoint;
            m_Depth = Depth;
            m_JumpHeight = JumpHeight;
            m_ArcData = null;
        }
        public DrillPoint(Point3D NewPoint)
        {
            EntityID = -1;
            m_PointData = NewPoint;
            m_Depth = 1e38;
            m_JumpHeight = -1e38;
            m_ArcData = null;
        }
        public DrillPoint()
        {
            EntityID = -1;
            // Coordinates come from the default Point3D; depth and jump height get the same unset
            // markers as the other constructors.
            m_PointData = new Point3D();
            m_Depth = 1e38;
            m_JumpHeight = -1e38;
            m_ArcData = null;
        }
        #endregion
    }
}
