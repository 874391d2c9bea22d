/*
 * Static helpers for groups. The shorter NewGroup overloads fill in a null name or
 * ProductType.ErrorType and call the two-argument NewGroup. DeleteGroup also clears the caller's
 * reference. GetActiveMachineGroup wraps the native active machine group.
 */
using static Module1; // the host's module functions and globals, called unqualified
namespace Dorriria.Support
{
	using System;
	using Dorriria.Database;
	using Dorriria.Database.Types;
	using Dorriria.App.Types;
	using Dorriria.App;

  #region GroupManager Support Class
	public sealed partial class GroupManager
	{
		private GroupManager()
    {
    }

    public static Group NewGroup(ProductType Product)
    {
      return NewGroup(null, Product);
    }

    public static Group NewGroup(String NewGroupName)
    {
      return NewGroup(NewGroupName, ProductType.ErrorType);
    }

    public static Group NewGroup()
    {
      return NewGroup(null, ProductType.ErrorType);
    }

    /// <summary>
    /// Because the argument is passed by ref, the caller's variable is always set to null, even
    /// when it was already null.
    /// </summary>
    public static void DeleteGroup(ref Group GroupToDelete)
    {
      if (GroupToDelete != null)
      {
        GroupToDelete.Delete();
      }

      GroupToDelete = null;
    }

    public static unsafe Group GetActiveMachineGroup()
    {
			// A null native pointer gives null. Otherwise a new Group wrapper is built from
			// group_num on every call.
			_op_group* Grp = OMgetActiveMachineGroup(0);

      if (Grp != null)
      {
        return new Group(Grp->group_num);
      }
      else
      {
        return null;
      }
    }

  } // End of GroupManager Support Class

  #endregion

} // End of namespace
