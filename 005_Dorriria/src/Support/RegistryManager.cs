/*
 * Works out the current product from the configuration enable bits and builds the product's
 * registry key path. It also reads the last installed version from the local-machine hive and
 * passes configuration reload and change requests through to Configuration.
 */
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
    /// Bits are tested in a fixed priority: 64 Router, 8 Mill, 32 Lathe, 16 Wire, 4 Design, 2
    /// Draft. For example, 72 (64+8) gives Router, 40 (8+32) gives Mill, and 0 or 1 gives
    /// ErrorType.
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

    /// <summary>
    /// The version suffix is fixed, so the returned path is the same on every call.
    /// </summary>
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
			RegistryKey MachineKey = null;
			RegistryKey SoftwareKey = null;
			RegistryKey CompanyKey = null;
			object			Result = null;

			Result = "Dorriria not installed";

			// Registry.LocalMachine is never null, so this check always passes.
			MachineKey = Registry.LocalMachine;
			if (MachineKey != null)
			{
				// OpenSubKey opens the key read-only and returns null when it is missing; the null
				// checks below skip every later step.
				SoftwareKey = MachineKey.OpenSubKey("Software");
			}

			if (SoftwareKey != null)
			{
				CompanyKey = SoftwareKey.OpenSubKey("CNC Software, Inc.");
			}

			if (CompanyKey != null)
			{
				// The second argument is what GetValue returns when the key exists but the value
				// does not.
				Result = CompanyKey.GetValue("LastInstalledVersion", "Dorriria not installed");
				CompanyKey.Close();
			}

			if (SoftwareKey != null)
			{
				SoftwareKey.Close();
			}

			return Result as String;
		}

    public static void ReloadConfigurationFile()
    {
      Configuration.ReloadConfiguration();
    }

    public static void ChangeConfiguration([MarshalAs(UnmanagedType.U1)] bool Metric, Dorriria.Support.Types.ConfigurationChangeType Change, [MarshalAs(UnmanagedType.U1)] bool RegenerateSolids)
    {
      // Both bools become 1 or 0 as sbyte, and the enum is cast to short for the native call.
      Configuration.ChangeConfiguration(Metric ? (sbyte)1 : (sbyte)0, (short)Change, RegenerateSolids ? (sbyte)1 : (sbyte)0);
    }

  } // End of RegistryManager Class

  #endregion

} // End of namespace
