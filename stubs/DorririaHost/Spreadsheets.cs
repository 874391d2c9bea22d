// Part of the Dorriria host stand-in (see Host.cs): the host's spreadsheet calls.
using System;

public static unsafe partial class Module1
{
    public static bool openExcel(sbyte* path, bool visible) { throw new NotImplementedException(Pending.Files); }
    public static void closeExcel() { throw new NotImplementedException(Pending.Files); }
    public static void saveExcel(sbyte* path) { throw new NotImplementedException(Pending.Files); }
    public static void writeExcelDouble(sbyte* cell, double value) { throw new NotImplementedException(Pending.Files); }
    public static void writeExcelInt(sbyte* cell, int value) { throw new NotImplementedException(Pending.Files); }
    public static void writeExcelString(sbyte* cell, sbyte* value) { throw new NotImplementedException(Pending.Files); }
    public static bool readExcelString(sbyte* cell, sbyte* value) { throw new NotImplementedException(Pending.Files); }
}
