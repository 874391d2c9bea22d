using Dorriria.Math;
using Dorriria.Database;
using Dorriria.BasicGeometry;
using Dorriria.GeometryUtility;


namespace Dorriria.Tools
{
    /// <summary>
    /// The ChamferMillTool class is an object that contains the properties of a
    /// Chamfer-style Mill Tool
    /// </summary>
    public sealed class ChamferMillTool : Tool
    {
        /// <summary>
        /// Create a ChamferMillTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public ChamferMillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new ChamferMillTool object.
        /// </summary>
        public ChamferMillTool()
        {
        }

        /// <summary>
        /// Create a new ChamferMillTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal ChamferMillTool(int ID)
            : base(ID)
        {
        }

    }

    /// <summary>
    /// The FaceMillTool class is an object that contains the properties of a
    /// Face Mill-style Mill Tool
    /// </summary>
    public sealed class FaceMillTool : Tool
    {
        /// <summary>
        /// Create a FaceMillTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public FaceMillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new FaceMillTool object.
        /// </summary>
        public FaceMillTool()
        {
        }

        /// <summary>
        /// Create a new FaceMillTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal FaceMillTool(int ID)
            : base(ID)
        {
        }

    }
    /// <summary>
    /// The SlotMillTool class is an object that contains the properties of a
    /// Slot-style Mill Tool
    /// </summary>
    public sealed class SlotMillTool : Tool
    {
        /// <summary>
        /// Create a SlotMillTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public SlotMillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new SlotMillTool object.
        /// </summary>
        public SlotMillTool()
        {
        }

        /// <summary>
        /// Create a new SlotMillTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal SlotMillTool(int ID)
            : base(ID)
        {
        }

    }

    /// <summary>
    /// The RadiusMillTool class is an object that contains the properties of a
    /// Radius Mill-style Mill Tool
    /// </summary>
    public sealed class RadiusMillTool : Tool
    {
        /// <summary>
        /// Create a RadiusMillTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public RadiusMillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius,  Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new RadiusMillTool object.
        /// </summary>
        public RadiusMillTool()
        {
        }

        /// <summary>
        /// Create a new RadiusMillTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal RadiusMillTool(int ID)
            : base(ID)
        {
        }

    }

    /// <summary>
    /// The DoveMillTool class is an object that contains the properties of a
    /// Dove Mill-style Mill Tool
    /// </summary>
    public sealed class DoveMillTool : Tool
    {
        /// <summary>
        /// Create a DoveMillTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public DoveMillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius,  Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new DoveMillTool object.
        /// </summary>
        public DoveMillTool()
        {
        }

        /// <summary>
        /// Create a new DoveMillTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal DoveMillTool(int ID)
            : base(ID)
        {
        }

    }

    /// <summary>
    /// The TaperedMillTool class is an object that contains the properties of a
    /// Tapered Mill-style Mill Tool
    /// </summary>
    public sealed class TaperedMillTool : Tool
    {
        /// <summary>
        /// Create a TaperedMillTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public TaperedMillTool(double Diameter, double CornerRadius,  int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new TaperedMillTool object.
        /// </summary>
        public TaperedMillTool()
        {
        }

        /// <summary>
        /// Create a new TaperedMillTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal TaperedMillTool(int ID)
            : base(ID)
        {
        }

    }

    /// <summary>
    /// The LollipopMillTool class is an object that contains the properties of a
    /// Lollipop-style Mill Tool
    /// </summary>
    public sealed class LollipopMillTool : Tool
    {
        /// <summary>
        /// Create a LollipopMillTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public LollipopMillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new LollipopMillTool object.
        /// </summary>
        public LollipopMillTool()
        {
        }

        /// <summary>
        /// Create a new LollipopMillTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal LollipopMillTool(int ID)
            : base(ID)
        {

        }

    }

    /// <summary>
    /// The EndMillBullnoseTool class is an object that contains the properties of a
    /// EndMill Bullnose-style Mill Tool
    /// </summary>
    public sealed class EndMillBullnoseTool : Tool
    {
        /// <summary>
        /// Create a EndMillBullnoseTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public EndMillBullnoseTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new EndMillBullnoseTool object.
        /// </summary>
        public EndMillBullnoseTool()
        {
        }

        /// <summary>
        /// Create a new EndMillBullnoseTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal EndMillBullnoseTool(int ID)
            : base(ID)
        {
        }

    }

    /// <summary>
    /// The EngraveTool class is an object that contains the properties of a
    /// Engrave-style Mill Tool
    /// </summary>
    public sealed class EngraveTool : Tool
    {
        /// <summary>
        /// Create a EngraveTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public EngraveTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new EngraveTool object.
        /// </summary>
        public EngraveTool()
        {
        }

        /// <summary>
        /// Create a new EngraveTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal EngraveTool(int ID)
            : base(ID)
        {
        }

    }

    /// <summary>
    /// The BradPointDrillTool class is an object that contains the properties of a
    /// Brad Point Drill-style Mill Tool
    /// </summary>
    public sealed class BradPointDrillTool : Tool
    {
        /// <summary>
        /// Create a BradPointDrillTool object from the given diameter, corner radius, the tool number, length and diameter offset numbers
        /// (used for wear compensation when running the part), tool length, and name.
        /// </summary>
        /// <param name="Diameter">The tool's diameter</param>
        /// <param name="CornerRadius">The tool's corner radius</param>
        /// <param name="Number">The tool number</param>
        /// <param name="LengthOffset">The tool length offset number</param>
        /// <param name="DiameterOffset">The tool diameter offset number</param>
        /// <param name="Length">The tool length</param>
        /// <param name="FluteLength">The length of the cutting flutes</param>
        /// <param name="ShoulderLength">The length of the tool's shoulder</param>
        /// <param name="Name">The name of the tool</param>
        public BradPointDrillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {

        }
        /// <summary>
        /// Create a new BradPointDrillTool object.
        /// </summary>
        public BradPointDrillTool()
        {
        }

        /// <summary>
        /// Create a new BradPointDrillTool object from an existing object in the current part. Normally, this is done for you
        /// behind-the-scenes.  This constructor is internal and should not be called directly from plug-in code.
        /// </summary>
        /// <param name="ID">The internal ID of the object</param>
        internal BradPointDrillTool(int ID)
            : base(ID)
        {
        }

    }
}
