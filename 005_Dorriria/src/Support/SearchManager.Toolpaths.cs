/*
 * Lists tools, operations and groups by walking the host's chains from the start (0, or null for
 * groups) until 0 or null comes back. Each raw record is read to test the filters, and a managed
 * object is built only for a match. The IsAny methods build the whole array and then test its
 * length.
 */
using System.Collections.Generic;
using Dorriria.Database;
using Dorriria.Database.Types;

namespace Dorriria.Support
{
    // The searches of the part's tools, operations and groups. Undefined types, ID -1, a null
    // name, parent or tool and the ErrorType product each match any.
    public sealed partial class SearchManager
    {
        /// <summary>
        /// Slots come in the host's order. Tl is read into a local only for the test, and
        /// Tool.ReadTool loads the slot again for the result.
        /// </summary>
        public static unsafe Tool[] GetTools(ToolType TlType, int MachineGroupID)
        {
            List<Tool> Found = new List<Tool>();
            for (int Slot = NativeMethods.tl_next(0); Slot != 0; Slot = NativeMethods.tl_next(Slot))
            {
                tool_ent Tl;
                NativeMethods.tl_read(Slot, &Tl);
                if ((TlType == ToolType.Undefined || Tl.type == (int)TlType)
                    && (MachineGroupID == -1 || Tl.machine_group == MachineGroupID))
                    Found.Add(Tool.ReadTool(Slot));
            }
            return Found.ToArray();
        }

        /// <summary>
        /// With Undefined, -1, false and null, every operation matches. A given ToolUsed is matched
        /// through GetToolID against the operation's tool_slot.
        /// </summary>
        public static unsafe Operation[] GetOperations(OperationType OpType, int GroupID, bool OnlySelectedOperations, Tool ToolUsed)
        {
            List<Operation> Found = new List<Operation>();
            for (int ID = NativeMethods.OMnextOperation(0); ID != 0; ID = NativeMethods.OMnextOperation(ID))
            {
                operation Op;
                NativeMethods.OMreadOperation(ID, &Op);
                if ((OpType == OperationType.Undefined || Op.opcode == (int)OpType)
                    && (GroupID == -1 || Op.group_num == GroupID)
                    && (!OnlySelectedOperations || Op.selected != 0)
                    && (ToolUsed == null || Op.tool_slot == ToolUsed.GetToolID()))
                    Found.Add(Operation.ReadOperation(ID));
            }
            return Found.ToArray();
        }

        /// <summary>
        /// The name test converts the host's name with new string(sbyte*) and compares it exactly
        /// and case-sensitively. Parent is matched by its ID against the node's parent.
        /// </summary>
        public static unsafe Group[] GetGroups(string GroupName, Group Parent, ProductType Product)
        {
            List<Group> Found = new List<Group>();
            for (_op_group* Node = Module1.OMnextGroup(null); Node != null; Node = Module1.OMnextGroup(Node))
            {
                if ((GroupName == null || new string(Node->name) == GroupName)
                    && (Parent == null || Node->parent == Parent.ID)
                    && (Product == ProductType.ErrorType || Node->product == (byte)Product))
                    Found.Add(new Group(Node->group_num));
            }
            return Found.ToArray();
        }

        /// <summary>
        /// This loads every matching tool rather than stopping at the first, so its cost grows with
        /// the number of matches. The same holds for the two methods below.
        /// </summary>
        public static bool IsAnyTools(ToolType TlType, int MachineGroupID)
        {
            return GetTools(TlType, MachineGroupID).Length > 0;
        }

        public static bool IsAnyOperations(OperationType OpType, int GroupID, bool OnlySelectedOperations)
        {
            return GetOperations(OpType, GroupID, OnlySelectedOperations, null).Length > 0;
        }

        public static bool IsAnyGroups(string GroupName, Group Parent, ProductType Product)
        {
            return GetGroups(GroupName, Parent, Product).Length > 0;
        }
    }
}
