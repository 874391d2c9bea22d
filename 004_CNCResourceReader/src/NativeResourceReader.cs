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
		/// Loads the library at libraryPath and keeps its handle so its embedded resources can be
		/// read. The handle is stored even if loading fails.
		/// </summary>
		public NativeResourceReader(string libraryPath) {
			// Convert C# String to sbyte*, A null-terminated string pointed to by pathString
			IntPtr pathString = Marshal.StringToHGlobalAnsi(libraryPath);
			unsafe {
				sbyte* path = (sbyte*)pathString.ToPointer();
				// Native method call
				// LoadLibrary( A null-terminated string pointed to by path )
				_ResourceHandle = Module.LoadLibraryA( path );
				// Free memory
				// Freeing right after the call is fine because LoadLibraryA does not keep the path
				// buffer.
				Marshal.FreeHGlobal( pathString );
			}
		}

		/// <summary>
		/// Returns the text of string resource id from the loaded library; an id the library
		/// lacks, or a library that did not load, gives an empty string, never null.
		/// </summary>
		public string GetString(int id) {
			unsafe {
				char* text = stackalloc char[MaxStringLength];
				int length = Module.LoadStringW( _ResourceHandle, (uint)id, text, MaxStringLength );
				return new string( text, 0, length );
			}
		}

		const int MaxStringLength = 4096;

		unsafe private HINSTANCE__ *_ResourceHandle;
	};
}
