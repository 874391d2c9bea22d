// Part of the Dorriria host stand-in (see Host.cs): the graphics window, the views, the prompt
// area, the message log, the host's own dialogs and undo.
using System;

/// <summary>
/// The host's record of one view; its leading short is the view's number.
/// </summary>
public struct view_ent
{
    public short view_n;
}

public static unsafe partial class Module1
{
    // The display flags (1 on, 0 off) and gradient settings.
    public static readonly sbyte* __imp_vp_axes = HostMemory.Global<sbyte>();
    public static readonly sbyte* __imp_wcs_axes = HostMemory.Global<sbyte>();
    public static readonly sbyte* __imp_repaint_toolpath = HostMemory.Global<sbyte>();
    public static readonly sbyte* __imp_in_hardcopy = HostMemory.Global<sbyte>();
    public static readonly sbyte* __imp_in_print_preview = HostMemory.Global<sbyte>();
    public static readonly short* __imp_gradient_direction = HostMemory.Global<short>();
    public static readonly int* __imp_gr_gradient_start_color = HostMemory.Global<int>();
    public static readonly int* __imp_gr_gradient_end_color = HostMemory.Global<int>();

    // The construction and tool views' numbers, and whether the construction plane follows the
    // graphics view.
    public static readonly short* __imp_constr_view_n = HostMemory.Global<short>();
    public static readonly short* __imp_tool_view_n = HostMemory.Global<short>();
    public static readonly sbyte* __imp_cplane_equals_gview = HostMemory.Global<sbyte>();

    public static void fit() { throw new NotImplementedException(Pending.Files); }
    public static void rebuild_graphics() { throw new NotImplementedException(Pending.Files); }
    public static void repaint_graphics() { throw new NotImplementedException(Pending.Files); }
    public static void SetFocusToGraphicsPane() { throw new NotImplementedException(Pending.Files); }
    public static int constr_view_3d() { throw new NotImplementedException(Pending.Files); }
    public static short get_gr_view_n() { throw new NotImplementedException(Pending.Files); }

    public static void RunToolLibrariesMgr(int a, int b) { throw new NotImplementedException(Pending.Files); }
    public static int RunEditCommonParams() { throw new NotImplementedException(Pending.Files); }

    public static int UndoTransStart() { throw new NotImplementedException(Pending.Files); }
    public static void UndoTransCommit() { throw new NotImplementedException(Pending.Files); }
    public static void UndoTransTerminate() { throw new NotImplementedException(Pending.Files); }
    public static void undo_go_back() { throw new NotImplementedException(Pending.Files); }
    public static int IsUndoTransActive() { throw new NotImplementedException(Pending.Files); }
}

public static unsafe partial class CRepos
{
    /// <summary>
    /// How many decimal places the prompt area shows.
    /// </summary>
    public static short n_places_an = 4;

    public static void cleartextall() { throw new NotImplementedException(Pending.Files); }
    public static void write_str(sbyte* text) { throw new NotImplementedException(Pending.Files); }
    public static void write_int(short value, sbyte unused) { throw new NotImplementedException(Pending.Files); }
    public static void write_real(double value, short places) { throw new NotImplementedException(Pending.Files); }
    public static void SetMessageReportAction(int action) { throw new NotImplementedException(Pending.Files); }
    public static int GetMessageReportAction() { throw new NotImplementedException(Pending.Files); }
}
