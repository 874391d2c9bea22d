// Part of the Dorriria host stand-in (see Host.cs): the host's spreadsheet calls. The host hands
// workbooks to a spreadsheet application that these machines lack; this stand-in hands them on
// to the ClosedXML package, which reads and writes .xlsx files. The cells are those of the
// workbook's first sheet.
using System.Globalization;
using System.Text;
using ClosedXML.Excel;

public static unsafe partial class Module1
{
    /// <summary>
    /// The open workbook, or null.
    /// </summary>
    private static XLWorkbook workbook;

    /// <summary>
    /// Opens the workbook at path, or a new one when there is no file there. The stand-in shows
    /// no workbook, visible or not.
    /// </summary>
    public static bool openExcel(sbyte* path, bool visible)
    {
        closeExcel();
        string file = new string(path);
        try
        {
            workbook = System.IO.File.Exists(file) ? new XLWorkbook(file) : new XLWorkbook();
        }
        catch (System.Exception e) when (e is System.IO.IOException || e is System.IO.InvalidDataException || e is System.UnauthorizedAccessException
            || e is System.IO.FileFormatException)
        {
            return false;
        }
        if (workbook.Worksheets.Count == 0) workbook.AddWorksheet("Sheet1");
        return true;
    }

    public static void closeExcel()
    {
        if (workbook != null) workbook.Dispose();
        workbook = null;
    }

    public static void saveExcel(sbyte* path)
    {
        if (workbook != null) workbook.SaveAs(new string(path));
    }

    private static IXLCell Cell(sbyte* cell)
    {
        return workbook == null ? null : workbook.Worksheet(1).Cell(new string(cell));
    }

    public static void writeExcelDouble(sbyte* cell, double value)
    {
        IXLCell target = Cell(cell);
        if (target != null) target.Value = value;
    }

    public static void writeExcelInt(sbyte* cell, int value)
    {
        IXLCell target = Cell(cell);
        if (target != null) target.Value = value;
    }

    public static void writeExcelString(sbyte* cell, sbyte* value)
    {
        IXLCell target = Cell(cell);
        if (target != null) target.Value = new string(value);
    }

    /// <summary>
    /// Copies the cell's text into value, whose room is the length of the text it holds on entry:
    /// a longer cell text is cut to fit. False when no workbook is open or there is no value.
    /// </summary>
    public static bool readExcelString(sbyte* cell, sbyte* value)
    {
        IXLCell source = Cell(cell);
        if (source == null || value == null) return false;
        byte[] text = Encoding.Default.GetBytes(source.Value.ToString(CultureInfo.InvariantCulture));
        int room = 0;
        while (value[room] != 0) room++;
        int i = 0;
        for (; i < text.Length && i < room; i++) value[i] = (sbyte)text[i];
        value[i] = 0;
        return true;
    }
}
