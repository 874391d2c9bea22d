namespace Dorriria.Nesting
{
	#region NestingManager Class
	/// <summary>
	/// Has no members, and the private constructor stops it being instantiated.
	/// </summary>
	public sealed class NestingManager
  {
		#region PRIVATE DATA MEMBERS 

    /* Private default constructor to prevent instantiation of the static class */
    private NestingManager()
    {
    }
		
		#endregion


  } // End of NestingManager Class

  #endregion

} // End of namespace
