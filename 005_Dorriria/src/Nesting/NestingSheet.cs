using System.IO;
using Dorriria.Nesting.Types;

namespace Dorriria.Nesting
{
    /// <summary>
    /// A [SHEETn] section of a nesting job file: a sheet the parts are nested on.
    /// </summary>
    public class NestingSheet : NestingSection
    {
        #region Public Members
        /// <summary>
        /// Size of the sheet.
        /// </summary>
        public NestingItem<double> Width;
        public NestingItem<double> Height;
        #endregion

        #region Constructors, Destructor
        public NestingSheet()
        {
            Width = new NestingItem<double>(0.0, "WIDTH");
            Height = new NestingItem<double>(0.0, "HEIGHT");
            Members.Add(Width);
            Members.Add(Height);
        }
        #endregion

        #region Virtual function overrides
        internal override void Commit(StreamWriter Stream)
        {
            Stream.WriteLine("[SHEET" + SectionNumber + "]");
            base.Commit(Stream);
        }
        #endregion
    }
}
