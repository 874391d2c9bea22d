using Dorriria.Math;

namespace Dorriria.Database
{
    /// <summary>
    /// A geometry entity of the part's database: the base of curves, surfaces and solids.
    /// </summary>
    public abstract class Geometry : Entity
    {
        protected Geometry() { }

        internal Geometry(int ID) { throw new System.NotImplementedException(Pending.Entities); }

        public override bool Commit() { throw new System.NotImplementedException(Pending.Entities); }

        public override bool Validate() { throw new System.NotImplementedException(Pending.Entities); }

        public override bool Delete() { throw new System.NotImplementedException(Pending.Entities); }

        public override bool Retrieve() { throw new System.NotImplementedException(Pending.Entities); }

        protected override void LoadDefaults() { throw new System.NotImplementedException(Pending.Entities); }

        internal unsafe virtual bool Commit(NativeEntity* Ent) { throw new System.NotImplementedException(Pending.Entities); }

        internal unsafe virtual void LoadDefaults(NativeEntity* Ent) { throw new System.NotImplementedException(Pending.Entities); }

        internal unsafe bool GetEntity(NativeEntity* Ent) { throw new System.NotImplementedException(Pending.Entities); }
    }

    /// <summary>
    /// A curve: geometry with two end points.
    /// </summary>
    public abstract class CurveGeometry : Geometry
    {
        protected CurveGeometry() { }

        internal CurveGeometry(int ID) : base(ID) { }

        public virtual Point3D EndPoint1
        {
            get { throw new System.NotImplementedException(Pending.Entities); }
            set { throw new System.NotImplementedException(Pending.Entities); }
        }

        public virtual Point3D EndPoint2
        {
            get { throw new System.NotImplementedException(Pending.Entities); }
            set { throw new System.NotImplementedException(Pending.Entities); }
        }
    }
}
