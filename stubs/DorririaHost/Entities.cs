// Part of the Dorriria host stand-in (see Host.cs): the part's entities and its levels.
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A point of the host's records.
/// </summary>
public struct p_3d
{
    public double x, y, z;
}

/// <summary>
/// The host's record of one geometry entity, as the library passes it to Commit/GetEntity.
/// </summary>
public struct NativeEntity
{
    /// <summary>
    /// The entity's ID; 0 for a record the host has not stored yet.
    /// </summary>
    public int id;

    /// <summary>
    /// The kind, as its bit of the library's GeometryMask: 1 point, 2 line, 4 arc,
    /// 8 parametric spline, 0x80 NURBS spline, 0x100 surface, 0x10000 solid.
    /// </summary>
    public int type;

    /// <summary>
    /// Which surface (1 NURBS, 2 lofted, 3 piecewise polynomial, 4 draft, 5 revolved, 6 offset,
    /// 7 fillet, 8 trimmed) or solid (1 block, 2 torus, 3 cone, 4 cylinder, 5 sphere).
    /// </summary>
    public int subtype;

    /// <summary>
    /// The level the entity is on; the host puts a new entity on the main level.
    /// </summary>
    public int level;

    /// <summary>
    /// The selection state, in the bits of the library's SelectionMask: 1 alive (every stored
    /// entity), 4 selected, 0x100 blanked.
    /// </summary>
    public int sel;

    /// <summary>
    /// The view the entity was drawn in; the host gives a new entity the construction view.
    /// </summary>
    public short view;

    /// <summary>
    /// A curve's end points.
    /// </summary>
    public p_3d e1, e2;

    /// <summary>
    /// An arc's centre (the arc runs counter-clockwise in its view from e1 to e2).
    /// </summary>
    public p_3d c;

    /// <summary>
    /// A surface's data.
    /// </summary>
    public srf_data srf;
}

/// <summary>
/// The data of a surface record, as the library's SurfaceGeometry and its surfaces hold it.
/// </summary>
public struct srf_data
{
    public byte density, shaded;

    /// <summary>
    /// 1 closed in U, 2 closed in V, 4 normal reversed, 8 moving along V, 0x10 low to high in U,
    /// 0x20 low to high in V, 0x40 ready (trimmed), 0x80 bad, 0x100 bad low U, 0x200 bad high U,
    /// 0x400 bad low V, 0x800 bad high V.
    /// </summary>
    public int flags;

    public double min_u, max_u, min_v, max_v, min_x, max_x, min_y, max_y, min_z, max_z;
    public double radius, max_curv_u, max_curv_v, max_curv_high, max_curv_low;
    public short check_info;
    public p_3d center;

    /// <summary>
    /// Draft: the cylinder line; revolved: the axis vector; offset: the normal direction.
    /// </summary>
    public p_3d dir;

    /// <summary>
    /// Revolved: the axis origin.
    /// </summary>
    public p_3d origin;

    /// <summary>
    /// Draft: the line angle times its sine; revolved: the start and end angles; offset: the distance.
    /// </summary>
    public double value1, value2;

    /// <summary>
    /// The IDs of the entities the surface is built on (0: none). Draft: the generating curve;
    /// revolved: the axis line and the base curve; offset: the base surface; fillet: the centre
    /// curve and the two tangency curves.
    /// </summary>
    public int curve1, curve2, curve3;
}

public static unsafe partial class Module1
{
    /// <summary>
    /// Whether the main level is visible (1) or not.
    /// </summary>
    public static sbyte __imp_main_level_vis
    {
        get { return (sbyte)is_level_visible(__imp_main_level); }
        set { set_level_visible(__imp_main_level, value); }
    }

    /// <summary>
    /// The main (current) level's number.
    /// </summary>
    public static int __imp_main_level { get; set; } = 1;

    /// <summary>
    /// The part's entities by ID.
    /// </summary>
    public static readonly SortedDictionary<int, NativeEntity> entities = new SortedDictionary<int, NativeEntity>();

    private static int last_ent_id;

    /// <summary>
    /// Stores a record: a new one (id 0) gets the next ID, the main level, the alive state and
    /// the construction view, written back into the record; an existing one replaces the stored
    /// record. Either marks the part changed. Returns the ID, or 0 for an ID the part does not
    /// hold or a solid (solids refused).
    /// </summary>
    public static int store_ent(NativeEntity* ent)
    {
        if (ent->type == 0x10000 && chk_solids_ok(0) == 0)
            return 0;
        if (ent->id == 0)
        {
            ent->id = ++last_ent_id;
            ent->level = __imp_main_level;
            ent->sel = 1;
            ent->view = *__imp_constr_view_n;
        }
        else if (!entities.ContainsKey(ent->id))
            return 0;
        entities[ent->id] = *ent;
        CRepos.db_changed = true;
        return ent->id;
    }

    /// <summary>
    /// Copies the record with that ID into ent: 1, or 0 when the part does not hold it.
    /// </summary>
    public static sbyte get_ent(int id, NativeEntity* ent)
    {
        return HostMemory.Find(entities, id, ent);
    }

    /// <summary>
    /// Deletes the entity with that ID, which marks the part changed: 1, or 0 when the part does
    /// not hold it.
    /// </summary>
    public static sbyte delete_ent(int id)
    {
        if (!entities.Remove(id)) return 0;
        CRepos.db_changed = true;
        return 1;
    }

    /// <summary>
    /// The ID of the first entity after ID 'after' whose kind is in the kind mask, whose
    /// selection state has every bit of the selection mask, and that lies on the level (0: on
    /// any level); 0 when there is none. A blanked entity is found only when the mask asks for
    /// blanked ones, and then only blanked ones are; "all" (1) means every unblanked entity on a
    /// visible level.
    /// </summary>
    public static int next_ent(int after, int kinds, short sel_mask, int level)
    {
        foreach (NativeEntity ent in entities.Values)
        {
            if (ent.id > after && (ent.type & kinds) != 0 && (ent.sel & (sel_mask | 0x100)) == sel_mask
                && (level == 0 || ent.level == level) && ((sel_mask & 1) == 0 || is_level_visible(ent.level) != 0))
                return ent.id;
        }
        return 0;
    }

    /// <summary>
    /// Joins, in each view, arcs with the same centre that meet end to end (the first's end at
    /// the second's start) into the first arc, and deletes the second.
    /// </summary>
    public static void combine_views(int unused)
    {
        bool joined = true;
        while (joined)
        {
            joined = false;
            foreach (NativeEntity first in entities.Values)
            {
                foreach (NativeEntity second in entities.Values)
                {
                    if (first.type != 4 || second.type != 4 || first.id == second.id || first.view != second.view
                        || !same_point(first.c, second.c) || !same_point(first.e2, second.e1))
                        continue;
                    NativeEntity arc = first;
                    arc.e2 = second.e2;
                    entities[arc.id] = arc;
                    entities.Remove(second.id);
                    joined = CRepos.db_changed = true;
                    break;
                }
                if (joined)
                    break;
            }
        }
    }

    /// <summary>
    /// Deletes every line, arc and spline that lies on an earlier one of its kind (a line also
    /// when reversed); returns how many were deleted.
    /// </summary>
    public static int delete_duplicates_basic(int unused)
    {
        List<NativeEntity> kept = new List<NativeEntity>();
        List<int> duplicates = new List<int>();
        foreach (NativeEntity ent in entities.Values)
        {
            if ((ent.type & (2 | 4 | 8 | 0x80)) == 0)
                continue;
            if (kept.Exists(k => k.type == ent.type && same_point(k.c, ent.c)
                && ((same_point(k.e1, ent.e1) && same_point(k.e2, ent.e2))
                    || (ent.type == 2 && same_point(k.e1, ent.e2) && same_point(k.e2, ent.e1)))))
                duplicates.Add(ent.id);
            else
                kept.Add(ent);
        }
        foreach (int id in duplicates)
            entities.Remove(id);
        CRepos.db_changed |= duplicates.Count > 0;
        return duplicates.Count;
    }

    /// <summary>
    /// The part's entities as part-file records.
    /// </summary>
    internal static IEnumerable<string> entity_records()
    {
        return entities.Values.Select(ent => PartRecord.Write("entity", ent));
    }

    /// <summary>
    /// Adds the entity of a part file's "entity" record to the part, under its own ID unless the
    /// part holds that ID (then under the next); a surface's entities are those the file's IDs
    /// took. False for another kind of record.
    /// </summary>
    internal static bool read_entity(string kind, Queue<string> fields, PartIds ids)
    {
        if (kind != "entity") return false;
        NativeEntity ent = (NativeEntity)PartRecord.Read(typeof(NativeEntity), fields);
        int id = entities.ContainsKey(ent.id) ? last_ent_id + 1 : ent.id;
        ids.Entities[ent.id] = id;
        ent.id = id;
        last_ent_id = Math.Max(last_ent_id, id);
        ent.srf.curve1 = PartIds.Of(ids.Entities, ent.srf.curve1);
        ent.srf.curve2 = PartIds.Of(ids.Entities, ent.srf.curve2);
        ent.srf.curve3 = PartIds.Of(ids.Entities, ent.srf.curve3);
        entities[id] = ent;
        return true;
    }

    private static bool same_point(p_3d a, p_3d b)
    {
        return distance(a, b) <= CRepos.system_tolerance;
    }

    internal static double distance(p_3d a, p_3d b)
    {
        double dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
        return Math.Sqrt(dx * dx + dy * dy + dz * dz);
    }

    // The levels' names, level-set names and hidden levels (every other level is visible).
    private static readonly Dictionary<int, string> level_names = new Dictionary<int, string>();
    private static readonly Dictionary<int, string> level_set_names = new Dictionary<int, string>();
    private static readonly HashSet<int> hidden_levels = new HashSet<int>();
    private static IntPtr last_level_string;

    private static bool is_level_number(int level)
    {
        return level >= 1 && level <= 0xFFFF;
    }

    public static int is_level_visible(int level)
    {
        return hidden_levels.Contains(level) ? 0 : 1;
    }

    public static void set_level_visible(int level, sbyte visible)
    {
        if (visible != 0)
            hidden_levels.Remove(level);
        else
            hidden_levels.Add(level);
    }

    /// <summary>
    /// Names a level (an empty name clears it); false for a number outside 1 to 65535.
    /// </summary>
    public static bool SetLevelName(int level, sbyte* name)
    {
        return set_level_string(level_names, level, name);
    }

    /// <summary>
    /// Puts a level in the named level set (an empty name takes it out); false for a number
    /// outside 1 to 65535.
    /// </summary>
    public static bool SetLevelSetName(int level, sbyte* name)
    {
        return set_level_string(level_set_names, level, name);
    }

    private static bool set_level_string(Dictionary<int, string> names, int level, sbyte* name)
    {
        if (!is_level_number(level))
            return false;
        string text = name == null ? string.Empty : new string(name);
        if (text.Length == 0)
            names.Remove(level);
        else
            names[level] = text;
        return true;
    }

    /// <summary>
    /// The lowest level with that name, else the lowest level in a level set with that name;
    /// 0 when there is none.
    /// </summary>
    public static int get_level_number_from_name(sbyte* name)
    {
        string text = new string(name);
        int found = lowest_level_named(level_names, text);
        return found != 0 ? found : lowest_level_named(level_set_names, text);
    }

    private static int lowest_level_named(Dictionary<int, string> names, string text)
    {
        int found = 0;
        foreach (KeyValuePair<int, string> pair in names)
        {
            if (pair.Value == text && (found == 0 || pair.Key < found))
                found = pair.Key;
        }
        return found;
    }

    /// <summary>
    /// A level's name ("" when it has none), in host memory valid until the next such call.
    /// </summary>
    public static sbyte* get_level_name(int level)
    {
        return level_string(level_names, level);
    }

    /// <summary>
    /// The name of a level's level set ("" when it is in none), as get_level_name.
    /// </summary>
    public static sbyte* get_level_set_name(int level)
    {
        return level_string(level_set_names, level);
    }

    private static sbyte* level_string(Dictionary<int, string> names, int level)
    {
        string text;
        names.TryGetValue(level, out text);
        return HostMemory.Text(ref last_level_string, text ?? string.Empty);
    }

    /// <summary>
    /// The first level after 'after' that is in use (the main level, a level holding entities,
    /// named or in a level set); 0 when there is none.
    /// </summary>
    public static int next_level(int after)
    {
        int next = 0;
        Action<int> consider = level => { if (level > after && (next == 0 || level < next)) next = level; };
        consider(__imp_main_level);
        foreach (NativeEntity ent in entities.Values)
            consider(ent.level);
        foreach (int level in level_names.Keys)
            consider(level);
        foreach (int level in level_set_names.Keys)
            consider(level);
        return next;
    }
}
