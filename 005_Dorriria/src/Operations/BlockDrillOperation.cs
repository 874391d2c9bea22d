namespace Dorriria.Operations
{
	/// <summary>
	/// Pattern Drill using Block tool.
	/// </summary>
	public class BlockDrillOperation : DrillBasedOperation
	{
        /// <summary>
        /// Rough amount (Blocktool only) provides mor control over the area removal based on block tools geometry and given settings. Rough amount default = .8
        /// </summary>
        public double RoughAmount;

        /// <summary>
        /// Finish amount (Blocktool only) provides more control over the area removal based on block tools geometry and given settings. Finish amount default = .1
        /// </summary>
        public double FinishAmount;

        /// <summary>
        /// Breakthrough - The lower cutter clears this distance below the end of the hole as programmed.
        /// </summary>
        public double BreakThrough;

        /// <summary>
        /// Library name for Block/ISO tool when applicable.
        /// </summary>
        public string BlockLibraryName;

        /// <summary>
        /// Block/ISO Tool number from Library
        /// </summary>
        public int BlockIDNumber;

        /// <summary>
        /// Pattern Drill using Block tool.
        /// </summary>
        public BlockDrillOperation() : base()
		{
            // Initialized to an empty string so that the name is never null after construction.
            BlockLibraryName = "";
		}

		internal BlockDrillOperation(int ID) : base(ID)
		{
            // Same empty-name initialization as the public constructor.
            BlockLibraryName = "";
		}
	}
}
