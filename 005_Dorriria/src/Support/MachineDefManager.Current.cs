using Dorriria.Database.Types;

namespace Dorriria.Support
{
    // Whether the active machine group is of a product.
    public sealed partial class MachineDefManager
    {
        public static unsafe bool IsCurrentMachineGroup(ProductType Product)
        {
            _op_group* Machine = Module1.OMgetActiveMachineGroup(0);
            return Machine != null && Machine->product == (byte)Product;
        }
    }
}
