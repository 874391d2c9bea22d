using Dorriria.Math;
using Dorriria.Database.Types;

namespace Dorriria.Database
{
    /// <summary>
    /// A geometry entity of the part's database: the base of curves, surfaces and solids.
    /// </summary>
    public abstract class Geometry : Entity
    {
        protected Geometry()
        {
            LoadDefaults();
        }

        /// <summary>
        /// Loads the entity with that ID; the object is invalid when the part holds none of this kind.
        /// </summary>
        internal Geometry(int ID)
        {
            LoadDefaults();
            m_ID = ID;
            Retrieve();
        }

        /// <summary>
        /// Writes the entity to the part's database; a new one gets an ID.
        /// </summary>
        public override unsafe bool Commit()
        {
            NativeEntity Ent;
            LoadDefaults(&Ent);
            // An entity already in the part starts from its stored record, so the host's level and
            // selection state stay as they are.
            if (m_Valid)
                GetEntity(&Ent);
            return Commit(&Ent);
        }

        /// <summary>
        /// Whether the entity's ID is still in the part's database.
        /// </summary>
        public override unsafe bool Validate()
        {
            NativeEntity Ent;
            m_Valid = GetEntity(&Ent);
            return m_Valid;
        }

        /// <summary>
        /// Deletes the entity from the part's database; the object is invalid afterwards.
        /// </summary>
        public override bool Delete()
        {
            if (!m_Valid || Module1.delete_ent(m_ID) == 0)
                return false;
            m_Valid = false;
            return true;
        }

        /// <summary>
        /// Reads the entity back from the part's database by its ID.
        /// </summary>
        public override unsafe bool Retrieve()
        {
            NativeEntity Ent;
            m_Valid = GetEntity(&Ent);
            if (m_Valid)
            {
                m_ViewID = Ent.view;
                CurveGeometry Curve = this as CurveGeometry;
                Dorriria.Curves.LineGeometry Line = this as Dorriria.Curves.LineGeometry;
                if (Line != null)
                    Line.Data = new Line3D(ToPoint(Ent.e1), ToPoint(Ent.e2));
                else if (Curve != null)
                {
                    Curve.EndPoint1 = ToPoint(Ent.e1);
                    Curve.EndPoint2 = ToPoint(Ent.e2);
                }
            }
            return m_Valid;
        }

        protected override void LoadDefaults()
        {
            DatabaseReinitialize();
            m_EntityType = EntityIDType.GeometryID;
        }

        /// <summary>
        /// Writes this object's data into the record and stores it; a new entity takes the ID,
        /// level and view that the host gives it.
        /// </summary>
        internal unsafe virtual bool Commit(NativeEntity* Ent)
        {
            Ent->id = m_Valid ? m_ID : 0;
            Ent->type = Kind();
            CurveGeometry Curve = this as CurveGeometry;
            if (Curve != null)
            {
                Ent->e1 = ToNative(Curve.EndPoint1);
                Ent->e2 = ToNative(Curve.EndPoint2);
            }
            int ID = Module1.store_ent(Ent);
            if (ID == 0)
                return false;
            m_ID = ID;
            m_ViewID = Ent->view;
            m_Valid = true;
            return true;
        }

        /// <summary>
        /// Clears the record and marks it as this object's kind.
        /// </summary>
        internal unsafe virtual void LoadDefaults(NativeEntity* Ent)
        {
            *Ent = default(NativeEntity);
            Ent->type = Kind();
        }

        /// <summary>
        /// Reads the part's record with this object's ID; false when there is none of this kind.
        /// </summary>
        internal unsafe bool GetEntity(NativeEntity* Ent)
        {
            return m_ID > 0 && Module1.get_ent(m_ID, Ent) != 0 && Ent->type == Kind();
        }

        /// <summary>
        /// This object's kind, as its bit of GeometryMask (see NativeEntity.type).
        /// </summary>
        private int Kind()
        {
            if (this is Dorriria.Curves.LineGeometry) return 0x0002;
            if (this is Dorriria.Curves.ArcGeometry) return 0x0004;
            if (this is Dorriria.Curves.PSplineCurve) return 0x0008;
            if (this is Dorriria.Curves.NURBSCurve) return 0x0080;
            if (this is SurfaceGeometry) return 0x0100;
            if (this is SolidGeometry) return 0x10000;
            return 0;
        }

        private static Point3D ToPoint(p_3d Point)
        {
            return new Point3D(Point.x, Point.y, Point.z);
        }

        private static p_3d ToNative(Point3D Point)
        {
            p_3d Native;
            Native.x = Point.x;
            Native.y = Point.y;
            Native.z = Point.z;
            return Native;
        }
    }

    /// <summary>
    /// A curve: geometry with two end points.
    /// </summary>
    public abstract class CurveGeometry : Geometry
    {
        private Point3D m_EndPoint1;
        private Point3D m_EndPoint2;

        protected CurveGeometry() { }

        internal CurveGeometry(int ID) : base(ID) { }

        public virtual Point3D EndPoint1
        {
            get { return m_EndPoint1; }
            set { m_EndPoint1 = value; }
        }

        public virtual Point3D EndPoint2
        {
            get { return m_EndPoint2; }
            set { m_EndPoint2 = value; }
        }
    }
}
