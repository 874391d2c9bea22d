namespace Dorriria.Posting
{
    /// <summary>
    /// The PostingManager class provides a set of methods that manage posting in Dorriria.
    /// </summary>
    public sealed class PostingManager
    {
        /// <summary>
        /// The constructor is private to block instances.
        /// </summary>
        private PostingManager()
        {
        }
    }

}
