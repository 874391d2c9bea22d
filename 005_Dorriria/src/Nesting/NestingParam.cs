using System.IO;
using Dorriria.Nesting.Types;

namespace Dorriria.Nesting
{
    /// <summary>
    /// The [PARAMETERS] section of a nesting job file: the settings of the whole job.
    /// </summary>
    public class NestingParam : NestingSection
    {
        #region Public Members
        /// <summary>
        /// Space left between nested parts, written as "GAP=0.5".
        /// </summary>
        public NestingItem<double> Gap;

        /// <summary>
        /// Whether parts may be rotated to fit, read from yes/no or true/false.
        /// </summary>
        public NestingItem<bool> Rotate;
        #endregion

        #region Constructors, Destructor
        public NestingParam()
        {
            Gap = new NestingItem<double>(0.0, "GAP");
            Rotate = new NestingItem<bool>(false, "ROTATE");
            Members.Add(Gap);
            Members.Add(Rotate);
        }
        #endregion

        #region Virtual function overrides
        internal override void Commit(StreamWriter Stream)
        {
            Stream.WriteLine("[PARAMETERS]");
            base.Commit(Stream);
        }
        #endregion
    }
}
