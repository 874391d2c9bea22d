namespace Dorriria.Database
{
    /// <summary>
    /// A toolpath operation of the part: the base of every operation class.
    /// </summary>
    public class Operation
    {
        internal Operation() { }

        internal Operation(int ID) { throw new System.NotImplementedException(Pending.Toolpaths); }

        internal unsafe virtual bool Commit(operation* Op) { throw new System.NotImplementedException(Pending.Toolpaths); }

        internal unsafe virtual void LoadDefaults(operation* Op) { throw new System.NotImplementedException(Pending.Toolpaths); }

        public bool UpdateToolSettings() { throw new System.NotImplementedException(Pending.Toolpaths); }

        public bool EditOperation() { throw new System.NotImplementedException(Pending.Toolpaths); }

        public bool EditOperationGeometry() { throw new System.NotImplementedException(Pending.Toolpaths); }

        public bool Retrieve() { throw new System.NotImplementedException(Pending.Toolpaths); }
    }
}
