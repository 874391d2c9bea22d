using Dorriria.App;
using Dorriria.App.Types;
using Dorriria.App.Exceptions;
using Dorriria.Support;
using Dorriria.Database;
using Dorriria.Tools;


namespace Dorriria.Tools
{
    /// <Summary>
    /// Class that Contains information regarding an ungeneric tool. This is
    /// the result of a Tool Search containing all zero filled Tool External vars
    /// and a null Tool Name.
    /// </Summary>
    public sealed class UndefinedTool : Dorriria.Database.Tool
    {
        #region Constructors
        /// <summary>
        /// Arguments pass to Tool unchanged and in the same order; this class adds no checks or
        /// state of its own.
        /// </summary>
        public UndefinedTool(double Diameter, double CornerRadius, int Number, int LengthOffset,
                             int DiameterOffset, double Length, double FluteLength, double ShoulderLength,
                             string Name)
            : base(Diameter, CornerRadius, Number, LengthOffset,
                   DiameterOffset, Length, FluteLength, ShoulderLength,
                   Name)
        { }

        public UndefinedTool() : base() { }

        /// <summary>
        /// ID-based construction for internal lookups; all setup is left to the base Tool.
        /// </summary>
        internal UndefinedTool(int ID) : base(ID) { }
        #endregion
    }
}
