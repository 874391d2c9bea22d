// Part of the Dorriria host stand-in (see Host.cs): configuration, the variable registry and the
// system settings.
using System;

public static partial class Configuration
{
    public static void ReloadConfiguration() { throw new NotImplementedException(Pending.Files); }
    public static void ChangeConfiguration(sbyte metric, short change, sbyte regenerateSolids) { throw new NotImplementedException(Pending.Files); }
}

public static class RegistryVariable
{
    public static void FreeVariableRegistry() { throw new NotImplementedException(Pending.Files); }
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
