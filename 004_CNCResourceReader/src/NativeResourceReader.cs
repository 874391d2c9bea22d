/************************************************************
*
* @file RGS_NativeResourceReader.cs
* @trief RGSv2 library for loading native resources
*
***********************************************************/
using System;
using System.Runtime.InteropServices;

namespace CNCResourceReader {
// Native resource reader for unmanaged C++ win32 API resources section.
// @version 1.0 16.08.2012
	public class NativeResourceReader {
		/// <summary>
		/// Loads the library at currentDir and keeps its handle so its embedded resources can be
		/// read. The handle is stored even if loading fails.
		/// </summary>
		public NativeResourceReader(string currentDir) {
			// Convert C# String to sbyte*, A null-terminated string pointed to by pathString
			IntPtr pathString = Marshal.StringToHGlobalAnsi(currentDir);
			unsafe {
				sbyte* path = (sbyte*)pathString.ToPointer();
				// Native method call
				// LoadLibrary( A null-terminated string pointed to by path )
				_ResourceHandle = Module.LoadLibraryA( path );
				// Free memory
				IntPtr f = new IntPtr( path );
				// Freeing right after the call is fine because LoadLibraryA does not keep the path
				// buffer.
				Marshal.FreeHGlobal( f );
			}
		}

		unsafe private HINSTANCE__ *_ResourceHandle;
	};
}
