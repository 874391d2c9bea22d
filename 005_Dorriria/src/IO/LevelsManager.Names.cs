namespace Dorriria.IO
{
    // Levels by name and the levels in use.
    public sealed partial class LevelsManager
    {
        public static int[] GetLevelNumbersByName(string LevelName, string LevelSetName) { throw new System.NotImplementedException(Pending.Entities); }

        public static int[] GetActiveLevelNumbers() { throw new System.NotImplementedException(Pending.Entities); }

        public static string GetLevelName(int LevelNumber) { throw new System.NotImplementedException(Pending.Entities); }
    }
}
