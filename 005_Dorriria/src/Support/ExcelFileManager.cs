using static Module1; // the host's module functions and globals, called unqualified
namespace Dorriria.Support
{
  using System;
  using System.Runtime.InteropServices;

  #region ExcelFileManager Support Class
	public sealed partial class ExcelFileManager
  {
		private ExcelFileManager()
    {
    }

    /// <summary>
    /// Opens the workbook hidden. The native copy of the name is freed right after the call, so it
    /// is valid only during that call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool OpenFile(String ExcelFileName)
    {
			sbyte* Ch;
      bool  Result;
      bool  Visible = false;

      Ch = ConversionUtil.ToChar(ExcelFileName);
      Result = openExcel(Ch, Visible);
      ConversionUtil.FreeNativeString(Ch);

			return Result;
    }

    public static void CloseFile()
    {
      closeExcel();
    }

    public static unsafe void SaveFile(String ExcelFileName)
    {
			sbyte* Ch;

			Ch = ConversionUtil.ToChar(ExcelFileName);
      saveExcel(Ch);
      ConversionUtil.FreeNativeString(Ch);
    }

    public static unsafe void Write(String CellName, double Value)
    {
			sbyte* Ch;

			Ch = ConversionUtil.ToChar(CellName);
      writeExcelDouble(Ch, Value);
			ConversionUtil.FreeNativeString(Ch);
    }

    public static unsafe void Write(String CellName, int Value)
    {
			sbyte* Ch;

			Ch = ConversionUtil.ToChar(CellName);
      writeExcelInt(Ch, Value);
			ConversionUtil.FreeNativeString(Ch);
    }

    /// <summary>
    /// Both native strings are freed only after the write returns.
    /// </summary>
    public static unsafe void Write(String CellName, String Value)
    {
			sbyte* NativeCellName;
			sbyte* NativeValue;

			NativeCellName = ConversionUtil.ToChar(CellName);
			NativeValue = ConversionUtil.ToChar(Value);
			writeExcelString(NativeCellName, NativeValue);
			ConversionUtil.FreeNativeString(NativeCellName);
			ConversionUtil.FreeNativeString(NativeValue);
    }

    /// <summary>
    /// The cell text is read into a native copy of the incoming Value, padded to the longest text
    /// a cell holds (32767 characters). On success Value is rebuilt from that buffer; on failure
    /// Value is left as it was passed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool Read(String CellName, ref String Value)
    {
			sbyte* NativeValue;
			sbyte* NativeCellName;
      bool Result;

			NativeValue = ConversionUtil.ToChar(Value.PadRight(32767));
			NativeCellName = ConversionUtil.ToChar(CellName);
			Result = readExcelString(NativeCellName, NativeValue);

      if (Result)
      {
        Value = new String(NativeValue);
      }

			ConversionUtil.FreeNativeString(NativeValue);
			ConversionUtil.FreeNativeString(NativeCellName);
			return Result;
    }

  } // End of ExcelFileManager Class

  #endregion

} // End of namespace
