namespace Dorriria.Support
{
  using System;
  using System.Runtime.InteropServices;
  using Dorriria.Database.Types;
	using Microsoft.Win32;
  using Dorriria.App.Types;
  using Dorriria.App;

	#region RegistryManager Class		
	public sealed class RegistryManager
  {
		private RegistryManager()
    {
    }

    /// <summary>
    /// Bits are tested in a fixed order and the first match wins: 64 Router, 8 Mill, 32 Lathe, 16
    /// Wire, 4 Design, 2 Draft. Example: 72 (64 + 8) gives Router, while 0 or 1 gives ErrorType.
    /// </summary>
    public static ProductType GetCurrentProduct()
    {
      int             ID = Configuration.GetProdEnableBits();
      ProductType     type;
      
      if ((ID & 64) != 0)
      {
        type = ProductType.Router;
      }
      else if ((ID & 8) != 0)
      {
        type = ProductType.Mill;
      }
      else if ((ID & 32) != 0)
      {
        type = ProductType.Lathe;
      }
      else if ((ID & 16) != 0)
      {
        type = ProductType.Wire;
      }
      else if ((ID & 4) != 0)
      {
        type = ProductType.Design;
      }
      else if ((ID & 2) != 0)
      {
        type = ProductType.Draft;
      }
      else
      {
        type = ProductType.ErrorType;
      }

      return type;
    }

    public static String DorririaKey()
    {
      String Version = "X6";
			return "Software\\CNC Software, Inc.\\Dorriria " + Version;
    }

		/// <summary>
		/// Returns "Dorriria not installed" when any key along the path, or the value itself, is
		/// missing. A value that is present but not a string gives null.
		/// </summary>
		public static String LastInstalledVersion()
		{
			RegistryKey RegSW1 = null;
			RegistryKey RegCNCKey = null;
			RegistryKey RegMCKey = null;
			object			Result = null;
			String      RetVal;

			RegSW1 = null;
			RegCNCKey = null;
			RegMCKey = null;
			Result = "Dorriria not installed";

			RegSW1 = Registry.LocalMachine;
			if (RegSW1 != null)
			{
				RegCNCKey = RegSW1.OpenSubKey("Software");
			}

			if (RegCNCKey != null)
			{
				RegMCKey = RegCNCKey.OpenSubKey("CNC Software, Inc.");
			}

			if (RegMCKey != null)
			{
				Result = RegMCKey.GetValue("LastInstalledVersion", "Dorriria not installed");
				RegMCKey.Close();
			}

			if (RegCNCKey != null)
			{
				RegCNCKey.Close();
			}

      RetVal = Result as String;

			return RetVal;
		}

    public static void ReloadConfigurationFile()
    {
      Configuration.ReloadConfiguration();
    }

    /// <summary>
    /// The two bools are passed to native code as 1 or 0, and the change type is narrowed to a
    /// short.
    /// </summary>
    public static void ChangeConfiguration([MarshalAs(UnmanagedType.U1)] bool Metric, Dorriria.Support.Types.ConfigurationChangeType Change, [MarshalAs(UnmanagedType.U1)] bool RegenerateSolids)
    {
      Configuration.ChangeConfiguration(Metric ? (sbyte)1 : (sbyte)0, (short)Change, RegenerateSolids ? (sbyte)1 : (sbyte)0);
    }

  } // End of RegistryManager Class

  #endregion

} // End of namespace
