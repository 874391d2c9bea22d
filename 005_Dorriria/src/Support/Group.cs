using System;
using Dorriria.Database;

namespace Dorriria.Support
{
   /// <summary>
   /// This class represents a toolpath group and has properties pertaining to the toolpath group.
   /// </summary>
   public sealed partial class Group
   {
      //
      // Member Variables
      //

      /// <summary>
      /// Private Group ID.
      /// </summary>
      internal int GroupID;

      /// <summary>
      /// Private Group Name.
      /// </summary>
      internal string GroupName;


      //
      // Constructors.
      //

		/// <summary>
		/// Private Constructor for Group. Thows exception if GroupNameToMatch represenets an invalid Group instance.
		/// </summary>
		/// <param name="GroupNameToMatch"><see cref="System.String"/> storing the name (text) of the Group object.</param>
		/// <exception cref="Dorriria.App.Exceptions.InvalidGroupIDException">Thown if GroupNameToMatch stores an invalid name.</exception>
		internal Group(string GroupNameToMatch)
		{
			// NumberFromName returns -1 when no node has this name, and that value is the failure
			// signal here.
			GroupID = NumberFromName(GroupNameToMatch);
			if (GroupID == -1)
			{
				throw new App.Exceptions.InvalidGroupIDException();
			}
			// The name is stored as passed in, not read back from the node.
			GroupName = GroupNameToMatch;
		}

		/// <summary>
		/// Private Constructor for Group. Thows exception if GroupIDToMatch represents an invalid Group object.
		/// </summary>
		/// <param name="GroupIDToMatch">Unique integer identifier for the Group (group_id) Field.</param>
		/// <exception cref="Dorriria.App.Exceptions.InvalidGroupIDException">Thown if GroupIDToMatch stores an invalid ID.</exception>
		internal Group(int GroupIDToMatch)
		{
			GroupID = GroupIDToMatch;
			// An ID counts as valid only if GroupManager finds a node for it.
			if (!IsIDValid(GroupID))
			{
				throw new App.Exceptions.InvalidGroupIDException();
			}
			GroupName = NameFromNumber(GroupIDToMatch);
		}


      //
      // Private Methods.
      //
      private unsafe static bool IsIDValid(int GroupNumberToMatch)
      {
			return (GroupManager.GetGroupNode(GroupNumberToMatch) != null);
      }

      private unsafe static int NumberFromName(string GroupNameToMatch)
      {
			// This stays -1 when no node is found, and the name constructor turns that into an
			// exception.
			int result = -1;
			_op_group* Node = GroupManager.GetGroupNode(GroupNameToMatch);
			if (Node != null)
			{
				// The node's group number is the group ID.
				result = Node->group_num;
			}
			return result;
      }

      /// <summary>
      /// Returns Group Name.
      /// </summary>
      public string Name
      {
         get
         {
            return GroupName;
         }
      }

      /// <summary>
      /// Returns Group ID.
      /// </summary>
      public int ID
      {
         get
         {
            return GroupID;
         }
      }
   }
}
