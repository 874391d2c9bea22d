// Part of the Dorriria host stand-in (see Host.cs): the part file (new, open, save, print).
using System;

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
    public static sbyte DoFileOpen(sbyte* path, sbyte merge, sbyte asText, short pathType, short openSettings, int unused) { throw new NotImplementedException(Pending.Files); }
    public static sbyte CFile_DoFileSave(sbyte* path, short pathType, short saveOptions) { throw new NotImplementedException(Pending.Files); }
    public static void save_screen_as_bitmap_info() { throw new NotImplementedException(Pending.Files); }
    public static void LaunchFilePrint() { throw new NotImplementedException(Pending.Files); }
    public static sbyte PrintFileDirect() { throw new NotImplementedException(Pending.Files); }
}

public static class CParamRec
{
    public static void UpdateCurrentPartName() { throw new NotImplementedException(Pending.Files); }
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

    public static void set_db_unchanged() { throw new NotImplementedException(Pending.Files); }
    public static short get_user_type() { throw new NotImplementedException(Pending.Files); }
}
