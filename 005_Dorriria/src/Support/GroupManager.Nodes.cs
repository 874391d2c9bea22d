using Dorriria.Database.Types;

namespace Dorriria.Support
{
    // Making groups and finding the host's group nodes.
    public sealed partial class GroupManager
    {
        /// <summary>
        /// Makes a group at the top of the tree, named (or, for null, numbered by the host) and of
        /// that product, and makes it the group that new operations go to.
        /// </summary>
        public static unsafe Group NewGroup(string NewGroupName, ProductType Product)
        {
            sbyte* Name = ConversionUtil.ToChar(NewGroupName);
            _op_group* Node = Module1.OMcreateGroup(Name, (byte)Product, 0, 0, 0);
            ConversionUtil.FreeString(Name);
            return new Group(Node->group_num);
        }

        internal static unsafe _op_group* GetGroupNode(int GroupNumber)
        {
            return Module1.OMfindGroup(GroupNumber);
        }

        internal static unsafe _op_group* GetGroupNode(string GroupName)
        {
            sbyte* Name = ConversionUtil.ToChar(GroupName);
            _op_group* Node = Module1.OMfindGroupByName(Name);
            ConversionUtil.FreeString(Name);
            return Node;
        }
    }
}
