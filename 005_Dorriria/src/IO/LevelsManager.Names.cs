using System.Collections.Generic;

namespace Dorriria.IO
{
    // Levels by name and the levels in use.
    public sealed partial class LevelsManager
    {
        /// <summary>
        /// The numbers of the levels in use that match, lowest first: with a LevelName, the levels of
        /// that name or in a level set of that name; with a LevelSetName, the levels in that level set.
        /// An empty name is no criterion; with both empty no level matches.
        /// </summary>
        /// <param name="LevelName">The level name (or level set name) to match, or empty.</param>
        /// <param name="LevelSetName">The level set name to match, or empty.</param>
        /// <returns>The matching level numbers; an empty array when none match.</returns>
        public static unsafe int[] GetLevelNumbersByName(string LevelName, string LevelSetName)
        {
            List<int> Matches = new List<int>();
            if (string.IsNullOrEmpty(LevelName) && string.IsNullOrEmpty(LevelSetName))
                return Matches.ToArray();
            foreach (int LevelNumber in GetActiveLevelNumbers())
            {
                string Name = GetLevelName(LevelNumber);
                string SetName = new string(Module1.get_level_set_name(LevelNumber));
                if ((string.IsNullOrEmpty(LevelName) || Name == LevelName || SetName == LevelName)
                    && (string.IsNullOrEmpty(LevelSetName) || SetName == LevelSetName))
                    Matches.Add(LevelNumber);
            }
            return Matches.ToArray();
        }

        /// <summary>
        /// The numbers of the levels in use (the main level, the levels holding geometry, and those
        /// with a name or in a level set), lowest first.
        /// </summary>
        public static int[] GetActiveLevelNumbers()
        {
            List<int> LevelNumbers = new List<int>();
            for (int LevelNumber = Module1.next_level(0); LevelNumber != 0; LevelNumber = Module1.next_level(LevelNumber))
                LevelNumbers.Add(LevelNumber);
            return LevelNumbers.ToArray();
        }

        /// <summary>
        /// A level's name; empty when it has none.
        /// </summary>
        public static unsafe string GetLevelName(int LevelNumber)
        {
            return new string(Module1.get_level_name(LevelNumber));
        }
    }
}
