namespace Dorriria.Support
{
  using Dorriria.App;

	#region RegistryVariableManager Support Class
	/// <summary>
	/// This is a static-only wrapper, and the private constructor blocks instances.
	/// </summary>
	public sealed class RegistryVariableManager
  {
		private RegistryVariableManager()
    {
    }

    public static void FreeVariableRegistry()
    {
      RegistryVariable.FreeVariableRegistry();
    }

  } // End of RegistryVariableManager Class

  #endregion

} // End of namespace
