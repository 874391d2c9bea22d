// Part of the Dorriria host stand-in (see Host.cs): the licence-like answers. This host has no
// product and no demo, and does not allow solids; nothing can change that.

public static partial class NativeMethods
{
    /// <summary>
    /// The enabled products' bits (1 demo, 2 draft, 4 design, 8 mill, 16 wire, 32 lathe, 64 router): none.
    /// </summary>
    public static int GetProdEnableBits()
    {
        return 0;
    }
}

public static partial class CRepos
{
    /// <summary>
    /// The same product bits as NativeMethods.GetProdEnableBits.
    /// </summary>
    public static int GetProdEnableBits()
    {
        return NativeMethods.GetProdEnableBits();
    }
}

public static partial class Configuration
{
    /// <summary>
    /// The same product bits as NativeMethods.GetProdEnableBits.
    /// </summary>
    public static int GetProdEnableBits()
    {
        return NativeMethods.GetProdEnableBits();
    }
}

public static partial class Module1
{
    /// <summary>
    /// Whether solids may be created: never (0).
    /// </summary>
    public static sbyte chk_solids_ok(int unused)
    {
        return 0;
    }
}
