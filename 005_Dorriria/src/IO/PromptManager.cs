namespace Dorriria.IO
{
	/// <summary>
	/// Provides support for communicating with the user by displaying values.
	/// </summary>
	public sealed class PromptManager
	{
		private PromptManager() 
		{
		}

        /// <summary>
        /// Clears the display area of any displayed text.
        /// </summary>
        /// <remarks>
        /// For legacy support purposes only. In Dorriria's early days it had a command line, but now this method is deprecated since it is unused.
        /// </remarks>
        public static void Clear()
        {
            CRepos.cleartextall();
        }

        /// <summary>
        /// Writes the string to the prompt area.
        /// </summary>
        /// <param name="DisplayText">The text to write.</param>
        /// <remarks>For legacy support purposes only. In Dorriria's early days it had a command line, but now this method is deprecated since it is unused.</remarks>
        public static void WriteString(string DisplayText)
        {
            unsafe
            {
                // The native string must be freed after the write. It is not freed if write_str
                // throws.
                sbyte *tempChar = ConversionUtil.ToChar(DisplayText);
                CRepos.write_str(tempChar);
                ConversionUtil.FreeNativeString(tempChar);
            }
        }

        /// <summary>
        /// Writes the integer to the prompt area.
        /// </summary>
        /// <param name="DisplayValue">The integer to write.</param>
        /// <remarks>For legacy support purposes only. In Dorriria's early days it had a command line, but now this method is deprecated.</remarks>
        public static void WriteInteger(int DisplayValue)
        {
            // The value is narrowed to short, so integers outside -32768 to 32767 wrap.
            CRepos.write_int((short)DisplayValue, ConversionUtil.ToSByte(false));
        }

        /// <summary>
        /// Writes the double to the prompt area.
        /// </summary>
        /// <param name="DisplayValue">The number to write.</param>
        /// <remarks>For legacy support purposes only. In Dorriria's early days it had a command line, but now this method is deprecated.</remarks>
        public static void WriteDouble(double DisplayValue)
        {
            unsafe
            {
                // The value is written with the host's current decimal place count.
                CRepos.write_real(DisplayValue, CRepos.n_places_an);
            }
        }
	}
}
