// Part of the Dorriria host stand-in (see Host.cs): configuration, the variable registry and the
// system settings. There is no configuration file: reloads and changes are recorded.
using System.Collections.Generic;

public static partial class Configuration
{
    /// <summary>
    /// Whether the configuration is metric (1) or inch (0).
    /// </summary>
    public static sbyte metric;

    /// <summary>
    /// What was done to the configuration, in order ("reload", "change metric=M type=T regenerate=R").
    /// </summary>
    public static readonly List<string> Recorded = new List<string>();

    public static void ReloadConfiguration()
    {
        Recorded.Add("reload");
    }

    public static void ChangeConfiguration(sbyte metric, short change, sbyte regenerateSolids)
    {
        Configuration.metric = metric;
        Recorded.Add("change metric=" + metric + " type=" + change + " regenerate=" + regenerateSolids);
    }
}

/// <summary>
/// The host's variable registry: named values that the host's parts keep for one another.
/// </summary>
public static class RegistryVariable
{
    public static readonly Dictionary<string, string> Variables = new Dictionary<string, string>();

    public static void FreeVariableRegistry()
    {
        Variables.Clear();
    }
}

public static partial class CRepos
{
    /// <summary>
    /// The distance under which two coordinates count as equal.
    /// </summary>
    public static double system_tolerance = 0.00001;

    /// <summary>
    /// The graphics window's background colour.
    /// </summary>
    public static int background_color;
}
