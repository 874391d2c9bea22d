using Dorriria.Database.Types;

namespace Dorriria.Support
{
    // Making groups and finding the host's group nodes.
    public sealed partial class GroupManager
    {
        public static Group NewGroup(string NewGroupName, ProductType Product) { throw new System.NotImplementedException(Pending.Toolpaths); }

        internal static unsafe _op_group* GetGroupNode(int GroupNumber) { throw new System.NotImplementedException(Pending.Toolpaths); }

        internal static unsafe _op_group* GetGroupNode(string GroupName) { throw new System.NotImplementedException(Pending.Toolpaths); }
    }
}
