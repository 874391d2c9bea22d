// Part of the Dorriria host stand-in (see Host.cs): tools, operations, chains, toolpath groups,
// machine groups and posting.
using System;

/// <summary>
/// The host's record of one toolpath operation, as the library passes it to Commit/LoadDefaults.
/// </summary>
public struct operation
{
    public int op_idn;
}

/// <summary>
/// The host's node of one toolpath group; its first int is the group's number.
/// </summary>
public struct _op_group
{
    public int group_num;
}

public static unsafe partial class NativeMethods
{
    public static void OMrefreshOpManTree() { throw new NotImplementedException(Pending.Toolpaths); }
    public static void LaunchSetupSheet() { throw new NotImplementedException(Pending.Toolpaths); }
    public static void OMdeleteBufferedOperations(int which) { throw new NotImplementedException(Pending.Toolpaths); }
    public static sbyte* OMgetGrpMaterialName(int group) { throw new NotImplementedException(Pending.Toolpaths); }
    public static sbyte OMenableRefresh(sbyte enable) { throw new NotImplementedException(Pending.Toolpaths); }
    public static void SetActiveMachine(sbyte* machine) { throw new NotImplementedException(Pending.Toolpaths); }
    public static sbyte* ToolLibraryStr(int a, int b, int c, int d) { throw new NotImplementedException(Pending.Toolpaths); }
    public static void SetToolLibrary(sbyte* path, int which, bool update) { throw new NotImplementedException(Pending.Toolpaths); }
    public static sbyte* PostProcFileStr(int a, int b, int c, int d) { throw new NotImplementedException(Pending.Toolpaths); }
    public static void SetPostProcFile(sbyte* path, int which) { throw new NotImplementedException(Pending.Toolpaths); }
}

public static unsafe partial class Module1
{
    public static _op_group* OMgetActiveMachineGroup(int unused) { throw new NotImplementedException(Pending.Toolpaths); }
    public static void OMcreateGroup(sbyte* name, byte product, int a, int b, int c) { throw new NotImplementedException(Pending.Toolpaths); }
}
