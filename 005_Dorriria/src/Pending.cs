namespace Dorriria
{
    /// <summary>
    /// The issues that bring the library's remaining behaviour; each member still waiting for one
    /// throws NotImplementedException naming it. Goes once they have all landed.
    /// </summary>
    internal static class Pending
    {
        internal const string Files = "issue: Dorriria: part files, display, views, prompts, dialogs, undo, spreadsheets, shell and registry work through the host stand-in";
        internal const string Entities = "issue: Dorriria: geometry entities, levels and geometry search work through the host stand-in";
        internal const string Toolpaths = "issue: Dorriria: tools, operations, chains, groups, machine groups and posting work through the host stand-in";
    }
}
