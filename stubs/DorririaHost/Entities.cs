// Part of the Dorriria host stand-in (see Host.cs): the part's entities and its levels.
using System;

/// <summary>
/// The host's record of one geometry entity, as the library passes it to Commit/GetEntity.
/// </summary>
public struct NativeEntity
{
    public int id;
}

public static unsafe partial class Module1
{
    /// <summary>
    /// Whether the main level is visible (1) or not.
    /// </summary>
    public static sbyte __imp_main_level_vis { get; set; } = 1;

    /// <summary>
    /// The main (current) level's number.
    /// </summary>
    public static int __imp_main_level { get; set; } = 1;

    public static void combine_views(int unused) { throw new NotImplementedException(Pending.Entities); }
    public static int delete_duplicates_basic(int unused) { throw new NotImplementedException(Pending.Entities); }
    public static int is_level_visible(int level) { throw new NotImplementedException(Pending.Entities); }
    public static void set_level_visible(int level, sbyte visible) { throw new NotImplementedException(Pending.Entities); }
    public static bool SetLevelName(int level, sbyte* name) { throw new NotImplementedException(Pending.Entities); }
    public static bool SetLevelSetName(int level, sbyte* name) { throw new NotImplementedException(Pending.Entities); }
    public static int get_level_number_from_name(sbyte* name) { throw new NotImplementedException(Pending.Entities); }
}
