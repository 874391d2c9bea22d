using System;
using System.Reflection;
using Dorriria.Database.Types;

namespace Dorriria.Database
{
    /// <summary>
    /// A toolpath operation of the part: the base of every operation class.
    /// </summary>
    public class Operation
    {
        internal int m_ID;

        /// <summary>
        /// The operation's ID in the part, 0 until it is committed.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// The operation's name (its comment in the operations manager).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The tool the operation cuts with; the operation keeps a copy of its number and
        /// diameter, which UpdateToolSettings renews.
        /// </summary>
        public Tool Tool { get; set; }

        internal Operation()
        {
            Name = "";
        }

        /// <summary>
        /// An operation with that ID, as ReadOperation makes it before reading it back.
        /// </summary>
        internal Operation(int ID) : this()
        {
            m_ID = ID;
        }

        /// <summary>
        /// The operation's kind, named after its class (ContourOperation: Contour).
        /// </summary>
        internal OperationType Kind
        {
            get
            {
                OperationType kind = OperationType.Undefined;
                for (Type t = GetType(); kind == OperationType.Undefined && t != typeof(Operation); t = t.BaseType)
                    Enum.TryParse(t.Name.Substring(0, t.Name.Length - 9), out kind);
                return kind;
            }
        }

        /// <summary>
        /// Makes the operation with that ID as its class and reads it back, or null when the
        /// part has none.
        /// </summary>
        internal static unsafe Operation ReadOperation(int ID)
        {
            operation Op;
            if (NativeMethods.OMreadOperation(ID, &Op) == 0)
                return null;
            Type kind = typeof(Operation).Assembly.GetType("Dorriria.Operations." + (OperationType)Op.opcode + "Operation");
            Operation Result = (Operation)Activator.CreateInstance(kind, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { ID }, null);
            Result.Retrieve();
            return Result;
        }

        /// <summary>
        /// Writes the operation, with its drive chains or drill points, to the part; a new
        /// operation goes into the active group and gets its ID.
        /// </summary>
        public unsafe bool Commit()
        {
            operation Op;
            if (m_ID <= 0)
                LoadDefaults(&Op);
            else if (NativeMethods.OMreadOperation(m_ID, &Op) == 0)
                return false;
            return Commit(&Op);
        }

        internal unsafe virtual bool Commit(operation* Op)
        {
            return WriteRecord(Op);
        }

        internal unsafe virtual void LoadDefaults(operation* Op)
        {
            *Op = default(operation);
            Op->opcode = (int)Kind;
        }

        /// <summary>
        /// Writes the operation's own fields, without its geometry.
        /// </summary>
        private unsafe bool WriteRecord(operation* Op)
        {
            Op->opcode = (int)Kind;
            ConversionUtil.CopyIntoChar(Name ?? "", Op->name, 80);
            Op->tool_slot = Tool == null ? 0 : System.Math.Max(Tool.GetToolID(), 0);
            Op->tool_number = Tool == null ? 0 : Tool.Number;
            Op->tool_diameter = Tool == null ? 0.0 : Tool.Diameter;
            int ID = NativeMethods.OMwriteOperation(Op);
            if (ID == 0)
                return false;
            m_ID = ID;
            return true;
        }

        /// <summary>
        /// Reads the operation's tool anew from the tool list and writes its number and diameter
        /// into the operation; false when the tool or the operation is gone.
        /// </summary>
        public unsafe bool UpdateToolSettings()
        {
            operation Op;
            if (Tool == null || !Tool.Retrieve() || NativeMethods.OMreadOperation(m_ID, &Op) == 0)
                return false;
            return WriteRecord(&Op);
        }

        public bool EditOperation()
        {
            return NativeMethods.OMeditOperation(m_ID, 0) != 0 && Retrieve();
        }

        public bool EditOperationGeometry()
        {
            return NativeMethods.OMeditOperation(m_ID, 1) != 0 && Retrieve();
        }

        /// <summary>
        /// Reads the operation back from the part, with its tool and geometry.
        /// </summary>
        public unsafe bool Retrieve()
        {
            operation Op;
            if (NativeMethods.OMreadOperation(m_ID, &Op) == 0)
                return false;
            Name = new string(Op.name);
            Tool = Dorriria.Database.Tool.ReadTool(Op.tool_slot);
            RetrieveGeometry();
            return true;
        }

        /// <summary>
        /// Reads back the operation's drive chains or drill points.
        /// </summary>
        internal virtual void RetrieveGeometry()
        {
        }
    }
}
