namespace Dorriria.Database
{
    /// <summary>
    /// A tool of the part's tool list: the base of every tool class.
    /// </summary>
    public abstract class Tool
    {
        protected Tool() { }

        internal Tool(int ID) { throw new System.NotImplementedException(Pending.Toolpaths); }

        protected Tool(double Diameter, double CornerRadius, int Number, int LengthOffset, int DiameterOffset, double Length, double FluteLength, double ShoulderLength, string Name)
        {
            throw new System.NotImplementedException(Pending.Toolpaths);
        }

        public bool EditTool() { throw new System.NotImplementedException(Pending.Toolpaths); }
    }
}
