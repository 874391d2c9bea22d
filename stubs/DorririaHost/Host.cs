// STAND-IN for the Dorriria CAD/CAM program's native side, which these machines lack: the
// classes, structs, enums and module globals (CRepos, CFile, CParamRec, NativeMethods, Module1,
// Configuration, RegistryVariable, CallExceptionHandlers, ...) that the Dorriria API library calls,
// declared as it calls them, in the global namespace. The host's state is kept in memory, so what
// the library writes it reads back. One file per area:
//   Host.cs          this note and the host's memory
//   Licence.cs       product enable bits and the solids check: always "no"
//   App.cs           add-in start: the right-click flag, the exception handler
//   Entities.cs      the part's entities and levels (NativeEntity)
//   Toolpaths.cs     tools, operations, chains, groups, machine groups, posting (operation, _op_group)
//   Files.cs         part files (CFile, CParamRec, the open/save option enums)
//   Display.cs       graphics, views (view_ent), prompts, message log, dialogs, undo
//   Configuration.cs registry and configuration, system settings
//   Spreadsheets.cs  the spreadsheet calls of ExcelFileManager
//   Shell.cs         the shell command of ExternalAppsManager
// The library's partial managers call the host's module functions and `__imp_*` globals
// unqualified; each such file says `using static Module1;`.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// The host's memory: the data globals that the library reaches through pointers.
/// </summary>
internal static unsafe class HostMemory
{
    /// <summary>
    /// A zeroed global of type T that lives as long as the host.
    /// </summary>
    public static T* Global<T>() where T : unmanaged
    {
        T* global = (T*)Marshal.AllocHGlobal(sizeof(T));
        *global = default(T);
        return global;
    }

    /// <summary>
    /// Copies the table's record under key into record: 1, or 0 when the table has none.
    /// </summary>
    public static sbyte Find<T>(SortedDictionary<int, T> table, int key, T* record) where T : unmanaged
    {
        T found;
        if (!table.TryGetValue(key, out found))
            return 0;
        *record = found;
        return 1;
    }

    /// <summary>
    /// The text in host memory, valid until the next call with the same kept pointer.
    /// </summary>
    public static sbyte* Text(ref IntPtr kept, string text)
    {
        Marshal.FreeHGlobal(kept);
        kept = Marshal.StringToHGlobalAnsi(text);
        return (sbyte*)kept;
    }
}

/// <summary>
/// The module-level globals and functions of the host; its parts are spread over the area files.
/// </summary>
public static unsafe partial class Module1
{
}

/// <summary>
/// The host's repository of current-document state; its parts are spread over the area files.
/// </summary>
public static unsafe partial class CRepos
{
}

/// <summary>
/// Exported host functions; their parts are spread over the area files.
/// </summary>
public static unsafe partial class NativeMethods
{
}
