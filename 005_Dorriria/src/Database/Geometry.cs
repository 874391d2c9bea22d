using Dorriria.Curves;
using Dorriria.Database.Types;
using Dorriria.Math;
using Dorriria.Solids;
using Dorriria.Surfaces;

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
                LineGeometry Line = this as LineGeometry;
                SurfaceGeometry Surface = this as SurfaceGeometry;
                if (Line != null)
                    Line.Data = new Line3D(ToPoint(Ent.e1), ToPoint(Ent.e2));
                else if (Curve != null)
                {
                    Curve.EndPoint1 = ToPoint(Ent.e1);
                    Curve.EndPoint2 = ToPoint(Ent.e2);
                }
                else if (Surface != null)
                    Surface.ReadRecord(&Ent.srf);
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
            SurfaceGeometry Surface = this as SurfaceGeometry;
            if (Curve != null)
            {
                Ent->e1 = ToNative(Curve.EndPoint1);
                Ent->e2 = ToNative(Curve.EndPoint2);
            }
            else if (Surface != null)
                Surface.WriteRecord(&Ent->srf);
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
            if (this is LineGeometry) return 0x0002;
            if (this is ArcGeometry) return 0x0004;
            if (this is PSplineCurve) return 0x0008;
            if (this is NURBSCurve) return 0x0080;
            if (this is SurfaceGeometry) return 0x0100;
            if (this is SolidGeometry) return 0x10000;
            return 0;
        }

        /// <summary>
        /// The part's entity with that ID as an object of its class; null when the part holds
        /// none, or for a point, which has no class.
        /// </summary>
        internal static unsafe Geometry Load(int ID)
        {
            NativeEntity Ent;
            if (ID <= 0 || Module1.get_ent(ID, &Ent) == 0)
                return null;
            switch (Ent.type)
            {
                case 0x0002: return new LineGeometry(ID);
                case 0x0004: return new ArcGeometry(ID);
                case 0x0008: return new PSplineCurve(ID);
                case 0x0080: return new NURBSCurve(ID);
                case 0x10000:
                    switch (Ent.subtype)
                    {
                        case 1: return new BlockSolid(ID);
                        case 2: return new TorusSolid(ID);
                        case 3: return new ConeSolid(ID);
                        case 4: return new CylinderSolid(ID);
                        default: return new SphereSolid(ID);
                    }
                case 0x0100:
                    switch (Ent.subtype)
                    {
                        case 1: return new NURBSSurface(ID);
                        case 2: return new LoftedSurface(ID);
                        case 3: return new PiecewisePolynomialSurface(ID);
                        case 4: return new DraftSurface(ID);
                        case 5: return new RevolvedSurface(ID);
                        case 6: return new OffsetSurface(ID);
                        case 7: return new FilletSurface(ID);
                        default: return new TrimmedSurface(ID);
                    }
            }
            return null;
        }

        /// <summary>
        /// The ID of an entity that a surface refers to, 0 for none.
        /// </summary>
        internal static int IDOf(Geometry Entity)
        {
            return Entity == null ? 0 : Entity.GetGeometryID();
        }

        internal static Point3D ToPoint(p_3d Point)
        {
            return new Point3D(Point.x, Point.y, Point.z);
        }

        internal static p_3d ToNative(Point3D Point)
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
