/*
 * Holds a NURBS draft curve loaded from the database by ID, with its two endpoints kept in local
 * fields behind read-write properties. Commit writes the curve back only after checking that it is
 * valid and that its entity can be read.
 */
using Dorriria.Math;
using Dorriria.App.Exceptions;
using Dorriria.Database;
using Dorriria.Support;

namespace Dorriria.Curves
{
    /// <Summary>
    /// Class that Contains information regarding a Dorriria draft geometry NURBS curve
    /// </Summary>
    public sealed class NURBSCurve : Dorriria.Database.CurveGeometry
    {
        /// <summary>
        /// Endpoints start as default Point3D values; the ID constructor leaves them so, and only
        /// the setters change them.
        /// </summary>
        protected Point3D m_EndPoint1 = new Point3D();
        protected Point3D m_EndPoint2 = new Point3D();

        internal NURBSCurve(int ID)
            :base(ID)
        {
            
        }

        #region CurveGeometry Class
        internal unsafe override bool Commit(NativeEntity* Ent)
        {
            if (!this.m_Valid || !this.GetEntity(Ent))
                throw new IDNotFoundException();
            return base.Commit(Ent);
        }

        public override Point3D EndPoint1
        {
            get
            {
                return m_EndPoint1;
            }
            set
            {
                m_EndPoint1 = value;
            }
        }

        public override Point3D EndPoint2
        {
            get
            {
                return m_EndPoint2;
            }
            set
            {
                m_EndPoint2 = value;
            }
        }
        #endregion
    }
}
