namespace Dorriria.Operations
{
	/// <summary>
	/// Circle-mill an entire hole with a smaller tool, and a helical switch-back motion.
	/// </summary>
	public class CircleMillOperation : DrillBasedOperation
	{
        /// <summary>
        /// Circle-mill an entire hole with a smaller tool, and a helical switch-back motion.
        /// </summary>
        public CircleMillOperation() : base()
		{
		}

        /// <summary>
        /// Each Use flag below governs whether the matching data object is applied. Setting a data
        /// object alone does not enable it.
        /// </summary>
        internal CircleMillOperation(int ID) : base(ID)
		{
		}

        /// <summary>
        /// When set to true, this will enable depth cuts using the Depth Cut Data.
        /// </summary>
        public bool UseDepthCuts;

        /// <summary>
        /// Depth cut data object
        /// </summary>
        public Dorriria.Operations.Types.DepthCutParams DepthCutData;

        /// <summary>
        /// When set to true, this will enable roughing using the Roughing Data.
        /// </summary>
        public bool UseRoughing;

        /// <summary>
        /// Rough data object
        /// </summary>
        public Dorriria.Operations.Types.RoughingParams RoughingData;

        /// <summary>
        /// When set to true, this will enable Multiple Pass roughing settings using the Multiple Pass Data.
        /// </summary>
        public bool UseMultiplePasses;

        /// <summary>
        /// Multi pass data object
        /// </summary>
        public Dorriria.Operations.Types.MultiplePassParams MultiplePassData;

        /// <summary>
        /// When set to true, this will enable break through using the Breakthrough Data.
        /// </summary>
        public bool UseBreakThrough;

        /// <summary>
        /// Break trough data object
        /// </summary>
        public Dorriria.Operations.Types.BreakThroughParams BreakThroughData;
	}
}
