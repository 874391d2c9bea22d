// Part of the Dorriria host stand-in (see Host.cs): the graphics window, the views, the prompt
// area, the message log, the host's own dialogs and undo. There is no graphics window: the
// display commands are recorded, and the host's editing dialogs are answered by dialog_answer.
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// The host's record of one view; its leading short is the view's number. The matrix's rows are
/// the view's X, Y and Z axes in world coordinates; the origin is the view's, in world coordinates.
/// </summary>
public unsafe struct view_ent
{
    public short view_n;
    public fixed double matrix[9];
    public fixed double origin[3];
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

    /// <summary>
    /// The views, numbered from 1 in the order they were made: the system views Top, Front, Side,
    /// Bottom, Back and Isometric first.
    /// </summary>
    private static readonly List<IntPtr> views = SystemViews();

    // The construction and tool views' numbers (Top at start), and whether the construction plane
    // follows the graphics view.
    public static readonly short* __imp_constr_view_n = Initial<short>(1);
    public static readonly short* __imp_tool_view_n = Initial<short>(1);
    public static readonly sbyte* __imp_cplane_equals_gview = HostMemory.Global<sbyte>();

    /// <summary>
    /// The graphics view's number.
    /// </summary>
    public static short gr_view_n = 1;

    /// <summary>
    /// The display commands that reached the graphics window, in order ("fit", "fit x1 y1 x2 y2",
    /// "rebuild", "repaint", "focus").
    /// </summary>
    public static readonly List<string> GraphicsCommands = new List<string>();

    private static T* Initial<T>(T value) where T : unmanaged
    {
        T* global = HostMemory.Global<T>();
        *global = value;
        return global;
    }

    private static List<IntPtr> SystemViews()
    {
        double r2 = System.Math.Sqrt(0.5), r3 = System.Math.Sqrt(1.0 / 3), r6 = System.Math.Sqrt(1.0 / 6);
        double[][] axes =
        {
            new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 },
            new double[] { 1, 0, 0, 0, 0, 1, 0, -1, 0 },
            new double[] { 0, 1, 0, 0, 0, 1, 1, 0, 0 },
            new double[] { 1, 0, 0, 0, -1, 0, 0, 0, -1 },
            new double[] { -1, 0, 0, 0, 0, 1, 0, 1, 0 },
            new double[] { -r2, r2, 0, -r6, -r6, 2 * r6, r3, r3, r3 },
        };
        List<IntPtr> list = new List<IntPtr>();
        foreach (double[] matrix in axes)
        {
            view_ent* view = HostMemory.Global<view_ent>();
            view->view_n = (short)(list.Count + 1);
            for (int i = 0; i < 9; i++) view->matrix[i] = matrix[i];
            list.Add((IntPtr)view);
        }
        return list;
    }

    /// <summary>
    /// The index-th view (from 0), or null past the last one.
    /// </summary>
    public static view_ent* get_view_ent(int index)
    {
        return index >= 0 && index < views.Count ? (view_ent*)views[index] : null;
    }

    /// <summary>
    /// The view numbered view_n, or null when there is none.
    /// </summary>
    public static view_ent* get_view(short view_n)
    {
        return get_view_ent(view_n - 1);
    }

    /// <summary>
    /// Stores the view: over the view of its number when there is one, else as a new view, whose
    /// number it is given. Returns the view's number.
    /// </summary>
    public static short store_view(view_ent* view)
    {
        view_ent* stored = get_view(view->view_n);
        if (stored == null)
        {
            stored = HostMemory.Global<view_ent>();
            views.Add((IntPtr)stored);
            view->view_n = (short)views.Count;
        }
        *stored = *view;
        return view->view_n;
    }

    public static void fit() { GraphicsCommands.Add("fit"); }

    public static void fit_window(double upperLeftX, double upperLeftY, double lowerRightX, double lowerRightY)
    {
        GraphicsCommands.Add(string.Format(CultureInfo.InvariantCulture, "fit {0} {1} {2} {3}", upperLeftX, upperLeftY, lowerRightX, lowerRightY));
    }

    public static void rebuild_graphics() { GraphicsCommands.Add("rebuild"); }
    public static void repaint_graphics() { GraphicsCommands.Add("repaint"); }
    public static void SetFocusToGraphicsPane() { GraphicsCommands.Add("focus"); }

    /// <summary>
    /// 1 when the construction view's Z axis is not the world's, else 0.
    /// </summary>
    public static int constr_view_3d()
    {
        view_ent* view = get_view(*__imp_constr_view_n);
        return view != null && (view->matrix[6] != 0 || view->matrix[7] != 0 || view->matrix[8] != 1) ? 1 : 0;
    }

    public static short get_gr_view_n() { return gr_view_n; }

    /// <summary>
    /// The answer that a person gives to the host's own editing dialogs: 1 OK, 0 Cancel.
    /// </summary>
    public static int dialog_answer = 1;

    /// <summary>
    /// The host's own dialogs that were run, in order ("tool manager", "common parameters").
    /// </summary>
    public static readonly List<string> DialogsRun = new List<string>();

    public static void RunToolLibrariesMgr(int a, int b) { DialogsRun.Add("tool manager"); }

    public static int RunEditCommonParams()
    {
        DialogsRun.Add("common parameters");
        return dialog_answer;
    }

    /// <summary>
    /// Whether an undo transaction is open (1) or not (0), and how many changes it has gone back.
    /// </summary>
    public static int undo_transaction;
    public static int undo_steps_back;

    public static int UndoTransStart()
    {
        if (undo_transaction > 0) return 0;
        undo_transaction = 1;
        undo_steps_back = 0;
        return 1;
    }

    public static void UndoTransCommit() { undo_transaction = 0; }
    public static void UndoTransTerminate() { undo_transaction = 0; }

    public static void undo_go_back()
    {
        if (undo_transaction > 0) undo_steps_back++;
    }

    public static int IsUndoTransActive() { return undo_transaction; }
}

public static unsafe partial class CRepos
{
    /// <summary>
    /// How many decimal places the prompt area shows.
    /// </summary>
    public static short n_places_an = 4;

    /// <summary>
    /// The text in the prompt area.
    /// </summary>
    public static string prompt_text = "";

    /// <summary>
    /// What is done with a logged message (the host's code).
    /// </summary>
    public static int message_report_action;

    public static void cleartextall() { prompt_text = ""; }
    public static void write_str(sbyte* text) { prompt_text += new string(text); }
    public static void write_int(short value, sbyte unused) { prompt_text += value.ToString(CultureInfo.InvariantCulture); }
    public static void write_real(double value, short places) { prompt_text += value.ToString("F" + places, CultureInfo.InvariantCulture); }
    public static void SetMessageReportAction(int action) { message_report_action = action; }
    public static int GetMessageReportAction() { return message_report_action; }
}
