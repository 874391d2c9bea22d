// Part of the Dorriria host stand-in (see Host.cs): tools, operations, chains, toolpath groups,
// machine groups and posting. The tool list, the operations (with their drive chains and drill
// points) and the group tree live in memory; the post processor is a plain stand-in that writes
// each operation's data as NC text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using static System.FormattableString;

/// <summary>
/// The host's record of one tool of the tool list.
/// </summary>
public unsafe struct tool_ent
{
    public int slot;
    public int type;
    public int machine_group;
    public int number;
    public int length_offset;
    public int diameter_offset;
    public double diameter;
    public double corner_radius;
    public double length;
    public double flute_length;
    public double shoulder_length;
    public fixed sbyte name[80];
}

/// <summary>
/// The host's record of one toolpath operation, as the library passes it to Commit/LoadDefaults;
/// it keeps its own copy of the tool's number and diameter.
/// </summary>
public unsafe struct operation
{
    public int op_idn;
    public int opcode;
    public int group_num;
    public int tool_slot;
    public int tool_number;
    public double tool_diameter;
    public short view;
    public sbyte selected;
    public fixed sbyte name[80];
}

/// <summary>
/// One drill point of an operation: its position, depth and jump height.
/// </summary>
public struct drill_pt
{
    public double x, y, z, depth, jump;
}

/// <summary>
/// The host's node of one toolpath group; its first int is the group's number.
/// </summary>
public unsafe struct _op_group
{
    public int group_num;
    public int parent;
    public byte product;
    public sbyte machine;
    public fixed sbyte name[80];
    public fixed sbyte material[80];
}

public static unsafe partial class NativeMethods
{
    static readonly SortedDictionary<int, tool_ent> tools = new SortedDictionary<int, tool_ent>();
    static readonly SortedDictionary<int, operation> ops = new SortedDictionary<int, operation>();
    static readonly Dictionary<int, List<int[]>> chains = new Dictionary<int, List<int[]>>();
    static readonly Dictionary<int, drill_pt[]> drillPoints = new Dictionary<int, drill_pt[]>();
    static sbyte refreshEnabled = 1;
    static string toolLibrary = "", postFile = "";
    static IntPtr toolLibraryText, postFileText;

    /// <summary>
    /// How often the operations manager's tree was rebuilt.
    /// </summary>
    public static int OpManTreeRefreshes;

    /// <summary>
    /// The last setup sheet: one line per operation with its tool.
    /// </summary>
    public static string SetupSheet;

    /// <summary>
    /// The machine definition made active last.
    /// </summary>
    public static string ActiveMachine;

    // --- the tool list ---

    /// <summary>
    /// Writes a tool, which marks the part changed; slot 0 adds it to the active machine group's
    /// list. Returns its slot.
    /// </summary>
    public static int tl_write(tool_ent* tl)
    {
        if (tl->slot <= 0)
        {
            tl->slot = NextKey(tools);
            _op_group* machine = Module1.OMgetActiveMachineGroup(0);
            tl->machine_group = machine == null ? 0 : machine->group_num;
        }
        else if (!tools.ContainsKey(tl->slot))
            return 0;
        else
            tl->machine_group = tools[tl->slot].machine_group;
        tools[tl->slot] = *tl;
        CRepos.db_changed = true;
        return tl->slot;
    }

    public static sbyte tl_read(int slot, tool_ent* tl)
    {
        return HostMemory.Find(tools, slot, tl);
    }

    public static sbyte tl_delete(int slot)
    {
        if (!tools.Remove(slot)) return 0;
        CRepos.db_changed = true;
        return 1;
    }

    /// <summary>
    /// The first tool slot after the given one, 0 when there is none.
    /// </summary>
    public static int tl_next(int slot)
    {
        return tools.Keys.FirstOrDefault(s => s > slot);
    }

    /// <summary>
    /// The tool dialog: this stand-in shows nothing and accepts the tool as it is, if it exists.
    /// </summary>
    public static sbyte tl_edit_dlg(int slot)
    {
        return (sbyte)(tools.ContainsKey(slot) ? 1 : 0);
    }

    // --- operations, their drive chains and drill points ---

    /// <summary>
    /// Writes an operation, which changes the document; op_idn 0 adds it to the active group in
    /// the tool view (unless it has a view). Returns its ID, 0 on failure.
    /// </summary>
    public static int OMwriteOperation(operation* op)
    {
        if (op->op_idn <= 0)
        {
            op->op_idn = NextKey(ops);
            op->group_num = Module1.activeGroup;
            if (op->view == 0)
                op->view = *Module1.__imp_tool_view_n;
        }
        else if (!ops.ContainsKey(op->op_idn))
            return 0;
        ops[op->op_idn] = *op;
        CRepos.db_changed = true;
        return op->op_idn;
    }

    /// <summary>
    /// Adds to the part a copy of the operation that a part file's record holds, found by its ID,
    /// or by its name when one is given; it takes the current tool view when asked, else the view
    /// it was saved in. Returns the copy's ID, 0 when the file or the operation is not there.
    /// </summary>
    public static int OMimportOperation(sbyte* path, int id, sbyte* name, sbyte currentView)
    {
        string file = new string(path);
        if (!File.Exists(file))
            return 0;
        foreach (string record in File.ReadLines(file))
        {
            Queue<string> fields = new Queue<string>(record.Split(' '));
            if (fields.Dequeue() != "operation")
                continue;
            operation saved = (operation)PartRecord.Read(typeof(operation), fields);
            string savedName = string.Join(" ", fields);
            if (name == null ? saved.op_idn != id : savedName != new string(name))
                continue;
            operation op = new operation();
            op.opcode = saved.opcode;
            op.view = currentView != 0 ? *Module1.__imp_tool_view_n : saved.view;
            op.tool_number = saved.tool_number;
            op.tool_diameter = saved.tool_diameter;
            Module1.CopyText(savedName, op.name);
            return OMwriteOperation(&op);
        }
        return 0;
    }

    public static sbyte OMreadOperation(int id, operation* op)
    {
        return HostMemory.Find(ops, id, op);
    }

    /// <summary>
    /// The first operation ID after the given one, 0 when there is none.
    /// </summary>
    public static int OMnextOperation(int id)
    {
        return ops.Keys.FirstOrDefault(i => i > id);
    }

    public static void OMselectOperation(int id, sbyte select)
    {
        operation op;
        if (ops.TryGetValue(id, out op))
        {
            op.selected = select;
            ops[id] = op;
        }
    }

    /// <summary>
    /// The operation's parameter (or geometry) dialog: this stand-in shows nothing and accepts
    /// the operation as it is, if it exists.
    /// </summary>
    public static sbyte OMeditOperation(int id, sbyte geometry)
    {
        return (sbyte)(ops.ContainsKey(id) ? 1 : 0);
    }

    public static void OMdeleteChains(int op)
    {
        chains.Remove(op);
    }

    public static void OMaddChain(int op, int* entityIds, int count)
    {
        if (!chains.ContainsKey(op))
            chains[op] = new List<int[]>();
        int[] chain = new int[count];
        for (int i = 0; i < count; i++)
            chain[i] = entityIds[i];
        chains[op].Add(chain);
    }

    /// <summary>
    /// Copies up to max entity IDs of the operation's chain number 'index'; returns the chain's
    /// length, or -1 when there is no such chain.
    /// </summary>
    public static int OMgetChain(int op, int index, int* entityIds, int max)
    {
        List<int[]> opChains;
        if (!chains.TryGetValue(op, out opChains) || index >= opChains.Count)
            return -1;
        int[] chain = opChains[index];
        for (int i = 0; i < chain.Length && i < max; i++)
            entityIds[i] = chain[i];
        return chain.Length;
    }

    public static void OMsetDrillPoints(int op, drill_pt* points, int count)
    {
        drill_pt[] copy = new drill_pt[count];
        for (int i = 0; i < count; i++)
            copy[i] = points[i];
        drillPoints[op] = copy;
    }

    /// <summary>
    /// Copies up to max of the operation's drill points; returns how many it has.
    /// </summary>
    public static int OMgetDrillPoints(int op, drill_pt* points, int max)
    {
        drill_pt[] found;
        if (!drillPoints.TryGetValue(op, out found))
            return 0;
        for (int i = 0; i < found.Length && i < max; i++)
            points[i] = found[i];
        return found.Length;
    }

    // --- the part file's records ---

    /// <summary>
    /// The part's tools, operations, drive chains ("chain", the operation's ID, the entities'
    /// IDs) and drill points ("drill", the operation's ID, the points) as part-file records.
    /// </summary>
    internal static IEnumerable<string> ToolpathRecords()
    {
        List<string> records = new List<string>();
        foreach (tool_ent tool in tools.Values)
        {
            tool_ent t = tool;
            records.Add(PartRecord.Write("tool", t, new string(t.name)));
        }
        foreach (operation op in ops.Values)
        {
            operation o = op;
            records.Add(PartRecord.Write("operation", o, new string(o.name)));
        }
        foreach (KeyValuePair<int, List<int[]>> opChains in chains)
            records.AddRange(opChains.Value.Select(chain => "chain " + opChains.Key + string.Concat(chain.Select(id => " " + id))));
        foreach (KeyValuePair<int, drill_pt[]> points in drillPoints)
            records.Add("drill " + points.Key + string.Concat(points.Value.Select(p => PartRecord.Write("", p))));
        return records;
    }

    /// <summary>
    /// Adds the tool, operation, chain or drill points of a part file's record to the part. A
    /// tool or operation keeps its own number unless the part holds it (then it takes the next);
    /// what points at one points at the number it took. False for another kind of record.
    /// </summary>
    internal static bool ReadToolpathRecord(string kind, Queue<string> fields, PartIds ids)
    {
        switch (kind)
        {
            case "tool":
                tool_ent tool = (tool_ent)PartRecord.Read(typeof(tool_ent), fields);
                Module1.CopyText(string.Join(" ", fields), tool.name);
                tool.slot = Renumber(tools, tool.slot, ids.Tools);
                tools[tool.slot] = tool;
                return true;
            case "operation":
                operation op = (operation)PartRecord.Read(typeof(operation), fields);
                Module1.CopyText(string.Join(" ", fields), op.name);
                op.tool_slot = PartIds.Of(ids.Tools, op.tool_slot);
                op.op_idn = Renumber(ops, op.op_idn, ids.Operations);
                ops[op.op_idn] = op;
                return true;
            case "chain":
                int chainOp = PartIds.Of(ids.Operations, int.Parse(fields.Dequeue()));
                if (!chains.ContainsKey(chainOp))
                    chains[chainOp] = new List<int[]>();
                chains[chainOp].Add(fields.Select(id => PartIds.Of(ids.Entities, int.Parse(id))).ToArray());
                return true;
            case "drill":
                int drillOp = PartIds.Of(ids.Operations, int.Parse(fields.Dequeue()));
                List<drill_pt> points = new List<drill_pt>();
                while (fields.Count > 0)
                    points.Add((drill_pt)PartRecord.Read(typeof(drill_pt), fields));
                drillPoints[drillOp] = points.ToArray();
                return true;
        }
        return false;
    }

    static int Renumber<T>(SortedDictionary<int, T> table, int id, Dictionary<int, int> ids)
    {
        ids[id] = table.ContainsKey(id) ? NextKey(table) : id;
        return ids[id];
    }

    /// <summary>
    /// Empties the part's tools, operations, drive chains and drill points.
    /// </summary>
    internal static void EmptyToolpaths()
    {
        tools.Clear();
        ops.Clear();
        chains.Clear();
        drillPoints.Clear();
    }

    // --- the operations manager ---

    public static void OMrefreshOpManTree()
    {
        OpManTreeRefreshes++;
    }

    public static void LaunchSetupSheet()
    {
        StringBuilder sheet = new StringBuilder();
        foreach (operation op in ops.Values)
        {
            operation o = op;
            sheet.Append(Invariant($"{o.op_idn} {new string(o.name)} T{o.tool_number} D{o.tool_diameter}\n"));
        }
        SetupSheet = sheet.ToString();
    }

    /// <summary>
    /// Deletes the buffered (cut and not yet pasted) operations; this host buffers none.
    /// </summary>
    public static void OMdeleteBufferedOperations(int which)
    {
    }

    public static sbyte* OMgetGrpMaterialName(int group)
    {
        _op_group* node = group == 0 ? Module1.OMgetActiveMachineGroup(0) : Module1.OMfindGroup(group);
        return node == null ? null : node->material;
    }

    /// <summary>
    /// Switches the operations manager's refresh on or off and returns the old state.
    /// </summary>
    public static sbyte OMenableRefresh(sbyte enable)
    {
        sbyte old = refreshEnabled;
        refreshEnabled = enable;
        return old;
    }

    public static void SetActiveMachine(sbyte* machine)
    {
        ActiveMachine = new string(machine);
    }

    public static sbyte* ToolLibraryStr(int a, int b, int c, int d)
    {
        return HostMemory.Text(ref toolLibraryText, toolLibrary);
    }

    public static void SetToolLibrary(sbyte* path, int which, bool update)
    {
        toolLibrary = new string(path);
    }

    public static sbyte* PostProcFileStr(int a, int b, int c, int d)
    {
        return HostMemory.Text(ref postFileText, postFile);
    }

    public static void SetPostProcFile(sbyte* path, int which)
    {
        postFile = new string(path);
    }

    /// <summary>
    /// The post processor: writes an NC file OP[id].NC for each operation into the folder (the
    /// current folder when null), and an NCI file beside it when asked. Editing the NC afterwards
    /// needs an editor, which this host has not. Returns how many operations were posted.
    /// </summary>
    public static int OMpostOperations(int* ids, int count, sbyte* folder, sbyte editNC, sbyte createNCI)
    {
        string dir = folder == null ? Environment.CurrentDirectory : new string(folder);
        int posted = 0;
        for (int i = 0; i < count; i++)
        {
            operation op;
            if (!ops.TryGetValue(ids[i], out op))
                continue;
            string nc = PostText(op);
            File.WriteAllText(Path.Combine(dir, "OP" + op.op_idn + ".NC"), nc);
            if (createNCI != 0)
                File.WriteAllText(Path.Combine(dir, "OP" + op.op_idn + ".NCI"), nc);
            posted++;
        }
        return posted;
    }

    static string PostText(operation op)
    {
        StringBuilder nc = new StringBuilder();
        nc.Append(Invariant($"%\nO{op.op_idn:0000} ({new string(op.name)})\n(TOOL {op.tool_number} DIA. {op.tool_diameter})\nT{op.tool_number} M6\n"));
        drill_pt[] points;
        if (drillPoints.TryGetValue(op.op_idn, out points))
            foreach (drill_pt p in points)
                nc.Append(Invariant($"G81 X{p.x} Y{p.y} Z{(p.depth < 1e37 ? p.depth : p.z)}\n"));
        // Each curve is cut from the end where the tool stands to its other end; a chain starts at
        // the end of its first curve that does not lead on to the second.
        List<int[]> opChains;
        if (chains.TryGetValue(op.op_idn, out opChains))
            foreach (int[] chain in opChains)
            {
                List<NativeEntity> curves = new List<NativeEntity>();
                foreach (int id in chain)
                {
                    NativeEntity e;
                    if (Module1.get_ent(id, &e) != 0)
                        curves.Add(e);
                }
                if (curves.Count == 0)
                    continue;
                p_3d at = curves.Count > 1 && Nearer(curves[0].e1, curves[1]) < Nearer(curves[0].e2, curves[1]) ? curves[0].e2 : curves[0].e1;
                nc.Append(Invariant($"G0 X{at.x} Y{at.y} Z{at.z}\n"));
                foreach (NativeEntity e in curves)
                {
                    bool reversed = Module1.distance(at, e.e2) < Module1.distance(at, e.e1);
                    p_3d from = reversed ? e.e2 : e.e1;
                    at = reversed ? e.e1 : e.e2;
                    if (e.type == 4)
                        nc.Append(Invariant($"{(reversed ? "G2" : "G3")} X{at.x} Y{at.y} Z{at.z} I{e.c.x - from.x} J{e.c.y - from.y}\n"));
                    else
                        nc.Append(Invariant($"G1 X{at.x} Y{at.y} Z{at.z}\n"));
                }
            }
        nc.Append("M30\n%\n");
        return nc.ToString();
    }

    /// <summary>
    /// How far the point is from the nearer end of the curve.
    /// </summary>
    static double Nearer(p_3d point, NativeEntity curve)
    {
        return System.Math.Min(Module1.distance(point, curve.e1), Module1.distance(point, curve.e2));
    }

    static int NextKey<T>(SortedDictionary<int, T> table)
    {
        return table.Count == 0 ? 1 : table.Keys.Max() + 1;
    }

}

public static unsafe partial class Module1
{
    static readonly List<IntPtr> groups = new List<IntPtr>();
    static int activeMachineGroup;

    /// <summary>
    /// The group that new operations go to: the one made last.
    /// </summary>
    internal static int activeGroup;

    public static _op_group* OMgetActiveMachineGroup(int unused)
    {
        return OMfindGroup(activeMachineGroup);
    }

    /// <summary>
    /// Makes a group under 'parent' (0: the top) with its name (null: "Group-N", or
    /// "Machine Group-N" for a machine group) and makes it the active group; a machine group
    /// also becomes the active machine group.
    /// </summary>
    public static _op_group* OMcreateGroup(sbyte* name, byte product, int parent, int unused, int machine)
    {
        _op_group* node = HostMemory.Global<_op_group>();
        node->group_num = groups.Count == 0 ? 1 : groups.Max(g => ((_op_group*)g)->group_num) + 1;
        node->parent = parent;
        node->product = product;
        node->machine = (sbyte)machine;
        string text = name != null ? new string(name) : (machine != 0 ? "Machine Group-" : "Group-") + node->group_num;
        CopyText(text, node->name);
        groups.Add((IntPtr)node);
        activeGroup = node->group_num;
        if (machine != 0)
            activeMachineGroup = node->group_num;
        return node;
    }

    public static _op_group* OMfindGroup(int number)
    {
        foreach (IntPtr g in groups)
            if (((_op_group*)g)->group_num == number)
                return (_op_group*)g;
        return null;
    }

    public static _op_group* OMfindGroupByName(sbyte* name)
    {
        string text = new string(name);
        foreach (IntPtr g in groups)
            if (new string(((_op_group*)g)->name) == text)
                return (_op_group*)g;
        return null;
    }

    /// <summary>
    /// The group after 'after' (null: the first), null when there is none.
    /// </summary>
    public static _op_group* OMnextGroup(_op_group* after)
    {
        int i = after == null ? 0 : groups.IndexOf((IntPtr)after) + 1;
        return i < groups.Count ? (_op_group*)groups[i] : null;
    }

    /// <summary>
    /// Deletes a group and the groups under it.
    /// </summary>
    public static void OMdeleteGroup(int number)
    {
        _op_group* node = OMfindGroup(number);
        if (node == null)
            return;
        groups.Remove((IntPtr)node);
        foreach (IntPtr child in groups.Where(g => ((_op_group*)g)->parent == number).ToList())
            OMdeleteGroup(((_op_group*)child)->group_num);
        if (activeMachineGroup == number)
            activeMachineGroup = 0;
        if (activeGroup == number)
            activeGroup = 0;
        Marshal.FreeHGlobal((IntPtr)node);
    }

    internal static void CopyText(string text, sbyte* buffer)
    {
        byte[] bytes = Encoding.Default.GetBytes(text);
        int n = System.Math.Min(bytes.Length, 79);
        for (int i = 0; i < n; i++)
            buffer[i] = (sbyte)bytes[i];
        buffer[n] = 0;
    }
}
