using Dorriria.Database.Types;

namespace Dorriria.Database
{
    /// <summary>
    /// A chain of curves that an operation cuts along.
    /// </summary>
    public class Chain
    {
    }

    /// <summary>
    /// Gets, adds and deletes the chains of an operation.
    /// </summary>
    public static class ChainManager
    {
        public static void ManageChains(Operation Op, ref Chain[] Chains, ChainManagerMode Mode, ChainTypes Types)
        {
            throw new System.NotImplementedException(Pending.Toolpaths);
        }

        public static void FreeChainArray(ref Chain[] Chains) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static bool IsChainArray2D(Chain[] Chains) { throw new System.NotImplementedException(Pending.Toolpaths); }
    }
}
