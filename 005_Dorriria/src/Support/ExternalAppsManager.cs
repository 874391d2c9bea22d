using static Module1; // the host's module functions and globals, called unqualified
namespace Dorriria.Support
{
  using System;
  using System.Runtime.InteropServices;
	using Dorriria.App;

  #region ExternalAppsManager Support Class
	public sealed partial class ExternalAppsManager
	{
		private ExternalAppsManager()
		{
		}

		/// <summary>
		/// WaitForReturn is passed to native code as 1 or 0. The native command string is freed
		/// after the call returns.
		/// </summary>
		public static unsafe void RunShellCommand(String CommandString, [MarshalAs(UnmanagedType.U1)] bool WaitForReturn)
		{
			sbyte* Ch;

			Ch = ConversionUtil.ToChar(CommandString);
			l_dos_cmd(Ch, 0, WaitForReturn ? (sbyte)1 : (sbyte)0, 1);
			ConversionUtil.FreeNativeString(Ch);
		}

	} // End of ExternalAppsManager Class
  #endregion

} // End of namespace
