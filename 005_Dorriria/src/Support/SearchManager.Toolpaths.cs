using Dorriria.Database;
using Dorriria.Database.Types;

namespace Dorriria.Support
{
    // The searches of the part's tools, operations and groups.
    public sealed partial class SearchManager
    {
        public static Tool[] GetTools(ToolType TlType, int MachineGroupID) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static Operation[] GetOperations(OperationType OpType, int GroupID, bool OnlySelectedOperations, Tool ToolUsed) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static Group[] GetGroups(string GroupName, Group Parent, ProductType Product) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static bool IsAnyTools(ToolType TlType, int MachineGroupID) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static bool IsAnyOperations(OperationType OpType, int GroupID, bool OnlySelectedOperations) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public static bool IsAnyGroups(string GroupName, Group Parent, ProductType Product) { throw new System.NotImplementedException(Pending.Toolpaths); }
    }
}
