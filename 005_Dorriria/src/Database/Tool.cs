using System;
using System.Reflection;
using Dorriria.Database.Types;

namespace Dorriria.Database
{
    /// <summary>
    /// A tool of the part's tool list: the base of every tool class. A tool is an entity of the
    /// tool list; its ID (GetToolID) is its slot there.
    /// </summary>
    public abstract class Tool : Entity
    {
        public double Diameter { get; set; }
        public double CornerRadius { get; set; }
        public int Number { get; set; }
        public int LengthOffset { get; set; }
        public int DiameterOffset { get; set; }
        public double Length { get; set; }
        public double FluteLength { get; set; }
        public double ShoulderLength { get; set; }
        public string Name { get; set; }

        protected Tool()
        {
            this.m_EntityType = EntityIDType.ToolID;
            DatabaseReinitialize();
            LoadDefaults();
        }

        /// <summary>
        /// Loads the tool in that slot of the tool list; the tool is invalid when there is none.
        /// </summary>
        internal Tool(int ID) : this()
        {
            this.m_ID = ID;
            Retrieve();
        }

        protected Tool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
            : this()
        {
            this.Diameter = Diameter;
            this.CornerRadius = CornerRadius;
            this.Number = Number;
            this.LengthOffset = LengthOffset;
            this.DiameterOffset = DiameterOffset;
            this.Length = Length;
            this.FluteLength = FluteLength;
            this.ShoulderLength = ShoulderLength;
            this.Name = Name;
        }

        /// <summary>
        /// The tool's kind, named after its class (DrillTool: Drill).
        /// </summary>
        internal ToolType Kind
        {
            get { return (ToolType)Enum.Parse(typeof(ToolType), GetType().Name.Substring(0, GetType().Name.Length - 4)); }
        }

        /// <summary>
        /// Makes the tool of that slot of the tool list as its class, or null when there is none.
        /// </summary>
        internal static unsafe Tool ReadTool(int Slot)
        {
            tool_ent tl;
            if (NativeMethods.tl_read(Slot, &tl) == 0)
                return null;
            Type kind = typeof(Tool).Assembly.GetType("Dorriria.Tools." + (ToolType)tl.type + "Tool");
            return (Tool)Activator.CreateInstance(kind, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { Slot }, null);
        }

        /// <summary>
        /// Writes the tool to the tool list: a new tool is added to it (to the active machine
        /// group) and gets its slot.
        /// </summary>
        public override unsafe bool Commit()
        {
            tool_ent tl = new tool_ent();
            tl.slot = this.m_ID > 0 ? this.m_ID : 0;
            tl.type = (int)Kind;
            tl.number = Number;
            tl.length_offset = LengthOffset;
            tl.diameter_offset = DiameterOffset;
            tl.diameter = Diameter;
            tl.corner_radius = CornerRadius;
            tl.length = Length;
            tl.flute_length = FluteLength;
            tl.shoulder_length = ShoulderLength;
            ConversionUtil.CopyIntoChar(Name ?? "", tl.name, 80);
            int slot = NativeMethods.tl_write(&tl);
            if (slot == 0)
                return false;
            this.m_ID = slot;
            this.m_Valid = true;
            return true;
        }

        public override unsafe bool Validate()
        {
            tool_ent tl;
            this.m_Valid = NativeMethods.tl_read(this.m_ID, &tl) != 0;
            return this.m_Valid;
        }

        public override bool Delete()
        {
            if (NativeMethods.tl_delete(this.m_ID) == 0)
                return false;
            DatabaseReinitialize();
            return true;
        }

        public override unsafe bool Retrieve()
        {
            tool_ent tl;
            if (NativeMethods.tl_read(this.m_ID, &tl) == 0)
            {
                this.m_Valid = false;
                return false;
            }
            Number = tl.number;
            LengthOffset = tl.length_offset;
            DiameterOffset = tl.diameter_offset;
            Diameter = tl.diameter;
            CornerRadius = tl.corner_radius;
            Length = tl.length;
            FluteLength = tl.flute_length;
            ShoulderLength = tl.shoulder_length;
            Name = new string(tl.name);
            this.m_Valid = true;
            return true;
        }

        protected override void LoadDefaults()
        {
            Diameter = CornerRadius = Length = FluteLength = ShoulderLength = 0.0;
            Number = LengthOffset = DiameterOffset = 0;
            Name = "";
        }

        /// <summary>
        /// Runs the host's tool dialog on the committed tool and reads back what it leaves.
        /// </summary>
        public bool EditTool()
        {
            return NativeMethods.tl_edit_dlg(this.m_ID) != 0 && Retrieve();
        }
    }
}
