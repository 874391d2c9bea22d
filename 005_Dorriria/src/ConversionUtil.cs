using System;
using System.Runtime.InteropServices;
using Dorriria.App.Exceptions;

namespace Dorriria
{
    /// <summary>
    /// Provides utility functions for converting data types to Unmanaged format and freeing the resulting data.
    /// </summary>
    internal sealed class ConversionUtil
    {
        /// <summary>
        /// Constructor disallows instantiation.
        /// </summary>
        private ConversionUtil() { }

        /// <summary>
        /// The import binds to the C runtime's bounds-checked copy with the Cdecl convention. Its
        /// return value is zero on success and non-zero when the destination is null, too small or
        /// the size is zero, which is why callers compare it against 0.
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int strcpy_s(sbyte* Destination, UIntPtr DestinationSize, sbyte* Source);

        /// <summary>
        /// Converts a <b>String</b> to an Unmanaged string (<b>LPCTSTR</b>)
        /// </summary>
        /// <param name="InputString">The string</param>
        /// <returns>The converted LPCTSTR. Must be freed later to avoid memory leaks: use FreeString(Object)</returns>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public unsafe static sbyte* ToLPCTSTR(string InputString)
        {
#pragma warning disable 0618
            // The result is an ANSI copy on the global heap. The caller owns it and must release
            // it through FreeString or FreeNativeString, which call FreeHGlobal; a null input
            // gives a null pointer.
            return (sbyte*)Marshal.StringToHGlobalAnsi(InputString).ToPointer();
#pragma warning restore 0618
        }

        /// <summary>
        /// Converts a <b>String</b> to an Unmanaged character pointer (<b>TCHAR*</b>)
        /// </summary>
        /// <param name="InputString">The string</param>
        /// <returns>The converted TCHAR*. Must be freed later to avoid memory leaks: use FreeString(Object)</returns>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public unsafe static sbyte* ToChar(string InputString)
        {
#pragma warning disable 0618
            // This produces the same ANSI global allocation as ToLPCTSTR, so both free routines
            // apply and the two converters can be swapped.
            return (sbyte*)Marshal.StringToHGlobalAnsi(InputString).ToPointer();
#pragma warning restore 0618
        }

        /// <summary>
        /// Copies a <b>String</b> to an Unmanaged character destination buffer (<b>TCHAR*</b>).
        /// </summary>
        /// <param name="InputString">The string to be copied from</param>
        /// <param name="OutputString">The TCHAR* to be copied to</param>
        /// <param name="OutputSize">The size of the copied-to buffer</param>
        /// <exception cref="StringUtilityFailedException">This exception indicates that the string utility function inside the Dorriria API has failed.</exception>
        public unsafe static void CopyIntoChar(string InputString, sbyte* OutputString, int OutputSize)
        {
            // The temporary copy must be freed on both the failure path and the success path. If
            // the free were skipped on either branch, the allocation would leak.
            sbyte* s = ToChar(InputString);

            // OutputSize is the full buffer size in bytes, including the terminator. For example,
            // copying "abc" needs at least 4. A negative size becomes a very large unsigned value
            // after the uint cast, so the bounds check would no longer limit the copy.
            if (strcpy_s(OutputString, (UIntPtr)(uint)OutputSize, s) != 0)
            {
                // The temporary is freed before the throw because nothing frees it once the
                // exception leaves this method.
                ConversionUtil.FreeNativeString(s);
                // The runtime's non-zero error code is discarded here; callers only ever see this
                // exception.
                throw new Dorriria.App.Exceptions.StringUtilityFailedException();
            }

            ConversionUtil.FreeNativeString(s);
        }

        /// <summary>
        /// Copies a <b>String</b> to an Unmanaged string destination buffer (<b>LPCTSTR</b>).
        /// </summary>
        /// <param name="InputString">The string to be copied from</param>
        /// <param name="OutputString">The LPCTSTR to be copied to</param>
        /// <param name="OutputSize">The size of the copied-to buffer</param>
        /// <exception cref="StringUtilityFailedException">This exception indicates that the string utility function inside the Dorriria API has failed.</exception>
        public unsafe static void CopyIntoLPCTSTR(string InputString, sbyte* OutputString, int OutputSize)
        {
            // This follows the same allocate, copy and free pattern as CopyIntoChar. The only
            // difference is that it frees through the null-checking FreeString wrapper.
            sbyte* s = ToLPCTSTR(InputString);

            if (strcpy_s(OutputString, (UIntPtr)(uint)OutputSize, s) != 0)
            {
                // The temporary is freed before the throw; otherwise it leaks on the failure path.
                ConversionUtil.FreeString(s);
                throw new Dorriria.App.Exceptions.StringUtilityFailedException();
            }

            ConversionUtil.FreeString(s);
        }

        /// <summary>
        /// Frees a pointer returned by this library.
        /// </summary>
        /// <param name="StringToFree">The TCHAR* to free</param>
        public unsafe static void FreeString(sbyte* StringToFree)
        {
            // The null check here repeats the one inside FreeNativeString, so passing null to
            // either method does nothing.
            if (StringToFree != null)
            {
                FreeNativeString(StringToFree);
            }
        }

        /// <summary>
        /// Frees a pointer returned by this library (alternative of <c>FreeString</c>)
        /// </summary>
        /// <param name="StringToFree">The TCHAR* to free</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public unsafe static void FreeNativeString(sbyte* StringToFree)
        {
#pragma warning disable 0618
            if (StringToFree != null)
            {
                // FreeHGlobal only matches pointers from StringToHGlobalAnsi. Any memory allocated
                // by native code must not be passed here.
                Marshal.FreeHGlobal((System.IntPtr)StringToFree);
            }
#pragma warning restore 0618
        }

        /// <summary>
        /// Converts a .NET Framework <c>bool</c> to a Dorriria API <c>bool_t</c> value: 1 for <c>true</c>, 0 for <c>false</c>.
        /// </summary>
        /// <param name="InputBool">A value to be converted to a Dorriria API value.</param>
        /// <returns>A Dorriria API <c>bool_t</c> value.</returns>
        public static sbyte ToSByte(bool InputBool)
        {
            return (sbyte)(InputBool ? 1 : 0);
        }

        /// <summary>
        /// Converts a Dorriria API <c>bool_t</c> value to a .NET Framework value.
        /// <para>
        /// Returns a value indicating whether the parameter's value is greater than zero (<c>true</c>), or not (<c>false</c>).
        /// </para>
        /// </summary>
        /// <param name="InputBool">A value to be converted to a .NET Framework value.</param>
        /// <returns>A .NET Framework <c>bool</c> value.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ToBool(sbyte InputBool)
        {
            // Only strictly positive values count as true, so every negative byte maps to false,
            // not just zero. For example, -1 gives false.
            return InputBool > 0;
        }
    }
}
