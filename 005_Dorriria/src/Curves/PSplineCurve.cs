/*
 * Holds a parametric spline draft curve loaded from the database by ID; its endpoints live in
 * local fields behind read-write properties. Commit passes the curve to the base write only when
 * it is valid and its entity can be read.
 */
using Dorriria.Math;
using Dorriria.App.Exceptions;
using Dorriria.Database;
using Dorriria.Support;

namespace Dorriria.Curves
{
    /// <Summary>
    /// Class that Contains information regarding a Dorriria draft geometry parametric spline curve
    /// </Summary>
    public sealed class PSplineCurve : Dorriria.Database.CurveGeometry
    {
        protected Point3D m_EndPoint1 = new Point3D();
        protected Point3D m_EndPoint2 = new Point3D();

        internal PSplineCurve(int ID)
            :base(ID)
        {
            
        }
        #region CurveGeometry Class

        internal unsafe override bool Commit(NativeEntity* Ent)
        {
            // Either check failing throws IDNotFoundException, so base.Commit is reached only for
            // a valid curve whose entity loaded.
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
