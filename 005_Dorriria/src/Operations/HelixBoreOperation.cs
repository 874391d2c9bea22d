namespace Dorriria.Operations
{
	/// <summary>
	/// Helix Bore
	/// </summary>
	public class HelixBoreOperation : DrillBasedOperation
	{
        /// <summary>
        /// Helix Bore
        /// </summary>
        public HelixBoreOperation() : base()
		{
		}

		/// <summary>
		/// Only the Finishing fields depend on UseFinishing. The Roughing fields are always part of
		/// the bore.
		/// </summary>
		internal HelixBoreOperation(int ID) : base(ID)
		{
		}

        /// <summary>
        /// The amount the tool rises or falls in one revolution  during roughing. Previously X-Bore Roughing Pitch.
        /// </summary>
        public double RoughingPitch;

        /// <summary>
        /// The number of roughing passes. Previously X-Bore rough steps.
        /// </summary>
        public int RoughingNumberPasses;

        /// <summary>
        /// The distance between adjacent roughing passes at one end of the hole to the other. Previously X-Bore rough stepover value.
        /// </summary>
        public double RoughingStepoverValue;

        /// <summary>
        /// The feedrate for the last roughing pass as measured at the tool's current radius. Previously X-Bore rough final depth %.
        /// </summary>
        public double RoughingFeedrateFinalDepth;

        /// <summary>
        /// When set to true, this causes helical finishing passes to be used in addition to the roughing passes. Previously X-Bore normal/finish.
        /// </summary>
        public bool UseFinishing;

        /// <summary>
        /// The amount the tool rises or falls in one helical revolution during finishing. Previously X-Bore Finishing 	Pitch.
        /// </summary>
        public double FinishingPitch;

        /// <summary>
        /// The distance between adjacent finishing passes. Previously X-Bore normal/finish stepover value.
        /// </summary>
        public double FinishingStepoverValue;

        /// <summary>
        /// Finishing passes' feedrate as measured at the tool's current radius. Previously 3-bore % of feed.
        /// </summary>
        public double FinishingFeedrate;

        /// <summary>
        /// The finishing spindle speed; -1 is CW; 1 is CCW; 0 means use spindle speed of tool for finishing. Previously 3-bore % of speed.
        /// </summary>
        public int FinishingSpindleSpeed;

        /// <summary>
        /// When set to true, helical paths will be approximated with arcs where appropriate; otherwise all motions will be linear. Previously X-Axis Bore G2/G3 Arc Output.
        /// </summary>
        public bool OutputArcMoves;

        /// <summary>
        /// A tolerance distance used to calculate how arcs are fit to geometry. Smaller tolerance values result in more arcs being used and larger tolerance values result in fewer arcs being used. Previously X-Bore max. tolerance.
        /// </summary>
        public double MaxTolerance;
    }
}
