using System.IO;
using Dorriria.Nesting.Types;

namespace Dorriria.Nesting
{
    /// <summary>
    /// A [PARTn] section of a nesting job file: a part to nest and how many of it.
    /// </summary>
    public class NestingPart : NestingSection
    {
        #region Public Members
        /// <summary>
        /// Name of the part. It starts as "", not null, because writing a null item throws.
        /// </summary>
        public NestingItem<string> Name;

        /// <summary>
        /// How many of the part to nest.
        /// </summary>
        public NestingItem<int> Quantity;
        #endregion

        #region Constructors, Destructor
        public NestingPart()
        {
            Name = new NestingItem<string>("", "NAME");
            Quantity = new NestingItem<int>(0, "QUANTITY");
            Members.Add(Name);
            Members.Add(Quantity);
        }
        #endregion

        #region Virtual function overrides
        internal override void Commit(StreamWriter Stream)
        {
            Stream.WriteLine("[PART" + SectionNumber + "]");
            base.Commit(Stream);
        }
        #endregion
    }
}
