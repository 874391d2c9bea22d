namespace Dorriria.Support
{
    // Deleting a group and its name by number.
    public sealed partial class Group
    {
        /// <summary>
        /// Deletes the group, and the groups under it, from the part.
        /// </summary>
        public void Delete()
        {
            Module1.OMdeleteGroup(GroupID);
        }

        internal static unsafe string NameFromNumber(int GroupNumberToMatch)
        {
            _op_group* Node = GroupManager.GetGroupNode(GroupNumberToMatch);
            return Node == null ? null : new string(Node->name);
        }
    }
}
