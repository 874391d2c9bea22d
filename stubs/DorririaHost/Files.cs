// Part of the Dorriria host stand-in (see Host.cs): the part file (new, open, save, print). A
// part file is a plain text file of the stand-in's own making: a header line, "thumbnail" when a
// screen image was saved with it, the document's text records, then the part's own records (see
// PartRecord): its entities, tools, operations, their drive chains and drill points.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

public enum OSOpenPathTypes : short
{
    MC_FILEPATH_FULL_PATH,
}

public enum FileOpenSettings : short
{
    FileOpenCurrentDocument,
}

public enum FileSaveOptions : short
{
    CurrentDocumentSave,
}

public static unsafe class CFile
{
    private const string PartHeader = "DORRIRIA PART", LibraryHeader = "DORRIRIA LIBRARY", Thumbnail = "thumbnail";

    /// <summary>
    /// The extension of the host's library files, which keep parts of a document for reuse.
    /// </summary>
    public const string library_extension = ".LIB-6";

    /// <summary>
    /// The current document's text records that are not the part's own, in order.
    /// </summary>
    public static readonly List<string> Document = new List<string>();

    /// <summary>
    /// The current document's file, "" for a new document.
    /// </summary>
    public static string current_file_name = "";

    /// <summary>
    /// Whether a screen image was captured for the next save.
    /// </summary>
    public static bool screen_captured;

    /// <summary>
    /// The files that were printed, in order.
    /// </summary>
    public static readonly List<string> Printed = new List<string>();

    /// <summary>
    /// Empties the document and the part, unless it holds unsaved changes (the host would ask to
    /// save them first).
    /// </summary>
    public static sbyte DoFileNew(sbyte openFirstTab)
    {
        if (CRepos.db_changed) return 0;
        EmptyPart();
        return 1;
    }

    private static void EmptyPart()
    {
        Document.Clear();
        Module1.entities.Clear();
        NativeMethods.EmptyToolpaths();
    }

    /// <summary>
    /// Reads a file of the host's making (or any text file, one record a line, when asText is
    /// set) in place of the current document and part, or into them when merging. A merged
    /// record keeps its ID unless the part holds it already. Fails on a missing or foreign file,
    /// and when opening would drop unsaved changes.
    /// </summary>
    public static sbyte DoFileOpen(sbyte* path, sbyte merge, sbyte asText, short pathType, short openSettings, int unused)
    {
        string file = new string(path);
        if (!File.Exists(file) || (merge == 0 && CRepos.db_changed)) return 0;
        List<string> records = new List<string>(File.ReadAllLines(file));
        if (asText == 0)
        {
            if (records.Count == 0 || (records[0] != PartHeader && records[0] != LibraryHeader)) return 0;
            records.RemoveAt(0);
            records.Remove(Thumbnail);
        }
        if (merge == 0) EmptyPart();
        PartIds ids = new PartIds();
        foreach (string record in records)
        {
            Queue<string> fields = new Queue<string>(record.Split(' '));
            string kind = fields.Dequeue();
            if (asText != 0 || !(Module1.read_entity(kind, fields, ids) || NativeMethods.ReadToolpathRecord(kind, fields, ids)))
                Document.Add(record);
        }
        CRepos.db_changed = merge != 0;
        return 1;
    }

    /// <summary>
    /// Saves the document and the part as the part file at path, which becomes the current file
    /// and names the part.
    /// </summary>
    public static sbyte CFile_DoFileSave(sbyte* path, short pathType, short saveOptions)
    {
        string file = new string(path);
        if (!Write(file, PartHeader, CRepos.save_bitmap_in_file != 0 && screen_captured)) return 0;
        current_file_name = file;
        CParamRec.UpdateCurrentPartName();
        CRepos.db_changed = false;
        return 1;
    }

    /// <summary>
    /// Saves the document and the part as a library file; the current file stays as it is.
    /// </summary>
    public static sbyte DoLibrarySave(sbyte* path, sbyte thumbnail)
    {
        return (sbyte)(Write(new string(path), LibraryHeader, thumbnail != 0) ? 1 : 0);
    }

    private static bool Write(string file, string header, bool thumbnail)
    {
        List<string> lines = new List<string> { header };
        if (thumbnail) lines.Add(Thumbnail);
        lines.AddRange(Document);
        lines.AddRange(Module1.entity_records());
        lines.AddRange(NativeMethods.ToolpathRecords());
        try
        {
            File.WriteAllLines(file, lines);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
        {
            return false;
        }
        screen_captured = false;
        return true;
    }

    public static sbyte is_library_file(sbyte* path)
    {
        return (sbyte)(string.Equals(Path.GetExtension(new string(path)), library_extension, StringComparison.OrdinalIgnoreCase) ? 1 : 0);
    }

    /// <summary>
    /// Captures the screen for the next save; the stand-in's screen is blank.
    /// </summary>
    public static void save_screen_as_bitmap_info()
    {
        screen_captured = true;
    }

    /// <summary>
    /// Writes the graphics window (or its thumbnail) to a bitmap file: the stand-in has no
    /// graphics, so the picture is blank, in the background colour.
    /// </summary>
    public static sbyte save_screen_to_bitmap_file(sbyte* path, sbyte thumbnail)
    {
        try
        {
            using (Bitmap bitmap = thumbnail != 0 ? new Bitmap(160, 120) : new Bitmap(800, 600))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.FromArgb(255, Color.FromArgb(CRepos.background_color)));
                bitmap.Save(new string(path), ImageFormat.Bmp);
            }
            return 1;
        }
        catch (Exception)
        {
            // GDI+ reports a path it cannot write as a plain Exception under Mono.
            return 0;
        }
    }

    /// <summary>
    /// The host's print dialog: when a person accepts it (Module1.dialog_answer), the current
    /// file is printed.
    /// </summary>
    public static void LaunchFilePrint()
    {
        Module1.DialogsRun.Add("print");
        if (Module1.dialog_answer > 0) PrintFileDirect();
    }

    /// <summary>
    /// Prints the current file with the settings saved in it; a new document, never saved, has none.
    /// </summary>
    public static sbyte PrintFileDirect()
    {
        if (current_file_name.Length == 0) return 0;
        Printed.Add(current_file_name);
        return 1;
    }
}

/// <summary>
/// A record of the part in a part file: its kind, then the fields of the host's struct as
/// invariant numbers, nested structs in line and fixed text buffers left out (a record with a
/// name ends with it).
/// </summary>
internal static class PartRecord
{
    public static string Write(string kind, object record, string name = null)
    {
        List<string> fields = new List<string> { kind };
        Flatten(record, fields);
        if (name != null) fields.Add(name);
        return string.Join(" ", fields);
    }

    private static void Flatten(object record, List<string> fields)
    {
        foreach (FieldInfo field in record.GetType().GetFields())
        {
            if (field.IsDefined(typeof(FixedBufferAttribute), false)) continue;
            object value = field.GetValue(record);
            if (value is double) fields.Add(((double)value).ToString("R", CultureInfo.InvariantCulture));
            else if (field.FieldType.IsPrimitive) fields.Add(Convert.ToString(value, CultureInfo.InvariantCulture));
            else Flatten(value, fields);
        }
    }

    /// <summary>
    /// Takes a struct of that type from the front of the fields, as Write wrote it.
    /// </summary>
    public static object Read(Type type, Queue<string> fields)
    {
        object record = Activator.CreateInstance(type);
        foreach (FieldInfo field in type.GetFields())
        {
            if (field.IsDefined(typeof(FixedBufferAttribute), false)) continue;
            field.SetValue(record, field.FieldType.IsPrimitive
                ? Convert.ChangeType(fields.Dequeue(), field.FieldType, CultureInfo.InvariantCulture) : Read(field.FieldType, fields));
        }
        return record;
    }
}

/// <summary>
/// The IDs that the records of one opened part file took in the part, by the file's IDs.
/// </summary>
internal sealed class PartIds
{
    public readonly Dictionary<int, int> Entities = new Dictionary<int, int>(), Tools = new Dictionary<int, int>(),
        Operations = new Dictionary<int, int>();

    /// <summary>
    /// The ID that the file's ID took, or the ID itself when no record of the file took it.
    /// </summary>
    public static int Of(Dictionary<int, int> ids, int id)
    {
        int taken;
        return ids.TryGetValue(id, out taken) ? taken : id;
    }
}

public static class CParamRec
{
    /// <summary>
    /// The part's name: the current file's name without its folder and extension.
    /// </summary>
    public static string part_name = "";

    public static void UpdateCurrentPartName()
    {
        part_name = Path.GetFileNameWithoutExtension(CFile.current_file_name);
    }
}

public static partial class CRepos
{
    /// <summary>
    /// Whether a saved file holds a thumbnail image of the screen (1) or not.
    /// </summary>
    public static sbyte save_bitmap_in_file;

    /// <summary>
    /// The colour of rapid moves in the toolpath display.
    /// </summary>
    public static byte tp_rapid_color;

    /// <summary>
    /// Whether the document holds changes that are not saved.
    /// </summary>
    public static bool db_changed;

    public static void set_db_unchanged()
    {
        db_changed = false;
    }

    /// <summary>
    /// The user's licence type: none of the special ones (0).
    /// </summary>
    public static short get_user_type()
    {
        return 0;
    }
}
