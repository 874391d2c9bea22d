namespace Dorriria.Nesting.Types
{
	/// <summary>
	/// Defines the interface for all nesting data members.
	/// </summary>
	public abstract class NestingBase
	{
        internal NestingBase()
        {
        }

		#region Interface Members
        /// <summary>
        /// GetOutput yields the line as "name=value". SetNestData parses the value text into the
        /// item's type.
        /// </summary>
        internal abstract string GetOutput();
        internal abstract string GetName();
        internal abstract void SetToDefault();
        internal abstract bool SetNestData(string DataString);
        #endregion
    }  
}
