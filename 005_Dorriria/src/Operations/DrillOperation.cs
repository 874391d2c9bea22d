namespace Dorriria.Operations
{
	/// <summary>
	/// Pattern Drill
	/// </summary>
	public class DrillOperation : DrillBasedOperation
	{
        /// <summary>
        /// Pattern Drill
        /// </summary>
        public DrillOperation() : base()
		{
		}

		/// <summary>
		/// Not public, so only this library creates drill operations bound to an existing ID.
		/// </summary>
		internal DrillOperation(int ID) : base(ID)
		{
		}

        /// <summary>
        /// Causes additional passes at [Rough/Finish amount] less than the total depth of the hole. 
        /// </summary>
        /// <remarks>
        /// Causes additional passes at [Rough/Finish amount] less than the total depth of the hole. Not used with SDE or 
        /// pecking.
        /// </remarks>
        public double RoughAmount;

        /// <summary>
        /// Causes additional passes at [Rough/Finish amount] less than the total depth of the hole. 
        /// </summary>
        /// <remarks>
        /// Causes additional passes at [Rough/Finish amount] less than the total depth of the hole. Not used with SDE or 
        /// pecking.
        /// </remarks>
        public double FinishAmount;

        /// <summary>
        /// Breakthrough
        /// </summary>
        /// <remarks>
        /// The lower cutter clears this distance below the end of the hole as programmed. 
        /// </remarks>
        public double BreakThrough;
    }
}
