using Dorriria.Database.Types;

namespace Dorriria.Support
{
    // Whether the active machine group is of a product.
    public sealed partial class MachineDefManager
    {
        public static bool IsCurrentMachineGroup(ProductType Product) { throw new System.NotImplementedException(Pending.Toolpaths); }
    }
}
