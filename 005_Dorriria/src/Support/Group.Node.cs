namespace Dorriria.Support
{
    // Deleting a group and its name by number.
    public sealed partial class Group
    {
        public void Delete() { throw new System.NotImplementedException(Pending.Toolpaths); }

        internal static string NameFromNumber(int GroupNumberToMatch) { throw new System.NotImplementedException(Pending.Toolpaths); }
    }
}
