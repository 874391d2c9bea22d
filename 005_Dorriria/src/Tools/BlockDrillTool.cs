using Dorriria.Database;

namespace Dorriria.Tools
{
    /// <summary>
    /// Represents a Block drill tool.
    /// </summary>
    public sealed class BlockDrillTool : Tool
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BlockDrillTool"/> class.
        /// </summary>
        public BlockDrillTool()
            : base()
        {            
        }

        /// <summary>
        /// The internal ID constructor is for instances tied to an existing ID. Public callers use
        /// the parameterless or full constructors.
        /// </summary>
        internal BlockDrillTool(int ID)
            : base(ID)
        {            
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="BlockDrillTool"/> class.
        /// </summary>
        /// <param name="Diameter">Diameter.</param>
        /// <param name="CornerRadius">Corner radius, or 0 if none is desired.</param>
        /// <param name="Number">Number.</param>
        /// <param name="LengthOffset">Length offset.</param>
        /// <param name="DiameterOffset">Diameter offset.</param>
        /// <param name="Length">Length.</param>
        /// <param name="FluteLength">Flute length.</param>
        /// <param name="ShoulderLength">Shoulder length.</param>
        /// <param name="Name">Tool name.</param>
        public BlockDrillTool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset, DiameterOffset, Length, FluteLength, ShoulderLength, Name)
        {
        }        
    }
}
