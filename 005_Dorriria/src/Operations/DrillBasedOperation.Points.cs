namespace Dorriria.Operations
{
    // Writing a drill operation's points to the host.
    public partial class DrillBasedOperation
    {
        internal unsafe void UpdateDrillPoints(operation* Op) { throw new System.NotImplementedException(Pending.Toolpaths); }
    }
}
