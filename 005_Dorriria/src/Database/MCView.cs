namespace Dorriria.Database
{
    /// <summary>
    /// A view of the part (its number among the host's views).
    /// </summary>
    public class MCView
    {
        internal MCView(short ViewNumber) { throw new System.NotImplementedException(Pending.Files); }

        public short ViewNumber { get { throw new System.NotImplementedException(Pending.Files); } }

        public bool Validate() { throw new System.NotImplementedException(Pending.Files); }

        public bool Commit() { throw new System.NotImplementedException(Pending.Files); }
    }
}
