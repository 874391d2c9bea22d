using Dorriria.Math;
using Dorriria.GeometryUtility;
using Dorriria.Database;
using Dorriria.BasicGeometry;


namespace Dorriria.Solids
{
    /// <summary>
    /// The BlockSolid class is an object that defines a Block solid geometry in DorririaX
    /// </summary>
    public sealed class BlockSolid : SolidGeometry
    {
        /// <summary>
        /// The width of the block solid measured along its X-axis
        /// </summary>
        public double XWidth;
        /// <summary>
        /// The width of the block solid measured along its Y-axis
        /// </summary>
        public double YWidth;
        /// <summary>
        /// The width of the block solid measured along its Z-axis
        /// </summary>
        public double ZWidth;

        /// <summary>
        /// Create a new block solid object
        /// </summary>
        public BlockSolid()
            : base()
        {
        }
        /// <summary>
        /// Create a new BlockSolid from an existing object in the current part.  Normally, this is done for you behind-the-scenes.
        /// This function is internal and should not be called from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal BlockSolid(int ID)
            : base(ID)
        {
        }

        /// <summary>
        /// Sets the geometry of this BlockSolid object to a single-unit cube at { 0, 0, 0 } aligned
        /// with the X, Y and Z axes.
        /// </summary>
        protected sealed override void LoadDefaults()
        {
            // The frame is reset in full on every load, so a reused object never keeps an old
            // origin or axis. Each axis is a new Point3D, so no two solids share one vector
            // instance.
            BasePoint = new Point3D();
            XAxisVector = new Point3D(1, 0, 0);
            YAxisVector = new Point3D(0, 1, 0);
            ZAxisVector = new Point3D(0, 0, 1);

            // All three widths are 1, so the default block spans 1 x 1 x 1 from its base point
            // along the three axes shown above.
            XWidth = 1;
            YWidth = 1;
            ZWidth = 1;

            // The base call runs last, after this class has set every field it owns. Moving it
            // earlier would run the base work before these values exist.
            base.LoadDefaults();
        }
    }

    /// <summary>
    /// The TorusSolid class is an object that defines a Torus solid geometry in DorririaX
    /// </summary>
    public sealed class TorusSolid : SolidGeometry
    {
        /// <summary>
        /// The distance between the "center" of the torus's tube and the "center" of the torus
        /// </summary>
        public double MajorRadius;
        /// <summary>
        /// The radius of the circle that is extruded around the torus's center to form it's surface
        /// </summary>
        public double MinorRadius;
        /// <summary>
        /// The starting angle around the torus's major radius, measured off-axis from the torus's
        /// X-axis.  Set to 0 for a full torus.
        /// </summary>
        public double StartAngle;
        /// <summary>
        /// The ending angle around the torus's major radius, measured off-axis from the torus's
        /// X-axis.  Set to 360 for a full torus.
        /// </summary>
        public double EndAngle;

        /// <summary>
        /// Create a new TorusSolid object
        /// </summary>
        public TorusSolid()
            : base()
        {
        }
        /// <summary>
        /// Create a new TorusSolid from an existing object in the current part.  Normally, this is done for you behind-the-scenes.
        /// This function is internal and should not be called from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal TorusSolid(int ID)
            : base(ID)
        {
        }

        /// <summary>
        /// Sets the geometry of this TorusSolid object to torus centered at { 0, 0, 0 } with a
        /// major radius of 0.5 and a minor radius of 0.25. The torus is rotated to start creating
        /// the torus at an angle of 0 degrees from the torus's X-axis and ends at 360 degrees,
        /// which will result in a torus that is not sliced along the radial axis.
        /// </summary>
        protected sealed override void LoadDefaults()
        {
            // The same identity frame is used by every solid here: origin { 0, 0, 0 } with unit X,
            // Y and Z axes.
            BasePoint = new Point3D();
            XAxisVector = new Point3D(1, 0, 0);
            YAxisVector = new Point3D(0, 1, 0);
            ZAxisVector = new Point3D(0, 0, 1);

            // MinorRadius 0.25 stays below MajorRadius 0.5, so the tube clears the center. With
            // these numbers the outer edge reaches 0.75 from the center and the hole has radius
            // 0.25.
            MajorRadius = 0.5;
            MinorRadius = 0.25;
            // The angles are in degrees. A 0 to 360 sweep gives a closed ring, while a smaller
            // span such as 0 to 180 would leave a half torus.
            StartAngle = 0;
            EndAngle = 360;

            // The base defaults load only after the torus fields are filled.
            base.LoadDefaults();
        }
    }

    /// <summary>
    /// The ConeSolid class is an object that defines a Cone solid geometry in DorririaX
    /// </summary>
    public sealed class ConeSolid : SolidGeometry
    {
        /// <summary>
        /// The radius of the base of the cone
        /// </summary>
        public double BaseRadius;
        /// <summary>
        /// The radius of the top of the cone
        /// </summary>
        public double TopRadius;
        /// <summary>
        /// The height of the cone
        /// </summary>
        public double Height;
        /// <summary>
        /// The angle at which part creation starts, measured off-axis from the cone's X-axis.
        /// Set to 0 for a full cone.
        /// </summary>
        public double StartAngle;
        /// <summary>
        /// The angle at which part creation ends, measured off-axis from the cone's X-axis.
        /// Set to 360 for a full cone.
        /// </summary>
        public double EndAngle;

        /// <summary>
        /// Create a new cone solid object
        /// </summary>
        public ConeSolid()
            : base()
        {
        }
        /// <summary>
        /// Create a new ConeSolid from an existing object in the current part.  Normally, this is done
        /// for you behind-the-scenes.  This constructor is internal and should not be called from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal ConeSolid(int ID)
            : base(ID)
        {
        }

        /// <summary>
        /// Sets the geometry of this ConeSolid object to a full cone with a base radius of 0.5,
        /// a top radius of 0, and a height of 1 and is centered at { 0, 0, 0 }.  The cone is set to
        /// start creation at 0 degrees off the cone's X-axis and end at 360 degrees, which results
        /// in a cone that is not sliced along any radial axis.
        /// </summary>
        protected sealed override void LoadDefaults()
        {
            // The cone uses the same identity frame as the other solids, built from new vectors on
            // each call.
            BasePoint = new Point3D();
            XAxisVector = new Point3D(1, 0, 0);
            YAxisVector = new Point3D(0, 1, 0);
            ZAxisVector = new Point3D(0, 0, 1);

            // A TopRadius of 0 makes a pointed cone. Setting a value between 0 and 0.5 would give
            // a frustum with a flat top instead.
            BaseRadius = 0.5;
            TopRadius = 0;
            Height = 1;
            // The full 0 to 360 degree sweep means the cone is not cut along any radial plane.
            StartAngle = 0;
            EndAngle = 360;

            // The base call is kept last so the base runs after the cone values are set.
            base.LoadDefaults();
        }
    }

    /// <summary>
    /// The CylinderSolid class is an object that defines a Cylinder solid geometry in DorririaX
    /// </summary>
    public sealed class CylinderSolid : SolidGeometry
    {
        /// <summary>
        /// The "radius" of the cylinder
        /// </summary>
        public double Radius;
        /// <summary>
        /// The height of the cylinder
        /// </summary>
        public double Height;
        /// <summary>
        /// The angle at which part creation starts, measured off-axis from the cylinder's X-axis
        /// </summary>
        public double StartAngle;
        /// <summary>
        /// The angle at which part creation ends, measured off-axis from the cylinder's X-axis
        /// </summary>
        public double EndAngle;

        /// <summary>
        /// Create a new cylinder solid object
        /// </summary>
        public CylinderSolid()
            : base()
        {
        }
        /// <summary>
        /// Create a new CylinderSolid from an existing object in the current part.  Normally, this is done for you behind-the-scenes.
        /// This constructor is internal and should not be called from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal CylinderSolid(int ID)
            : base(ID)
        {
        }

        /// <summary>
        /// Sets the geometry of this CylinderSolid object to a cylinder with a radius of 0.5,
        /// a height of 1, and is centered at { 0, 0, 0 }. Part creation starts and ends at a
        /// angle of 0 and 360 degrees off of the cylinder's X-axis respectively, which results
        /// in a cylinder that is not sliced along the cylinder's radial axis.
        /// </summary>
        protected sealed override void LoadDefaults()
        {
            // The cylinder starts from the identity frame at the origin.
            BasePoint = new Point3D();
            XAxisVector = new Point3D(1, 0, 0);
            YAxisVector = new Point3D(0, 1, 0);
            ZAxisVector = new Point3D(0, 0, 1);

            // Radius 0.5 gives a diameter of 1, which matches the Height of 1. The default
            // cylinder therefore fits inside the default unit block.
            Radius = 0.5;
            Height = 1;
            StartAngle = 0;
            EndAngle = 360;

            // The base defaults load only after the cylinder fields are set.
            base.LoadDefaults();
        }
    }

    /// <summary>
    /// The SphereSolid class is an object that defines a Sphere solid geometry in DorririaX
    /// </summary>
    public sealed class SphereSolid : SolidGeometry
    {
        /// <summary>
        /// The radius of the sphere
        /// </summary>
        public double Radius;
        /// <summary>
        /// The angle at which part creation starts, measured off-axis from the sphere's X-axis
        /// </summary>
        public double StartAngle;
        /// <summary>
        /// The angle at which part creation ends, measured off-axis from the sphere's X-axis
        /// </summary>
        public double EndAngle;

        /// <summary>
        /// Create a new sphere solid object
        /// </summary>
        public SphereSolid()
            : base()
        {
        }
        /// <summary>
        /// Create a new SphereSolid from an existing object in the current part.  Normally, this is done for you behind-the-scenes.
        /// This constructor is internal and should not be called from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal SphereSolid(int ID)
            : base(ID)
        {
        }

        /// <summary>
        /// Sets the geometry of this SphereSolid object to a sphere centered at { 0, 0, 0 } with a
        /// radius of 0.5.  Part creation starts and ends at an angle 0 and 360 degrees away from the
        /// sphere's X-axis respectively. This results in a sphere that is not sliced on any of
        /// its axes.
        /// </summary>
        protected sealed override void LoadDefaults()
        {
            // The sphere starts from the identity frame at the origin.
            BasePoint = new Point3D();
            XAxisVector = new Point3D(1, 0, 0);
            YAxisVector = new Point3D(0, 1, 0);
            ZAxisVector = new Point3D(0, 0, 1);

            // Radius 0.5 gives a diameter of 1, the same extent as the default block. The 0 to 360
            // degree sweep leaves the sphere uncut.
            Radius = 0.5;
            StartAngle = 0;
            EndAngle = 360;

            // The base call runs last, matching the other solids.
            base.LoadDefaults();
        }
    }

}
